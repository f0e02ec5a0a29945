/*
 * Runs the start-up screen that offers Register and Log in buttons. The constructor wires the
 * buttons and queues ApplicationStart on the main thread. ApplicationStart either pushes the
 * NoConnection page or pings the service. A successful ping starts a tracking session and a
 * temporary session, and Launcher_OnComplete, subscribed to the base OnComplete event, uses
 * GetNextPage to choose among auto-login, a login page, or staying on this screen. Auto-login
 * sends AutoLogin credentials built from the single stored user. On success the user, credentials
 * and session values go into SharedData before the app moves to the Dashboard. Both
 * service-completion handlers detach themselves and hand their work to the main thread.
 */
using System;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels
{
    public class Launcher : ViewModelBase
    {
        /// <summary>
        /// Created in the constructor and labelled with this instance's ToString(); both buttons
        /// and every event below report through it.
        /// </summary>
        private readonly Tracking.Tracking tracking;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        /// <summary>
        /// The ping uses its own client from RepeatService.Instance, separate from the client used
        /// for login.
        /// </summary>
        private readonly RepeatsAppSrvClient pingClient = RepeatService.Instance.PingClient;
        /// <summary>
        /// Replaced on each LoginServiceCall so that ProcessLoginComplete can store the exact
        /// object that was sent.
        /// </summary>
        private AutoLogin remoteCredentials = new AutoLogin();

        public Controls.Button RegisterButton { get; } =
            new Controls.Button("Register", Controls.Button.ButtonTypes.Green);

        public Controls.Button LoginButton { get; } =
            new Controls.Button("Log in", Controls.Button.ButtonTypes.BlueOnBlue);

        public Launcher()
        {
            tracking = new Tracking.Tracking(ToString());

            LoginButton.OnClick += LoginButtonAction;
            LoginButton.IsSlimVersion = false;
            LoginButton.SetTracking(tracking, "LoginButton");

            RegisterButton.OnClick += RegisterButtonAction;
            RegisterButton.IsSlimVersion = false;
            RegisterButton.SetTracking(tracking, "RegisterButton");

            // Subscribed before ApplicationStart is queued, so the handler is attached before the
            // ping path can create the temporary session.
            OnComplete += Launcher_OnComplete;

            SharedFunctions.Instance.Init();
            // ApplicationStart is queued on the main thread instead of being called here, so the
            // buttons and subscriptions above are set up first.
            Device.BeginInvokeOnMainThread(ApplicationStart);
        }


        /// <summary>
        /// Gives the environment name, two spaces, then the version, for example "Test  1.2".
        /// </summary>
        public string VersionNumber => SharedData.Enviroment + "  " + SharedData.VersionNumber;

        // ---------------------------------------------------------------------

        private void ApplicationStart()
        {
            //start on the ping unless we are offline
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                //display the offline message
                MyNav.PushSync(new NextPage(typeof(UI.Views.NoConnection)), false, true);
            }
            else
            {
                // The dialog stays up during the ping; ProcessPingComplete hides it when the ping
                // fails.
                UserDialogs.Instance.ShowLoading("Connecting...");
                // The handler is attached before PingAsync starts so the completion is not missed.
                pingClient.PingCompleted += MyPing_PingCompleted;
                pingClient.PingAsync();
            }
        }


        // ---------------------------------------------------------------------

        private void MyPing_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            // pingClient is shared through RepeatService.Instance, so the handler removes itself
            // to avoid running again on a later ping.
            pingClient.PingCompleted -= MyPing_PingCompleted;

            // The completion event may arrive off the UI thread, so navigation and dialogs run on
            // the main thread.
            Device.BeginInvokeOnMainThread(() => ProcessPingComplete(e));
        }


        // -----------------------------------------------------

        private void ProcessPingComplete(PingCompletedEventArgs e)
        {
            // When the ping fails, no session is started. The "Connecting..." loading dialog from
            // start-up is hidden and CantReachService is shown, as for any failed ping.
            if (e.Error == null)
            {
                Tracking.Tracking.StartSession();
                tracking.TrackView("/welcome-screen");
                // FirstRun is read before it is cleared, so CreateTempSession gets true only on
                // the first launch and false afterwards.
                CreateTempSession(SharedData.Instance.FirstRun);
                SharedData.Instance.FirstRun = false;
            }
            else
            {
                UserDialogs.Instance.HideLoading();
                MyNav.PushSync(new NextPage(typeof(UI.Views.CantReachService)));
            }
        }

        // ---------------------------------------------------------------------
        private async void LoginButtonAction()
        {
            // For an auto-login user, GetNextPage returns Dashboard; here that becomes LoginFull,
            // so the Log in button never skips the login screen.
            var nextPage = GetNextPage();
            if (nextPage.PageType == typeof(UI.Views.Dashboard))
                nextPage = new NextPage(typeof(LoginFull), string.Empty);

            tracking.TrackEvent(new EventData("login", "start"));
            await MyNav.Push(nextPage);
        }

        private NextPage GetNextPage()
        {
            NextPage next = null;

            // Zero users lead to LoginFull and two or more to LoginSelectUser. Exactly one user is
            // routed by LoginType while LoginAttempts is below 3. For example, a Pin user with 2
            // attempts gets LoginPin, and the same user with 3 attempts gets LoginFull.
            if (StoredData.Instance.Users.Count == 0)
            {
                //take them to the login screen
                next = new NextPage(typeof(LoginFull), string.Empty);
            }
            else if (StoredData.Instance.Users.Count == 1) //if there is one user login there
            {
                // Index 0 is the only entry because Count is exactly 1 here.
                LocalUser myUser = StoredData.Instance.Users[0];

                if (myUser.LoginAttempts < 3)
                {
                    switch (myUser.LoginType)
                    {
                        case Models.LoginTypes.Password:
                            next = new NextPage(typeof(UI.Views.Login.LoginPassword), myUser, string.Empty);
                            break;

                        case Models.LoginTypes.Pin:
                            next = new NextPage(typeof(UI.Views.Login.LoginPin), myUser, string.Empty);
                            break;

                        case Models.LoginTypes.Auto:
                            next = new NextPage(typeof(UI.Views.Dashboard));
                            break;
                    }
                }
                else
                {
                    //remove and go back to login
                    next = new NextPage(typeof(LoginFull), string.Empty);
                }
            }
            else
            {
                //take them to the login screen - override the next page
                next = new NextPage(typeof(LoginSelectUser));
            }

            return next;
        }

        private void RegisterButtonAction()
        {
            // If PerformAction returns false for this key, nothing is pushed; FinishAction below
            // closes the same key.
            if (PerformAction("RegisterButtonAction", false) == false)
                return;

            MyNav.PushSync(new NextPage(typeof(Register)));
            FinishAction("RegisterButtonAction");
        }

        /// <summary>
        /// There are three outcomes: auto-login for Dashboard, an immediate push for Password, Pin
        /// or user-selection pages, and staying on this screen for LoginFull.
        /// </summary>
        private void Launcher_OnComplete()
        {
            var nextPage = GetNextPage();

            if (nextPage.PageType == typeof(UI.Views.Dashboard))
            {
                tracking.TrackEvent(new EventData("login", "start"));
                // This is reached only with exactly one stored Auto user whose LoginAttempts is
                // below 3, which LoginServiceCall relies on when it reads Users[0].
                LoginServiceCall();
            }
            else
            {
                // For LoginFull nothing is pushed, so the launcher stays visible and the user can
                // choose to register or log in.
                if (nextPage.PageType != typeof(LoginFull))
                {
                    tracking.TrackEvent(new EventData("login", "start"));
                    MyNav.PushSync(nextPage);
                    return;
                }

                // The flags change before the alert is queued, so the warning appears at most once
                // even if this handler runs again.
                if (SharedData.Instance.ShowVersionWarning && !SharedData.Instance.HasShownVersionWarning)
                {
                    SharedData.Instance.ShowVersionWarning = false;
                    SharedData.Instance.HasShownVersionWarning = true;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // This also dismisses the "Connecting..." dialog opened in
                        // ApplicationStart.
                        UserDialogs.Instance.HideLoading();
                        UserDialogs.Instance.Alert(StoredData.UpdateWarningMessage, StoredData.UpdateWarningTitle);
                    });
                }
            }
        }

        // ---------------------------------------------------------------------
        // login using the encrypted password
        private void LoginServiceCall()
        {
            if (PerformAction("LoginServiceCall", false) == false)
                return;

            UserDialogs.Instance.ShowLoading("Logging In");
            tracking.TrackEvent(new EventData("login", "auto"));

            try
            {
                // Built from the first stored user's email, stored password data and date of
                // birth, plus current device info and local time.
                remoteCredentials = new AutoLogin
                {
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    DeviceDateTime = DateTime.Now,
                    Email = StoredData.Instance.Users[0].Email,
                    PasswordData = StoredData.Instance.Users[0].Password,
                    DateOfBirth = StoredData.Instance.Users[0].DateOfBirth
                };

                remoteCredentials.DeviceDetails.AccountRemembered = true;

                // The handler is attached before LoginAsync starts; ServiceClient_LoginCompleted
                // detaches it again.
                serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
                serviceClient.LoginAsync(remoteCredentials);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, "LoginServiceCall");
            }
        }

        // ---------------------------------------------------------------------
        private void ServiceClient_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            serviceClient.LoginCompleted -= ServiceClient_LoginCompleted;

            Device.BeginInvokeOnMainThread(() => ProcessLoginComplete(e));
        }

        //-------------------------------------------------------
        private async void ProcessLoginComplete(LoginCompletedEventArgs e)
        {
            // Checks run in order: transport error, then missing result, then Success false, then
            // success.
            if (e.Error != null)
            {
                TriggerError("Login Service Error", e.Error, "LoginServiceCall");
            }
            else if (e.Result == null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", "LoginServiceCall");
            }
            else
            {
                if (!e.Result.Success)
                {
                    // On a rejected login the action is closed and the dialog hidden. LoginFull is
                    // pushed with "Auto Login Error", and the service message is tracked.
                    FinishAction("LoginServiceCall");
                    UserDialogs.Instance.HideLoading();
                    MyNav.PushSync(new NextPage(typeof(LoginFull), "Auto Login Error"));

                    tracking.TrackEvent(new EventData("login", "auto-failed",
                        new EventParameter("error", e.Result.Message, "nhs")));
                }
                else
                {
                    tracking.TrackEvent(new EventData("login", "finish"));

                    //store in Globals
                    SharedData.Instance.CurrentUser = e.Result;
                    // The same credentials object sent to LoginAsync is kept for later use.
                    SharedData.Instance.CurrentUserCredentials = remoteCredentials;

                    SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
                    SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;


                    // NotDetermined leaves navigation to RequestTrackingConsent, which is given
                    // the Dashboard as its next page. Authorised starts tracking before making the
                    // Dashboard the new root. Any other status goes straight to the Dashboard.
                    switch (Tracking.Tracking.Status)
                    {
                        case Tracking.Tracking.TrackingStatus.NotDetermined:
                            Tracking.Tracking.RequestTrackingConsent(new NextPage(typeof(UI.Views.Dashboard)));
                            break;
                        case Tracking.Tracking.TrackingStatus.Authorised:
                            Tracking.Tracking.StartAdjustTracking("ADJUST_APP_TOKEN", true, true);
                            await MyNav.PushNewRootAsync(new UI.Views.Dashboard(), false);
                            break;
                        default:

                            await MyNav.PushNewRootAsync(new UI.Views.Dashboard(), false);
                            break;
                    }

                    // Runs only after the awaited navigation, so the action closes after the
                    // Dashboard root is set.
                    FinishAction("LoginServiceCall");
                }
            }

        }
    }
}
