/*
 * Builds, in code, the row layout for an order list: a two-column grid with a bound description
 * and cost, styled from resources. CreateOrderItemTemplate wraps the view factory in a
 * DataTemplate, and FindStaticResource resolves styles and colors, preferring the page's own
 * dictionary.
 */
using FFImageLoading.Forms;
using Plugin.StoreReview;
using RepeatsApp.Helpers;
using RepeatsApp.Models;
using RepeatsApp.UI.Templates;
using RepeatsApp.UI.Templates.Basket;
using RepeatsApp.UI.Templates.OrderHistory;
using RepeatsApp.Utilities;
using RepeatsApp.ViewModels;
using RepeatsApp.ViewModels.Repeats;
using SuaveControls.DynamicStackLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderHistory : ContentPage
    {
        public OrderHistory()
        {
            InitializeComponent();
        }

        private DataTemplate CreateOrderItemTemplate()
        {
            // Passing the factory rather than a built view means each item gets its own new grid.
            return new DataTemplate(CreateOrderItemView);
        }

        private object CreateOrderItemView()
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // Star takes the remaining width and Auto fits the cost text, so a long description
            // truncates rather than pushing the cost out of view.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var descriptionLabel = new Label();
            Grid.SetRow(descriptionLabel, 0);
            // Bound against each row's BindingContext, so the item needs a FullItem property
            // exposing Description.
            descriptionLabel.SetBinding(Label.TextProperty, "FullItem.Description");
            descriptionLabel.Style = (Style)FindStaticResource("SummaryContent");
            descriptionLabel.TextColor = (Color)FindStaticResource("TORNEVANBlue");
            descriptionLabel.Margin = new Thickness(0);
            descriptionLabel.LineBreakMode = LineBreakMode.TailTruncation;
            grid.Children.Add(descriptionLabel);

            var costLabel = new Label();
            Grid.SetColumn(costLabel, 1);
            costLabel.SetBinding(Label.TextProperty, "ItemCost");
            costLabel.Style = (Style)FindStaticResource("SummaryContent");
            costLabel.TextColor = (Color)FindStaticResource("TORNEVANBlue");
            costLabel.Margin = new Thickness(0);
            costLabel.VerticalTextAlignment = TextAlignment.Start;
            grid.Children.Add(costLabel);

            return new ContentView { Content = grid };
        }

        private object FindStaticResource(string key)
        {
            // Page-level entries win; otherwise the application-wide dictionary is read.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
