/*
 * Runs a two-step PIN setup in which the same view model serves as both the entry screen and the
 * confirmation screen. On the NewPin screen, the fourth key pushes a second page of the same type
 * in ConfirmPin mode and hands it the typed PIN as previousPin. On the confirmation screen, a
 * matching fourth key calls UpdatePin. UpdatePin hashes the PIN and sends it to the service's
 * EditLoginDetails call, and the result comes back through a completion event. That event is
 * handled on the main thread: it stores the new credentials in SharedData, marks the stored local
 * user as a PIN login, and pops to the root page.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using RepeatsAppService;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsAppService.BusinessLogic;
using RepeatsApp.Tracking;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class CreatePin : ViewModelBase
    {
        #region enums / enum lookups
        /// <summary>
        /// Decides the header subtitle and what happens once four digits have been entered: push
        /// the confirmation page, or send the PIN to the service.
        /// </summary>
        public enum ScreenTypes
        {
            NewPin,
            ConfirmPin
        } 
        #endregion

        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// The client is shared through RepeatService, so completion handlers are attached for each
        /// call and removed when they fire; otherwise a later call on the same client would invoke
        /// them again.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        private readonly ScreenTypes screenType;
        /// <summary>
        /// The PIN typed on the NewPin screen; when it is null or whitespace, the match check in
        /// AddCharAction is skipped.
        /// </summary>
        private readonly string previousPin;

        public CreatePin(ScreenTypes screenType, string previousPin)
        {
            tracking = new Tracking.Tracking(ToString());

            AddCharCommand = new Command<string>(key => AddCharAction(key));
            DeleteCharCommand = new Command(() => DeleteCharAction());

            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.PageHeader = "Your Account";
            ScreenHeader.TitleText = "Create PIN";

            this.screenType = screenType;
            this.previousPin = previousPin;

            switch (screenType)
            {
                case ScreenTypes.NewPin:
                    ScreenHeader.SubTitle = "Please enter a new PIN";
                    break;
                case ScreenTypes.ConfirmPin:
                    ScreenHeader.SubTitle = "Please confirm your new PIN";
                    break;
            }
            // Email and DateOfBirth come from the signed-in user's credentials; PinData grows with
            // each key press, and UpdateLocalUser later uses Email and DateOfBirth to find the
            // stored user.
            LoginCredentials = new LoginPin()
            {
                Email = SharedData.Instance.CurrentUserCredentials.Email,
                DateOfBirth = SharedData.Instance.CurrentUserCredentials.DateOfBirth,
                DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo()
            };

            tracking.TrackView("/account/create-pin");
        }

        public LoginPin LoginCredentials { set; get; }

        public System.Windows.Input.ICommand AddCharCommand { get; }
        public System.Windows.Input.ICommand DeleteCharCommand { get; }

        private bool errorIsVisble;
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
        public string ErrorMessage
        {
            get => errorMessage;

            set
            {
                errorMessage = value;
                // Setting the message also drives ErrorIsVisble, so assigning an empty or
                // whitespace message hides the error.
                ErrorIsVisble = !string.IsNullOrWhiteSpace(errorMessage);
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        private void AddCharAction(string key)
        {
            var currentPin = LoginCredentials.PinData ?? String.Empty;

            // A key is appended only while fewer than four characters are held, so PinData cannot
            // grow past four through this method.
            if (currentPin.Length < 4)
            {
                currentPin += key;
                LoginCredentials.PinData = currentPin;
            }

            // For example, typing "1", "2", "3" returns here each time, and the fourth key falls
            // through to the checks below.
            if (currentPin.Length != 4) return;

            // With previousPin "1234" and a typed "1243", the pad is cleared and the error is
            // shown, so the user re-enters the PIN on the same confirmation screen.
            if (!String.IsNullOrWhiteSpace(previousPin) && currentPin != previousPin)
            {
                LoginCredentials.PinData = string.Empty;
                ErrorMessage = "Pin does not match";
                return;
            }

            switch (screenType)
            {
                case ScreenTypes.NewPin:
                    // Cleared before pushing, so the pad is empty when the user navigates back to
                    // this screen. The confirm screen is the same page type, so multiples are allowed.
                    LoginCredentials.PinData = string.Empty;
                    MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.CreatePin), ScreenTypes.ConfirmPin, currentPin), true);
                    break;
                case ScreenTypes.ConfirmPin:
                    UpdatePin();
                    break;
            }
        }

        private void DeleteCharAction()
        {
            var currentPin = LoginCredentials.PinData ?? String.Empty;

            if (currentPin.Length <= 0) return;

            // Drops the last character, so "123" becomes "12"; an empty pad is left unchanged.
            currentPin = currentPin.Substring(0, currentPin.Length - 1);
            LoginCredentials.PinData = currentPin;
        }

        private void UpdatePin()
        {
            // The busy state started by PerformAction is ended by FinishAction("UpdatePin") in
            // ProcessEditComplete.
            if (!PerformAction()) return;

            UserDialogs.Instance.ShowLoading();
            ErrorIsVisble = false;
            try
            {
                // Kept in a field because the completion handler copies it into SharedData. Only
                // the SHA-256 hash of the PIN is sent, and DateOfBirth is not set on this object.
                remoteCredentials = new LoginPin
                {
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    DeviceDateTime = DateTime.Now,
                    Email = LoginCredentials.Email,
                    PinData = Cryptography.SHA256Hash(LoginCredentials.PinData)
                };

                serviceClient.EditLoginDetailsCompleted += ServiceClient_EditLoginDetailsCompleted;
                // Returns straight away; the outcome arrives through EditLoginDetailsCompleted.
                serviceClient.EditLoginDetailsAsync(SharedData.Instance.GetSecurity(), remoteCredentials);
            }
            catch (Exception exc)
            {
                TriggerError("Error Calling Login", exc, "UpdatePin");
            }
        }

        LoginPin remoteCredentials;
        private async void ServiceClient_EditLoginDetailsCompleted(object sender, EditLoginDetailsCompletedEventArgs e)
        {
            serviceClient.EditLoginDetailsCompleted -= ServiceClient_EditLoginDetailsCompleted;
            // The completion event may be raised off the UI thread, and the dialogs and navigation
            // that follow must run on the main thread.
            await Device.InvokeOnMainThreadAsync(async () => await ProcessEditComplete(e));
        }

        private async ValueTask ProcessEditComplete(EditLoginDetailsCompletedEventArgs e)
        {
            // Checks run in order: transport error, missing result, then a service-reported
            // failure, whose message is shown under the pad.
            if (e.Error != null)
            {
                TriggerError("Login Service Error", e.Error, "UpdatePin");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", "UpdatePin");
                return;
            }

            if (!e.Result.Success)
            {
                FinishAction("UpdatePin");
                UserDialogs.Instance.HideLoading();
                ErrorMessage = e.Result.Message;

                return;
            }
            SharedData.Instance.CurrentUserCredentials = remoteCredentials;
            await UpdateLocalUser();

            MyNav.PopToRootSync();
            UserDialogs.Instance.HideLoading();
            FinishAction("UpdatePin");
        }

        /// <summary>
        /// Looks up the stored user by email and date of birth; if none is found, nothing is saved
        /// and HasPin is left unchanged.
        /// </summary>
        private async ValueTask UpdateLocalUser()
        {
            var localUser = StoredData.Instance.FindUser(LoginCredentials.Email, LoginCredentials.DateOfBirth);
            if (localUser == null) return;

            localUser.LoginType = LoginTypes.Pin;
            localUser.LoginAttempts = 0;

            await StoredData.Instance.Save();
            // HasPin is set only after the local save has completed.
            SharedData.Instance.CurrentUser.MyDetails.HasPin = true;
        }
    }
}
