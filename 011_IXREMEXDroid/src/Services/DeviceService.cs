/*
 * Closes the app by killing its own process, and returns the constant string "android_id" as the
 * device ID.
 */
using Android.OS;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Device;
using Android.App;
using Android.Content;
using Android.Widget;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using IXREMEX;
using Java.IO;
using Android.Net;

namespace IXREMEX.Droid.Services
{
    public class DeviceService : IDeviceService
    {
        public void CloseApp()
        {
            // Ends the process at once, so activity lifecycle callbacks such as OnDestroy don't
            // run.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        public string GetDeviceId()
        {
            return "android_id";
        }
    }
}
