// Stands in for the Adjust Android SDK (com.adjust.sdk: Adjust, AdjustEvent). Adjust's servers can't
// be reached here, so what would be sent is kept in memory for this run.
using System;
using System.Collections.Generic;

namespace Com.Adjust.Sdk
{
    public class AdjustEvent
    {
        public AdjustEvent(string eventToken)
        {
            EventToken = eventToken;
        }

        public string EventToken { get; }
    }

    public static class Adjust
    {
        private static readonly object gate = new object();
        private static readonly List<AdjustEvent> events = new List<AdjustEvent>();
        private static readonly Dictionary<string, string> sessionParameters = new Dictionary<string, string>();
        private static string pushToken;

        /// <summary>
        /// The id Adjust gives this install; here one per run.
        /// </summary>
        public static string Adid { get; } = Guid.NewGuid().ToString("N");

        public static void TrackEvent(AdjustEvent adjustEvent)
        {
            lock (gate)
                events.Add(adjustEvent);
        }

        /// <summary>
        /// Sent with every later session and event.
        /// </summary>
        public static void AddSessionCallbackParameter(string key, string value)
        {
            lock (gate)
                sessionParameters[key] = value;
        }

        public static void SetPushToken(string token)
        {
            lock (gate)
                pushToken = token;
        }
    }
}
