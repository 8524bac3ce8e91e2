// Stand-in for Xamarin.Essentials' Browser on Android (the package's platform assembly): the address is opened in the
// device's browser, an ACTION_VIEW intent started on the device stand-in (recorded and printed as `[device] ...`).
// Same name and version as the package's assembly (1.0.0.0, not strong-named), so the app's reference binds to it.
using System;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

[assembly: AssemblyVersion("1.0.0.0")]

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode { SystemPreferred = 0, External = 1 }

    public static class Browser
    {
        public static Task OpenAsync(Uri uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            if (uri == null)
                throw new ArgumentNullException(nameof(uri));

            // The device has one browser: the system's preferred one and an external one are the same here.
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.AbsoluteUri));
            intent.SetFlags(ActivityFlags.NewTask);
            (Platform.CurrentActivity ?? Application.Context).StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
