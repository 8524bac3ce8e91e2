/*
 * Sends the user to the system location settings screen, but only when the GPS provider is
 * disabled; when GPS is on, the call does nothing. NewTask is set because the activity starts from
 * the application context.
 */
using IXREMEX.Core.Services.PhoneSettings;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.OS;
using Android.Provider;
using Android.Locations;

namespace IXREMEX.Droid.Services
{
    public class PhoneSettingsService : IPhoneSettingsService
    {
        public void OpenGpsSettings()
        {
            var locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
            if (!locationManager.IsProviderEnabled(LocationManager.GpsProvider))
            {
                var intentSettingsGps = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                intentSettingsGps.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intentSettingsGps);
            }
        }
    }
}
