using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RepeatsApp
{
    public partial class App : Application
    {
#if REPEATS_OTHER_APP // left out: the other app's ctor (its HomeTestView) and empty overrides repeat App.xaml.cs (CS0111); App() calls InitializeResources below
        public App()
        {
            // Resources must be filled before the home page is built, so its style and font
            // lookups can find these keys.
            InitializeComponent();

            MainPage = new RepeatsApp.Views.HomeTestView();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
#endif

        /// <summary>
        /// ResourceDictionary.Add throws on a duplicate key, so every key here must stay unique.
        /// </summary>
        private void InitializeResources()
        {
            var resources = new ResourceDictionary();
            Resources = resources;

            // Fonts per platform
            resources.Add("NormalFont", PlatformFont(
                "SourceSansPro-Regular.ttf#Source Sans Pro",
                "/Assets/SourceSansPro-Regular.ttf#Source Sans Pro",
                "SourceSansPro-Regular"));
            resources.Add("ItalicFont", PlatformFont(
                "SourceSansPro-Italic.ttf#Source Sans Pro",
                "/Assets/SourceSansPro-Italic.ttf#Source Sans Pro",
                "SourceSansPro-Italic"));
            resources.Add("SourceSans300", PlatformFont(
                "SourceSansPro-Light.ttf#Source Sans Pro Light",
                "/Assets/SourceSansPro-Light.ttf#Source Sans Pro Light",
                "SourceSansPro-Light"));
            resources.Add("SourceSans600", PlatformFont(
                "SourceSansPro-SemiBold.ttf#Source Sans Pro SemiBold",
                "/Assets/SourceSansPro-SemiBold.ttf#Source Sans Pro SemiBold",
                "SourceSansPro-SemiBold"));
            resources.Add("SourceSans300Italic", PlatformFont(
                "SourceSansPro-LightItalic.ttf#Source Sans Pro Light",
                "/Assets/SourceSansPro-LightItalic.ttf#Source Sans Pro Light",
                "SourceSansPro-LightItalic"));
            resources.Add("SourceSans700", PlatformFont(
                "SourceSansPro-Bold.ttf#Source Sans Pro Bold",
                "/Assets/SourceSansPro-Bold.ttf#Source Sans Pro Bold",
                "SourceSansPro-Bold"));
            resources.Add("SourceSans100", PlatformFont(
                "SourceSansPro-ExtraLight.ttf#Source Sans Pro ExtraLight",
                "/Assets/SourceSansPro-ExtraLight.ttf#Source Sans Pro ExtraLight",
                "SourceSansPro-ExtraLight"));

            // Colours
            resources.Add("P2UBlueLight", Color.FromHex("#0080BA"));
            resources.Add("P2UBlue", Color.FromHex("#005B8F"));
            resources.Add("P2UBlueDark", Color.FromHex("#004972"));
            resources.Add("P2UBlue50", Color.FromHex("#8CB6CE"));
            resources.Add("P2UGreyLight", Color.FromHex("#F9F9F9"));
            resources.Add("P2UGrey", Color.FromHex("#D7D7D7"));
            resources.Add("RealWhite", Color.FromHex("#FFFFFF"));
            resources.Add("NotWhite", Color.FromHex("#F6F1EF"));
            resources.Add("TextColour", Color.FromHex("#49494C"));
            resources.Add("PlaceHolder", Color.FromHex("#959595"));
            resources.Add("InfoGreenText", Color.FromHex("#62A679"));
            resources.Add("OpaqueBackground", Color.FromHex("#7F000000"));
            resources.Add("OpaqueBackground70", Color.FromHex("#B3000000"));
            resources.Add("GreenWhite", Color.FromHex("#E8F3E8"));
            resources.Add("GreenGrey", Color.FromHex("#BFF0E8"));
            resources.Add("GreenLight", Color.FromHex("#7CDAC8"));
            resources.Add("Green", Color.FromHex("#01C4A4"));
            resources.Add("GreyWhite", Color.FromHex("#F4F4F4"));
            resources.Add("GreyLight", Color.FromHex("#ADADAF"));
            resources.Add("Grey", Color.FromHex("#5B5B5F"));
            resources.Add("GreyDark", Color.FromHex("#49494C"));
            resources.Add("RedWhite", Color.FromHex("#F3ECEB"));
            resources.Add("RedLight", Color.FromHex("#C68B85"));
            resources.Add("Red", Color.FromHex("#C94D3F"));
            resources.Add("BlueWhite", Color.FromHex("#EAF1F6"));
            resources.Add("BlueLight", Color.FromHex("#80B8D1"));
            resources.Add("BlueDisabled", Color.FromHex("#4D9CBE"));
            resources.Add("YellowWhite", Color.FromHex("#F3EFD8"));
            resources.Add("YellowLight", Color.FromHex("#F3EFDA"));
            resources.Add("Yellow", Color.FromHex("#B09661"));
            resources.Add("TealSolid", Color.FromHex("#00C5A3"));
            resources.Add("TealOpaque", Color.FromHex("#A9F0E8"));
            resources.Add("ErrorBackground", Color.FromHex("#EA4553"));
            resources.Add("WarningBackground", Color.FromHex("#FFCD7C"));
            resources.Add("WarningText", Color.FromHex("#6B3800"));

            // Implicit styles and named styles
            var navigationPageStyle = new Style(typeof(NavigationPage));
            AddSetter(navigationPageStyle, NavigationPage.BarBackgroundColorProperty, resources["P2UBlue"]);
            AddSetter(navigationPageStyle, NavigationPage.BarTextColorProperty, Color.White);
            resources.Add(navigationPageStyle);

            var labelStyle = new Style(typeof(Label));
            AddSetter(labelStyle, Label.FontFamilyProperty, resources["NormalFont"]);
            AddSetter(labelStyle, Label.TextColorProperty, resources["Grey"]);
            resources.Add(labelStyle);

            var semiBoldLabel = new Style(typeof(Label));
            AddSetter(semiBoldLabel, Label.FontFamilyProperty, resources["SourceSans600"]);
            resources.Add("SemiBoldLabel", semiBoldLabel);

            var semiBoldSpan = new Style(typeof(Span));
            AddSetter(semiBoldSpan, Span.FontFamilyProperty, resources["SourceSans600"]);
            resources.Add("SemiBoldSpan", semiBoldSpan);

            var entryStyle = new Style(typeof(Entry));
            AddSetter(entryStyle, Entry.FontFamilyProperty, resources["NormalFont"]);
            resources.Add(entryStyle);

            var listViewStyle = new Style(typeof(ListView));
            AddSetter(listViewStyle, VisualElement.BackgroundColorProperty, resources["RealWhite"]);
            resources.Add(listViewStyle);

            var buttonStyle = new Style(typeof(Button));
            AddSetter(buttonStyle, Button.FontFamilyProperty, resources["NormalFont"]);
            AddSetter(buttonStyle, Button.FontSizeProperty, 16d);
            resources.Add(buttonStyle);

            var italicLabel = new Style(typeof(Label));
            AddSetter(italicLabel, Label.FontFamilyProperty, resources["ItalicFont"]);
            AddSetter(italicLabel, Label.FontAttributesProperty, FontAttributes.Italic);
            resources.Add("ItalicLabel", italicLabel);

            var italicEntry = new Style(typeof(Entry));
            AddSetter(italicEntry, Entry.FontFamilyProperty, resources["ItalicFont"]);
            AddSetter(italicEntry, Entry.FontAttributesProperty, FontAttributes.Italic);
            resources.Add("ItalicEntry", italicEntry);

            var italicButton = new Style(typeof(Button));
            AddSetter(italicButton, Button.FontFamilyProperty, resources["ItalicFont"]);
            AddSetter(italicButton, Button.FontAttributesProperty, FontAttributes.Italic);
            resources.Add("ItalicButton", italicButton);

            var boldLabel = new Style(typeof(Label));
            AddSetter(boldLabel, Label.FontFamilyProperty, resources["SourceSans700"]);
            AddSetter(boldLabel, Label.FontAttributesProperty, FontAttributes.Bold);
            resources.Add("BoldLabel", boldLabel);

            var boldSpan = new Style(typeof(Span));
            AddSetter(boldSpan, Span.FontFamilyProperty, resources["SourceSans700"]);
            AddSetter(boldSpan, Span.FontAttributesProperty, FontAttributes.Bold);
            resources.Add("BoldSpan", boldSpan);

            var thinLabel = new Style(typeof(Label));
            AddSetter(thinLabel, Label.FontFamilyProperty, resources["SourceSans100"]);
            resources.Add("ThinLabel", thinLabel);

            var boldEntry = new Style(typeof(Entry));
            AddSetter(boldEntry, Entry.FontFamilyProperty, resources["SourceSans700"]);
            AddSetter(boldEntry, Entry.FontAttributesProperty, FontAttributes.Bold);
            resources.Add("BoldEntry", boldEntry);

            var boldButton = new Style(typeof(Button));
            AddSetter(boldButton, Button.FontFamilyProperty, resources["SourceSans700"]);
            AddSetter(boldButton, Button.FontAttributesProperty, FontAttributes.Bold);
            resources.Add("BoldButton", boldButton);

            var generalLabel = new Style(typeof(Label));
            AddSetter(generalLabel, Label.FontSizeProperty, 17d);
            AddSetter(generalLabel, View.MarginProperty, new Thickness(10d, 0d));
            resources.Add("GeneralLabel", generalLabel);

            var lighterLabel = new Style(typeof(Label));
            AddSetter(lighterLabel, Label.FontFamilyProperty, resources["SourceSans300"]);
            AddSetter(lighterLabel, Label.FontSizeProperty, 17d);
            AddSetter(lighterLabel, View.MarginProperty, new Thickness(10d, 0d));
            resources.Add("LighterLabel", lighterLabel);

            var boldGrey = new Style(typeof(Label)) { BasedOn = (Style)resources["BoldLabel"] };
            AddSetter(boldGrey, Label.FontSizeProperty, 15d);
            resources.Add("BoldGrey", boldGrey);

            var infoBold = new Style(typeof(Label)) { BasedOn = (Style)resources["SemiBoldLabel"] };
            AddSetter(infoBold, Label.FontSizeProperty, 17d);
            AddSetter(infoBold, Label.TextColorProperty, resources["GreyDark"]);
            resources.Add("InfoBold", infoBold);

            var headerBold = new Style(typeof(Label)) { BasedOn = (Style)resources["BoldLabel"] };
            AddSetter(headerBold, Label.FontSizeProperty, 20d);
            AddSetter(headerBold, Label.TextColorProperty, resources["GreyDark"]);
            resources.Add("HeaderBold", headerBold);

            var contentBold = new Style(typeof(Label)) { BasedOn = (Style)resources["BoldLabel"] };
            AddSetter(contentBold, Label.FontSizeProperty, 16d);
            resources.Add("ContentBold", contentBold);

            var spanBold = new Style(typeof(Span)) { BasedOn = (Style)resources["BoldSpan"] };
            AddSetter(spanBold, Span.FontSizeProperty, 16d);
            resources.Add("SpanBold", spanBold);

            var content = new Style(typeof(Label));
            AddSetter(content, Label.FontSizeProperty, 16d);
            resources.Add("Content", content);

            var summaryContentBold = new Style(typeof(Label)) { BasedOn = (Style)resources["ContentBold"] };
            AddSetter(summaryContentBold, View.MarginProperty, new Thickness(15d, 5d, 5d, 10d));
            AddSetter(summaryContentBold, Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            resources.Add("SummaryContentBold", summaryContentBold);

            var summaryContent = new Style(typeof(Label)) { BasedOn = (Style)resources["Content"] };
            AddSetter(summaryContent, View.MarginProperty, new Thickness(5d, 5d, 15d, 10d));
            AddSetter(summaryContent, Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            resources.Add("SummaryContent", summaryContent);

            var wmoStatus = new Style(typeof(Label)) { BasedOn = (Style)resources["BoldLabel"] };
            AddSetter(wmoStatus, View.MarginProperty, new Thickness(0d));
            AddSetter(wmoStatus, Label.TextColorProperty, resources["Green"]);
            AddSetter(wmoStatus, Label.FontSizeProperty, 18d);
            AddSetter(wmoStatus, Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
            AddSetter(wmoStatus, Label.VerticalTextAlignmentProperty, TextAlignment.Center);
            AddSetter(wmoStatus, View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            AddSetter(wmoStatus, View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            resources.Add("WMOStatus", wmoStatus);

            var frameStyle = new Style(typeof(Frame));
            AddSetter(frameStyle, Frame.HasShadowProperty, false);
            resources.Add(frameStyle);

            var gridStyle = new Style(typeof(Grid));
            AddSetter(gridStyle, Grid.RowSpacingProperty, 0d);
            AddSetter(gridStyle, Grid.ColumnSpacingProperty, 0d);
            resources.Add(gridStyle);

            var sectionHead = new Style(typeof(VisualElement));
            AddSetter(sectionHead, VisualElement.BackgroundColorProperty, resources["NotWhite"]);
            AddSetter(sectionHead, VisualElement.MinimumHeightRequestProperty, 60d);
            resources.Add("SectionHead", sectionHead);

            Resources = resources;
        }

        /// <summary>
        /// Each platform takes the font in its own form: Android a file plus family, UWP an asset
        /// path plus family, iOS a font name.
        /// </summary>
        private static OnPlatform<string> PlatformFont(string android, string uwp, string ios)
        {
            var font = new OnPlatform<string>();
            font.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = android });
            font.Platforms.Add(new On { Platform = new List<string> { "UWP" }, Value = uwp });
            font.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = ios });
            return font;
        }

        private static void AddSetter(Style style, BindableProperty property, object value)
        {
            style.Setters.Add(new Setter { Property = property, Value = value });
        }
    }
}
