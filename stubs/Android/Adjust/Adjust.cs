// Stands in for the Adjust Android SDK (com.adjust.sdk: Adjust, AdjustEvent). Adjust's servers can't
// be reached here, so events, session parameters and the push token go nowhere.
using System;

namespace Com.Adjust.Sdk
{
    public class AdjustEvent
    {
        public AdjustEvent(string eventToken) { }
    }

    public static class Adjust
    {
        /// <summary>
        /// The id Adjust gives this install; here one per run.
        /// </summary>
        public static string Adid { get; } = Guid.NewGuid().ToString("N");

        public static void TrackEvent(AdjustEvent adjustEvent) { }

        public static void AddSessionCallbackParameter(string key, string value) { }

        public static void SetPushToken(string token) { }
    }
}
