using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Version = RepeatsAppService.Models.Data.Version;

namespace RepeatsApp.LocalBusinessLogic
{
    /// <summary>
    /// Base for view models that call the pharmacy service. Each call is tracked by name in an
    /// action list so the same call cannot be started twice while it is still running.
    /// </summary>
    public abstract class ViewModelBase : PropertyChangeHandler
    {
        public delegate void Complete();

        public event Complete OnComplete;

        /// <summary>
        /// Names of the actions in flight. FinishAction must be called with the same name that
        /// PerformAction added, or the entry stays and blocks later actions.
        /// </summary>
        private readonly List<string> actionsList = new List<string>();

        /// <summary>
        ///     Gets the service client configured with the endpoint.
        /// </summary>
        /// <value>The service client configured with the endpoint.</value>
        private readonly RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

        private bool fromLaunch;

        /// <summary>
        ///     Gets or sets the event flow to track what events from the Apps perspective lead up to the current event
        /// </summary>
        /// <value>The event flow.</value>
        public string EventFlow { get; set; } = string.Empty;

        /// <summary>
        ///     Performs an action in the system
        ///     Triggers busy indicator
        /// </summary>
        /// <param name="name">The name of the action.</param>
        /// <param name="allowMultipleOperations">If set to <c>true</c> allow multiple operations.</param>
        /// <returns></returns>
        public bool PerformAction([CallerMemberName] string name = null, bool allowMultipleOperations = false)
        {
            // Unless multiple operations are allowed, any running action blocks a new one. Even
            // when they are allowed, a second call with the same name is refused.
            if (!allowMultipleOperations && actionsList.Count > 0)
                return false;
            if (actionsList.Contains(name) == false)
            {
                actionsList.Add(name);
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Finishes the action.
        ///     Removes busy indicator
        /// </summary>
        /// <param name="name">The name.</param>
        public void FinishAction([CallerMemberName] string name = null)
        {
            if (actionsList.Contains(name)) actionsList.Remove(name);
        }

        /// <summary>
        ///     Triggers the error.
        /// </summary>
        /// <param name="errorTitle">The error title.</param>
        /// <param name="myException">My exception.</param>
        /// <param name="name">The name.</param>
        public void TriggerError(string errorTitle, Exception myException,
            [CallerMemberName] string name = null)
        {
            var myError = new ErrorObject
            {
                Code = "-1",
                Title = errorTitle,
                Message = myException.Message
            };
            DisplayError(myError, name);
        }

        /// <summary>
        ///     Triggers the error.
        /// </summary>
        /// <param name="errorTitle">The error title.</param>
        /// <param name="myException">My exception.</param>
        /// <param name="name">The name.</param>
        public void TriggerError(string errorTitle, BaseResult myException,
            [CallerMemberName] string name = null)
        {
            var myError = new ErrorObject
            {
                Code = myException.MessageCode.ToString(),
                Title = errorTitle,
                Message = myException.Message
            };
            DisplayError(myError, name);
        }

        /// <summary>
        ///     Triggers the error.
        /// </summary>
        /// <param name="errorTitle">The error title.</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="name">The name.</param>
        public void TriggerError(string errorTitle, string errorMessage, string errorCode,
            [CallerMemberName] string name = null)
        {
            var myError = new ErrorObject
            {
                Code = errorCode,
                Title = errorTitle,
                Message = errorMessage
            };
            DisplayError(myError, name);
        }

        /// <summary>
        ///     Checks the version of the app to see if it should still be permitted
        /// </summary>
        public void CheckVersion()
        {
            // Allowing multiple operations lets the version check start while the account sync
            // still holds its own entry in the list.
            if (!PerformAction(allowMultipleOperations: true)) return;

            try
            {
                // The handler is added for each call and removed again in the completed handler,
                // so every request gets exactly one callback.
                serviceClient.CheckVersionCompleted += ServiceClient_CheckVersionCompleted;
                serviceClient.CheckVersionAsync(SharedData.Instance.GetSecurity(), SharedData.VersionNumber);
            }
            catch (Exception myException)
            {
                TriggerError("Error creating temp session", myException);
            }
        }

        public void GetReminderCycleOptions()
        {
            if (!PerformAction(allowMultipleOperations: true)) return;

            try
            {
                serviceClient.GetReminderCycleOptionsCompleted += ServiceClient_GetReminderCycleOptionsCompleted;
                serviceClient.GetReminderCycleOptionsAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception myException)
            {
                TriggerError("Error creating temp session", myException);
            }
        }


        /// <summary>
        ///     Need to gain a session key and session id so that we can gain access to the service, this is a temporary
        ///     measurement. A session id will be stored in the app permanently, this core is due to a service update.
        /// </summary>
        public void CreateTempSession(bool fromLaunch = false)
        {
            // This action is exclusive, so nothing else may be running when the session is
            // created. It is finished in ProcessCreateTempSession, and on failure in DisplayError.
            if (!PerformAction()) return;

            // Kept so that ProcessVersionCheck raises OnComplete only when this chain began at
            // launch.
            this.fromLaunch = fromLaunch;

            try
            {
                var mySharedData = SharedData.Instance;
                mySharedData.CurrentUserCredentials = new TempSession
                {
                    DeviceDateTime = DateTime.Now,
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    Email = Guid.NewGuid().ToString()
                };
                serviceClient.CreateTempSessionCompleted += ServiceClient_CreateTempSessionCompleted;
                serviceClient.CreateTempSessionAsync(SharedData.Instance.CurrentUserCredentials);
            }
            catch (Exception myException)
            {
                TriggerError("Error creating temp session", myException);
            }
        }

        /// <summary>
        ///     Displays the error.
        /// </summary>
        /// <param name="errorObj">The error obj.</param>
        /// <param name="actionName">Name of the action.</param>
        private void DisplayError(ErrorObject errorObj, string actionName)
        {
            UserDialogs.Instance.HideLoading();
            // Every error path goes through here, so this is where the failed action's name leaves
            // the list.
            FinishAction(actionName);

            var myTitle = errorObj.Title;

            // A code of "-1" stands for a local error with no service code, so it is not added to
            // the title.
            if (!string.IsNullOrWhiteSpace(errorObj.Code) && errorObj.Code != "-1") myTitle += " - " + errorObj.Code;

            if (!string.IsNullOrWhiteSpace(errorObj.Code))
            {
                // Throws if a code is not numeric. Every code passed in here is an integer or
                // "-1".
                var myIntValue = Convert.ToInt32(errorObj.Code);

                switch (myIntValue)
                {
                    // Expired and deactivated sessions are session errors. They are handed to
                    // HandleSessionError, with no alert shown and nothing tracked.
                    case (int)ErrorCodes.SessionAuthExpired:
                        SharedFunctions.Instance.HandleSessionError(myIntValue);
                        return;
                    case (int)ErrorCodes.SessionAuthDeactivated:
                        SharedFunctions.Instance.HandleSessionError(myIntValue);
                        return;
                }
            }

            UserDialogs.Instance.Alert(errorObj.Message, myTitle);
            if (!string.IsNullOrWhiteSpace(errorObj.Code))
            {
                var errorCode = Convert.ToInt32(errorObj.Code);

                // Codes from 10000 to 19999 are shown to the user but are not sent to tracking.
                if (errorCode >= 10000 && errorCode < 20000) return;
            }

            var myException = new Exception(errorObj.Message);
            new Tracking.Tracking(actionName).SendExeption(myException, message: false);
        }

        /// <summary>
        ///     Handles the CreateTempSessionCompleted event of the ServiceClient control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CreateTempSessionCompletedEventArgs" /> instance containing the event data.</param>
        private void ServiceClient_CreateTempSessionCompleted(object sender, CreateTempSessionCompletedEventArgs e)
        {
            serviceClient.CreateTempSessionCompleted -= ServiceClient_CreateTempSessionCompleted;
            // Service callbacks can arrive off the UI thread, and the processing touches the UI,
            // so it is marshalled to the main thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { ProcessCreateTempSession(e); });
        }

        /// <summary>
        ///     Processes the create temp session.
        /// </summary>
        /// <param name="e">The <see cref="CreateTempSessionCompletedEventArgs" /> instance containing the event data.</param>
        private void ProcessCreateTempSession(CreateTempSessionCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Create Temp Session Service Error", e.Error, "CreateTempSession");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Create Temp Session Service Error", "No results returned", "-1", "CreateTempSession");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Create Temp Session Service Error", e.Result, "CreateTempSession");
                return;
            }

            // The session key and id must be stored before SyncLocalAccounts, because GetSecurity
            // is used for the next request.
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            FinishAction("CreateTempSession");

            // Order at launch: temp session, then account sync, then the version check and
            // reminder options together.
            SyncLocalAccounts();
        }

