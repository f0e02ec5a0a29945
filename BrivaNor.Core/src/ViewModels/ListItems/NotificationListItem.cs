/*
 * Shows one notification with its sent date, title, body and a seen or new badge. Either
 * constructor ends in BindPage, which fills the display properties once from FullNotificationData
 * and creates the click command. A click logs a clicked event under a fixed Uid and raises OnClick
 * with the app-side Notification.
 */
using System.Windows.Input;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Notification = RepeatsApp.Models.Notification;

namespace RepeatsApp.ViewModels.ListItems
{
    /// <summary>
    /// Notification here means the app model through the alias; the service type is written out in
    /// full in the first constructor.
    /// </summary>
    public class NotificationListItem : LocalBusinessLogic.PropertyChangeHandler
    {
        public delegate void Clicked(Notification sender);

        private readonly Tracking.Tracking tracking;

        public Notification FullNotificationData { get; set; } = new Notification();

        public event Clicked OnClick;

        public ICommand ClickCommand { get; set; }

        public string NotificationSentDate { get; set; }

        public string NotificationTitle { get; set; }

        public string NotificationBody { get; set; }

        public ImageSource NotificationSeen { get; set; }

        public Color NotificationSeenTextColour { get; set; }

        public Color NotificationSeenColour { get; set; }

        public string NotificationSeenText { get; set; }

        public string Uid
        {
            get { return "lstNotificationListItem"; }
        }

        /// <summary>
        /// Converts the service notification into the app model while keeping the original; it
        /// reads the patient id from SharedData.Instance.CurrentUser, so a current user with
        /// details must already be loaded.
        /// </summary>
        public NotificationListItem(RepeatsAppService.Models.Data.Notification notification, Tracking.Tracking tracking)
        {
            FullNotificationData = new Notification
            {
                PatientId = SharedData.Instance.CurrentUser.MyDetails.PatientId,
                NotificationId = notification.NotificationId,
                Body = notification.Body,
                IsSeen = notification.IsSeen,
                OriginalNotification = notification,
                Page = notification.Page,
                SentDate = notification.SentDate,
                Title = notification.Title
            };
            this.tracking = tracking;
            BindPage();
        }

        public NotificationListItem(Notification notification, Tracking.Tracking tracking)
        {
            FullNotificationData = notification;
            this.tracking = tracking;
            BindPage();
        }

        private void BindPage()
        {
            // Seen items get a green-on-light badge reading SEEN; unseen ones get white text on
            // green reading NEW.
            if (FullNotificationData.IsSeen)
            {
                NotificationSeen = ImageSource.FromFile("Images/notification_seen.svg");
                NotificationSeenTextColour = (Color)Application.Current.Resources["Green"];
                NotificationSeenColour = (Color)Application.Current.Resources["GreenWhite"];
                NotificationSeenText = "SEEN";
            }
            else
            {
                NotificationSeen = ImageSource.FromFile("Images/notification_new.svg");
                NotificationSeenTextColour = Color.White;
                NotificationSeenColour = (Color)Application.Current.Resources["Green"];
                NotificationSeenText = "NEW";
            }

            // These display properties are plain setters with no PropertyChanged, so they hold the
            // values from this one pass.
            NotificationSentDate = FullNotificationData.SentDate.ToLongDateString();
            NotificationTitle = FullNotificationData.Title;
            NotificationBody = FullNotificationData.Body;

            ClickCommand = new Command(() => { ClickCommandAction(); });
        }

        private void ClickCommandAction()
        {
            tracking.TrackEvent(new EventData("clicked", null, new EventParameter("id", Uid, "nhs")));
            OnClick?.Invoke(FullNotificationData);
        }
    }
}
