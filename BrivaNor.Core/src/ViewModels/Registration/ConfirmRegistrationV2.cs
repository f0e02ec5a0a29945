/*
 * Runs the final registration confirmation screen. Submit creates the account on the remote
 * service, then logs the new user in through a salt lookup followed by a login call, and stores
 * the returned user and session in shared state. Each service call subscribes to its completion
 * event just before it starts, unsubscribes inside the handler, and moves the processing onto the
 * main thread. PerformAction and FinishAction pairs bracket the create stage and the login stage,
 * and the login stage starts only after the create stage has finished. After a successful login
 * the user either returns from a modal or sees a success popup that leads to the dashboard.
 */
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Registration
{
    public class ConfirmRegistrationV2 : ViewModelBase
    {
        /// <summary>
        /// Created in the constructor from this view model's ToString value. The same instance is
        /// shared with the header navigation and the submit button so their events are reported
        /// together.
        /// </summary>
        private readonly Tracking.Tracking tracking;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        /// <summary>
        /// Shared across the salt and login stages. It is built in LoginServiceCall, its
        /// PasswordData may be replaced by a hash once the salt arrives, and it is copied into
        /// SharedData only after a successful login.
        /// </summary>
        private LoginPassword loginCredentials;
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public SimplePopup SuccessPopup { get; } = new SimplePopup();
        public Button Submit { get; } = new Button("Agree and register", Button.ButtonTypes.Green);
        public SimplePopup EPSMessage { get; } = new SimplePopup();

        public ConfirmRegistrationV2()
        {
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.PageHeader = "Almost There...";
            ScreenHeader.SubTitle = "We need you to confirm a few things";
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.NavTracking = tracking;

            Submit.OnClick += Submit_OnClick;
            Submit.SetTracking(tracking, nameof(Submit));

            // Both handlers attach to the same close event. The dashboard push is subscribed
            // first, and AddMedsAction is added only when the surgery is not CCGRestricted. That
            // condition is read once, here at construction.
            SuccessPopup.OnClose += SuccessPopup_OnClose;
            SuccessPopup.OkButton.Label = "Continue";
            if (!SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                SuccessPopup.OnClose += AddMedsAction;
            }

            PrescriptionClick = new Command(() =>
            {
                Prescription_OnClick();
            });

            PrivacyClick = new Command(() =>
            {
                Privacy_OnClick();
            });

            SummaryCareClick = new Command(() =>
            {
                SummaryCare_OnClick();
            });

            TermsClick = new Command(() =>
            {
                Terms_OnClick();
            });
            // The view is tracked as soon as the view model is built, before any user interaction.
            tracking.TrackView("/register/summary");
        }

        public ICommand PrescriptionClick { get; }
        public ICommand PrivacyClick { get; }
        public ICommand SummaryCareClick { get; }
        public ICommand TermsClick { get; }

        private void Submit_OnClick()
        {
            // When PerformAction refuses the step, the click does nothing. The matching
            // FinishAction runs only after the account is created successfully.
            if (!PerformAction(nameof(Submit_OnClick), false))
            {
                return;
            }

            // The loading overlay stays up across account creation, salt lookup and login. It is
            // hidden at the end of ProcessLoginComplete.
            UserDialogs.Instance.ShowLoading();
            try
            {
                // The handler is subscribed before the async call so the completion cannot be
                // missed. The handler removes itself, so repeated submits do not stack handlers.
                serviceClient.CreateAccountCompleted += ServiceClient_CreateAccountCompleted;
                serviceClient.CreateAccountAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails);
            }
            catch (Exception ex)
            {
                TriggerError("Error getting full address", ex, nameof(Submit_OnClick));
            }
        }

        private void ServiceClient_CreateAccountCompleted(object sender, CreateAccountCompletedEventArgs e)
        {
            serviceClient.CreateAccountCompleted -= ServiceClient_CreateAccountCompleted;
            // The completion event may be raised off the UI thread. Processing is marshalled
            // because it touches popups and navigation.
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessCreateAccountComplete(e);
            });
        }

        /// <summary>
        /// Checks run in a fixed order: transport error, missing result, expired or deactivated
        /// session, then an unsuccessful result. Only when all of them pass is the submit action
        /// finished and login started.
        /// </summary>
        private void ProcessCreateAccountComplete(CreateAccountCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Create Account Error", e.Error, nameof(Submit_OnClick));
                return;
            }
            if (e.Result is null)
            {
                TriggerError("Create Account Error", "No results returned", "-1", nameof(Submit_OnClick));
                return;
            }
            // Deactivated and expired sessions are treated alike: a fresh temporary session
            // is created so the patient can tap again without restarting registration.
            if (e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired || e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                CreateTempSession(false);
                TriggerError("Address Lookup Service Error", "Session expired, please try again.", "-1", nameof(Submit_OnClick));
                return;
            }
            if (!e.Result.Success)
            {
                TriggerError("Create Account Error", e.Result, nameof(Submit_OnClick));
                // The server's failure message is attached to the tracked event as a parameter.
                tracking.TrackEvent(new EventData("registration", "registration-confirmation-error", new EventParameter("error", e.Result.Message, "nhs")));
                return;
            }
            // The submit action is finished before login begins, so the login's own PerformAction
            // starts a separate action.
            FinishAction(nameof(Submit_OnClick));
            LoginServiceCall();
        }

        private void LoginServiceCall()
        {
            if (!PerformAction(nameof(LoginServiceCall), false))
            {
                return;
            }

            try
            {
                // The credentials come from the details the user just registered with.
                // DeviceDateTime uses local time.
                loginCredentials = new LoginPassword()
                {
                    DeviceDateTime = DateTime.Now,
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    Email = SharedData.Instance.CurrentUser.MyDetails.Email,
                    PasswordData = SharedData.Instance.CurrentUser.MyDetails.Password,
                    DateOfBirth = SharedData.Instance.CurrentUser.MyDetails.DateOfBirth
                };
                // The device is marked as remembered for the login that follows.
                loginCredentials.DeviceDetails.AccountRemembered = true;
                serviceClient.GetSaltValueCompleted += ServiceClient_GetSaltValueCompleted;
                serviceClient.GetSaltValueAsync(loginCredentials);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(LoginServiceCall));
            }
        }

        private void ServiceClient_GetSaltValueCompleted(object sender, GetSaltValueCompletedEventArgs e)
        {
            serviceClient.GetSaltValueCompleted -= ServiceClient_GetSaltValueCompleted;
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
            if (e.Result is null)
            {
                TriggerError("Get Salt Error", "No results returned", "-1", nameof(LoginServiceCall));
                return;
            }
            if (!e.Result.Success)
            {
                TriggerError("Get Salt Error", e.Result, nameof(LoginServiceCall));
                return;
            }

            // An error is raised only when several accounts exist and none was matched. A single
            // account, or a matched one, continues to login.
            if (e.Result.HasMultipleAccounts && !(e.Result.FoundAccount))
            {
                TriggerError("Get Salt Error", "No account found", nameof(LoginServiceCall), nameof(ProcessGetSaltValueCompleted));
                return;
            }

            // With no salt returned, PasswordData is sent unchanged. With a salt, it becomes the
            // output of Cryptography.HashPassword over the stored value and that salt.
            if (e.Result.SaltValue != null)
            {
                loginCredentials.PasswordData = Cryptography.HashPassword(loginCredentials.PasswordData, e.Result.SaltValue);
            }
            serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
            serviceClient.LoginAsync(loginCredentials);
        }

        /// <summary>
        /// This is an async void handler, so it unsubscribes first and then awaits the main-thread
        /// processing of the login result.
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
            if (e.Result is null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", nameof(LoginServiceCall));
                return;
            }
            if (!e.Result.Success)
            {
                TriggerError("Login Service Error", e.Result, nameof(LoginServiceCall));
                return;
            }
            // The logged-in result replaces the current user. The session key and id are taken
            // from SecurityDetails before the notification registration below is started.
            SharedData.Instance.CurrentUser = e.Result;
            await StoredData.Instance.AddUpdateLocalUser(e.Result.MyDetails.Email, e.Result.MyDetails.DateOfBirth, true, "");
            SharedData.Instance.CurrentUserCredentials = loginCredentials;
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            SharedData.Instance.CrossSellEnabled = e.Result.CrossSellEnabled;
            // The push service is given the patient id and email so it can address this user.
            await OneSignalSDK.Xamarin.OneSignal.Default.SetExternalUserId(e.Result.MyDetails.PatientId.ToString());
            _ = await OneSignalSDK.Xamarin.OneSignal.Default.SetEmail(e.Result.MyDetails.Email);
            // Started without subscribing to a completion event, so its outcome is not observed
            // here.
            serviceClient.RegisterForNotificationsAsync(SharedData.Instance.GetSecurity(), StoredData.Instance.DeviceDetails.DeviceId, StoredData.Instance.DeviceDetails.PushKey, true);
            // The device is found by comparing DeviceId in string form with the stored device id.
            // If it is found, only the local copy is marked as receiving push; if it is not found,
            // nothing changes.
            var UserDevice = SharedData.Instance.CurrentUser.MyDetails.DeviceDetails.FirstOrDefault(b => b.DeviceId.ToString().Equals(StoredData.Instance.DeviceDetails.DeviceId));
            if (UserDevice != null)
            {
                UserDevice.RecievePush = true;
            }

            // Inside a modal, the screen just pops back without showing the success popup or
            // recording the finish events. Otherwise the popup is shown and completion is tracked.
            if (MyNav.IsModalVisible)
            {
                MyNav.PopSync(false);
            }
            else
            {
                SuccessPopup.IsVisible = true;
                tracking.TrackEvent(new EventData("registration", "finish"));
                tracking.TrackEvent(new EventData("registration_finish"));
                tracking.TrackView("/register/complete");
                Tracking.Tracking.StartAdjustTracking("4924zi");
            }

            // Reached on both branches, so the loading overlay from Submit is hidden and the login
            // action is finished only after a successful login.
            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(LoginServiceCall));
        }

        /// <summary>
        /// Shows loading and replaces the navigation root with the dashboard, so the registration
        /// pages are no longer on the stack.
        /// </summary>
        private async void SuccessPopup_OnClose()
        {
            UserDialogs.Instance.ShowLoading();
            await MyNav.PushNewRootAsync(new UI.Views.Dashboard());
        }

        /// <summary>
        /// Only reveals the popup; it does not navigate.
        /// </summary>
        private void Prescription_OnClick()
        {
            EPSMessage.IsVisible = true;
        }

        /// <summary>
        /// The bool returned by TryOpenAsync is ignored, so a failure to open the page is silent.
        /// </summary>
        private async void Privacy_OnClick()
        {
            await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("https://www.repeatschemist.example/privacy.html"));
        }

        private async void SummaryCare_OnClick()
        {
            await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("https://www.repeatschemist.example/terms.html#summarycarerecord"));
        }

        private async void Terms_OnClick()
        {
            await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("https://www.repeatschemist.example/terms.html"));
        }

        /// <summary>
        /// The default target is RepeatsList with a false argument, and the CCGRestricted page is
        /// chosen instead when the surgery is restricted.
        /// </summary>
        private void AddMedsAction()
        {
            NextPage nextPage = new NextPage(typeof(RepeatsList), new object[] { false });
            if (SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                nextPage = new NextPage(typeof(CCGRestricted), new object[] { });
            }
            // Whether loading is hidden after the push depends on the target page type, as decided
            // by SharedFunctions.
            bool hideLoading = SharedFunctions.Instance.GetHideLoading(nextPage.PageType);
            //SYNC CALLS
            MyNav.PushSync(nextPage, false, false, false, hideLoading);
        }
    }
}
