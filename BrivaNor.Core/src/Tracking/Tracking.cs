using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.FirebaseAnalytics;
using RepeatsApp.Models;
using Xamarin.Forms;

namespace RepeatsApp.Tracking
{
    /// <summary>
    /// Analytics for one screen or action (named by its creator), sent to Firebase Analytics; the
    /// static members drive the session, the tracking consent and Adjust, which the platform
    /// supplies as IAdjustTracking.
    /// </summary>
    public class Tracking
    {
        public enum TrackingStatus
        {
            NotDetermined,
            Authorised,
            Denied,
            Unknown
        }

        private static IAdjustTracking adjust;
        private static bool adjustStarted;
        private static int patientId;

        private readonly string name;

        public Tracking(string name)
        {
            this.name = name;
            ViewName = name;
        }

        /// <summary>
        /// The screen path TrackView() sends, e.g. "/account/add-card".
        /// </summary>
        public string ViewName { get; set; }

        /// <summary>
        /// The consent state the platform reports; Unknown when it has no Adjust.
        /// </summary>
        public static TrackingStatus Status => Adjust?.GetTrackingStatus() ?? TrackingStatus.Unknown;

        private static IAdjustTracking Adjust => adjust ??= DependencyService.Get<IAdjustTracking>();

        public static void Init()
        {
            adjust = DependencyService.Get<IAdjustTracking>();
        }

        public static void StartSession()
        {
            new Tracking("session").TrackEvent(new EventData("session", Actions.Start));
        }

        public static void EndSession()
        {
            new Tracking("session").TrackEvent(new EventData("session", Actions.End));
            patientId = 0;
            CrossFirebaseAnalytics.Current.SetUserId(null);
        }

        public static void SetPatientId(int id)
        {
            patientId = id;
            CrossFirebaseAnalytics.Current.SetUserId(id.ToString());
            if (adjustStarted)
                Adjust.TrackSession(id);
        }

        /// <summary>
        /// Starts Adjust once tracking is allowed; it can send the signed-in patient's session and
        /// this device's push key.
        /// </summary>
        public static void StartAdjustTracking(string appToken, bool trackSession = false, bool sendPushKey = false)
        {
            adjustStarted = !string.IsNullOrWhiteSpace(appToken) && Adjust != null;
            if (!adjustStarted)
                return;

            if (trackSession && patientId > 0)
                Adjust.TrackSession(patientId);
            if (sendPushKey && !string.IsNullOrWhiteSpace(Globals.StoredData.Instance?.DeviceDetails.PushKey))
                Adjust.SetPushkey(Globals.StoredData.Instance.DeviceDetails.PushKey);
        }

        public static void TrackAdjustEvent(string eventToken)
        {
            if (adjustStarted)
                Adjust.TrackEvent(eventToken);
        }

        /// <summary>
        /// Opens the next page, through the consent page while consent has not been asked.
        /// </summary>
        public static void InitTracking(NextPage nextPage, string adjustToken, bool modal)
        {
            switch (Status)
            {
                case TrackingStatus.NotDetermined:
                    RequestTrackingConsent(nextPage);
                    return;
                case TrackingStatus.Authorised:
                    StartAdjustTracking(adjustToken);
                    break;
            }

            MyNav.PushSync(nextPage, false, modal);
        }

        /// <summary>
        /// Shows the consent page, which goes on to nextPage.
        /// </summary>
        public static void RequestTrackingConsent(NextPage nextPage)
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.TrackingConsent), nextPage));
        }

        /// <summary>
        /// Asks the platform for permission, which then goes on to nextPage.
        /// </summary>
        public static Task RequestTrackingPermission(NextPage nextPage)
        {
            return Adjust != null ? Adjust.RequestTrackingPermission(nextPage) : MyNav.Push(nextPage);
        }

        public void TrackView()
        {
            TrackView(ViewName);
        }

        public void TrackView(string path)
        {
            Log(Abstractions.ScreenView, new Dictionary<string, object> { ["screen_name"] = path, ["screen_class"] = name });
        }

        public void TrackEvent(EventData eventData)
        {
            var parameters = new Dictionary<string, object> { ["screen_name"] = ViewName };
            if (eventData.Action != null)
                parameters["action"] = eventData.Action;
            foreach (var parameter in eventData.Parameters)
                parameters[parameter.Scope == null ? parameter.Name : parameter.Scope + "_" + parameter.Name] = parameter.Value;

            Log(eventData.Category, parameters);
        }

        /// <summary>
        /// Sends the error with where it happened; message says whether its text goes too.
        /// </summary>
        public void SendExeption(Exception exception, bool message)
        {
            var parameters = new Dictionary<string, object> { ["screen_name"] = ViewName, ["error"] = exception.GetType().Name };
            if (message)
                parameters["message"] = exception.Message;

            Log(Abstractions.AppError, parameters);
        }

        private static void Log(string eventName, IDictionary<string, object> parameters)
        {
            CrossFirebaseAnalytics.Current.LogEvent(eventName, parameters);
        }
    }
}
