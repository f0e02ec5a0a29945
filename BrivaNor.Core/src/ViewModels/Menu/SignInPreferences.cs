/*
 * Lets the user pick PIN or password sign-in for the account remembered on this device. That
 * account is looked up once, by the current credentials' email and date of birth, when the
 * view-model is built. When no account is found, the PIN switch is disabled, a warning is shown
 * and password reads as on. The two switch properties are complementary. Each setter writes the
 * stored login type, starts a save of StoredData and raises both change notices so both switches
 * redraw. Turning PIN on without an existing PIN, or pressing Change Pin, sends the user through
 * re-authentication to PIN creation.
 */
using System;
using System.Threading.Tasks;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class SignInPreferences : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;

        /// <summary>
        /// Field initialisers run before the constructor body, so this lookup is done before the
        /// warning check below. A null value means the account is not remembered on the device.
        /// </summary>
        private readonly LocalUser localUser =
            StoredData.Instance.FindUser(SharedData.Instance.CurrentUserCredentials.Email,
                SharedData.Instance.CurrentUserCredentials.DateOfBirth);

        private string warningMessage;
        private bool isWarningVisible;

        public SignInPreferences()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Log In Details";
            ScreenHeader.SubTitle = "Select how you’d prefer to sign in to your account.";
            ScreenHeader.MyNav.NavTracking = tracking;
            // Setting the message also makes the warning visible, through the WarningMessage
            // setter.
            if (localUser == null) WarningMessage = "Account must be remembered on the device to use a different method of sign in";
            // Change Pin is shown only when the account already has a PIN.
            ChangePin.IsVisible = SharedData.Instance.CurrentUser.MyDetails.HasPin;
            ChangePin.OnClick += ChangePinAction;
            ChangePin.SetTracking(tracking, "ChangePin");
            tracking.TrackView("/account/sign-in-preferences");
        }

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        public Button ChangePin { get; } = new Button("Change Pin", Button.ButtonTypes.Green);

        public bool PinEnabled
        {
            get
            {
                // Reads false when no account is remembered, so the switch shows off.
                return localUser != null && localUser.LoginType == LoginTypes.Pin;
            }
            set
            {
                if (localUser == null)
                {
                    // No login type is changed. The getter still reads false, so the notices below
                    // return the switch to off.
                    TriggerError("Invalid Action", "Account must be remembered on the device to use a pin for sign in","0", nameof(PinEnabled));
                }
                else if (value == false)
                {
                    localUser.LoginType = LoginTypes.Password;
                }
                else if (SharedData.Instance.CurrentUser.MyDetails.HasPin)
                {
                    localUser.LoginType = LoginTypes.Pin;
                }
                else
                {
                    // Leaves LoginType unchanged and starts re-authentication leading to PIN
                    // creation. The switch reads off until the stored type actually becomes Pin.
                    MyNav.PushSync(new NextPage(typeof(ReAuth), new NextPage(typeof(UI.Views.Menu.CreatePin),CreatePin.ScreenTypes.NewPin, string.Empty), "Please enter your password to gain access to your PIN number."),false,false,false,true);
                }
                // The save is not awaited, so the setter returns and raises its notices before the
                // write completes.
                StoredData.Instance.Save().ConfigureAwait(false);
                OnPropertyChanged(nameof(PinEnabled));
                OnPropertyChanged(nameof(PasswordEnabled));
            }
        }

        public bool PasswordEnabled
        {
            get
            {
                // Reads true when no account is remembered, matching PinEnabled reading false.
                return localUser == null || localUser.LoginType == LoginTypes.Password;
            }
            set
            {
                if (localUser != null)
                {
                    // Turning password off switches to PIN only when a PIN exists. Without a PIN,
                    // turning it off stores Password again, so the switch springs back on.
                    if (value == false && SharedData.Instance.CurrentUser.MyDetails.HasPin)
                    {
                        localUser.LoginType = LoginTypes.Pin;
                    }
                    else
                    {
                        localUser.LoginType = LoginTypes.Password;
                    }
                }
                StoredData.Instance.Save().ConfigureAwait(false);
                OnPropertyChanged(nameof(PasswordEnabled));
                OnPropertyChanged(nameof(PinEnabled));
            }
        }

        /// <summary>
        /// Bound to whether the PIN switch accepts input at all.
        /// </summary>
        public bool PinSwitchEnabled => localUser != null;

        public bool IsWarningVisible
        {
            get => isWarningVisible;
            set
            {
                isWarningVisible = value;
                OnPropertyChanged(nameof(IsWarningVisible));
            }
        }

        public string WarningMessage
        {
            get => warningMessage;
            set
            {
                warningMessage = value;
                // A null or whitespace message hides the warning, and any other text shows it.
                IsWarningVisible = !string.IsNullOrWhiteSpace(warningMessage);
                OnPropertyChanged(nameof(WarningMessage));
            }
        }
        public override void Dispose()
        {
            ChangePin.OnClick -= ChangePinAction;
        }

        private async void ChangePinAction()
        {
            // The PerformAction bracket around the awaited navigation refuses a second press while
            // the first push is still running.
            if (!PerformAction(nameof(ChangePinAction), false)) return;
            await MyNav.Push(new NextPage(typeof(ReAuth), new NextPage(typeof(UI.Views.Menu.CreatePin),CreatePin.ScreenTypes.NewPin, string.Empty), "Please enter your password to gain access to your PIN number."),false,false,false,true);
            FinishAction(nameof(ChangePinAction));
        }
    }
}
