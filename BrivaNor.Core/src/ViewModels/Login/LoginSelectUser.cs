/*
 * Shows the users stored on the device and starts a sign-in for the one tapped. A tap sets
 * SelectedItem, which runs SelectCommand and then SelectAction. By the user's LoginType,
 * SelectAction pushes the password or PIN page, or for auto login sends the stored credentials
 * through the shared service client's LoginAsync. The LoginCompleted reply is moved to the main
 * thread. On success it fills SharedData with the user, credentials and session values before the
 * dashboard becomes the new root. Locked-out users and the 'Log in here' button go to the full
 * login page, and 'Sign up' opens registration.
 */
using Acr.UserDialogs;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsAppService.BusinessLogic;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.Models;
using RepeatsApp.Globals;
using Xamarin.Forms;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.Tracking;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Login
{
    public class LoginSelectUser : DisposableViewModel
    {
        #region fields
        /// <summary>
        /// The client comes from the RepeatService singleton, and the other login pages take the
        /// same instance, so they share its completion events; each handler here is added just
        /// before a call and removes itself when the reply arrives.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        private readonly RepeatsApp.Tracking.Tracking tracking;
        /// <summary>
        /// Holds the credentials sent by the latest auto login so ProcessLoginComplete can store
        /// exactly those as CurrentUserCredentials; ReAuth later builds its own credentials from
        /// their Email, DateOfBirth and DeviceDateTime.
        /// </summary>
        private AutoLogin remoteCredentials = new AutoLogin();
        #endregion fields

        #region constructor
        public LoginSelectUser()
        {
            tracking = new RepeatsApp.Tracking.Tracking(ToString());

            // commands
            SelectCommand = new Command<LocalUser>((selectedUser) => { SelectAction(selectedUser); });

            // These subscriptions let the buttons call back into this view model; Dispose removes
            // both again.
            LoginButton.OnClick += DifferentUserAcion;
            LoginButton.SetTracking(tracking, "LoginButton");

            Users = StoredData.Instance.Users;

            ScreenHeader.MyNav.PageHeader = "Log In";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.TitleText = "Who are you?";
            ScreenHeader.SubTitle = "Select your user account from the list.";
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.HasBack = false;

            RegisterButton.OnClick += RegisterButton_OnClick;
            RegisterButton.SetTracking(tracking, "RegisterButton");

            // The version warning is shown at most once: both flags are flipped before the alert
            // is queued, so a later construction of this page finds HasShownVersionWarning true
            // and skips it.
            if (SharedData.Instance.ShowVersionWarning && !SharedData.Instance.HasShownVersionWarning)
            {
                SharedData.Instance.ShowVersionWarning = false;
                SharedData.Instance.HasShownVersionWarning = true;

                // Posted to the main thread rather than shown inline, so it runs outside the
                // constructor; any open loading indicator is hidden first.
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(StoredData.UpdateWarningMessage, StoredData.UpdateWarningTitle);
                });

            }

            tracking.TrackView("/login/select-user");
        }
        #endregion constructor

        #region properties

        public ICommand SelectCommand { get; }

        private ObservableCollection<LocalUser> users;
        public ObservableCollection<LocalUser> Users
        {
            get { return users; }
            set
            {
                users = value;
                OnPropertyChanged("Users");
            }
        }

        private LocalUser selectedItem;
        public LocalUser SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                OnPropertyChanged("SelectedItem");

                // Setting null is where the recursion below stops. After the command runs,
                // SelectedItem is set back to null, which raises a second change and returns here.
                // Tapping user A therefore gives A, then null, leaving no selection so the same
                // row can be tapped again.
                if(selectedItem == null) { return; }

                SelectCommand.Execute(selectedItem);
                SelectedItem = null;
            }

        }

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button LoginButton { get; } = new Button("Log in here", Button.ButtonTypes.Green);
        public Button RegisterButton { get; } = new Button("Sign up", Button.ButtonTypes.Grey);
        #endregion properties

        public override void Dispose()
        {
            LoginButton.OnClick -= DifferentUserAcion;
            RegisterButton.OnClick -= RegisterButton_OnClick;
        }

        #region methods
        private async void DifferentUserAcion()
        {
            // PerformAction and FinishAction bracket each action by name; when PerformAction
            // returns false the tap is ignored.
            if (!PerformAction("DifferentUserAcion")) { return; }

            await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginFull), new object[] { string.Empty }));

            FinishAction("DifferentUserAcion");
        }

        private async void SelectAction(LocalUser userSelected)
        {
            if (!PerformAction("SelectAction")) { return; }

            // The tap is recorded before the lockout check, so locked-out selections are tracked
            // too.
            tracking.TrackEvent(new EventData("login", "selected-user"));

            // if we haven't blocked the login
            if (userSelected != null && userSelected.LoginAttempts < 3)
            {
                // Reached only for a non-null user with fewer than 3 recorded LoginAttempts: a
                // user at 2 continues here, while a user at 3 goes to the full login page instead.
                switch (userSelected.LoginType)
                {
                    case Models.LoginTypes.Password:
                        await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginPassword), new object[] { userSelected, string.Empty }));
                        break;
                    case Models.LoginTypes.Pin:
                        await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginPin), new object[] { userSelected, string.Empty }));
                        break;
                    case Models.LoginTypes.Auto:
                        // Auto login stays on this page. LoginServiceCall returns once the request
                        // is sent and starts its own named action, so the FinishAction for
                        // SelectAction below ends only the selection, not the login call.
                        LoginServiceCall(userSelected);
                        break;
                    // Any other login type pushes nothing, and the selection action is still
                    // finished below.
                    default:
                        break;
                }
            }
            else // user has been locked out - start over with a full log in.
            {
                await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginFull), new object[] { string.Empty }));
            }

            FinishAction("SelectAction");
        }

        private void LoginServiceCall(LocalUser userSelected)
        {
            if (!PerformAction("LoginServiceCall", true)) { return; }

            UserDialogs.Instance.ShowLoading("Logging In");

            tracking.TrackEvent(new EventData("login", "auto"));

            try
            {
                // Auto login sends the password data stored with the local user as it is, with no
                // salt request like the one ReAuth makes; DeviceDateTime records the moment of the
                // call.
                remoteCredentials = new AutoLogin
                {
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    DeviceDateTime = DateTime.Now,
                    Email = userSelected.Email,
                    PasswordData = userSelected.Password,
                    DateOfBirth = userSelected.DateOfBirth
                };
                remoteCredentials.DeviceDetails.AccountRemembered = true;

                // Subscribed before the call so the reply is handled by this page; the handler
                // removes itself on its first run.
                serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
                serviceClient.LoginAsync(remoteCredentials);
            }
            catch (Exception e)
            {
                // A throw while building or sending the request is reported under the same action
                // name that PerformAction began.
                TriggerError("Error Calling Login", e, "LoginServiceCall");
            }
        }

        private async void ServiceClient_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            // Removing the handler first keeps this page from reacting to LoginCompleted events
            // raised later for other calls on the shared client, such as ReAuth's.
            serviceClient.LoginCompleted -= ServiceClient_LoginCompleted;

            // Processing is moved to the main thread because it shows dialogs and navigates.
            await Device.InvokeOnMainThreadAsync(async () =>
            {
                await ProcessLoginComplete(e);
            });
        }

        private async Task ProcessLoginComplete(LoginCompletedEventArgs e)
        {
            // The error and empty-result paths pass the action name to TriggerError and return
            // without calling FinishAction or HideLoading here.
            if (e.Error != null)
            {
                TriggerError("Login Service Error", e.Error, "LoginServiceCall");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", "LoginServiceCall");
                return;
            }

            // A reply that is not Success ends the action and hides loading, then opens the full
            // login page with an error label; the server's message is recorded for tracking.
            if (!e.Result.Success)
            {
                FinishAction("LoginServiceCall");
                UserDialogs.Instance.HideLoading();

                await MyNav.Push(new NextPage(typeof(UI.Views.Login.LoginFull), new object[] { "Auto Login Error" }));
                tracking.TrackEvent(new EventData("login", "auto-failed", new EventParameter("error", e.Result.Message, "nhs")));
                return;
            }

            tracking.TrackEvent(new EventData("login", "finish"));

            // Session values are stored before the push-messaging calls and navigation, so they
            // are in place when the dashboard is created.
            SharedData.Instance.CurrentUser = e.Result;
            SharedData.Instance.CurrentUserCredentials = remoteCredentials;
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            SharedData.Instance.CrossSellEnabled = e.Result.CrossSellEnabled;
            SharedData.Instance.XSellCarousels = e.Result.XSellCarousels;

            // The push-messaging user is keyed by the patient id and email from the login result.
            await OneSignalSDK.Xamarin.OneSignal.Default.SetExternalUserId(e.Result.MyDetails.PatientId.ToString());
            await OneSignalSDK.Xamarin.OneSignal.Default.SetEmail(e.Result.MyDetails.Email);

            Tracking.Tracking.StartAdjustTracking("ADJUST_APP_TOKEN", true, true);

            // The dashboard replaces the navigation root instead of being pushed on top of this
            // page.
            await MyNav.PushNewRootAsync(new UI.Views.Dashboard());

            FinishAction("LoginServiceCall");
        }

        private async void RegisterButton_OnClick()
        {
            await MyNav.Push(new NextPage(typeof(Register), Array.Empty<object>()));
        }

        #endregion methods
    }
}
