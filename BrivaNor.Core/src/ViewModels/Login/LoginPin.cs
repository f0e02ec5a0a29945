/*
 * Signs in a returning user by a four-digit PIN typed on a keypad. The keypad is bound to
 * AddCharCommand and DeleteCharCommand. Reaching four digits starts the login by itself, sending
 * the PIN's SHA-256 hash through the same shared service client the password screen uses. The
 * reply is handled on the main thread. A failure clears the PIN, shows the message and counts the
 * attempt. Success fills SharedData with the session and moves on, as the password screen does.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using OneSignalSDK.Xamarin;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Forms;
using LoginPinCredentials = RepeatsAppService.BusinessLogic.LoginPin;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Login
{
    /// <summary>
    /// View model for the PIN sign-in screen. It holds the PIN as it is typed in
    /// LoginCredentials.PinData.
    /// </summary>
    class LoginPin : DisposableViewModel
    {
        #region Properties

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button LoginFullButton { get; } = new Button("Sign in", Button.ButtonTypes.Grey);
        public Button RegisterButton { get; } = new Button("Register here", Button.ButtonTypes.Grey);
        public LoginPinCredentials LoginCredentials { get; set; } = new LoginPinCredentials();

        #endregion

        readonly RepeatsAppService.RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

        readonly Tracking.Tracking tracking;
        readonly LocalUser localAccount;
        /// <summary>
        /// Drives the visibility of the error text. ErrorMessage sets it, and LoginServiceCall sets
        /// it directly.
        /// </summary>
        private bool errorIsVisble;

        #region Commands

        public ICommand AddCharCommand { get; }
        public ICommand DeleteCharCommand { get; }

        public bool ErrorIsVisble
        {
            get => errorIsVisble;
            set
            {
                errorIsVisble = value;
                OnPropertyChanged(nameof(ErrorIsVisble));
            }
        }

        private string errorMessage;
        RepeatsAppService.BusinessLogic.LoginPin remoteCredentials;
        /// <summary>
        /// Number of digits that fills the PIN and starts the login.
        /// </summary>
        private readonly int pinLength = 4;

        /// <summary>
        /// Setting any non-blank message also shows it, and a null or whitespace message hides it.
        /// </summary>
        public string ErrorMessage
        {
            get => errorMessage;
            set
            {
                errorMessage = value;
                ErrorIsVisble = !string.IsNullOrWhiteSpace(errorMessage);
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        #endregion

        #region Constructor / Destructor

        public LoginPin(LocalUser localAccount)
        {
            tracking = new Tracking.Tracking(ToString());

            this.localAccount = localAccount;

            LoginFullButton.OnClick += DifferentUserAcion;

            RegisterButton.OnClick += RegisterAction;

            // Each key press passes its digit as the command parameter.
            AddCharCommand = new Command<string>(key => AddCharAction(key));
            DeleteCharCommand = new Command(() => DeleteCharAction());

            LoginCredentials.DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo();
            LoginCredentials.Email = this.localAccount.Email;
            LoginCredentials.DateOfBirth = localAccount.DateOfBirth;

            ScreenHeader.MyNav.PageHeader = "Log In";
            ScreenHeader.TitleText = $"Hello {this.localAccount.Name}";
            ScreenHeader.SubTitle = "Please enter your pin";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.HasBack = false;

            // The flags are shared with the password screen, so whichever screen is built first
            // shows the warning once.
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

            tracking.TrackView("/login/pin");
        }

        /// <summary>
        /// Only the two button handlers are detached. The keypad uses commands rather than events.
        /// </summary>
        public override void Dispose()
        {
            LoginFullButton.OnClick -= DifferentUserAcion;
            RegisterButton.OnClick -= RegisterAction;
        }

        #endregion

        #region Service Calls

        /// <summary>
        /// Starts the login once PerformAction allows it. The error is hidden, but ErrorMessage
        /// keeps its old text.
        /// </summary>
        private void LoginServiceCall()
        {
            if (!PerformAction(nameof(LoginServiceCall))) { return; }

            UserDialogs.Instance.ShowLoading();

            tracking.TrackEvent(new EventData("login", "pin"));

            ErrorIsVisble = false;

            try
            {
                // Fresh credentials are built on each call. The PIN is sent only as an unsalted
                // SHA-256 hash of the four digits.
                remoteCredentials = new LoginPinCredentials
                {
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    DeviceDateTime = DateTime.Now,
                    Email = LoginCredentials.Email,
                    PinData = Cryptography.SHA256Hash(LoginCredentials.PinData)
                };
                remoteCredentials.DeviceDetails.AccountRemembered = true;

                // Attached just before the call, and detached when the reply arrives.
                serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
                serviceClient.LoginAsync(remoteCredentials);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(LoginServiceCall));
            }
        }

        private async void ServiceClient_LoginCompleted(object sender, RepeatsAppService.LoginCompletedEventArgs e)
        {
            // Detached first, because the client is shared with the password screen, which also
            // listens for LoginCompleted.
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

            // The typed PIN is cleared so that the next four key presses start a new attempt.
            if (!e.Result.Success)
            {
                FinishAction(nameof(LoginServiceCall));
                UserDialogs.Instance.HideLoading();
                LoginCredentials.PinData = string.Empty;
                ErrorMessage = e.Result.Message;

                localAccount.LoginAttempts += 1;

                // Example: a third failure pops this screen and pushes the full login page. Unlike
                // the password screen, this path does not call StoredData.Save after raising the
                // count.
                if (localAccount.LoginAttempts >= 3)
                {
                    await MyNav.Pop(false);
                    await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginFull), string.Empty));
                }
                
                tracking.TrackEvent
                (
                    new EventData("login", "pin-failed",
                        new EventParameter("error", e.Result.Message, "nhs")
                    )
                );

                return;
            }

            tracking.TrackEvent(new EventData("login", "finish"));
            SharedData.Instance.CurrentUser = e.Result;

            // No secret is stored for a PIN login, so the local password is saved as an empty
            // string.
            await StoredData.Instance.AddUpdateLocalUser(
                e.Result.MyDetails.Email,
                e.Result.MyDetails.DateOfBirth,
                true,
                string.Empty);

            SharedData.Instance.CurrentUserCredentials = remoteCredentials;
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            SharedData.Instance.CrossSellEnabled = e.Result.CrossSellEnabled;
            SharedData.Instance.XSellCarousels = e.Result.XSellCarousels;

            await OneSignal.Default.SetExternalUserId(e.Result.MyDetails.PatientId.ToString());
            await OneSignal.Default.SetEmail(e.Result.MyDetails.Email);

            // Starts Adjust tracking after a successful login, in the same way as the password
            // screen.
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
        /// Appends the key until the PIN holds four characters. A null PIN counts as empty.
        /// </summary>
        private void AddCharAction(string key)
        {
            var  pin = LoginCredentials.PinData ?? string.Empty;

            if (pin.Length < pinLength)
            {
                pin += key;
                LoginCredentials.PinData = pin;
            }

            // Example: "123" plus "4" gives "1234", which has length 4 and starts the login. If
            // the PIN already holds four characters, the key is ignored but the login is still
            // requested, and PerformAction decides whether it proceeds.
            if (pin.Length == pinLength) { LoginServiceCall(); }
        }

        /// <summary>
        /// Removes the last character, for example "123" becomes "12". An empty or null PIN is left
        /// as it is.
        /// </summary>
        private void DeleteCharAction()
        {
            var pin = LoginCredentials.PinData ?? string.Empty;

            if (pin.Length == 0) { return; }

            pin = pin.Substring(0, pin.Length - 1);
            LoginCredentials.PinData = pin;
        }

        #endregion
    }
}
