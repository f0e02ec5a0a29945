/*
 * Compiled XAML page that builds its layout, then sets a DeliveryPreferences view model created
 * from the given nextPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RepeatsApp.Models;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryPreferences : DisposablePage
    {
        public DeliveryPreferences(NextPage nextPage)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the XAML layout already exists when the view
            // model is assigned.
            MyViewModel = new ViewModels.DeliveryPreferences(nextPage);
        }
    }
}
