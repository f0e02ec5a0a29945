/*
 * Builds the row template for the order history list: each row is a two-column grid with the item
 * description on the left and its cost on the right, both bound to the row's data item.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderHistory : ContentPage
    {
        DataTemplate LoadDataTemplate()
        {
            // The factory runs once per created row, so each row gets its own grid and labels; the
            // resource casts throw if a key is missing or holds another type.
            return new DataTemplate(() =>
            {
                // Root grid
                var grid = new Grid();

                // 2 columns definitions
                var column1 = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
                // The star column takes whatever width the auto-sized cost column leaves, so a
                // long description is truncated instead of pushing the cost out of view.
                var column2 = new ColumnDefinition { Width = GridLength.Auto };
                grid.ColumnDefinitions.Add(column1);
                grid.ColumnDefinitions.Add(column2);

                // Description
                var destroyingControlsWhenNotVisibleLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["SummaryContent"],
                    TextColor = (Color)Application.Current.Resources["P2UBlue"],
                    Margin = 0,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                // The nested path resolves against each row's binding context.
                destroyingControlsWhenNotVisibleLabel.SetBinding(Label.TextProperty, "FullItem.Description");
                // No column is set, so the description stays in the default column 0, the star
                // column.
                Grid.SetRow(destroyingControlsWhenNotVisibleLabel, 0);
                grid.Children.Add(destroyingControlsWhenNotVisibleLabel);

                // Amount
                var destroyingViewsWhenNotVisibleLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["SummaryContent"],
                    TextColor = (Color)Application.Current.Resources["P2UBlue"],
                    Margin = 0,
                    VerticalTextAlignment = TextAlignment.Start
                };
                destroyingViewsWhenNotVisibleLabel.SetBinding(Label.TextProperty, "ItemCost");
                // Column 1 is the auto-width column, sized to the cost text.
                Grid.SetColumn(destroyingViewsWhenNotVisibleLabel, 1);
                grid.Children.Add(destroyingViewsWhenNotVisibleLabel);

                return new ContentView { Content = grid };
            });
        }
    }
}
