/*
 * Handles push notifications from the OneSignal SDK: it registers the handlers, stores the
 * device's push key, records each notification locally, and routes an opened notification to an
 * app page. Received and opened handlers share static state: the current notification, a fresh
 * Guid for its local record, and the target patient, page and extra data parsed from the payload.
 * HandleNotificationOpened fills that state and calls NavigateFromPush only once the app is
 * loaded; otherwise the state is kept for a later call. NavigateFromPush goes to the page directly
 * if the target patient is the logged-in user, otherwise to that user's login page.
 * SaveNotification finds the stored record by the current Guid, so it updates one entry instead of
 * adding duplicates.
 */
using OneSignalSDK.Xamarin;
using OneSignalSDK.Xamarin.Core;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using RepeatsAppService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RepeatsApp.Globals
{
    public static class PushNotifications
    {
        // Page to go too and track
        public static NextPage PushPage { get; set; }
        public static string TrackingName { get; set; }
        /// <summary>
        /// Patient id taken from the payload; 0 means no target, and NavigateFromPush then does
        /// nothing.
        /// </summary>
        public static int PushAccount { get; set; }
        public static string ExtraData { get; set; }
        /// <summary>
        /// The notification most recently received or opened; GetNotificationData builds the stored
        /// record from it.
        /// </summary>
        public static OneSignalSDK.Xamarin.Core.Notification OpenedNotification { get; set; }
        /// <summary>
        /// A new Guid is assigned whenever OpenedNotification changes, and it serves as the key of
        /// the stored local record.
        /// </summary>
        private static Guid CurrentPushNotificationId { get; set; }

        public static void Init()
        {
            // Replace 'YOUR_ONESIGNAL_APP_ID' with your OneSignal App ID.
            OneSignal.Default.Initialize("YOUR_ONESIGNAL_APP_ID");

            // If you want to register the device to get push notifications use PromptForPushNotificationsWithUserResponse
            // https://documentation.onesignal.com/docs/xamarin-sdk-setup#push-permission
            OneSignal.Default.PromptForPushNotificationsWithUserResponse();

            // Opening and showing use separate handlers, but both report receipt and save a local
            // record.
            OneSignal.Default.NotificationOpened += HandleNotificationOpened;
            OneSignal.Default.NotificationWillShow += HandleNotificationReceived;

            //Store the current push subscription id in the storedData.
            PushNotifications_GotIds(OneSignal.Default.PushSubscriptionState.userId, OneSignal.Default.PushSubscriptionState.pushToken);
        }


/// <summary>
/// Reports receipt, makes this notification current under a new id, saves it as unseen, and returns
/// it unchanged to the SDK.
/// </summary>
public static OneSignalSDK.Xamarin.Core.Notification HandleNotificationReceived(OneSignalSDK.Xamarin.Core.Notification notification)
        {
            Received(notification);

            OpenedNotification = notification;
            CurrentPushNotificationId = Guid.NewGuid();

            // The save is started without being awaited, so the notification is returned straight
            // away.
            _ = SaveNotification();
            return notification;
        }

        /// <summary>
        /// Declared async void to match the event signature, so callers cannot await it.
        /// </summary>
        public static async void HandleNotificationOpened(NotificationOpenedResult result)
        {
            Received(result.notification);
            OneSignalSDK.Xamarin.Core.Notification payload = result.notification;

            Dictionary<string, object> additionalData = payload.additionalData;
            string actionID = result.action.actionID;

            // Reset so a payload without these keys cannot reuse the target or items of an
            // earlier notification.
            PushAccount = 0;
            PushPage = null;
            ExtraData = null;

            // When the same object was already recorded on receipt, its id is kept and
            // NavigateFromPush's later save marks that entry seen. Otherwise a new entry is saved
            // as seen here.
            if (OpenedNotification != result.notification)
            {
                OpenedNotification = result.notification;
                CurrentPushNotificationId = Guid.NewGuid();
                await SaveNotification(true);
            }

            Logs.Log(nameof(HandleNotificationOpened), $"Push-Debug: Body = {payload.body}");

            // handle data payload
            if (additionalData != null)
            {
                if (additionalData.ContainsKey("patientId"))
                {
                    Logs.Log(nameof(HandleNotificationOpened), $"Push-Debug: PatientId = {additionalData["patientId"].ToString()}");
                    // Convert.ToInt32 throws if the value is not an integer string.
                    PushAccount = Convert.ToInt32(additionalData["patientId"].ToString());
                }

                if (additionalData.ContainsKey("page"))
                {
                    Logs.Log(nameof(HandleNotificationOpened), $"Push-Debug: Page = {additionalData["page"].ToString()}");
                    // GetPage also sets TrackingName. An unknown name gives the dashboard, and a
                    // few names give null, which makes NavigateFromPush stop early.
                    PushPage = GetPage(additionalData["page"].ToString());
                }

                if (additionalData.ContainsKey("extraData"))
                {
                    ExtraData = additionalData["extraData"].ToString();
                }
            }

            // check if app is at log in, and then handle
            if (App.IsLoaded)
            {
                // When the app is not loaded, PushAccount, PushPage and ExtraData stay set so a
                // later call to NavigateFromPush can use them.
                await NavigateFromPush();
            }
        }


        /// <summary>
        /// Needs both a nonzero PushAccount and a non-null PushPage; either missing ends the call
        /// with nothing saved or navigated.
        /// </summary>
        public static async ValueTask NavigateFromPush()
        {
            Logs.Log(nameof(NavigateFromPush), "Start Navigate", $"PushAccount = {PushAccount.ToString()}", $"PushPage = {PushPage?.PageType.ToString()}");

            // Make sure we have to something to process
            if (PushAccount == 0 || PushPage == null)
            {
                return;
            }

            // Marks the current notification's stored record as seen.
            await SaveNotification(true);

            // Make sure its an account on the device
            LocalUser pushUser = StoredData.Instance.FindUser(PushAccount);
            // The patient must be one of the accounts stored on the device.
            if (pushUser == null)
            {
                return;
            }

            // Check if account is logged in.
            if (pushUser.PatientId == SharedData.Instance.CurrentUser?.MyDetails?.PatientId)
            {
                // Setup and Checks
                SetupBasket();

                var track = new Tracking.Tracking(typeof(PushNotifications).FullName);
                track.TrackView(TrackingName);

                // Whether the loading indicator is hidden depends on the target page type.
                var hideLoading = SharedFunctions.Instance.GetHideLoading(PushPage.PageType);
                MyNav.PushSync(PushPage, hideLoading: hideLoading);

                // Clearing PushPage stops a repeated call from navigating again. The login
                // branches below leave it set, so a later call can still reach the page.
                PushPage = null;
                return;
            }

            //otherwise log in
            switch (pushUser.LoginType)
            {
                // Opens the password or PIN login for the target account. Any other login type
                // does nothing.
                case Models.LoginTypes.Password:
                    MyNav.PushSync(new NextPage(typeof(UI.Views.Login.LoginPassword), pushUser, string.Empty), hideLoading: true);
                    break;

                case Models.LoginTypes.Pin:
                    MyNav.PushSync(new NextPage(typeof(UI.Views.Login.LoginPin), pushUser, string.Empty), hideLoading: true);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Expects PushPage to be non-null and the current user's details and surgery to be loaded,
        /// since both are dereferenced without checks. A CCG-restricted surgery always redirects
        /// the repeats list to the CCGRestricted page, ahead of any basket handling.
        /// </summary>
        public static void SetupBasket()
        {
            if (PushPage.PageType == typeof(UI.Views.Order.RepeatsList) && SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                PushPage = new NextPage(typeof(UI.Views.Order.CCGRestricted));
            }
            else if (PushPage.PageType == typeof(UI.Views.Order.RepeatsList) && !string.IsNullOrWhiteSpace(ExtraData))
            {
                try
                {
                    // For example, if ExtraData holds ids 12 and 40 and only 12 matches a repeat
                    // item, item 12 goes into the basket and the target becomes the confirm-order
                    // page. Ids with no match are skipped. Any deserialization failure leaves the
                    // page as the repeats list.
                    var itemsToOrder = GenericFunctions.DeSerialize<List<int>>(ExtraData);

                    bool itemsPlaced = false;
                    foreach (int item in itemsToOrder)
                    {
                        var orderItem = SharedData.Instance.CurrentUser.MyRepeatItems.FirstOrDefault(a => a.ItemId == item);

                        if (orderItem != null)
                        {
                            orderItem.InBasket = true;
                            itemsPlaced = true;
                        }
                    }

                    // Change page if one is placed.
                    if (itemsPlaced)
                    {
                        PushPage = GetPage("confirm-order");
                    }
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Matching ignores case, and the lowercased name also forms TrackingName. For example,
        /// "Add-Payment" sets TrackingName to "/notification/add-payment" and returns
        /// AddPaymentMethod with the dashboard page passed as its second argument. A null pageName
        /// throws at ToLower.
        /// </summary>
        public static NextPage GetPage(string pageName)
        {
            NextPage nextPage = new NextPage(typeof(UI.Views.Dashboard));
            TrackingName = $"/notification/{pageName.ToLower()}";

            // "news", "exemption-details" and "reminders" return null. Unlisted names fall back to
            // the dashboard.
            switch (pageName.ToLower())
            {
                case ("do-you-pay"):
                    return new NextPage(typeof(UI.Views.DoYouPay), nextPage); ;

                case ("add-exemption"):
                    return new NextPage(typeof(UI.Views.AddExemption), nextPage); ;

                case ("add-payment"):
                    return new NextPage(typeof(UI.Views.AddPaymentMethod), nextPage); ;

                case ("repeats-list"):
                    return new NextPage(typeof(UI.Views.Order.RepeatsList), false); ;

                case ("confirm-order"):
                    return new NextPage(typeof(UI.Views.Order.ConfirmOrder), string.Empty, string.Empty); ;

                case ("sign-in-preferences"):
                    return new NextPage(typeof(UI.Views.Menu.SignInPreferences)); ;

                case ("surgery-search"):
                    return new NextPage(typeof(UI.Views.SurgerySearch), nextPage); ;

                case ("delivery-preferences"):
                    return new NextPage(typeof(UI.Views.DeliveryPreferences), nextPage); ;

                case ("order-history"):
                    return new NextPage(typeof(UI.Views.Menu.OrderHistory)); ;

                case ("news"):
                    return null;

                case ("notification-inbox"):
                    return new NextPage(typeof(UI.Views.Menu.NotificationInbox)); ;

                case ("address-book"):
                    return new NextPage(typeof(UI.Views.Menu.AddressBook)); ;

                case ("surgery-details"):
                    return new NextPage(typeof(UI.Views.Menu.SurgeryDetails)); ;

                case ("change-password"):
                    return new NextPage(typeof(UI.Views.Menu.ChangePassword)); ;

                case ("exemption-details"):
                    return null;

                case ("reminders"):
                    return null;

                default:
                    return nextPage;
            }
        }

        /// <summary>
        /// Requires additionalData to be non-null. Only payloads with an "id" key report receipt to
        /// the service, and the async call is not awaited.
        /// </summary>
        private static void Received(OneSignalSDK.Xamarin.Core.Notification notification)
        {
            if (notification.additionalData.ContainsKey("id"))
            {
                var client = RepeatService.Instance.ServiceClient;

                int notificationId = Convert.ToInt32(notification.additionalData["id"].ToString());

                client.NotificationReceivedAsync(notificationId);
            }
        }

        /// <summary>
        /// Does nothing when there is no current notification. If the payload has an "auto" key,
        /// nothing is stored. Otherwise it updates IsSeen on the record whose id matches
        /// CurrentPushNotificationId, or adds a new record, then saves.
        /// </summary>
        private static async ValueTask SaveNotification(bool isSeen = false)
        {
            var localNotification = GetNotificationData();

            if (localNotification == null)
            {
                return;
            }

            if (!OpenedNotification.additionalData.ContainsKey("auto"))
            {
                // Make sure storedData is Ok.
                await StoredData.Init();

                if(StoredData.Instance == null)
                {
                    return;
                }

                var notification = StoredData.Instance.Notifications.Where(b => b.NotificationId == CurrentPushNotificationId).FirstOrDefault();

                if (notification != null)
                {
                    notification.IsSeen = isSeen;
                }
                else
                {
                    localNotification.IsSeen = isSeen;
                    StoredData.Instance.Notifications.Add(localNotification);
                }
                await StoredData.Instance.Save();
            }
        }
 

        /// <summary>
        /// Stores the OneSignal user id as the device's push key and writes to storage only when
        /// the key changed. It skips the work when no Application exists or the id is empty, and it
        /// swallows any exception.
        /// </summary>
        private static async void PushNotifications_GotIds(string playerID, string pushToken)
        {
            try
            {
                var pushKey = string.Empty;
                pushKey = playerID;

                if (Application.Current != null && !string.IsNullOrWhiteSpace(pushKey))
                {
                    if (StoredData.Instance == null)
                    {
                        await StoredData.Init();
                    }

                    if (StoredData.Instance.DeviceDetails.PushKey != pushKey)
                    {
                        StoredData.Instance.DeviceDetails.PushKey = pushKey;
                        await StoredData.Instance.Save();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SentDate is the local time the record is built, not when the notification was sent. Page
        /// and PatientId are filled only when those payload keys are present.
        /// </summary>
        private static Models.Notification GetNotificationData()
        {
            if (OpenedNotification == null)
            {
                return null;
            }

            Models.Notification notification = new Models.Notification
            {
                OriginalNotification = OpenedNotification,
                Body = OpenedNotification.body,
                Title = OpenedNotification.title,
                SentDate = DateTime.Now,
                NotificationId = CurrentPushNotificationId
            };

            if (OpenedNotification.additionalData.ContainsKey("page"))
            {
                notification.Page = OpenedNotification.additionalData["page"].ToString();
            }

            if (OpenedNotification.additionalData.ContainsKey("patientId"))
            {
                notification.PatientId = Convert.ToInt32(OpenedNotification.additionalData["patientId"].ToString());
            }

            return notification;
        }
    }
}
