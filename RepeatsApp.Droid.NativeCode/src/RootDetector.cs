using System.IO;
using System.Linq;
using RepeatsApp.Models;

[assembly: Xamarin.Forms.Dependency(typeof(RepeatsApp.Droid.NativeCode.RootDetector))]
namespace RepeatsApp.Droid.NativeCode
{
    /// <summary>
    /// Looks for the usual signs of a rooted Android device: an su binary, the Superuser app, or a
    /// system built with test keys.
    /// </summary>
    public class RootDetector : IRootDetector
    {
        private static readonly string[] rootFiles =
        {
            "/system/app/Superuser.apk", "/sbin/su", "/system/bin/su", "/system/xbin/su",
            "/data/local/xbin/su", "/data/local/bin/su", "/system/sd/xbin/su",
            "/system/bin/failsafe/su", "/data/local/su", "/su/bin/su"
        };

        private const string BuildProperties = "/system/build.prop";

        public bool IsRooted()
        {
            if (rootFiles.Any(File.Exists))
                return true;

            // The build's tags (ro.build.tags) say test-keys on a build not signed by its vendor.
            return File.Exists(BuildProperties) && File.ReadLines(BuildProperties)
                .Any(line => line.StartsWith("ro.build.tags=") && line.Contains("test-keys"));
        }
    }
}
