/*
 * Creates the login page's view model, puts any given error message in its header subtitle, then
 * assigns the model to the page.
 */
using RepeatsApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginFull : DisposablePage
    {
        public LoginFull(string errorMessage)
        {
            InitializeComponent();

            ViewModels.Login.LoginFull vm = new ViewModels.Login.LoginFull();

            // Null, empty or whitespace-only messages leave the view model's own subtitle
            // unchanged.
            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                vm.ScreenHeader.SubTitle = errorMessage;
            }
            
            this.MyViewModel = vm;
        }
    }
}
