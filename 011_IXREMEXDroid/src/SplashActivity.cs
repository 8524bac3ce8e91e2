/*
 * Launcher activity, shown with the splash theme, that forwards elsewhere at once and closes. If
 * the launching intent carries a non-empty "Data" extra, that extra is parsed as a URI and opened
 * with a view intent; otherwise MainActivity starts.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;

namespace IXREMEX.Droid
{
    [Activity(
        Theme = "@style/Theme.Splash",
        Icon = "@drawable/icon",
        MainLauncher = true,
        NoHistory = true,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Intent mainActivity = new Intent(this, typeof(MainActivity));
            var data = Intent.GetStringExtra("Data");

            if (!string.IsNullOrEmpty(data))
            {
                Uri uri = Uri.Parse(data);
                Intent intentDeeplink = new Intent(Intent.ActionView, uri);
                StartActivity(intentDeeplink);
            }
            else
            {
                StartActivity(mainActivity);
            }

            // Finishing here, together with NoHistory, keeps the splash out of the back stack, so
            // Back doesn't return to it.
            Finish();
        }
    }
}
