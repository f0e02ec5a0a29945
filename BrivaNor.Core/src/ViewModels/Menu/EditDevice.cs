/*
 * Backs a settings screen for one DeviceInfo, where the user can turn push notifications on or off
 * and save, or remove the account from the device. Each button handler calls PerformAction, shows
 * a loading dialog, subscribes a one-shot completion handler on the shared service client and
 * starts an async service call. That handler unsubscribes itself and passes the event args to the
 * main thread. There, Error, a null Result and a false Success are checked in that order before
 * any local state changes. On success both paths update the current user's DeviceDetails list,
 * move to the notification preferences page with this page type in the removal list, and call
 * FinishAction with the same key passed to PerformAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using Acr.UserDialogs;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class EditDevice : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button Save { get; } = new Button("Save", Button.ButtonTypes.Green);
        public Button Delete { get; } = new Button("Remove", Button.ButtonTypes.Red) { IsSlimVersion = true };

        private string warningMessage;
        private bool isWarningVisible;
        private bool pushEnabled;
        /// <summary>
        /// The client and its Completed events are shared, so each handler is added just before its
        /// call and removed when it fires. This keeps a repeated click from running the handler
        /// once per earlier subscription.
        /// </summary>
        private readonly RepeatsAppService.RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

        public EditDevice(DeviceInfo device)
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Device Settings";
            ScreenHeader.SubTitle = "Manage your notifications and devices here.";
            ScreenHeader.MyNav.NavTracking = tracking;

            // PushSwitchEnabled has only a getter, so it can be set only in this constructor: it
            // starts true and may be turned off just below.
            PushSwitchEnabled = true;
            Save.IsVisible = true;
            // This applies only when the edited device is the one the app runs on (its id string
            // matches the stored device id) and its account is not remembered. In that case the
            // warning shows, the switch is disabled and Save is hidden. Another device with
            // AccountRemembered false keeps the switch enabled.
            if (device.DeviceId.ToString() == StoredData.Instance.DeviceDetails.DeviceId && !device.AccountRemembered)
            {
                WarningMessage = "Account must be remembered on the device to allow push notifications";
                PushSwitchEnabled = false;
                Save.IsVisible = false;
            }

            Save.OnClick += Save_OnClick;
            Save.SetTracking(tracking, "Save");

            Delete.OnClick += Delete_OnClick;
            Delete.SetTracking(tracking, "Delete");

            DeviceInfo = device;
            PushEnabled = DeviceInfo.RecievePush;
            tracking.TrackView("/account/manage-device");
        }

        public DeviceInfo DeviceInfo { get; }
        /// <summary>
        /// Ids are compared as strings throughout: the stored device id and the DeviceDetails
        /// lookups both match against DeviceId.ToString().
        /// </summary>
        public string DeviceId { get { return DeviceInfo.DeviceId.ToString(); } }
        public bool PushSwitchEnabled { get; }
        public bool PushEnabled
        {
            get { return pushEnabled; }
            set
            {
                pushEnabled = value;
                OnPropertyChanged("PushEnabled");
            }
        }

        public bool IsWarningVisible
        {
            get { return isWarningVisible; }
            set
            {
                isWarningVisible = value;
                OnPropertyChanged("IsWarningVisible");
            }
        }

        public string WarningMessage
        {
            get { return warningMessage; }
            set
            {
                warningMessage = value;
                // Setting the message also sets visibility: null, empty or whitespace hides the
                // warning, and any other text shows it.
                IsWarningVisible = !string.IsNullOrWhiteSpace(warningMessage);
                OnPropertyChanged("WarningMessage");
            }
        }

        /// <summary>
        /// Only the button handlers added in the constructor are removed here; the service client
        /// handlers remove themselves when their call completes.
        /// </summary>
        public override void Dispose()
        {
            Save.OnClick -= Save_OnClick;
            Delete.OnClick -= Delete_OnClick;
        }

        private async void Delete_OnClick()
        {
            if (!PerformAction("Delete_OnClick")) return;

            // Declining must call FinishAction, because no service call follows that would finish
            // the action later.
            var confirm = await UserDialogs.Instance.ConfirmAsync("Are you sure you wish to remove your account from this device?");
            if (!confirm)
            {
                FinishAction("Delete_OnClick");
                return;
            }

            UserDialogs.Instance.ShowLoading();
            serviceClient.ForgetAccountCompleted += ServiceClient_ForgetAccountCompleted;
            // The result arrives in ServiceClient_ForgetAccountCompleted, which was subscribed on
            // the line above before the call starts.
            serviceClient.ForgetAccountAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails.PatientId, DeviceInfo.DeviceId.ToString());
        }

        private async void ServiceClient_ForgetAccountCompleted(object sender, RepeatsAppService.ForgetAccountCompletedEventArgs e)
        {
            serviceClient.ForgetAccountCompleted -= ServiceClient_ForgetAccountCompleted;

            // Processing runs on the main thread, where navigation and the shared user data are
            // changed.
            await Device.InvokeOnMainThreadAsync(async () => { await ProcessForgetAccountCompelete(e); });
        }

        private async ValueTask ProcessForgetAccountCompelete(RepeatsAppService.ForgetAccountCompletedEventArgs e)
        {
            // Each of these three failure checks reports under the Delete_OnClick key and returns
            // before stored users, the device list or navigation are touched.
            if (e.Error != null)
            {
                TriggerError("Forget Account Error", e.Error, "Delete_OnClick");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Forget Account Error", "No results returned", "-1", "Delete_OnClick");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Forget Account Error", e.Result, "Delete_OnClick");
                return;
            }

            // The local user entry is dropped and the store saved only when the removed device is
            // this device; removing the account from another device leaves local storage
            // unchanged.
            if (StoredData.Instance.DeviceDetails.DeviceId == DeviceId)
            {
                LocalUser user = StoredData.Instance.FindUser(SharedData.Instance.CurrentUser.MyDetails.PatientId);
                StoredData.Instance.Users.Remove(user);
                await StoredData.Instance.Save();
            }

            // This keeps the in-memory device list in step with the server; if no entry matches,
            // nothing is removed.
            var device = SharedData.Instance.CurrentUser.MyDetails.DeviceDetails.Where(b => b.DeviceId.ToString() == DeviceId).FirstOrDefault();
            if (device != null)
            {
                SharedData.Instance.CurrentUser.MyDetails.DeviceDetails.Remove(device);
            }

            var removePages = new List<System.Type> { typeof(RepeatsApp.UI.Views.Menu.EditDevice) };
            MyNav.ReplacePages(new NextPage(typeof(RepeatsApp.UI.Views.Menu.NotificationPreferences)), removePages, false, true, true);
            FinishAction("Delete_OnClick");
        }

        private void Save_OnClick()
        {
            if (!PerformAction("Save_OnClick")) return;

            UserDialogs.Instance.ShowLoading();
            serviceClient.RegisterForNotificationsCompleted += ServiceClient_RegisterForNotificationsCompleted;
            // PushEnabled is sent as it stands when Save is clicked, along with the device id and
            // its PushKey.
            serviceClient.RegisterForNotificationsAsync(SharedData.Instance.GetSecurity(), DeviceInfo.DeviceId.ToString(), DeviceInfo.PushKey, PushEnabled);
        }

        private void ServiceClient_RegisterForNotificationsCompleted(object sender, RepeatsAppService.RegisterForNotificationsCompletedEventArgs e)
        {
            serviceClient.RegisterForNotificationsCompleted -= ServiceClient_RegisterForNotificationsCompleted;

            Device.BeginInvokeOnMainThread(() => { ProcessRegisterForNotificationsComplete(e); });
        }

        private void ProcessRegisterForNotificationsComplete(RepeatsAppService.RegisterForNotificationsCompletedEventArgs e)
        {
            // The checks follow the same order as the forget-account handler, here under the
            // Save_OnClick key.
            if (e.Error != null)
            {
                TriggerError("Update Notification Preferences Error", e.Error, "Save_OnClick");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Update Notification Preferences Error", "No results returned", "-1", "Save_OnClick");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Update Notification Preferences Error", e.Result, "Save_OnClick");
                return;
            }

            var device = SharedData.Instance.CurrentUser.MyDetails.DeviceDetails.Where(b => b.DeviceId.ToString() == DeviceId).FirstOrDefault();
            // The shared list entry gets the new flag only after the server reports success, so a
            // failed save leaves it as it was.
            if (device != null) device.RecievePush = PushEnabled;

            var removePages = new List<System.Type> { typeof(RepeatsApp.UI.Views.Menu.EditDevice) };
            MyNav.ReplacePages(new NextPage(typeof(RepeatsApp.UI.Views.Menu.NotificationPreferences)), removePages, false, true, true);
            FinishAction("Save_OnClick");
        }
    }
}
