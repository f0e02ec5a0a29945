/*
 * Builds two code-defined views for an order line, each wrapping a single bold, word-wrapped label
 * in a grid inside a ContentView. The label's text binds to FullItem.Description, resolved against
 * whatever BindingContext the view receives.
 */
using System.CodeDom.Compiler;
using Acr.UserDialogs;
using RepeatsApp.ViewModels.Menu;
using SuaveControls.DynamicStackLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
	public partial class OrderHistory : ContentPage
	{
        /// <summary>
        /// Builds the view for one order line: the item description in a single-cell grid with a
        /// 5-unit margin on all sides. The resource lookups throw at build time if "BoldLabel" or
        /// "TORNEVANBlue" is absent.
        /// </summary>
        View LoadDataTemplate()
        {
            var grid = new Grid();

            var labelDeliveryDescription = new Label
            {
                Style = (Style)Resources["BoldLabel"],
                TextColor = (Color)Application.Current.Resources["TORNEVANBlue"],
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = 18,
                Margin = new Thickness(5)
            };
            // The path is resolved against the BindingContext the view inherits. If FullItem is
            // null, the label stays empty instead of throwing.
            labelDeliveryDescription.SetBinding(Label.TextProperty, "FullItem.Description");
            grid.Children.Add(labelDeliveryDescription);

            var dataTemplateView = new ContentView
            {
                Content = grid
            };

            return dataTemplateView;
        }

        /// <summary>
        /// Same label as LoadDataTemplate, but in a grid with one auto-height row, so the row sizes
        /// to the wrapped text. It also reads the same two resource keys.
        /// </summary>
        View LoadRowDataTemplate()
        {
            var grid = new Grid
            {
                RowDefinitions =
                      {
                          new RowDefinition { Height = GridLength.Auto }
                    }
            };

            var labelDeliveryDescription = new Label
            {
                Style = (Style)Resources["BoldLabel"],
                TextColor = (Color)Application.Current.Resources["TORNEVANBlue"],
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = 18,
                Margin = new Thickness(0, 5)
            };
            labelDeliveryDescription.SetBinding(Label.TextProperty, "FullItem.Description");
            grid.Children.Add(labelDeliveryDescription);

            // The ContentView is the single root handed back to the caller.
            var dataTemplateView = new ContentView
            {
                Content = grid
            };

            return dataTemplateView;
        }

    }
}
