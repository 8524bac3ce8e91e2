/*
 * Two end-to-end checks of the Android head. The first launches whichever activity is marked as
 * main launcher and confirms that the login page, its view model, the theme colour, the landscape
 * login image and the login button's colour all come from the head's setup. The second drives the
 * phone dialer service with and without telephony and reads the shared DeviceEvents log, counting
 * only entries added after its own start. Descendants walks the Forms element tree so the first
 * test can find the login button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android;
using Android.App;
using Android.Content;
using Android.Telephony;
using IXREMEX.Droid.Services;
using IXREMEX.ViewModels;
using IXREMEX.Views;
using Xamarin.Forms;
using Xunit;

namespace IXREMEX.Droid.Tests
{
    public class DroidTests
    {
        [Fact]
        public void Launching_the_main_launcher_activity_shows_the_login_page_with_the_heads_colours_and_images()
        {
            // A fresh install: the app's database goes to SpecialFolder.Personal, i.e. $HOME/Documents.
            var appHome = Path.Combine(Path.GetTempPath(), "ixremex-droid-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(appHome, "Documents"));
            // Each run gets a new GUID-named HOME, so runs never share the app's database and the
            // launch always starts with no stored user.
            Environment.SetEnvironmentVariable("HOME", appHome);
            // Single throws unless exactly one activity type carries MainLauncher = true, so a
            // second launcher activity would also fail this test.
            var launcher = typeof(MainActivity).Assembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

            Android.App.Application.Context.StartActivity(new Intent(Android.App.Application.Context, launcher));

            var page = Xamarin.Forms.Application.Current.MainPage;
            // MainPage may or may not be wrapped in a NavigationPage; either way the page actually
            // on screen must be the LoginView.
            var login = Assert.IsType<LoginView>(page is NavigationPage navigation ? navigation.CurrentPage : page);
            Assert.IsType<LoginViewModel>(login.BindingContext);
            var resources = Xamarin.Forms.Application.Current.Resources;
            Assert.Equal(Color.FromHex("#24B0BF"), resources["PrimaryColor"]);
            // App's own default for this key is rsmloginlanscape.png; the head's InitializeImages replaces it.
            Assert.Equal("rsmlogin.png", ((FileImageSource)resources["ImageLoginLandscape"]).File);
            // Single also asserts that the login content tree holds exactly one Button.
            var loginButton = Descendants(login.Content).OfType<Button>().Single();
            Assert.Equal(Color.FromHex("#24B0BF"), loginButton.BackgroundColor);
        }

        [Fact]
        public void Dialer_without_telephony_shows_the_error_dialog_and_with_it_opens_the_dialer()
        {
            var telephony = (TelephonyManager)Android.App.Application.Context.GetSystemService(Context.TelephonyService);
            var dialer = new PhoneDialerService();
            var before = DeviceEvents.Recorded.Count;

            // The telephony manager is shared, so the finally block restores Gsm even if the call
            // throws; otherwise later calls and tests would run without telephony.
            telephony.PhoneType = PhoneType.None;
            try { dialer.OpenPhoneDialer("900100200"); }
            finally { telephony.PhoneType = PhoneType.Gsm; }
            dialer.OpenPhoneDialer("900100200");

            // Only dialog and start-activity entries are compared, so other events recorded
            // meanwhile are ignored; the order shows the error dialog came from the first call and
            // the DIAL intent from the second.
            Assert.Equal(new[]
            {
                $"dialog: {Properties.Resources.PhoneDialerErrorHeader} / {Properties.Resources.PhoneDialerErrorContent} [{Properties.Resources.Accept}]",
                "start activity android.intent.action.DIAL tel:900100200",
            }, DeviceEvents.Recorded.Skip(before).Where(e => e.StartsWith("dialog") || e.StartsWith("start activity")));
        }

        private static IEnumerable<Element> Descendants(Element element)
        {
            // ScrollView and ContentView each contribute their single Content, layouts contribute
            // all their children, and any other element is a leaf.
            var children = element is ScrollView scroll ? new Element[] { scroll.Content }
                : element is ContentView content ? new Element[] { content.Content }
                : element is Layout layout ? ((ILayoutController)layout).Children.ToArray() : new Element[0];
            // Pre-order: each element comes before its subtree, and null contents such as an empty
            // ScrollView are skipped.
            return new[] { element }.Concat(children.Where(c => c != null).SelectMany(Descendants));
        }
    }
}
