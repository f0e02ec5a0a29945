/*
 * Builds the delivery preferences page from compiled XAML and gives it a view model built from the
 * next-page value.
 */
using Xamarin.Forms.Xaml;

using RepeatsApp.Models;
using RepeatsApp.ViewModels.Menu;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryPreferences : DisposablePage
    {
        public DeliveryPreferences(NextPage nextPage)
        {
            InitializeComponent();
            // The view model's type has the page's own name, so the qualified name is needed to
            // pick it over this class.
            MyViewModel = new ViewModels.Menu.DeliveryPreferences(nextPage);
        }
    }
}
