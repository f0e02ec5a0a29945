/*
 * Signs in a returning user who already has a local account by asking only for their password.
 * Pressing Sign in or the keyboard return key runs a two-step exchange with the shared service
 * client. First it fetches a salt, then it sends the login, and each reply is handled on the main
 * thread. The date-of-birth popup and the re-login after an unsalted reply both loop back into the
 * same LoginServiceCall. On success the session is written to SharedData, the local user is
 * stored, and the app either closes the modal or opens the Dashboard as the new root.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using OneSignalSDK.Xamarin;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using Xamarin.Forms;
using LoginPasswordCredentials = RepeatsAppService.BusinessLogic.LoginPassword;
using AutoLoginCredentials = RepeatsAppService.BusinessLogic.AutoLogin;
using TextBox = RepeatsApp.ViewModels.Controls.TextBox;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Login
{
    /// <summary>
    /// View model for the password sign-in screen. It wires the buttons, text box and popup to its
    /// handlers in the constructor and detaches them again in Dispose.
    /// </summary>
    class LoginPassword : DisposableViewModel
    {
        #region Properties

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button LoginButton { get; } = new Button("Sign in", Button.ButtonTypes.Green);
        public Button LoginFullButton { get; } = new Button("Log in here", Button.ButtonTypes.Grey);
        public Button RegisterButton { get; } = new Button("Register here", Button.ButtonTypes.Grey);
        /// <summary>
        /// Working credentials that are reused across attempts. Email and date of birth come from
        /// the local account, and PasswordData holds the typed text until a salt reply replaces it
        /// with the hash.
        /// </summary>
        public LoginPasswordCredentials LoginCredentials { get; set; } = new LoginPasswordCredentials();
        /// <summary>
        /// The single required field. ValidateInputs blocks the login while it is empty.
        /// </summary>
        public TextBox Password { get; set; } = new TextBox("Password")
        {
            HasPasswordMask = true,
            ValidationRules = new List<IValidation>
            { new LocalBusinessLogic.ValidationRules.IsNotEmpty("Please enter your password.") }
        };
        public LinkLabel ForgottenPassword { get; set; } = new LinkLabel("Forgotten your password?");
        /// <summary>
        /// Stays hidden until the salt lookup reports several accounts for the email with none
        /// matched. Closing it supplies a date of birth and retries the login.
        /// </summary>
        public DateOfBirth DateOfBirthPopup { get; } = new DateOfBirth { IsVisible = false };

        #endregion

        /// <summary>
        /// Taken from a shared instance that LoginPin also uses. Completion handlers therefore
        /// detach themselves so they do not fire for logins started elsewhere.
        /// </summary>
        readonly RepeatsAppService.RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

        private readonly Tracking.Tracking tracking;
        readonly LocalUser localAccount;
        /// <summary>
        /// Credentials actually sent to LoginAsync: AutoLogin when RememberPassword is set,
        /// otherwise LoginPassword. A successful login publishes them to SharedData.
        /// </summary>
        RepeatsAppService.Models.Data.LoginCredentials remoteCredentials;

        private bool showPassword;
        private bool rememberPassword ;
        /// <summary>
        /// True when the last salt reply carried a salt and PasswordData was hashed before sending.
        /// </summary>
        private bool wasHashed;

        #region Constructor / Destructor

        public LoginPassword(LocalUser localAccount)
        {
            tracking = new Tracking.Tracking(ToString());
            // With three or more failed attempts already recorded, the full login page is pushed
            // straight away. Construction still goes on after this.
            if (localAccount.LoginAttempts >= 3)
            {
                MyNav.PushSync(new NextPage(typeof(UI.Views.Login.LoginFull), string.Empty));
            }

            this.localAccount = localAccount;

            LoginButton.OnClick += LoginServiceCall;
            LoginButton.SetTracking(tracking, "LoginButton");

            RegisterButton.OnClick += RegisterAction;
            RegisterButton.SetTracking(tracking, "RegisterButton");

            LoginFullButton.OnClick += DifferentUserAcion;
            LoginFullButton.SetTracking(tracking, "LoginFullButton");

            ForgottenPassword.OnClick += ForgottenPassword_OnClick;
            ForgottenPassword.SetTracking(tracking, "ForgottenPassword");

            DateOfBirthPopup.OnClose += DateOfBirthPopup_OnComplete;

            LoginCredentials.DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo();
            LoginCredentials.Email = this.localAccount.Email;
            LoginCredentials.DateOfBirth = this.localAccount.DateOfBirth;

            ScreenHeader.MyNav.PageHeader = "Log In";
            ScreenHeader.TitleText = $"Hello {this.localAccount.Name}";
            ScreenHeader.SubTitle = "Please enter your password";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.HasBack = false;

            Password.OnReturnCommand += LoginServiceCall;
            Password.SetTracking(tracking, "Password");

            // The two SharedData flags are flipped before showing the alert, so the update warning
            // appears only once even if this screen or the PIN screen is built again.
            if (SharedData.Instance.ShowVersionWarning && !SharedData.Instance.HasShownVersionWarning)
            {
                SharedData.Instance.ShowVersionWarning = false;
                SharedData.Instance.HasShownVersionWarning = true;

                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(
                        StoredData.UpdateWarningMessage,
                        StoredData.UpdateWarningTitle);
                });
            }

            tracking.TrackView("/login/password");
        }

        /// <summary>
        /// Setting this to true removes the mask from the password box, so the text is shown in
        /// plain form.
        /// </summary>
        public bool ShowPassword
        {
            get => showPassword;
            set
            {
                showPassword = value;
                OnPropertyChanged(nameof(ShowPassword));

                // inverse of property
                Password.HasPasswordMask = !value;
            }
        }

        public bool RememberPassword
        {
            get => rememberPassword;
            set
            {
                rememberPassword = value;
                OnPropertyChanged(nameof(RememberPassword));
            }
        }


        /// <summary>
        /// Detaches the control handlers that the constructor attached. The service-client handlers
        /// detach themselves when their replies arrive.
        /// </summary>
        public override void Dispose()
        {
            LoginButton.OnClick -= LoginServiceCall;
            RegisterButton.OnClick -= RegisterAction;
            LoginFullButton.OnClick -= DifferentUserAcion;
            ForgottenPassword.OnClick -= ForgottenPassword_OnClick;
            DateOfBirthPopup.OnClose -= DateOfBirthPopup_OnComplete;
            Password.OnReturnCommand -= LoginServiceCall;
        }

        #endregion

        #region Service Calls

        /// <summary>
        /// Starts a login attempt. Nothing happens if validation fails or PerformAction refuses.
        /// Otherwise it copies the typed password and asks for the salt, and the rest continues in
        /// ServiceClient_GetSaltValueCompleted.
        /// </summary>
        private void LoginServiceCall()
        {
            if (!ValidateInputs()) { return; }

            if (!PerformAction(nameof(LoginServiceCall))) { return; }

            UserDialogs.Instance.ShowLoading();
            tracking.TrackEvent(new EventData("login", "password"));

            try
            {
                // Re-reads the plain text on each attempt. PasswordData may already hold a hash
                // from an earlier attempt, and without this it would be hashed a second time.
                GetTextBoxValues();

                // Attached just before the call so that the reply reaches this instance.
                serviceClient.GetSaltValueCompleted += ServiceClient_GetSaltValueCompleted;
                serviceClient.GetSaltValueAsync(LoginCredentials);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(LoginServiceCall));
            }
        }

        private void ServiceClient_GetSaltValueCompleted(object sender, RepeatsAppService.GetSaltValueCompletedEventArgs e)
        {
            // Detached first so that a later GetSaltValueAsync call from any screen does not run
            // this handler again.
            serviceClient.GetSaltValueCompleted -= ServiceClient_GetSaltValueCompleted;

            // The reply may arrive off the UI thread, and the handling below touches bound
            // controls and dialogs.
            Device.BeginInvokeOnMainThread(() => { ProcessGetSaltValueCompleted(e); });
        }

        private void ProcessGetSaltValueCompleted(RepeatsAppService.GetSaltValueCompletedEventArgs e)
        {
            if (e.Error != null) {
                TriggerError("Get Salt Error", e.Error, nameof(LoginServiceCall));
                return;
            }
            
            if (e.Result == null) {
                TriggerError("Get Salt Error", "No results returned", "-1", nameof(LoginServiceCall));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Salt Error", e.Result, nameof(LoginServiceCall));
                return;
            }

            //Has multiple users with same email
            if (e.Result.HasMultipleAccounts && !e.Result.FoundAccount)
            {
                // Shows the popup and releases the action and loading state. The login resumes
                // when the popup closes and DateOfBirthPopup_OnComplete calls LoginServiceCall
                // with the chosen date.
                DateOfBirthPopup.IsVisible = true;
                FinishAction(nameof(LoginServiceCall));
                UserDialogs.Instance.HideLoading();
                return;
            }

            // remember if we hashed so we know if the previous page should have been hashed
            wasHashed = e.Result.SaltValue != null;

            //Needed to hash the password for an update call
            if (e.Result.SaltValue != null)
            {
                // Replaces the plain password with its salted hash. With no salt, the plain text
                // is sent unchanged.
                LoginCredentials.PasswordData = Cryptography.HashPassword(LoginCredentials.PasswordData, e.Result.SaltValue);
            }

            LoginCredentials.DeviceDetails.AccountRemembered = true;

            //The local password could not exist if logged in with biometric
            if (!RememberPassword)
            {
                // This is only ever switched on, never off. For example, a stored local password
                // or a LoginType of Auto makes the account remembered even if the user never
                // ticked the option.
                RememberPassword = !string.IsNullOrWhiteSpace(localAccount.Password) || localAccount.LoginType == LoginTypes.Auto;
            }

            // The choice decides the credential type sent. It also decides whether the hash is
            // saved locally after success.
            if (RememberPassword)
            {
                remoteCredentials = new AutoLoginCredentials
                {
                    DeviceDetails = LoginCredentials.DeviceDetails,
                    DeviceDateTime = DateTime.Now,
                    Email = LoginCredentials.Email,
                    PasswordData = LoginCredentials.PasswordData,
                    DateOfBirth = LoginCredentials.DateOfBirth
                };
            }
            else
            {
                remoteCredentials = new LoginPasswordCredentials
                {
                    DeviceDetails = LoginCredentials.DeviceDetails,
                    DeviceDateTime = DateTime.Now,
                    Email = LoginCredentials.Email,
                    PasswordData = LoginCredentials.PasswordData,
                    DateOfBirth = LoginCredentials.DateOfBirth
                };
            }

            serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
            serviceClient.LoginAsync(remoteCredentials);
        }

        /// <summary>
        /// Detaches itself, then awaits the whole processing on the main thread.
        /// </summary>
        private async void ServiceClient_LoginCompleted(object sender, RepeatsAppService.LoginCompletedEventArgs e)
        {
            serviceClient.LoginCompleted -= ServiceClient_LoginCompleted;

            await Device.InvokeOnMainThreadAsync(async () => { await ProcessLoginComplete(e); });
        }

        private async ValueTask ProcessLoginComplete(RepeatsAppService.LoginCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Login Service Error", e.Error, nameof(LoginServiceCall));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", nameof(LoginServiceCall));
                return;
            }

            // A refused login counts as a failed attempt, and the count is saved. The server's
            // message is shown under the password box.
            if (!e.Result.Success)
            {
                FinishAction(nameof(LoginServiceCall));
                UserDialogs.Instance.HideLoading();
                Password.ValidationMessage = e.Result.Message;

                localAccount.LoginAttempts += 1;
                await StoredData.Instance.Save();

                // Example: with two earlier failures, this one makes three. The password page is
                // popped and the full login page is pushed in its place.
                if (localAccount.LoginAttempts >= 3)
                {
                    
                    await MyNav.Pop(false);
                    await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginFull), string.Empty));
                }
                
                tracking.TrackEvent
                    (
                        new EventData("login", "password-failed",
                            new EventParameter("error", e.Result.Message, "nhs")
                        )
                    );

                return;
            }

            // The server accepted a password that was not salted. The attempt is released and the
            // whole sequence is run again from the typed text, fetching the salt anew.
            if (!wasHashed)
            {
                FinishAction(nameof(LoginServiceCall));
                LoginServiceCall();
                return;
            }

            tracking.TrackEvent(new EventData("login", "finish"));
            SharedData.Instance.CurrentUser = e.Result;

            // At this point wasHashed is true, so the saved password is the salted hash and never
            // the typed text. Without RememberPassword an empty string is saved.
            await StoredData.Instance.AddUpdateLocalUser(
                e.Result.MyDetails.Email,
                e.Result.MyDetails.DateOfBirth,
                true,
                RememberPassword ? LoginCredentials.PasswordData : string.Empty);

            // Session state that other screens read after login: the credentials used, the
            // encryption key and the session id.
            SharedData.Instance.CurrentUserCredentials = remoteCredentials;
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            SharedData.Instance.CrossSellEnabled = e.Result.CrossSellEnabled;
            SharedData.Instance.XSellCarousels = e.Result.XSellCarousels;

            await OneSignal.Default.SetExternalUserId(e.Result.MyDetails.PatientId.ToString());
            await OneSignal.Default.SetEmail(e.Result.MyDetails.Email);

            Tracking.Tracking.StartAdjustTracking("ADJUST_APP_TOKEN", true, true);


            //From another page
            if (MyNav.IsModalVisible)
            {
                UserDialogs.Instance.HideLoading();
                await MyNav.Pop(false);
            }
            else //From app startup
            {
                await MyNav.PushNewRootAsync(new UI.Views.Dashboard());
            }

            FinishAction(nameof(LoginServiceCall));
        }

        #endregion

        #region Actions

        /// <summary>
        /// PerformAction and FinishAction bracket the navigation, so a second tap while this is
        /// running is ignored.
        /// </summary>
        private async void RegisterAction()
        {
            if (PerformAction(nameof(RegisterAction)) == false) { return; }

            await MyNav.Push(new NextPage(typeof(Register)));

            FinishAction(nameof(RegisterAction));
        }

        private async void DifferentUserAcion()
        {
            if (PerformAction(nameof(DifferentUserAcion)) == false) { return; }

            await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginFull), string.Empty));

            FinishAction(nameof(DifferentUserAcion));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stamps the attempt time and takes the raw password from the text box.
        /// </summary>
        private void GetTextBoxValues()
        {
            LoginCredentials.DeviceDateTime = DateTime.Now;
            LoginCredentials.PasswordData = Password.Text;
        }

        /// <summary>
        /// Only the password box is checked, and its IsNotEmpty rule shows the message when it
        /// fails.
        /// </summary>
        bool ValidateInputs()
        {
            bool isValid = true;

            if (!Password.IsValid())
            { isValid = false; }

            return isValid;
        }

        /// <summary>
        /// Opens the password reset page. It has no PerformAction guard, unlike the other actions.
        /// </summary>
        private async void ForgottenPassword_OnClick()
        {
            await MyNav.Push(new NextPage(typeof(UI.Views.Login.PasswordReset)));
        }

        /// <summary>
        /// Feeds the chosen date into the credentials before retrying. This lets the salt lookup
        /// pick one account among several that share the email.
        /// </summary>
        private void DateOfBirthPopup_OnComplete()
        {
            LoginCredentials.DateOfBirth = DateOfBirthPopup.ThisDate.Date;
            LoginServiceCall();
        }

        #endregion
    }
}
