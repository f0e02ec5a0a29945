/*
 * Page code-behind that builds its compiled XAML layout, then gives the page a new
 * ViewModels.Login.LoginSelectUser instance through MyViewModel.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginSelectUser : Models.DisposablePage
    {
        public LoginSelectUser()
        {
            InitializeComponent();

            // Each page instance creates its own view model, set only after InitializeComponent
            // has built the layout.
            MyViewModel = new ViewModels.Login.LoginSelectUser();
        }
    }
}
