/*
 * Drives a change-password screen: the user retypes their sign-in email and the new password
 * twice, and the Update button runs local checks before calling the remote service. The change
 * takes two chained calls on the shared service client. EditLoginDetailsAsync sends the new
 * credentials, and on success GetSaltValueAsync fetches a salt used to hash the new password. Each
 * completion handler unhooks itself and moves to the main thread before touching controls. The
 * credentials built for the first call are kept in a field, so the salt step can put the hash into
 * them and store them as the current credentials.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class ChangePassword : ViewModelBase
    {
        /// <summary>
        /// Obtained from RepeatService.Instance, so ContactPreferences reaches the same client and
        /// its completion events. Handlers here are hooked just before each call and unhooked when
        /// it completes.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        /// <summary>
        /// Filled by SetupControls with the three text boxes; ValidateData calls IsValid on each of
        /// them.
        /// </summary>
        private readonly List<CustomControlBase> controlsList = new List<CustomControlBase>();

        /// <summary>
        /// Set in UpdatePassword and read again in ProcessGetSaltValueCompleted, where its password
        /// data is replaced by the hash. Its runtime type is AutoLogin or LoginPassword, chosen by
        /// the stored user's login type.
        /// </summary>
        private LoginCredentials remoteCredentials;
        private readonly Tracking.Tracking tracking;
        private bool showPassword;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Controls.Button UpdatePasswordButton { get; } = new Controls.Button("Update Password", Controls.Button.ButtonTypes.Green);
        /// <summary>
        /// Only IsNotEmpty is attached here; ValidateData adds the check that the text equals the
        /// email of the signed-in credentials.
        /// </summary>
        public TextBox EmailAddress { get; set; } = new TextBox("Email Address")
        {
            KeyboardType = Keyboard.Email,
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty("")
            }
        };

        /// <summary>
        /// This needs 10 to 200 characters with no whitespace, at least one digit, one uppercase
        /// letter and one symbol from !@#$%^&amp;*(), as PasswordInfo says.
        /// </summary>
        public TextBox NewPassword { get; set; } = new TextBox("New Password")
        {
            HasPasswordMask = true,
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsCustomRegMatch(new Regex(@"^(?=.{10,200}$)(?=.*\d)(?=.*[!@#$%^&*()])(?=.*[A-Z])\S+$"),"")
            }
        };

        /// <summary>
        /// The confirm box uses the same pattern as NewPassword; the texts must also be equal.
        /// </summary>
        public TextBox ConfirmPassword { get; set; } = new TextBox("Confirm Password")
        {
            HasPasswordMask = true,
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsCustomRegMatch(new Regex(@"^(?=.{10,200}$)(?=.*\d)(?=.*[!@#$%^&*()])(?=.*[A-Z])\S+$"),"")
            }
        };

        /// <summary>
        /// The regex on the two password boxes decides validity. For example, Abcdefgh1! (10
        /// characters, a digit, a symbol and an uppercase letter) matches, Abcdefgh1 is one
        /// character short and lacks a symbol, and abcdefgh1! has no uppercase letter.
        /// </summary>
        public InfoBox PasswordInfo { get; set; } = new InfoBox
        {
            Text = "Passwords must be 10 or more characters, with at least 1 uppercase character and 1 number and symbol",
            InfoType = InfoBoxTypes.Info
        };

        /// <summary>
        /// Tracking is created first because the header, the button and SetupControls all receive
        /// it; the page view is tracked only after all wiring is done.
        /// </summary>
        public ChangePassword()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Sign In Details";
            ScreenHeader.MyNav.NavTracking = tracking;

            UpdatePasswordButton.OnClick += UpdatePassword_OnClick;
            UpdatePasswordButton.SetTracking(tracking, "UpdatePasswordButton");
            UpdatePasswordButton.IsVisible = true;
            SetupControls();
            tracking.TrackView("/account/change-password");
        }

        /// <summary>
        /// Setting this masks or unmasks both password boxes together and raises ShowPassword for
        /// the binding.
        /// </summary>
        public bool ShowPassword
        {
            get => showPassword;
            set
            {
                showPassword = value;
                OnPropertyChanged("ShowPassword");
                NewPassword.HasPasswordMask = !value;
                ConfirmPassword.HasPasswordMask = !value;
            }
        }

        /// <summary>
        /// Calls IsValid on every control without stopping at the first failure, so each box shows
        /// its own state, then adds two cross-field checks. The mismatch check runs only when both
        /// password boxes have text, because empty boxes already fail IsNotEmpty.
        /// </summary>
        private bool ValidateData()
        {
            bool retVal = true;

            foreach (var control in controlsList)
            {
                if (!control.IsValid())
                {
                    retVal = false;
                }
            }

            // String inequality here is ordinal, so an address typed with different letter case
            // also fails this check.
            if (EmailAddress.Text != SharedData.Instance.CurrentUserCredentials.Email)
            {
                EmailAddress.ValidationMessage = "Email address entered does match the email used to sign in.";
                EmailAddress.ValidationStatus = ValidationState.Invalid;
                retVal = false;
            }

            if (!string.IsNullOrWhiteSpace(NewPassword.Text) && !string.IsNullOrWhiteSpace(ConfirmPassword.Text) && !NewPassword.Text.Equals(ConfirmPassword.Text))
            {
                NewPassword.ValidationMessage = "Passwords do not match.";
                NewPassword.ValidationStatus = ValidationState.Invalid;
                ConfirmPassword.ValidationMessage = "Passwords do not match.";
                ConfirmPassword.ValidationStatus = ValidationState.Invalid;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The OnReturnCommand hooks move focus from Email to New Password to Confirm Password as
        /// the user presses return.
        /// </summary>
        private void SetupControls()
        {
            controlsList.Add(EmailAddress);
            EmailAddress.OnReturnCommand += NewPassword.SetFocus;
            EmailAddress.SetTracking(tracking, "EmailAddress");

            controlsList.Add(NewPassword);
            NewPassword.OnReturnCommand += ConfirmPassword.SetFocus;
            NewPassword.SetTracking(tracking, "NewPassword");

            controlsList.Add(ConfirmPassword);
            ConfirmPassword.SetTracking(tracking, "ConfirmPassword");
        }

        /// <summary>
        /// Validation runs before UpdatePassword, so input that fails the checks never reaches
        /// PerformAction or the service.
        /// </summary>
        private void UpdatePassword_OnClick()
        {
            if (!ValidateData())
            {
                return;
            }

            UpdatePassword();
        }

        /// <summary>
        /// PerformAction gates the whole two-call sequence; in this class FinishAction for it
        /// appears only at the end of ProcessGetSaltValueCompleted.
        /// </summary>
        private void UpdatePassword()
        {
            if (!PerformAction("UpdatePassword"))
            {
                return;
            }

            UserDialogs.Instance.ShowLoading();

            try
            {
                // The local user is found by the typed email and the stored credentials' date of
                // birth; when none is found, the LoginPassword branch is taken.
                var user = StoredData.Instance.FindUser(EmailAddress.Text, SharedData.Instance.CurrentUserCredentials.DateOfBirth);
                if (user != null && user.LoginType == Models.LoginTypes.Auto)
                {
                    // Both branches fill the same fields. PasswordData holds the confirm box text,
                    // which ValidateData has required to equal the new password.
                    remoteCredentials = new AutoLogin
                    {
                        DeviceDateTime = SharedData.Instance.CurrentUserCredentials.DeviceDateTime,
                        DeviceDetails = SharedData.Instance.CurrentUserCredentials.DeviceDetails,
                        Email = EmailAddress.Text,
                        PasswordData = ConfirmPassword.Text,
                        DateOfBirth = SharedData.Instance.CurrentUser.MyDetails.DateOfBirth
                    };
                }
                else
                {
                    remoteCredentials = new LoginPassword
                    {
                        DeviceDateTime = SharedData.Instance.CurrentUserCredentials.DeviceDateTime,
                        DeviceDetails = SharedData.Instance.CurrentUserCredentials.DeviceDetails,
                        Email = EmailAddress.Text,
                        PasswordData = ConfirmPassword.Text,
                        DateOfBirth = SharedData.Instance.CurrentUser.MyDetails.DateOfBirth
                    };
                }

                // Hooked before the call starts so that its completion cannot be missed.
                serviceClient.EditLoginDetailsCompleted += ServiceClient_EditLoginDetailsCompleted;
                serviceClient.EditLoginDetailsAsync(SharedData.Instance.GetSecurity(), remoteCredentials);
            }
            catch (Exception ex)
            {
                // This catch covers only building the request and starting the call; failures of
                // the call itself come back through e.Error in the completion handler.
                TriggerError("Error Calling Update Password", ex, "UpdatePassword");
            }
        }

        private void ServiceClient_EditLoginDetailsCompleted(object sender, EditLoginDetailsCompletedEventArgs e)
        {
            // Unhooked first so the handler runs once per call and does not pile up on the shared
            // client. The args are then handed to the main thread because the follow-up step
            // touches the UI.
            serviceClient.EditLoginDetailsCompleted -= ServiceClient_EditLoginDetailsCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessUpdateLoginDetailsComplete(e);
            });
        }

        /// <summary>
        /// An error, a null result or an unsuccessful result each end in TriggerError. Only success
        /// goes on to fetch the salt, using the credentials still held in SharedData, which are
        /// replaced only after hashing.
        /// </summary>
        private void ProcessUpdateLoginDetailsComplete(EditLoginDetailsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Updating password error", e.Error, "UpdatePassword");
            }
            else if (e.Result == null)
            {
                TriggerError("Updating password error", "No results returned", "-1", "UpdatePassword");
            }
            else if (!e.Result.Success)
            {
                TriggerError("Updating password error", e.Result, "UpdatePassword");
            }
            else
            {
                serviceClient.GetSaltValueCompleted += ServiceClient_GetSaltValueCompleted;
                serviceClient.GetSaltValueAsync(SharedData.Instance.CurrentUserCredentials);
            }
        }

        /// <summary>
        /// Declared async void to fit the event signature; it awaits the main-thread work so
        /// ProcessGetSaltValueCompleted runs on the UI thread.
        /// </summary>
        private async void ServiceClient_GetSaltValueCompleted(object sender, GetSaltValueCompletedEventArgs e)
        {
            serviceClient.GetSaltValueCompleted -= ServiceClient_GetSaltValueCompleted;
            await Device.InvokeOnMainThreadAsync(async () =>
            {
                await ProcessGetSaltValueCompleted(e);
            });
        }

        /// <summary>
        /// Each guard returns before anything is changed, so on any of these failures the current
        /// credentials and the local store stay as they were. A result that reports several
        /// accounts without finding one is refused.
        /// </summary>
        private async ValueTask ProcessGetSaltValueCompleted(GetSaltValueCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Salt Error", e.Error, "UpdatePassword");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Salt Error", "No results returned", "-1", "UpdatePassword");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Salt Error", e.Result, "UpdatePassword");
                return;
            }

            if (e.Result.HasMultipleAccounts && !e.Result.FoundAccount)
            {
                TriggerError("Multiple user accounts", "Currently not implemented on mobile", "-1", "UpdatePassword");
                return;
            }

            // The confirm text is hashed with the returned salt, and this hash is what goes into
            // the stored credentials.
            var hashedPass = Cryptography.HashPassword(ConfirmPassword.Text, e.Result.SaltValue);

            // Looked up again with the email and date of birth now in remoteCredentials; that date
            // came from the user's details, not from the stored credentials.
            var user = StoredData.Instance.FindUser(remoteCredentials.Email, remoteCredentials.DateOfBirth);
            if (user != null)
            {
                // Only Auto and Password users get their credentials replaced. Other login
                // types leave CurrentUserCredentials unchanged.
                if ((user.LoginType == Models.LoginTypes.Auto || user.LoginType == Models.LoginTypes.Password))
                {
                    if (user.LoginType == Models.LoginTypes.Auto)
                    {
                        ((AutoLogin)remoteCredentials).PasswordData = hashedPass;
                    }
                    else if (user.LoginType == Models.LoginTypes.Password)
                    {
                        ((LoginPassword)remoteCredentials).PasswordData = hashedPass;
                    }

                    SharedData.Instance.CurrentUserCredentials = remoteCredentials;
                    if (user.LoginType == Models.LoginTypes.Auto)
                    {
                        // Only Auto users are rewritten in the local store, with the hash and the
                        // flag set true; a null date of birth falls back to the current time.
                        await StoredData.Instance.AddUpdateLocalUser(user.Email, remoteCredentials.DateOfBirth ?? DateTime.Now, true, hashedPass);
                    }
                }
            }
            else
            {
                ((LoginPassword)remoteCredentials).PasswordData = hashedPass;
                // With no stored user, UpdatePassword built remoteCredentials as LoginPassword, so
                // the cast above matches the object.
                SharedData.Instance.CurrentUserCredentials = remoteCredentials;
            }

            // The dashboard is pushed for every login type once the salt step succeeds, including
            // types whose credentials were left unchanged; loading is hidden and the action
            // finished after that.
            MyNav.PushSync(new NextPage(typeof(UI.Views.Dashboard)), false, false, false, true);
            
            UserDialogs.Instance.HideLoading();
            FinishAction("UpdatePassword");
        }
    }
}
