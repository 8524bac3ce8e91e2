// Stand-in for Android.App: activities (StartActivity creates the activity and calls OnCreate), the application
// context, dialogs and notification channels (recorded on the device, not shown).
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        /// <summary>
        /// Finish only records the call here; the activity is not closed, whereas on Android it
        /// would be.
        /// </summary>
        public void Finish() => DeviceEvents.Record("finish " + GetType().Name);
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class AlertDialog
    {
        private string _title, _message, _positiveButton;

        public void Show() => DeviceEvents.Record($"dialog: {_title} / {_message} [{_positiveButton}]");

        public class Builder
        {
            private readonly AlertDialog _dialog = new AlertDialog();
            public Builder(Context context) { }
            public Builder SetTitle(string title) { _dialog._title = title; return this; }
            public Builder SetMessage(string message) { _dialog._message = message; return this; }
            /// <summary>
            /// The click handler is dropped in this stub, so pressing the button never calls it,
            /// unlike Android, which invokes it.
            /// </summary>
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog._positiveButton = text; return this; }
            public AlertDialog Create() => _dialog;
        }
    }

    public enum NotificationImportance { Default = 3 }

    public class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class NotificationManager
    {
        public void CreateNotificationChannel(NotificationChannel channel) =>
            DeviceEvents.Record($"notification channel {channel.Id} ({channel.Name}, {channel.Importance})");
    }
}
