/*
 * Builds a data template that shows each item's description as one bold, blue, truncated label
 * inside a grid. Resource lookups check the page's own resources first and then the application's.
 */
using System.ComponentModel;
using RepeatsApp.ViewModel;
using Newtonsoft.Json;
using RepeatsApp.Common.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderHistory : ContentPage
    {
        private DataTemplate CreateItemDescriptionTemplate()
        {
            // The factory runs once for each cell it creates, so every item gets its own label and
            // grid.
            return new DataTemplate(() =>
            {
                var descriptionLabel = new Label
                {
                    Margin = new Thickness(5),
                    Style = (Style)FindStaticResource("BoldLabel"),
                    TextColor = (Color)FindStaticResource("TORNEVANBlue"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontSize = 18
                };
                Grid.SetRow(descriptionLabel, 0);
                // The path is resolved against each cell's binding context, so bound items must
                // expose FullItem.Description.
                descriptionLabel.SetBinding(Label.TextProperty, "FullItem.Description");

                var grid = new Grid();
                grid.Children.Add(descriptionLabel);

                return new ContentView { Content = grid };
            });
        }

        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // This is reached only when the page lacks the key, and the application indexer throws
            // if the key is missing there too.
            return Application.Current.Resources[key];
        }
    }
}
