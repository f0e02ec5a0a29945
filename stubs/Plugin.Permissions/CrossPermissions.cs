// Stand-in for Plugin.Permissions: checks and requests answer the stand-in device's permission
// state, CrossPermissions.DeviceStatus: the stand-in device has granted them all.
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }
}

namespace Plugin.Permissions
{
    public class BasePermission
    {
    }

    public class CameraPermission : BasePermission
    {
    }

    public class CrossPermissions
    {
        public static CrossPermissions Current { get; } = new CrossPermissions();

        /// <summary>What the device (and the user, when asked) answers.</summary>
        public static PermissionStatus DeviceStatus { get; } = PermissionStatus.Granted;

        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new() =>
            Task.FromResult(DeviceStatus);

        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new() =>
            Task.FromResult(DeviceStatus);
    }
}
