// Stand-in for Xamarin.Essentials VersionTracking, DeviceInfo and Connectivity as the app reads
// them: the version comes from REPEATS_APP_VERSION (default 1.0.0), the device is an Android
// phone, and the host switches network access with Connectivity.SetNetworkAccess.
using System;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion =>
            Environment.GetEnvironmentVariable("REPEATS_APP_VERSION") is string v && v.Length > 0 ? v : "1.0.0";
    }

    public readonly struct DevicePlatform
    {
        readonly string name;
        DevicePlatform(string name) { this.name = name; }
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public override string ToString() => name;
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
        public static Version Version { get; } = new Version(11, 0);
        public static string Model => "Pixel 5";
        public static string Manufacturer => "Google";
    }

    public enum NetworkAccess { Unknown = 0, None = 1, Local = 2, ConstrainedInternet = 3, Internet = 4 }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) { NetworkAccess = access; }
        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        static NetworkAccess access = NetworkAccess.Internet;

        public static NetworkAccess NetworkAccess => access;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>For the host: switches the network and raises ConnectivityChanged if it changed.</summary>
        public static void SetNetworkAccess(NetworkAccess value)
        {
            if (access == value) return;
            access = value;
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(value));
        }
    }
}
