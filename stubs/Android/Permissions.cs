// Stand-in for Plugin.Permissions and for the Android-only part of Xamarin.Essentials (Platform.Init,
// CurrentActivity, OnRequestPermissionsResult; the served netstandard Xamarin.Essentials has no Platform type).
// A permission request is recorded and answered by the device's user: UserGrants (default yes).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }
}

namespace Plugin.Permissions
{
    public class StoragePermission { }

    public class PermissionsImplementation
    {
        private readonly Dictionary<Type, PermissionStatus> _status = new Dictionary<Type, PermissionStatus>();

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public bool UserGrants { get; set; } = true;

        public Task<PermissionStatus> CheckPermissionStatusAsync<T>()
        {
            lock (_status) return Task.FromResult(_status.TryGetValue(typeof(T), out var status) ? status : PermissionStatus.Unknown);
        }

        public Task<PermissionStatus> RequestPermissionAsync<T>()
        {
            var status = UserGrants ? PermissionStatus.Granted : PermissionStatus.Denied;
            DeviceEvents.Record($"permission {typeof(T).Name}: {status}");
            lock (_status) _status[typeof(T)] = status;
            return Task.FromResult(status);
        }

        // Requests are answered at once above, so no request is left waiting for this.
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }

    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}
