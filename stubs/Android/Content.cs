// Stand-in for Android.Content and its neighbours (Res, PM, Util, Database): the context with its system services,
// intents, the content resolver over the device's content providers (rows set by the device stand-in, e.g. the
// SMS inbox at content://sms/inbox) and the screen's display metrics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Database;
using Android.Locations;
using Android.Telephony;
using Uri = Android.Net.Uri;

namespace Android.Content
{
    public class Context
    {
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string LocationService = "location";

        // The device's storage root and installed package name.
        public static string StorageRoot { get; set; } = Path.Combine(Path.GetTempPath(), "android-device");
        public static string DevicePackageName { get; set; } = "IXREMEX.Droid";

        private static readonly Dictionary<string, object> SystemServices = new Dictionary<string, object>
        {
            [NotificationService] = new NotificationManager(),
            [TelephonyService] = new TelephonyManager(),
            [LocationService] = new LocationManager(),
        };

        public Res.Resources Resources { get; } = new Res.Resources();
        public string PackageName => DevicePackageName;
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public object GetSystemService(string name) => SystemServices.TryGetValue(name, out var service) ? service : null;

        public Java.IO.File GetExternalFilesDir(string type) =>
            new Java.IO.File(Path.Combine(StorageRoot, "Android", "data", PackageName, "files", type ?? string.Empty));

        public void StartActivity(Intent intent)
        {
            if (intent.Component == null)
            {
                // In this stub an intent without a component is only recorded, whereas Android
                // would resolve it to a matching activity.
                DeviceEvents.Record($"start activity {intent.Action} {intent.Data} {intent.Type}".TrimEnd());
                return;
            }
            DeviceEvents.Record("start " + intent.Component.Name);
            // The stub creates the activity by reflection and calls OnCreate synchronously on this
            // thread with a null bundle. Android instead starts the activity later through the
            // system.
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.OnCreate(null);
        }
    }

    [Flags]
    public enum ActivityFlags { GrantReadUriPermission = 0x1, NewDocument = 0x80000, NewTask = 0x10000000 }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";

        public Intent(Context packageContext, System.Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Uri uri) { Action = action; Data = uri; }

        public System.Type Component { get; }
        public string Action { get; }
        public Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var value) ? value : null;
        public Intent SetDataAndType(Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
    }

    public class DialogClickEventArgs : EventArgs { }

    public class ContentResolver
    {
        // The device's content providers: rows of column -> value per content URI. Lock it to change it.
        public static Dictionary<string, List<Dictionary<string, string>>> Providers { get; } = new Dictionary<string, List<Dictionary<string, string>>>();

        /// <summary>
        /// This stub ignores projection, selection, selectionArgs and sortOrder and returns every
        /// row stored under the URI in stored order. An Android content provider applies all of
        /// them.
        /// </summary>
        public ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            lock (Providers)
                return new Cursor(Providers.TryGetValue(uri.ToString(), out var rows) ? rows.ToList() : new List<Dictionary<string, string>>());
        }

        private class Cursor : ICursor
        {
            private readonly List<Dictionary<string, string>> _rows;
            private readonly List<string> _columns;
            private int _position = -1;

            /// <summary>
            /// The cursor's columns are the union of all row keys in first-seen order, not the
            /// requested projection.
            /// </summary>
            public Cursor(List<Dictionary<string, string>> rows) { _rows = rows; _columns = rows.SelectMany(r => r.Keys).Distinct().ToList(); }
            public bool MoveToFirst() => (_position = 0) < _rows.Count;
            public bool MoveToNext() => ++_position < _rows.Count;
            public string GetString(int column) => _rows[_position].TryGetValue(_columns[column], out var value) ? value : null;
            public int GetColumnIndexOrThrow(string name) =>
                _columns.IndexOf(name) is int i && i >= 0 ? i : throw new ArgumentException("column '" + name + "' does not exist");
            public void Dispose() { }
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Util.DisplayMetrics DisplayMetrics => Util.DisplayMetrics.Screen;
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        // The device's screen.
        public static DisplayMetrics Screen { get; } = new DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2 };

        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }

    public static class Log { }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToFirst();
        bool MoveToNext();
        string GetString(int columnIndex);
        int GetColumnIndexOrThrow(string columnName);
    }
}