        private void ServiceClient_GetReminderCycleOptionsCompleted(object sender,
            GetReminderCycleOptionsCompletedEventArgs e)
        {
            serviceClient.GetReminderCycleOptionsCompleted -= ServiceClient_GetReminderCycleOptionsCompleted;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { ProcessReminderCycleOptions(e); });
        }

        private void ProcessReminderCycleOptions(GetReminderCycleOptionsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Reminder Cycle Options Error", e.Error, "GetReminderCycleOptions");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Reminder Cycle Options Error", "No results returned", "-1", "GetReminderCycleOptions");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Reminder Cycle Options Error", e.Result, "GetReminderCycleOptions");
                return;
            }

            SharedData.Instance.ReminderCycleOptions = e.Result.ReminderCycleOptions;
            UserDialogs.Instance.HideLoading();
            FinishAction("GetReminderCycleOptions");
        }

        private void ServiceClient_CheckVersionCompleted(object sender, CheckVersionCompletedEventArgs e)
        {
            serviceClient.CheckVersionCompleted -= ServiceClient_CheckVersionCompleted;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { ProcessVersionCheck(e); });
        }

        /// <summary>
        ///     If the version is out of date, we should block the user from performing other actions and provide them a
        ///     notification
        /// </summary>
        /// <param name="e">The <see cref="CheckVersionCompletedEventArgs" /> instance containing the event data.</param>
        private void ProcessVersionCheck(CheckVersionCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Check Version Service Error", e.Error, "CheckVersion");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Check Version Service Error", "No results returned", "-1", "CheckVersion");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Check Version Service Error", e.Result, "CheckVersion");
                return;
            }

            // The first argument of OnPlatform is for the first platform, the other two for the
            // rest. The value must match how the service numbers platforms.
            var currentPlatform = GenericFunctions.OnPlatform(1, 0, 0);
            // Versions are compared segment by segment as integers, so "2.10.0" is newer than
            // "2.9.1". If no entry matches the platform, FirstOrDefault returns null and this throws.
            var minVersion =
                e.Result.MinVersion.FirstOrDefault(b => b.Platform == currentPlatform).VersionNo;
            var latestVersion =
                e.Result.LatestVersion.FirstOrDefault(b => b.Platform == currentPlatform).VersionNo;

            var currentVersion = SharedData.VersionNumber;

            // The update screen clears the navigation stack, and OnComplete is not raised, so
            // launch does not go on.
            if (CompareVersions(currentVersion, minVersion) < 0) //we have to update
            {
                _ = MyNav.PushNewRootAsync(new NextPage(typeof(UpdateScreen)));
                UserDialogs.Instance.HideLoading();
                FinishAction("CheckVersion");
                return;
            }

            // Being behind the latest version only sets a warning flag and does not block the
            // user.
            if (CompareVersions(currentVersion, latestVersion) < 0) SharedData.Instance.ShowVersionWarning = true;

            UserDialogs.Instance.HideLoading();
            FinishAction("CheckVersion");
            // OnComplete is raised only after a version check that passes and only when the flow
            // began at launch.
            if (fromLaunch) OnComplete?.Invoke();
        }

        /// <summary>
        ///     Compares two dotted version strings segment by segment; missing segments count as zero.
        /// </summary>
        private static int CompareVersions(string first, string second)
        {
            var a = first.Split('.');
            var b = second.Split('.');
            for (var i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                var x = i < a.Length ? Convert.ToInt32(a[i]) : 0;
                var y = i < b.Length ? Convert.ToInt32(b[i]) : 0;
                if (x != y) return x.CompareTo(y);
            }

            return 0;
        }

        /// <summary>
        ///     Syncs local accounts with the server, if the local account doesn't exist on the server, it will be removed (this
        ///     may happen if the user deletes their account from another device)
        /// </summary>
        private void SyncLocalAccounts()
        {
            // Runs while CreateTempSession may still count as in flight in some paths, so multiple
            // operations are allowed here.
            if (!PerformAction(allowMultipleOperations: true)) return;

            try
            {
                var mySharedData = SharedData.Instance;
                // Replaces the stored credentials with a fresh random identity, in the same way as
                // CreateTempSession.
                mySharedData.CurrentUserCredentials = new TempSession
                {
                    DeviceDateTime = DateTime.Now,
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    Email = Guid.NewGuid().ToString()
                };
                serviceClient.GetRememberedAccountsCompleted += ServiceClient_GetRememberedAccountsCompleted;
                serviceClient.GetRememberedAccountsAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception myException)
            {
                TriggerError("Error getting remembered accounts", myException);
            }
        }

        private void ServiceClient_GetRememberedAccountsCompleted(object sender,
            GetRememberedAccountsCompletedEventArgs e)
        {
            serviceClient.GetRememberedAccountsCompleted -= ServiceClient_GetRememberedAccountsCompleted;
            Xamarin.Forms.Device.InvokeOnMainThreadAsync(async () =>
            {
                await ProcessGetRememberedAccounts(e);
            });
        }

        /// <summary>
        ///     Processes the sync remembered accounts.
        /// </summary>
        private async ValueTask ProcessGetRememberedAccounts(GetRememberedAccountsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Remembered Accounts Service Error", e.Error, "SyncLocalAccounts");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Remembered Accounts Service Error", "No results returned", "-1", "SyncLocalAccounts");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Remembered Accounts Service Error", e.Result, "SyncLocalAccounts");
                return;
            }

            var accountsToRemove = new List<PatientDeviceLink>();
            // Links on the server whose patient is not stored on this device are forgotten on the
            // server.
            foreach (var patient in e.Result.Result)
            {
                var localDevice = StoredData.Instance.FindUser(patient.PatientId);
                if (localDevice == null) accountsToRemove.Add(patient);
            }

            foreach (var account in accountsToRemove)
            {
                // This call is not awaited and has no completed handler, so a failure to forget an
                // account is not reported.
                serviceClient.ForgetAccountAsync(SharedData.Instance.GetSecurity(), account.PatientId,
                    account.DeviceId.ToString());
                // The list is built first and entries are removed afterwards, because removing
                // from e.Result.Result while enumerating it would throw.
                e.Result.Result.Remove(account);
            }

            var localAccountsToRemove = new List<LocalUser>();
            // Then the reverse: local users with no remaining server link are removed, which keeps
            // both sides in step.
            foreach (var account in StoredData.Instance.Users)
                if (e.Result.Result.FirstOrDefault(b => b.PatientId == account.PatientId) == null)
                    localAccountsToRemove.Add(account);

            foreach (var user in localAccountsToRemove) StoredData.Instance.Users.Remove(user);

            // The save must finish before FinishAction, so the removals are persisted before the
            // next steps run.
            await StoredData.Instance.Save();
            FinishAction("SyncLocalAccounts");

            UserDialogs.Instance.HideLoading();

            // Both follow-up calls allow multiple operations, so they run side by side.
            CheckVersion();
            GetReminderCycleOptions();
        }
    }
}
