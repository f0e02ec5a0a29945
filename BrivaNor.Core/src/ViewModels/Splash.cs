/*
 * Runs the splash screen and reports progress through CurrentMessage. The constructor subscribes
 * to OnComplete and SharedFunctions.IsConnected, then queues ApplicationStart, which hands the
 * connectivity check to SharedFunctions. When IsConnected fires, a tracking session and a
 * temporary session start. Launcher_OnComplete then either auto-logs in, but only on the first
 * run, or makes the chosen page the new navigation root. A successful login stores the user,
 * session and cross-sell data in SharedData and sets the OneSignal external user id and email.
 * Navigation then goes to the Dashboard according to tracking consent.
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
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels
{
    public class Splash : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;
        private string currentMessage;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        /// <summary>
        /// Replaced on each LoginServiceCall and stored in SharedData after a successful login.
        /// </summary>
        private AutoLogin remoteCredentials = new AutoLogin();

        public Splash()
        {
            // Set first so the screen shows a status before any other work starts.
            CurrentMessage = "Starting...";
            SharedFunctions.Instance.Init();
            tracking = new Tracking.Tracking(ToString());
            OnComplete += Launcher_OnComplete;
            // The splash waits for this event instead of pinging the service itself; the handler
            // removes itself when it runs.
            SharedFunctions.Instance.IsConnected += Instance_IsConnected;

            // Queued so that both subscriptions above exist before the connectivity check starts.
            Device.BeginInvokeOnMainThread(ApplicationStart);
        }

        // ---------------------------------------------------------------------
        public string VersionNumber => SharedData.Enviroment + "  " + SharedData.VersionNumber;

        public string CurrentMessage
        {
            get => currentMessage;
            set
            {
                currentMessage = value;
                OnPropertyChanged("CurrentMessage");
            }
        }

        /// <summary>
        /// Detaches the OnComplete handler so it no longer runs for this instance after disposal.
        /// </summary>
        public override void Dispose()
        {
            OnComplete -= Launcher_OnComplete;
        }


        private void ApplicationStart()
        {
            CurrentMessage = "Checking Connection...";
            // Progress continues in Instance_IsConnected once SharedFunctions raises IsConnected.
            SharedFunctions.Instance.ProcessConnectvityChanged(false);

        }

        private void Instance_IsConnected()
        {
            // Detaching first means a repeated IsConnected event cannot start a second session.
            SharedFunctions.Instance.IsConnected -= Instance_IsConnected;

            CurrentMessage = "Setting up device...";

            Tracking.Tracking.StartSession();
            tracking.TrackView("/welcome-screen");
            // Always passes true here, whereas the launcher passes the stored FirstRun flag.
            CreateTempSession(true);


        }


        //-----------------------------------------------------
        private NextPage GetNextPage()
        {
            NextPage next = null;

            // Zero stored users go to RegistrationSlidesV3 here, while the launcher sends them to
            // LoginFull.
            if (StoredData.Instance.Users.Count == 0)
            {
                //take them to the login screen
                next = new NextPage(typeof(RegistrationSlidesV3));
            }
            else if (StoredData.Instance.Users.Count == 1) //if there is one user login there
            {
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


        private async void Launcher_OnComplete()
        {
            // The handler removes itself, so it runs at most once per instance.
            OnComplete -= Launcher_OnComplete;
            SharedFunctions.Instance.IsLoggedOut = false;
            var nextPage = GetNextPage();

            // Auto-login happens only on the first run. For example, a single Auto user with
            // FirstRun true calls LoginServiceCall, and the same user with FirstRun false gets
            // RegistrationSlidesV3.
            if (nextPage.PageType == typeof(UI.Views.Dashboard) && SharedData.Instance.FirstRun)
            {
                CurrentMessage = "Logging In...";
                tracking.TrackEvent(new EventData("login", "start"));
                LoginServiceCall();
            }
            else
            {
                //dont track a login event if we are going to the login screen or tutorial
                if (nextPage.PageType != typeof(RegistrationSlidesV3))
                    tracking.TrackEvent(new EventData("login", "start"));

                //if its a login and its not the first run then just send them back to login...this is a toss up override as well really wouldnt you expect ot be resume
                //or dashboard?

                //this is a bit of a mish-mash crazy stuff
                if (nextPage.PageType == typeof(UI.Views.Dashboard))
                    nextPage = new NextPage(typeof(RegistrationSlidesV3));

                    // PushNewRootAsync replaces the navigation root with the chosen page.
                    await MyNav.PushNewRootAsync(nextPage);
            }

            // LoginServiceCall only starts the request, so FirstRun is cleared before the login
            // result arrives.
            SharedData.Instance.FirstRun = false;

        }

        // ---------------------------------------------------------------------
        // login using the encrypted password
        private void LoginServiceCall()
        {
            // PerformAction is called with true here, and no loading dialog is opened, unlike the
            // launcher's version.
            if (PerformAction("LoginServiceCall", true) == false)
                return;

            tracking.TrackEvent(new EventData("login", "auto"));

            try
            {
                // Reads Users[0], which is the only user because this is reached only when exactly
                // one Auto user is stored.
                remoteCredentials = new AutoLogin
                {
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    DeviceDateTime = DateTime.Now,
                    Email = StoredData.Instance.Users[0].Email,
                    PasswordData = StoredData.Instance.Users[0].Password,
                    DateOfBirth = StoredData.Instance.Users[0].DateOfBirth
                };

                remoteCredentials.DeviceDetails.AccountRemembered = true;

                serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
                serviceClient.LoginAsync(remoteCredentials);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, "LoginServiceCall");
            }
        }

        // ---------------------------------------------------------------------
        private async void ServiceClient_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            serviceClient.LoginCompleted -= ServiceClient_LoginCompleted;

            // The awaited main-thread call keeps this async void handler running until
            // ProcessLoginComplete has finished on the UI thread.
            await Device.InvokeOnMainThreadAsync(async () => await ProcessLoginComplete(e));
        }

        //-------------------------------------------------------
        private async System.Threading.Tasks.Task ProcessLoginComplete(LoginCompletedEventArgs e)
        {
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
                if (e.Result.Success == false)
                {
                    FinishAction("LoginServiceCall");
                    UserDialogs.Instance.HideLoading();
                    // The push is awaited before the failure is tracked, so the event is recorded
                    // after LoginFull is shown.
                    await MyNav.Push(new NextPage(typeof(LoginFull), "Auto Login Error"));
                    tracking.TrackEvent(new EventData("login", "auto-failed",
                        new EventParameter("error", e.Result.Message, "nhs")));
                }
                else
                {
                    tracking.TrackEvent(new EventData("login", "finish"));

                    //store in Globals
                    SharedData.Instance.CurrentUser = e.Result;
                    SharedData.Instance.CurrentUserCredentials = remoteCredentials;

                    SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
                    SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
                    // Cross-sell settings from the login result are stored alongside the session
                    // values.
                    SharedData.Instance.CrossSellEnabled = e.Result.CrossSellEnabled;
                    SharedData.Instance.XSellCarousels = e.Result.XSellCarousels;

                    // Both OneSignal calls are awaited in order before the consent switch, so
                    // navigation waits for them.
                    await OneSignalSDK.Xamarin.OneSignal.Default.SetExternalUserId(e.Result.MyDetails.PatientId.ToString());
                    await OneSignalSDK.Xamarin.OneSignal.Default.SetEmail(e.Result.MyDetails.Email);


                    // The consent handling matches the launcher: consent request, tracking and
                    // then Dashboard, or Dashboard directly.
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

                    FinishAction("LoginServiceCall");
                }
            }

        }
    }
}
