/*
 * Drives the full email-and-password login screen, in which validated text boxes feed a two-step
 * service exchange: the first step fetches a salt for the account, and the second logs in with the
 * salted hash. Each service call subscribes to the shared client's completion event just before
 * the request. The handler then unsubscribes and hands the result to the main thread. When the
 * salt step reports several accounts but no match, a date-of-birth popup collects the extra detail
 * and restarts the whole sequence. A successful login fills SharedData, saves the local user, sets
 * the push identity and navigates onward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using OneSignalSDK.Xamarin;
using Plugin.StoreReview;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Login
{
    public class LoginFull : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button LoginButton { get; } = new Button("Log in", Button.ButtonTypes.Green);
        /// <summary>
        /// Both rules apply to the email box, so a blank value fails the empty check before the
        /// format check matters.
        /// </summary>
        public TextBox EmailAddress { get; set; } = new TextBox("Email Address")
        {
            KeyboardType = Keyboard.Email,
            ValidationRules = new List<RepeatsApp.Models.Controls.IValidation>
            {
                new IsNotEmpty("Please enter your email address."),
                new IsEmail("Invalid email address.")
            }
        };
        public TextBox Password { get; set; } = new TextBox("Password")
        {
            HasPasswordMask = true,
            ValidationRules = new List<RepeatsApp.Models.Controls.IValidation>
            {
                new IsNotEmpty("Please enter your password."),
            }
        };
        public LinkLabel ForgottenPassword { get; set; } = new LinkLabel("Forgotten your password?");
        public DateOfBirth DateOfBirthPopup { get; } = new DateOfBirth { IsVisible = false };
        /// <summary>
        /// This request object is reused across attempts. GetTextBoxValues and the date-of-birth
        /// popup write into it, and the salt step replaces PasswordData with its hash in place.
        /// </summary>
        public RepeatsAppService.BusinessLogic.LoginPassword LoginCredentials { get; set; } = new RepeatsAppService.BusinessLogic.LoginPassword();

        private bool showPassword;
        /// <summary>
        /// Setting this to true removes the password mask, so the typed text shows. Setting it to
        /// false masks the text again.
        /// </summary>
        public bool ShowPassword
        {
            get => showPassword;
            set
            {
                showPassword = value;
                OnPropertyChanged(nameof(ShowPassword));
                Password.HasPasswordMask = !value;
            }
        }

        private bool rememberMe;
        public bool RememberMe { get => rememberMe; set { rememberMe = value; OnPropertyChanged(nameof(RememberMe)); } }

        private bool rememberPassword;
        public bool RememberPassword { get => rememberPassword; set { rememberPassword = value; OnPropertyChanged(nameof(RememberPassword)); } }

        /// <summary>
        /// The salt step sets this to true only when the service returned a salt. The login
        /// completion reads it to decide whether to run the whole flow again.
        /// </summary>
        private bool wasHashed;
        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// This is built fresh before each login request. After a successful login it is kept as
        /// SharedData.Instance.CurrentUserCredentials.
        /// </summary>
        private LoginCredentials remoteCredentials;
        /// <summary>
        /// The client is a shared singleton, so completion handlers are attached per request and
        /// detached inside the handler. This keeps one handler per call.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        public LoginFull()
        {
            tracking = new Tracking.Tracking(ToString());

            LoginButton.OnClick += LoginServiceCall;
            LoginButton.SetTracking(tracking, nameof(LoginButton));
            LoginButton.IsSlimVersion = false;

            ForgottenPassword.OnClick += ForgottenPassword_OnClick;
            ForgottenPassword.SetTracking(tracking, nameof(ForgottenPassword));

            DateOfBirthPopup.OnClose += DateOfBirthPopup_OnComplete;

            // Device details are attached once, here. Both kinds of remote credentials later share
            // this same DeviceDetails object.
            LoginCredentials.DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo();

            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.PageHeader = "Welcome Back";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.SubTitle = "Please enter your details to log in";
            ScreenHeader.MyNav.NavTracking = tracking;

            SetTextBoxValues();
            SetupControls();
            tracking.TrackView("/login/full");
        }

        public override void Dispose()
        {
            LoginButton.OnClick -= LoginServiceCall;
            ForgottenPassword.OnClick -= ForgottenPassword_OnClick;
            DateOfBirthPopup.OnClose -= DateOfBirthPopup_OnComplete;
            DateOfBirthPopup.Dispose();
        }

        /// <summary>
        /// This is the entry point for the button. The date-of-birth popup and the retry after an
        /// unhashed login also call it again.
        /// </summary>
        private void LoginServiceCall()
        {
            if (!ValidateInputs()) return;
            // PerformAction is keyed by name. Paths that end the attempt normally release it with
            // FinishAction(nameof(LoginServiceCall)), which lets the retries further down call
            // back in.
            if (!PerformAction(nameof(LoginServiceCall))) return;
            UserDialogs.Instance.ShowLoading();

            tracking.TrackEvent(new EventData("login", "full"));
            try
            {

                // Reading the text boxes on every call resets PasswordData to the typed text. The
                // salt step therefore hashes the plain password, never a hash from an earlier
                // pass.
                GetTextBoxValues();
                // The handler is attached before the async call starts, so a fast completion
                // cannot be missed.
                serviceClient.GetSaltValueCompleted += ServiceClient_GetSaltValueCompleted;
                serviceClient.GetSaltValueAsync(LoginCredentials);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(LoginServiceCall));
            }
        }

        private void ServiceClient_GetSaltValueCompleted(object sender, GetSaltValueCompletedEventArgs e)
        {
            // Detaching first means a later salt request does not also run this handler.
            serviceClient.GetSaltValueCompleted -= ServiceClient_GetSaltValueCompleted;

            // The rest touches bound UI state such as the popup and the loading dialog, so it runs
            // on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetSaltValueCompleted(e);
            });
        }

        private void ProcessGetSaltValueCompleted(GetSaltValueCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Salt Error", e.Error, nameof(LoginServiceCall));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Salt Error", "No results returned", "-1", nameof(LoginServiceCall));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Salt Error", e.Result, nameof(LoginServiceCall));
                return;
            }

            // Several accounts without a match leads to the date-of-birth popup. The action guard
            // and the loading dialog are released here so the popup can be used, and closing it
            // restarts LoginServiceCall.
            if (e.Result.HasMultipleAccounts && !e.Result.FoundAccount)
            {
                DateOfBirthPopup.IsVisible = true;
                FinishAction(nameof(LoginServiceCall));
                UserDialogs.Instance.HideLoading();
                return;
            }
            //This assumes even if multiple accounts exist, if their is an account we get it right
            LoginCredentials.DeviceDetails.AccountRemembered = RememberMe;

            // When the salt is null, the password is sent as typed and wasHashed stays false,
            // which triggers a second pass after a successful login.
            wasHashed = e.Result.SaltValue != null;
            if (e.Result.SaltValue != null) LoginCredentials.PasswordData = Cryptography.HashPassword(LoginCredentials.PasswordData, e.Result.SaltValue);

            // A matching stored user forces AccountRemembered to true. It can also switch
            // RememberPassword on, when a password is stored or the login type is Auto; this step
            // never switches it off.
            LocalUser user = StoredData.Instance.FindUser(LoginCredentials.Email, LoginCredentials.DateOfBirth);
            if (user != null)
            {
                LoginCredentials.DeviceDetails.AccountRemembered = true;
                if (!RememberPassword) RememberPassword = !string.IsNullOrWhiteSpace(user.Password) || user.LoginType == Models.LoginTypes.Auto;
            }

            // AutoLogin and LoginPassword carry the same five fields, each stamped with the
            // current device time. Only the type sent differs.
            if (RememberPassword)
            {
                remoteCredentials = new AutoLogin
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
                remoteCredentials = new RepeatsAppService.BusinessLogic.LoginPassword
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
        /// This is an async void event handler. It detaches itself, then awaits the processing on
        /// the main thread.
        /// </summary>
        private async void ServiceClient_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            serviceClient.LoginCompleted -= ServiceClient_LoginCompleted;

            await Device.InvokeOnMainThreadAsync(async () =>
            {
                await ProcessLoginComplete(e);
            });
        }

        private async ValueTask ProcessLoginComplete(LoginCompletedEventArgs e)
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

            // A failure with a positive MessageCode goes to the error dialog. A failure with a
            // code of zero or below falls through to the inline field messages below.
            if (!e.Result.Success && e.Result.MessageCode > 0)
            {
                TriggerError("Login Service Error", e.Result, nameof(LoginServiceCall));
                return;
            }

            if (!e.Result.Success)
            {
                FinishAction(nameof(LoginServiceCall));
                UserDialogs.Instance.HideLoading();
                // The same message goes on both fields, so neither one is singled out as wrong.
                Password.ValidationMessage = e.Result.Message;
                EmailAddress.ValidationMessage = e.Result.Message;

                tracking.TrackEvent(new EventData("login", "full-failed", new EventParameter("error", e.Result.Message, "nhs")));
                return;
            }

            // A successful login that was sent without a salt releases the guard and runs the
            // whole flow again. That pass re-reads the typed password and asks for the salt again.
            if (!wasHashed)
            {
                FinishAction(nameof(LoginServiceCall));
                LoginServiceCall();
                return;
            }

            tracking.TrackEvent(new EventData("login", "finish"));
            SharedData.Instance.CurrentUser = e.Result;
            // The password hash is stored locally only when RememberPassword is set; otherwise an
            // empty string is saved. The date of birth comes from the server's result, not from
            // the popup.
            await StoredData.Instance.AddUpdateLocalUser(LoginCredentials.Email, e.Result.MyDetails.DateOfBirth, RememberMe, RememberPassword ? LoginCredentials.PasswordData : string.Empty);
            SharedData.Instance.CurrentUserCredentials = remoteCredentials;
            // The session values are assigned before the notification registration below calls
            // SharedData.Instance.GetSecurity().
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            SharedData.Instance.CrossSellEnabled = e.Result.CrossSellEnabled;
            SharedData.Instance.XSellCarousels = e.Result.XSellCarousels;
            // The push service gets the patient id as text for the external user id, along with
            // the account email.
            await OneSignal.Default.SetExternalUserId(e.Result.MyDetails.PatientId.ToString());
            await OneSignal.Default.SetEmail(e.Result.MyDetails.Email);
            Tracking.Tracking.StartAdjustTracking("YOUR_ADJUST_APP_TOKEN", true, true);

            if (this.RememberMe)
            {
                // Registration is started without awaiting its result. The matching device in the
                // local user copy is then flagged RecievePush, matched by comparing DeviceId as
                // text with the stored id.
                serviceClient.RegisterForNotificationsAsync(SharedData.Instance.GetSecurity(), StoredData.Instance.DeviceDetails.DeviceId, StoredData.Instance.DeviceDetails.PushKey, true);
                DeviceInfo device = SharedData.Instance.CurrentUser.MyDetails.DeviceDetails.FirstOrDefault(b => b.DeviceId.ToString().Equals(StoredData.Instance.DeviceDetails.DeviceId));
                if (device != null) device.RecievePush = true;
            }

            // When the login screen is shown as a modal, it hides the loading dialog and pops
            // back. Otherwise it replaces the navigation root with the Dashboard.
            if (MyNav.IsModalVisible)
            {
                UserDialogs.Instance.HideLoading();
                MyNav.PopSync(false);
            }
            else
            {
                await MyNav.PushNewRootAsync(new UI.Views.Dashboard());
            }

            // The guard is released only after navigation has been started.
            FinishAction(nameof(LoginServiceCall));
        }

        private void SetTextBoxValues()
        {
            EmailAddress.Text = LoginCredentials.Email;
        }

        private void GetTextBoxValues()
        {
            LoginCredentials.DeviceDateTime = DateTime.Now;
            LoginCredentials.Email = EmailAddress.Text.ToLower();
            LoginCredentials.PasswordData = Password.Text;
        }

        /// <summary>
        /// Both checks always run, so the password is validated even when the email has already
        /// failed.
        /// </summary>
        private bool ValidateInputs()
        {
            bool valid = true;
            if (!EmailAddress.IsValid()) valid = false;
            if (!Password.IsValid()) valid = false;
            return valid;
        }

        private void SetupControls()
        {
            // Pressing return in the email box moves focus to the password box.
            EmailAddress.OnReturnCommand += Password.SetFocus;
            EmailAddress.SetTracking(tracking, nameof(EmailAddress));
            Password.SetTracking(tracking, nameof(Password));
        }

        private void ForgottenPassword_OnClick()
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.Login.PasswordReset)));
        }

        /// <summary>
        /// This runs on every popup close. It copies only the date part of the chosen value and
        /// restarts the login sequence.
        /// </summary>
        private void DateOfBirthPopup_OnComplete()
        {
            LoginCredentials.DateOfBirth = DateOfBirthPopup.ThisDate.Date;
            LoginServiceCall();
        }
    }
}
