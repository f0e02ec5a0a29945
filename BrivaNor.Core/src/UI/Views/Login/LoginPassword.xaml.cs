/*
 * Builds the password-entry login page for a local user: it creates the page's view model and,
 * when given an error message, shows it as the header subtitle before attaching the view model.
 */
using RepeatsApp.Models;
using Xamarin.Forms.Xaml;
using LoginPasswordViewModel = RepeatsApp.ViewModels.Login.LoginPassword;

namespace RepeatsApp.UI.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPassword : DisposablePage
    {
        public LoginPassword(LocalUser userAccount, string errorMessage)
        {
            InitializeComponent();

            LoginPasswordViewModel viewModel = new LoginPasswordViewModel(userAccount);

            // A null, empty or whitespace-only message leaves the subtitle as the view model set
            // it.
            if (string.IsNullOrWhiteSpace(errorMessage) is false)
            {
                viewModel.ScreenHeader.SubTitle = errorMessage;
            }

            MyViewModel = viewModel;
        }
    }
}
