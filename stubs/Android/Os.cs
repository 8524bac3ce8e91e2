// Stand-in for Android.OS, Android.Net, Android.Provider, Android.Telephony, Android.Locations and Android.Widget
// as 011 calls them. The device is API level 26 (O) with a GSM radio; its GPS switch is the one of the
// Plugin.Geolocator stand-in. Ending the process and toasts are recorded, not performed.
using System;
using Android.Content;

namespace Android.OS
{
    public class Bundle { }

    public enum BuildVersionCodes { N = 24, O = 26 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.O;
        }
    }

    public static class Process
    {
        public static int MyPid() => Environment.ProcessId;
        public static void KillProcess(int pid) => DeviceEvents.Record("kill process " + pid);
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string _text;
        private Uri(string text) { _text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public override string ToString() => _text;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}

namespace Android.Telephony
{
    public enum PhoneType { None = 0, Gsm = 1, Cdma = 2, Sip = 3 }

    public class TelephonyManager
    {
        public PhoneType PhoneType { get; set; } = PhoneType.Gsm;
    }
}

namespace Android.Locations
{
    public class LocationManager
    {
        public const string GpsProvider = "gps";

        public bool IsProviderEnabled(string provider) =>
            provider == GpsProvider && Plugin.Geolocator.CrossGeolocator.Current.IsGeolocationEnabled;
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        private readonly string _text;
        private Toast(string text) { _text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => DeviceEvents.Record("toast: " + _text);
    }
}
