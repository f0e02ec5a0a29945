namespace RepeatsApp.UI.Views.Login
{
    using JetBrains.Annotations;

    using RepeatsApp.Models;

    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReAuth
    {
        /// <summary>
        /// nextPage must be non-null; both arguments go straight to the view model.
        /// </summary>
        public ReAuth([NotNull] NextPage nextPage, string subText)
        {
            this.InitializeComponent();
            // The markup binds ScreenHeader, Password, ShowPassword, LoginButton and LogoutButton.
            this.MyViewModel = new RepeatsApp.ViewModels.Login.ReAuth(nextPage, subText);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Left by Back as well as by signing in, so the next session error shows this page again.
            RepeatsApp.Globals.SharedFunctions.Instance.IsLoggedOut = false;
        }
    }
}
