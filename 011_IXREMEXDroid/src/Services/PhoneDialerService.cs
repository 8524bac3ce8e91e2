/*
 * Opens the system dialer with a number filled in when the device reports telephony. Otherwise it
 * shows an alert dialog with localized error text on the current activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Telephony;
using IXREMEX.Core.Services.PhoneDialer;
using IXREMEX.Properties;
using Xamarin.Essentials;

namespace IXREMEX.Droid.Services
{
    using Resources = IXREMEX.Properties.Resources;
    public class PhoneDialerService : IPhoneDialerService
    {
        public void OpenPhoneDialer(string phoneNumber)
        {
            // Every exception, from the intent or from the dialog, is swallowed, so callers get no
            // sign of failure.
            try
            {
                if (GetTelephoneCompatibility(Application.Context))
                {
                    // ACTION_DIAL only shows the number in the dialer, and the user still places
                    // the call. NewTask is required because the start comes from the application
                    // context.
                    var callIntent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + phoneNumber));
                    callIntent.SetFlags(ActivityFlags.NewTask);
                    Application.Context.StartActivity(callIntent);
                }
                else
                {
                    // The dialog needs an activity, which is taken from the Xamarin.Essentials
                    // current activity. The empty button handler lets the button simply dismiss
                    // the dialog.
                    var builder = new AlertDialog.Builder(Xamarin.Essentials.Platform.CurrentActivity);
                    builder.SetTitle(Resources.PhoneDialerErrorHeader);
                    builder.SetMessage(Resources.PhoneDialerErrorContent);

                    builder.SetPositiveButton(Resources.Accept, (sender, args) => { });
                    builder.Create().Show();
                }
            }
            catch (Exception)
            {
            }
        }
        public bool GetTelephoneCompatibility(Context context)
        {
            var telephonyManager = (TelephonyManager)context.GetSystemService(Context.TelephonyService);
            // Any phone type other than None, such as GSM, CDMA or SIP, counts as telephony
            // support.
            if (telephonyManager.PhoneType == PhoneType.None)
            {
                //no telephony
                return false;
            }
            else
            {
                //has telephony
                return true;
            }
        }
    }
}
