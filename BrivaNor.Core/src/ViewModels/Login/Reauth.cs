/*
 * Asks a signed-in user to confirm their password and restores the session, either in a modal over
 * the current page or as a pushed page. LoginCredentials is prefilled in the constructor from the
 * credentials stored at the last sign-in. Sign in, or the return key, first asks the shared
 * service client for a salt value, hashes the typed password with it when one comes back, then
 * logs in. A successful login refreshes SharedData and either pops this page or replaces it with
 * the page given to the constructor. The logout button is visible when a modal was showing at
 * construction; it clears shared data and returns to the splash screen.
 */
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.UI.Views;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Login
{
    public class ReAuth : DisposableViewModel
    {
        #region fields
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        private readonly RepeatsApp.Tracking.Tracking tracking;
        /// <summary>
        /// This page is pushed in place of ReAuth after a successful non-modal confirm; when it is
        /// null, ReAuth is just popped.
        /// </summary>
        private readonly NextPage nextPage;
        private bool showPassword;
        /// <summary>
        /// Records whether the latest GetSaltValue reply carried a salt, which decides in
        /// ProcessLoginComplete whether the login is repeated.
        /// </summary>
        private bool wasHashed = false;
        #endregion fields

        #region constructor
        public ReAuth(NextPage nextPage, string subText)
        {
            tracking = new RepeatsApp.Tracking.Tracking(ToString());

            // commands
            LoginButton.OnClick += LoginServiceCall;
            LoginButton.SetTracking(tracking, "LoginButton");
            LogoutButton.OnClick += LogoutAction;
            LogoutButton.SetTracking(tracking, "LogoutButton");

            ScreenHeader.MyNav.PageHeader = "Log In";
            ScreenHeader.TitleText = "Please confirm password";
            ScreenHeader.SubTitle = subText;
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.HasMenu = false;

            Password.OnReturnCommand += LoginServiceCall;
            Password.SetTracking(tracking, "Password");

            // if we're in a modal window
            if (MyNav.IsModalVisible)
            {
                ScreenHeader.MyNav.HasBack = false;
            }

            // Email, date of birth and device time come from the credentials stored at the last
            // sign-in, and device details are read fresh. The password is filled from the box on
            // each attempt.
            LoginCredentials = new RepeatsAppService.BusinessLogic.LoginPassword
            {
                DeviceDateTime = SharedData.Instance.CurrentUserCredentials.DeviceDateTime,
                DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                Email = SharedData.Instance.CurrentUserCredentials.Email,

                DateOfBirth = SharedData.Instance.CurrentUserCredentials.DateOfBirth,
            };

            var searchedUser = StoredData.Instance.FindUser(LoginCredentials.Email, LoginCredentials.DateOfBirth);
            // The account counts as remembered only when a locally stored user matches this email
            // and date of birth.
            LoginCredentials.DeviceDetails.AccountRemembered = searchedUser != null;

            this.nextPage = nextPage;

            // Both the logout button and the button label depend on whether a modal is visible
            // when the page is built. In a modal, Logout is shown and the button reads 'Sign in';
            // otherwise there is no logout and the button reads 'Confirm'.
            LogoutButton.IsVisible = MyNav.IsModalVisible;

            if (!MyNav.IsModalVisible)
            {
                LoginButton.Label = "Confirm";
            }

            tracking.TrackView("/login/re-auth");
        }
        #endregion constructor

        #region properties
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button LoginButton { get; } = new Button("Sign in", Button.ButtonTypes.Green);
        public Button LogoutButton { get; } = new Button("Logout", Button.ButtonTypes.Grey);
        public TextBox Password { get; set; } = new TextBox("Password")
        {
            HasPasswordMask = true,
            ValidationRules = new List<Models.Controls.IValidation>
            {
                new IsNotEmpty("Please enter your password."),
            }
        };

        public RepeatsAppService.BusinessLogic.LoginPassword LoginCredentials { get; set; }

        /// <summary>
        /// Showing the password turns off the box's mask; PasswordMask reads the same field
        /// inverted.
        /// </summary>
        public bool ShowPassword
        {
            get { return showPassword; }
            set
            {
                showPassword = value;

                OnPropertyChanged("ShowPassword");
                Password.HasPasswordMask = !value;
            }
        }

        public bool PasswordMask => !showPassword;

        #endregion properties

        public override void Dispose()
        {
            LoginButton.OnClick -= LoginServiceCall;
            LogoutButton.OnClick -= LogoutAction;
            Password.OnReturnCommand -= LoginServiceCall;
        }

        #region methods
        private void LoginServiceCall()
        {
            // Also the target of the password box's return key, so both paths share the validation
            // and the action guard.
            if (!ValidateInputs()) { return; }
            if (!PerformAction("LoginServiceCall")) { return; }

            UserDialogs.Instance.ShowLoading();

            try
            {
                // Each attempt resets PasswordData to the typed text, so a hash from an earlier
                // attempt is never hashed again.
                GetTextBoxValues();

                // A missing date of birth is taken from the signed-in user's details before the
                // salt request.
                if (!LoginCredentials.DateOfBirth.HasValue)
                {
                    LoginCredentials.DateOfBirth = SharedData.Instance.CurrentUser.MyDetails.DateOfBirth;
                }

                // Login is a two-step chain on the shared client: the salt request goes first,
                // then LoginAsync is called from its completion handler.
                serviceClient.GetSaltValueCompleted += ServiceClient_GetSaltValueCompleted;
                serviceClient.GetSaltValueAsync(LoginCredentials);
            }
            catch (Exception e)
            {
                TriggerError("Error Calling Login", e, "LoginServiceCall");
            }
        }

        private void ServiceClient_GetSaltValueCompleted(object sender, GetSaltValueCompletedEventArgs e)
        {
            // Removed first so later GetSaltValueCompleted events from other calls are not handled
            // here.
            serviceClient.GetSaltValueCompleted -= ServiceClient_GetSaltValueCompleted;

            Device.BeginInvokeOnMainThread(() => {

                ProcessGetSaltValueCompleted(e);

            });
        }

        private void ProcessGetSaltValueCompleted(GetSaltValueCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Salt Error", e.Error, "LoginServiceCall");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Salt Error", "No results returned", "-1", "LoginServiceCall");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Salt Error", e.Result, "LoginServiceCall");
                return;
            }

            // When the server reports several accounts, the reply must also have found the
            // matching one; otherwise the session cannot be resumed and the attempt ends with an
            // error.
            if (e.Result.HasMultipleAccounts && !e.Result.FoundAccount)
            {
                TriggerError("Multiple user accounts", "Could not resume the previous session", "-1", "LoginServiceCall");
                return;
            }

            // For example, a reply with a salt sets wasHashed true and replaces the typed password
            // with its hash. A reply with no salt leaves the typed text in PasswordData and
            // wasHashed false.
            wasHashed = e.Result.SaltValue != null;

            // hash again using new salty value
            if (e.Result.SaltValue != null)
            {
                LoginCredentials.PasswordData = Cryptography.HashPassword(LoginCredentials.PasswordData, e.Result.SaltValue);
            }

            // Subscribed before the call; the handler removes itself on the first LoginCompleted
            // event.
            serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
            serviceClient.LoginAsync(LoginCredentials);
        }

        private void ServiceClient_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            serviceClient.LoginCompleted -= ServiceClient_LoginCompleted;

            Device.BeginInvokeOnMainThread(() => {

                ProcessLoginComplete(e);

            });
        }

        private void ProcessLoginComplete(LoginCompletedEventArgs e)
        {
            if(e.Error != null)
            {
                TriggerError("Login Service Error", e.Error, "LoginServiceCall");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", "LoginServiceCall");
                return;
            }

            // A refused login shows the server message under the password box and leaves the page
            // open for another try.
            if (!e.Result.Success)
            {
                FinishAction("LoginServiceCall");
                UserDialogs.Instance.HideLoading();

                Password.ValidationMessage = e.Result.Message;

                return;
            }

            // if the old hashing model we need to re-hash with new way
            if (!wasHashed)
            {
                // A login that succeeded without a salt is not kept. The action is finished first
                // so LoginServiceCall can start the same named action again. That rereads the box,
                // asks for a salt once more and hashes if one comes back. Loading is not hidden in
                // between.
                FinishAction("LoginServiceCall");
                LoginServiceCall();
                return;
            }

            // update the current user's details
            SharedData.Instance.CurrentUser = e.Result;
            // The credentials stored now are these LoginPassword values, which the next ReAuth
            // reads in its constructor.
            SharedData.Instance.CurrentUserCredentials = LoginCredentials;
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            // signed in again, so the next session error is acted on
            SharedFunctions.Instance.IsLoggedOut = false;

            // with no next page (a session error pushes this page without one, non-modally) this page
            // is popped off whichever stack holds it; otherwise the next page replaces it
            if (MyNav.IsModalVisible || nextPage == null)
            {
                MyNav.PopSync(MyNav.IsModalVisible);
            }
            else
            {
                MyNav.PopSync();
                MyNav.PushSync(nextPage);
            }

            // Loading is hidden and the action finished only after the navigation above.
            UserDialogs.Instance.HideLoading();

            FinishAction("LoginServiceCall");
        }

        private async void LogoutAction()
        {
            // Logout is not bracketed by PerformAction: it ends the tracking session, clears the
            // shared session data and makes the splash screen the new root.
            RepeatsApp.Tracking.Tracking.EndSession();

            SharedData.Instance.Clear();

            await MyNav.PushNewRootAsync(new UI.Views.Splash());
        }

        private void GetTextBoxValues()
        {
            LoginCredentials.DeviceDateTime = DateTime.Now;
            LoginCredentials.PasswordData = Password.Text;

        }

        /// <summary>
        /// Passes only when the password box's non-empty rule holds.
        /// </summary>
        private bool ValidateInputs()
        {
            var isValid = true;

            if (!Password.IsValid())
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion methods
    }
}
