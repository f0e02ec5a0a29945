/*
 * Loads the user's messages when the screen is built and shows them as one list, newest first. The
 * constructor starts the service request; its completion handler removes itself and passes the
 * result to the main thread, which stores it on the current user and builds the list from locally
 * stored notifications plus those the service returned. Each service message not yet seen is
 * marked seen and sent back with its own update, and waitingCount counts the replies so the update
 * handler can detach itself. Tapping an item opens the page the notification names.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class NotificationInbox : ViewModelBase
    {
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        private readonly Tracking.Tracking tracking;

        /// <summary>
        /// Filled in SetupScreen and then replaced by a sorted copy.
        /// </summary>
        private ObservableCollection<NotificationListItem> notifications = new ObservableCollection<NotificationListItem>();

        /// <summary>
        /// Number of status updates sent and not yet answered, shared between SetupScreen and the
        /// update handler.
        /// </summary>
        private int waitingCount;

        public NotificationInbox()
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Messages";
            ScreenHeader.SubTitle = "Here you can view all your messages.";
            ScreenHeader.MyNav.NavTracking = tracking;

            GetNotifications();

            tracking.TrackView("/account/notification-inbox");
        }

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        public ObservableCollection<NotificationListItem> Notifications
        {
            get => notifications; set
            {
                notifications = value;
                OnPropertyChanged("Notifications");
            }
        }

        void GetNotifications()
        {
            // When PerformAction refuses the "GetNotifications" key, nothing is requested and no
            // loading dialog appears; FinishAction and TriggerError later receive the same key.
            if (!PerformAction("GetNotifications")) return;

            UserDialogs.Instance.ShowLoading("Getting Notifications");

            // The handler is attached just before the call and removed as its first step, so each
            // request raises it once and repeated calls don't stack handlers.
            serviceClient.GetNotificationsCompleted += ServiceClient_GetNotificationsCompleted;
            serviceClient.GetNotificationsAsync(SharedData.Instance.GetSecurity());
        }

        void ServiceClient_GetNotificationsCompleted(object sender, GetNotificationsCompletedEventArgs e)
        {
            serviceClient.GetNotificationsCompleted -= ServiceClient_GetNotificationsCompleted;

            // Result handling changes bound collections and dialogs, so it runs on the main
            // thread.
            Device.BeginInvokeOnMainThread(() => { ProcessGetNotificationsComplete(e); });
        }

        void ProcessGetNotificationsComplete(GetNotificationsCompletedEventArgs e)
        {
            // Checks run in this order: transport error, missing result, then a result the service
            // marked unsuccessful; any of them stops before the list is built.
            if (e.Error != null)
            {
                TriggerError("Get Notifications Error", e.Error, "GetNotifications");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Notifications Error", "No results returned", "-1", "GetNotifications");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Notifications Error", e.Result, "GetNotifications");
                return;
            }

            FinishAction("GetNotifications");

            // SetupScreen reads the service messages from the current user, so they must be stored
            // before it runs.
            SharedData.Instance.CurrentUser.MyNotifications = e.Result.Result;

            SetupScreen();
        }

        void SetupScreen()
        {

            // Local notifications are kept when their PatientId matches the current patient or is
            // 0, so one with PatientId 0 appears for every patient.
            foreach (Notification item in StoredData.Instance.Notifications.Where(b => b.PatientId == SharedData.Instance.CurrentUser.MyDetails.PatientId || b.PatientId == 0).ToList())
            {
                NotificationListItem newNotification = new NotificationListItem(item, tracking);
                newNotification.OnClick += NewNotification_OnClick;
                Notifications.Add(newNotification);
                item.IsSeen = true;
            }

            foreach (RepeatsAppService.Models.Data.Notification item in SharedData.Instance.CurrentUser.MyNotifications)
            {
                NotificationListItem newNotification = new NotificationListItem(item, tracking);
                newNotification.OnClick += NewNotification_OnClick;
                Notifications.Add(newNotification);

                // Only unseen items are sent back. waitingCount counts the outstanding update
                // calls, so three unseen messages give three requests and the counter reaches 0
                // after the third reply. The status handler is attached when the first update is
                // sent and unsubscribes itself when the outstanding updates fall back to zero.
                if (!item.IsSeen)
                {
                    if (waitingCount++ == 0)
                    {
                        serviceClient.UpdateNotificationStatusCompleted += ServiceClient_UpdateNotificationStatusCompleted;
                    }
                    // The flag is set before the call, so the item sent to the service already
                    // carries IsSeen true.
                    item.IsSeen = true;
                    serviceClient.UpdateNotificationStatusAsync(SharedData.Instance.GetSecurity(), item);
                }
            }

            // Sorting by SentDate in descending order puts the newest first; assigning through the
            // property raises one change notice for the whole list.
            Notifications = new ObservableCollection<NotificationListItem>(Notifications.OrderByDescending(b => b.FullNotificationData.SentDate));

            UserDialogs.Instance.HideLoading();
        }

        void NewNotification_OnClick(Notification sender)
        {
            // A push sent without a page is stored without one: GetPage falls back as for an unknown name.
            NextPage nextPage = global::RepeatsApp.Globals.PushNotifications.GetPage(sender.Page ?? string.Empty);
            // GetPage gives no page for some names; as for a tapped push, nothing opens.
            if (nextPage == null) return;
            // A RepeatsList target is swapped for the CCGRestricted page when the user's surgery
            // is marked CCGRestricted.
            if (nextPage.PageType == typeof(RepeatsList) && SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                nextPage = new NextPage(typeof(CCGRestricted));
            }

            // Whether the loading dialog is hidden after navigation depends on the target page
            // type.
            bool hideLoading = SharedFunctions.Instance.GetHideLoading(nextPage.PageType);
            MyNav.PushSync(nextPage, hideLoading: hideLoading);
        }

        void ServiceClient_UpdateNotificationStatusCompleted(object sender, UpdateNotificationStatusCompletedEventArgs e)
        {
            // The counter changes here, before the hop to the main thread; when it returns to 0
            // the handler detaches, and a later SetupScreen attaches it again at its first unseen
            // item.
            waitingCount--;
            if (waitingCount == 0)
            {
                serviceClient.UpdateNotificationStatusCompleted -= ServiceClient_UpdateNotificationStatusCompleted;
            }

            Device.BeginInvokeOnMainThread(() => { ProcessUpdateNotificationComplete(e); });
        }

        /// <summary>
        /// Success needs no action; only a failed status update is reported, each under this
        /// method's name.
        /// </summary>
        void ProcessUpdateNotificationComplete(UpdateNotificationStatusCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Update Notification Error", e.Error, nameof(ProcessUpdateNotificationComplete));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Update Notification Error", "No result returned", "-1", nameof(ProcessUpdateNotificationComplete));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Update Notification Error", e.Result, nameof(ProcessUpdateNotificationComplete));
                return;
            }
        }
    }
}
