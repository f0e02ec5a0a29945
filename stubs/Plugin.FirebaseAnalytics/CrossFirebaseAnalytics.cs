// Stand-in for Plugin.FirebaseAnalytics (an analytics service): events and the user id go nowhere.
using System.Collections.Generic;

namespace Plugin.FirebaseAnalytics
{
    public static class CrossFirebaseAnalytics
    {
        public static FirebaseAnalytics Current { get; } = new FirebaseAnalytics();
    }

    public class FirebaseAnalytics
    {
        public void LogEvent(string name, IDictionary<string, object> parameters) { }

        public void SetUserId(string id) { }
    }
}
