// Stand-in for Plugin.FirebaseAnalytics: the app only has `using Plugin.FirebaseAnalytics;`
// (analytics go through its own Tracking class), so this type just makes the namespace exist.
namespace Plugin.FirebaseAnalytics
{
    public static class CrossFirebaseAnalytics
    {
    }
}
