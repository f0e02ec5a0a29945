using System;
using System.IO;
using RepeatsApp.Models;

[assembly: Xamarin.Forms.Dependency(typeof(RepeatsApp.Droid.NativeCode.DeviceId))]
namespace RepeatsApp.Droid.NativeCode
{
    /// <summary>
    /// This device's own id: made once and kept in the app's data folder (REPEATS_DATA_DIR), so it
    /// stays the same across runs, as Android's id does across app starts.
    /// </summary>
    public class DeviceId : IDevice
    {
        public string GetId()
        {
            string folder = Environment.GetEnvironmentVariable("REPEATS_DATA_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RepeatsApp");
            string file = Path.Combine(folder, "device-id");

            if (File.Exists(file))
                return File.ReadAllText(file).Trim();

            Directory.CreateDirectory(folder);
            string id = Guid.NewGuid().ToString("N");
            File.WriteAllText(file, id);
            return id;
        }
    }
}
