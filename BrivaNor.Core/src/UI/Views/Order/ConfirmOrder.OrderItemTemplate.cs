using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
#if REPEATS_OTHER_VERSION // left out: another version's attribute and ctor, repeating ConfirmOrder.xaml.cs (CS0579, CS0111); only the row template below is built
    [XamlCompilation(XamlCompilationOptions.Compile)]
#endif
    public partial class ConfirmOrder : Models.DisposablePage
    {
#if REPEATS_OTHER_VERSION
        public ConfirmOrder()
        {
            InitializeComponent();
        }
#endif

        private DataTemplate CreateOrderItemTemplate()
        {
            // The factory runs once per displayed item, so each item's bindings resolve against
            // that item.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var dosageLabel = new Label();
                Grid.SetRow(dosageLabel, 0);
                // The unboxing cast throws if "GreyDark" is in neither dictionary. As a local
                // value, this colour beats any TextColor the style sets.
                dosageLabel.TextColor = (Color)FindStaticResource("GreyDark");
                dosageLabel.SetBinding(Label.TextProperty, "Dosage");
                dosageLabel.Style = (Style)FindStaticResource("SummaryContentBold");
                dosageLabel.Margin = new Thickness(0);
                grid.Children.Add(dosageLabel);

                var costLabel = new Label();
                Grid.SetRow(costLabel, 1);
                costLabel.SetBinding(Label.TextProperty,
                    new Binding("ItemCost", converter: (IValueConverter)FindStaticResource("Currency")));
                costLabel.Style = (Style)FindStaticResource("SummaryContent");
                costLabel.LineBreakMode = LineBreakMode.WordWrap;
                costLabel.Margin = new Thickness(0, 0, 0, 2);
                grid.Children.Add(costLabel);

                return new ContentView { Content = grid };
            });
        }

#if REPEATS_OTHER_VERSION // left out: repeats FindStaticResource of ConfirmOrder.OrderItemView (CS0111)
        /// <summary>
        /// Page resources take precedence over application resources with the same key; a key found
        /// in neither gives null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
#endif
    }
}
