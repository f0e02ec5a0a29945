/*
 * Builds the surgery details page by loading its compiled XAML layout, then assigning a new menu
 * SurgeryDetails view model to MyViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurgeryDetails : Models.DisposablePage
    {
        public SurgeryDetails()
        {
            InitializeComponent();

            MyViewModel = new ViewModels.Menu.SurgeryDetails();
        }
    }
}
