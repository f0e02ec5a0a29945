// Stand-in for the OneSignal push SDK (OneSignalSDK.Xamarin.OneSignal.Default and the
// OneSignalSDK.Xamarin.Core notification types). The device's push ids are Guids made once per
// data folder and kept in Preferences. There is no push server: the host delivers a push with
// OneSignal.ReceivePush (arrives while the app is in front) and OneSignal.OpenPush (user taps it),
// which raise the handlers the app registered, on the caller's thread.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OneSignalSDK.Xamarin.Core;
using Xamarin.Essentials;

namespace OneSignalSDK.Xamarin.Core
{
    public class Notification
    {
        public string title { get; set; }
        public string body { get; set; }
        public Dictionary<string, object> additionalData { get; set; } = new Dictionary<string, object>();
    }

    public class NotificationAction
    {
        public string actionID { get; set; }
    }

    public class NotificationOpenedResult
    {
        public Notification notification { get; set; }
        public NotificationAction action { get; set; } = new NotificationAction();
    }

    public class PushSubscriptionState
    {
        public string userId { get; set; }
        public string pushToken { get; set; }
    }

    public delegate void NotificationOpenedDelegate(NotificationOpenedResult result);

    public delegate Notification NotificationWillShowDelegate(Notification notification);
}

namespace OneSignalSDK.Xamarin
{
    public class OneSignal
    {
        public static OneSignal Default { get; } = new OneSignal();

        public event NotificationOpenedDelegate NotificationOpened;
        public event NotificationWillShowDelegate NotificationWillShow;

        public void Initialize(string appId) { }

        // The stand-in device allows notifications.
        public Task<bool> PromptForPushNotificationsWithUserResponse() => Task.FromResult(true);

        public PushSubscriptionState PushSubscriptionState =>
            new PushSubscriptionState { userId = StoredId("OneSignal.userId"), pushToken = StoredId("OneSignal.pushToken") };

        public Task<bool> SetExternalUserId(string externalId) => Task.FromResult(true);

        public Task<bool> SetEmail(string email) => Task.FromResult(true);

        /// <summary>For the host: a push arrives while the app is in front. Returns the notification
        /// the app chose to show (null if it chose none), for a later OpenPush.</summary>
        public static Notification ReceivePush(string title, string body, Dictionary<string, object> additionalData)
        {
            var notification = Create(title, body, additionalData);
            var handler = Default.NotificationWillShow;
            return handler == null ? notification : handler(notification);
        }

        /// <summary>For the host: the user taps a notification shown earlier by ReceivePush.</summary>
        public static void OpenPush(Notification notification) =>
            Default.NotificationOpened?.Invoke(new NotificationOpenedResult { notification = notification });

        /// <summary>For the host: the user taps a push from the tray (it arrived with the app in the background).</summary>
        public static void OpenPush(string title, string body, Dictionary<string, object> additionalData) =>
            OpenPush(Create(title, body, additionalData));

        static Notification Create(string title, string body, Dictionary<string, object> additionalData) =>
            new Notification { title = title, body = body, additionalData = additionalData ?? new Dictionary<string, object>() };

        static readonly object gate = new object();

        static string StoredId(string key)
        {
            lock (gate)
            {
                var id = Preferences.Get(key, null);
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString();
                    Preferences.Set(key, id);
                }
                return id;
            }
        }
    }
}
