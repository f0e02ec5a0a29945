using System;
using RepeatsAppService.Models.Data;

namespace RepeatsApp.Models
{
    /// <summary>
    /// This device as the app stores it in Preferences: its id (a Guid string), push key and name.
    /// </summary>
    public class DeviceDetails
    {
        public string DeviceId { get; set; }

        public string PushKey { get; set; }

        public string FriendlyName { get; set; }

        /// <summary>
        /// The device as the service knows it, built the same way as at registration.
        /// </summary>
        public DeviceInfo GetRemoteDeviceInfo()
        {
            return new DeviceInfo
            {
                DeviceId = new Guid(DeviceId),
                Platform = Xamarin.Essentials.DeviceInfo.Platform.ToString(),
                Version = Xamarin.Essentials.DeviceInfo.Version.ToString(),
                Name = Xamarin.Essentials.DeviceInfo.Model,
                FriendlyName = string.IsNullOrWhiteSpace(FriendlyName)
                    ? "My " + Xamarin.Essentials.DeviceInfo.Manufacturer + " " + Xamarin.Essentials.DeviceInfo.Model
                    : FriendlyName,
                PushKey = PushKey
            };
        }
    }
}
