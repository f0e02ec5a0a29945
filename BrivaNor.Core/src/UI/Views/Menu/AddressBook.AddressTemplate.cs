using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using RepeatsApp.Models;
using RepeatsApp.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
#if REPEATS_DUPLICATE_ATTRIBUTES // left out: the attribute is kept once, on AddressBook.xaml.cs (CS0579), and AddressBook.xaml does not exist
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("UI\\Views\\Menu\\AddressBook.xaml")]
#endif
    public partial class AddressBook : DisposablePage
    {
#if REPEATS_OTHER_VERSION // left out: repeats the ctor of AddressBook.xaml.cs without the view model (CS0111)
        public AddressBook()
        {
            InitializeComponent();
        }
#endif

        /// <summary>
        /// The row template AddressBook.Layout's InitializeComponent loads: each row is one CreateAddressView.
        /// </summary>
        private class AddressTemplateLoader
        {
            public object[] parentValues;
            public object root;

            public object LoadDataTemplate() => CreateAddressView();
        }

        /// <summary>
        /// Builds one address row: a header (name, edit link, arrow), collapsible detail lines and
        /// a divider. All bindings resolve against the row's item. The parameterless
        /// object-returning shape suits a DataTemplate factory.
        /// </summary>
        private static object CreateAddressView()
        {
            var layout = new Grid();
            // Three Auto rows (header, details, divider), so a hidden details block or divider
            // takes no height.
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var header = new Grid { Padding = new Thickness(0) };
            // The star column lets the name take the leftover width, pushing the edit link and
            // arrow to the right edge.
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var nameLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(25, 10)
            };
            Grid.SetColumn(nameLabel, 0);
            nameLabel.SetDynamicResource(VisualElement.StyleProperty, "HeaderBold");
            nameLabel.SetBinding(Label.TextProperty, "AddressName");
            header.Children.Add(nameLabel);

            var expandButton = new Xamarin.Forms.Button
            {
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The button has no column set, so it sits in column 0 and spans only the name column.
            // Being added after the name label, it is drawn over it and takes taps there. The edit
            // link and arrow lie outside it and keep their own taps.
            Grid.SetColumnSpan(expandButton, 1);
            expandButton.SetBinding(Xamarin.Forms.Button.CommandProperty, "ExpandClickCommand");
            header.Children.Add(expandButton);

            var editLink = new LinkLabel();
            Grid.SetColumn(editLink, 1);
            // The link's binding context becomes the item's EditLink object. The IsVisible binding
            // below therefore reads EditLink.IsVisible, not a property of the address.
            editLink.SetBinding(BindableObject.BindingContextProperty, "EditLink");
            editLink.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
            editLink.Margin = new Thickness(10);
            editLink.VerticalOptions = LayoutOptions.Center;
            editLink.HorizontalOptions = LayoutOptions.End;
            header.Children.Add(editLink);

            // The arrow image is bound to ExpandArrow, so the item must switch it when IsExpanded
            // changes. The arrow itself has no tap handling.
            var arrow = new SvgCachedImage();
            arrow.SetBinding(CachedImage.SourceProperty, "ExpandArrow");
            Grid.SetColumn(arrow, 2);
            arrow.VerticalOptions = LayoutOptions.Center;
            arrow.HeightRequest = 8;
            arrow.WidthRequest = 8;
            arrow.Margin = new Thickness(0, 10, 25, 10);
            header.Children.Add(arrow);

            layout.Children.Add(header);

            var details = new Grid { Margin = new Thickness(15, 5, 15, 15) };
            Grid.SetRow(details, 1);
            // The detail lines show only while the item reports IsExpanded.
            details.SetBinding(VisualElement.IsVisibleProperty, "IsExpanded");
            details.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            details.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            details.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            details.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var line1Label = new Label();
            Grid.SetRow(line1Label, 0);
            line1Label.SetDynamicResource(VisualElement.StyleProperty, "SummaryContent");
            line1Label.SetBinding(Label.TextProperty, "AddressLine1");
            line1Label.Margin = new Thickness(15, 5);
            details.Children.Add(line1Label);

            var line2Label = new Label();
            Grid.SetRow(line2Label, 1);
            line2Label.SetDynamicResource(VisualElement.StyleProperty, "SummaryContent");
            line2Label.SetBinding(Label.TextProperty, "AddressLine2");
            // Line 2 and town can be hidden per address. Line 1 and postcode always show when
            // expanded.
            line2Label.SetBinding(VisualElement.IsVisibleProperty, "ShowAddressLine2");
            line2Label.Margin = new Thickness(15, 5);
            details.Children.Add(line2Label);

            var townLabel = new Label();
            Grid.SetRow(townLabel, 2);
            townLabel.SetDynamicResource(VisualElement.StyleProperty, "SummaryContent");
            townLabel.SetBinding(Label.TextProperty, "Town");
            townLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowTown");
            townLabel.Margin = new Thickness(15, 5);
            details.Children.Add(townLabel);

            var postcodeLabel = new Label();
            Grid.SetRow(postcodeLabel, 3);
            postcodeLabel.SetDynamicResource(VisualElement.StyleProperty, "SummaryContent");
            postcodeLabel.SetBinding(Label.TextProperty, "Postcode");
            postcodeLabel.Margin = new Thickness(15, 5);
            details.Children.Add(postcodeLabel);

            layout.Children.Add(details);

            var divider = new BoxView { HeightRequest = 1 };
            Grid.SetRow(divider, 2);
            divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "GreyLight");
            // Bound to the same flag as the details, so the divider appears only under an expanded
            // address.
            divider.SetBinding(VisualElement.IsVisibleProperty, "IsExpanded");
            divider.Margin = new Thickness(25, 0);
            layout.Children.Add(divider);

            return new ContentView { Content = layout };
        }
    }
}
