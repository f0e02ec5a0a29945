/*
 * Builds the PIN login page for a local user: creates its view model and, when a non-blank error
 * message is given, shows it as the header subtitle.
 */
using RepeatsApp.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RepeatsApp.UI.Views.Login {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPin : DisposablePage {
        public LoginPin(LocalUser userAccount, string errorMessage = "") {
            InitializeComponent();

            RepeatsApp.ViewModels.Login.LoginPin pinViewModel = new RepeatsApp.ViewModels.Login.LoginPin(userAccount);

            // A null, empty or whitespace-only message keeps the view model's own subtitle.
            if (!String.IsNullOrWhiteSpace(errorMessage)) {
                pinViewModel.ScreenHeader.SubTitle = errorMessage;
            }

            MyViewModel = pinViewModel;
        }
    }

}
