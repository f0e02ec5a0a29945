/*
 * Shows a page of over-the-counter medications as product cards. The constructor loads the XAML
 * layout and hands the items of Repeat.OTC.Medications to MedicationLayout as a bindable layout.
 * The nested ProductTemplate builds one card in code, and every control in it gets its values
 * through bindings by property name. Each card therefore reads from whatever item becomes its
 * binding context, and the card has no direct reference to the data.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using RepeatsApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OTCList : DisposablePage
    {
        public OTCList(Profile Profile) : base()
        {
            // InitializeComponent creates MedicationLayout from the XAML, so it must run before
            // the items source is set.
            InitializeComponent();

            // BindableLayout adds one child view per medication, using the item template set on
            // MedicationLayout.
            BindableLayout.SetItemsSource(MedicationLayout, Repeat.OTC.Medications);           
        }

        private sealed class ProductTemplate
        {
            /// <summary>
            /// Reads only application-level resources, so styles defined on the page are not found.
            /// A missing key or a value of the wrong type makes the caller's cast throw while the
            /// card is being built.
            /// </summary>
            private static object Resource(string key)
            {
                return Application.Current.Resources[key];
            }

            /// <summary>
            /// Builds a new card tree on every call, so cards never share controls. Its
            /// parameterless object-returning shape fits the Func&lt;object&gt; that a DataTemplate
            /// accepts.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var card = new Grid
                {
                    RowSpacing = 2d,
                    WidthRequest = 155d,
                    Padding = new Thickness(15d, 0d, 10d, 0d)
                };
                // Seven rows from top to bottom: image (sized to its content), title, subtext,
                // read-more link, prices, pack size and rating, and the basket controls. Controls
                // in column 1 or spanning two columns split the card into two columns.
                card.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(65) });
                card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
                card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
                card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
                card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
                card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35) });

                var image = new SvgCachedImage
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 100d
                };
                Grid.SetRow(image, 0);
                Grid.SetColumnSpan(image, 2);
                image.SetBinding(CachedImage.SourceProperty, "ProductImageURL");
                card.Children.Add(image);

                // The 65 height request matches the row height. At most three lines are shown,
                // with a line height of 0.8, and longer text is cut with an ellipsis.
                var title = new Label
                {
                    TextType = TextType.Html,
                    Style = (Style)Resource("HeaderBold"),
                    TextColor = (Color)Resource("TORNEVANBlue"),
                    FontSize = 18d,
                    MaxLines = 3,
                    LineHeight = 0.8,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HeightRequest = 65d
                };
                Grid.SetRow(title, 1);
                Grid.SetColumnSpan(title, 2);
                title.SetBinding(Label.TextProperty, "TitleText");
                card.Children.Add(title);

                var subText = new Label
                {
                    TextType = TextType.Html,
                    Style = (Style)Resource("Content"),
                    FontSize = 14d,
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetRow(subText, 2);
                Grid.SetColumnSpan(subText, 2);
                subText.SetBinding(Label.TextProperty, "SubText");
                card.Children.Add(subText);

                // Fixed text with no binding and no tap handler.
                var readMore = new Label
                {
                    Text = "Read more",
                    Style = (Style)Resource("SemiBoldLabel"),
                    TextColor = Color.Black,
                    FontSize = 14d,
                    Margin = new Thickness(0d, 0d, 0d, 10d),
                    Padding = new Thickness(0d)
                };
                Grid.SetRow(readMore, 3);
                Grid.SetColumnSpan(readMore, 2);
                card.Children.Add(readMore);

                // The struck-through old price sits on the left and the offered price aligns to
                // the right edge of the same row.
                var wasPrice = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    TextColor = Color.Red,
                    TextDecorations = TextDecorations.Strikethrough
                };
                Grid.SetRow(wasPrice, 4);
                Grid.SetColumn(wasPrice, 0);
                wasPrice.SetBinding(Label.TextProperty, "WasPrice");
                card.Children.Add(wasPrice);

                var offeredPrice = new Label
                {
                    Style = (Style)Resource("ContentBold"),
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = (Color)Resource("TORNEVANBlueLight"),
                    FontSize = 17d
                };
                Grid.SetRow(offeredPrice, 4);
                Grid.SetColumn(offeredPrice, 1);
                offeredPrice.SetBinding(Label.TextProperty, "OfferedPrice");
                card.Children.Add(offeredPrice);

                var packSize = new Label
                {
                    Style = (Style)Resource("ContentBold"),
                    TextColor = Color.Black,
                    FontSize = 14d,
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetRow(packSize, 5);
                Grid.SetColumn(packSize, 0);
                packSize.SetBinding(Label.TextProperty, "PackSize");
                card.Children.Add(packSize);

                var rating = new Controls.RatingBar
                {
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetRow(rating, 5);
                Grid.SetColumn(rating, 1);
                // The rating control gets the item's RatingBar object as its whole binding
                // context, not the item itself.
                rating.SetBinding(BindableObject.BindingContextProperty, "RatingBar");
                card.Children.Add(rating);

                var addButton = new Controls.Button();
                Grid.SetRow(addButton, 6);
                Grid.SetColumnSpan(addButton, 2);
                // Once BindingContext is set to the AddButton object, the IsVisible path on the
                // next line is read from that object, not from the medication item.
                addButton.SetBinding(BindableObject.BindingContextProperty, "AddButton");
                addButton.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
                card.Children.Add(addButton);

                // Shares row 6 with the add button. Its visibility comes from the item's InBasket
                // value, so which of the two is shown depends on the bound values.
                var basketGrid = new Grid
                {
                    BackgroundColor = (Color)Resource("Green"),
                    Padding = new Thickness(1.6, 2d, 2d, 2d)
                };
                Grid.SetRow(basketGrid, 6);
                Grid.SetColumnSpan(basketGrid, 2);
                basketGrid.SetBinding(VisualElement.IsVisibleProperty, "InBasket");
                // The middle column is fixed at 60 and the two star columns split the rest
                // equally. With the card at its requested 155 width, the content is 155 − 25 = 130
                // wide. Removing the 3.6 of horizontal padding leaves 126.4, and taking away 60
                // leaves 33.2 for each button.
                basketGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                basketGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
                basketGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var decrementButton = new Controls.Button();
                Grid.SetColumn(decrementButton, 0);
                decrementButton.SetBinding(BindableObject.BindingContextProperty, "DecrementButton");
                basketGrid.Children.Add(decrementButton);

                // The background matches the strip, so the quantity reads as part of one green
                // bar.
                var quantity = new Label
                {
                    Style = (Style)Resource("SemiBoldLabel"),
                    TextColor = Color.White,
                    BackgroundColor = (Color)Resource("Green"),
                    FontSize = 18d,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetColumn(quantity, 1);
                quantity.SetBinding(Label.TextProperty, "Quantity");
                basketGrid.Children.Add(quantity);

                var incrementButton = new Controls.Button();
                Grid.SetColumn(incrementButton, 2);
                incrementButton.SetBinding(BindableObject.BindingContextProperty, "IncrementButton");
                basketGrid.Children.Add(incrementButton);

                card.Children.Add(basketGrid);
                return card;
            }
        }
    }
}
