/*
 * Code-behind for a compiled XAML page: builds its controls, then assigns a same-named view model.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignInPreferences : Models.DisposablePage
    {
        public SignInPreferences()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, once the XAML-defined controls exist.
            this.MyViewModel = new ViewModels.Menu.SignInPreferences();
        }
    }
}
