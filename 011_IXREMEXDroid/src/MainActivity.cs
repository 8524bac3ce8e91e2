/*
 * Starts the Android host for the Xamarin.Forms app: it initialises Forms and Xamarin.Essentials,
 * registers the Android service implementations in the IOC container, and sets process-wide TLS
 * settings. It then builds the shared App, gives it default colours and images, and loads it. A
 * push token is then passed to the push manager. Permission results are forwarded to both
 * permission libraries the app uses.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.View;
using Firebase.Iid;
using Quatadex.Mobile.Core.Platform;
using Quatadex.Mobile.Data.Core;
using Plugin.Permissions;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Device;
using IXREMEX.Core.Services.PhoneDialer;
using IXREMEX.Core.Services.PhoneSettings;
using IXREMEX.Core.Services.Sms;
using IXREMEX.Droid.Services;
using IXREMEX.IOC;
using IXREMEX.Ixremex.Common;
using IXREMEX.Settings.Application;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace IXREMEX.Droid
{
	/// <summary>
	/// Because rotation and screen-size changes are declared here, Android does not recreate the
	/// activity on rotation, so OnCreate and its one-time setup are not rerun when the device
	/// turns.
	/// </summary>
	[Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public class MainActivity : FormsApplicationActivity
	{
		/// <summary>
		/// Used as the channel's id, its user-visible name and its description.
		/// </summary>
		internal static readonly string CHANNEL_ID = "my_notification_channel";
		internal static readonly int NOTIFICATION_ID = 100;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Both platform layers need the activity before any Forms or Essentials API is used,
			// so these run ahead of registration and App construction.
			Forms.Init(this, bundle);
			Xamarin.Essentials.Platform.Init(this, bundle);

			// Registrations happen before App is constructed, so services resolved from then on
			// find these Android implementations.
			IOCSetup.Instance.InitDefaults()
						  .RegisterInstance(new ApplicationSettingsReader(typeof(IxremexCommonClass).Assembly, "IXREMEX.Ixremex.Common.Settings.ApplicationSettings.xml"))
						  .Register<IDeviceService, DeviceService>()
						  .Register<IDatabasePathProvider, DatabasePathProvider>()
						  .Register<IFileManagerService, FileManagerService>()
						  .Register<IImageResizerService, ImageResizerService>()
						  .Register<IPhoneDialerService, PhoneDialerService>()
						  .Register<IPhoneSettingsService, PhoneSettingsService>()
						  .Register<ISmsService, SmsService>()
						  .Register<IPlatformService, Services.PlatformService>();

			// This replaces the process-wide protocol set rather than adding to it, so only TLS
			// 1.2 and 1.1 are offered on ServicePointManager-based connections.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;
			// The handler accepts a certificate only when the platform reported no policy errors.
			// Because it is added with +=, each run of OnCreate attaches one more handler to the
			// static callback.
			ServicePointManager.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

			// Colour and image defaults are handed to App before UpdateStylesFromDb and before
			// LoadApplication, so App holds them when it is loaded.
			App nativeApp = new App();
		    this.InitializeColors(nativeApp);
            this.InitializeImages(nativeApp);
		    nativeApp.UpdateStylesFromDb();

		    // These are raw pixels, not density-independent units, taken once at creation. Since
		    // rotation does not recreate the activity, they keep the orientation the app started
		    // in.
		    App.ScreenWidth = Resources.DisplayMetrics.WidthPixels;
		    App.ScreenHeight = Resources.DisplayMetrics.HeightPixels;

            
			LoadApplication(nativeApp);
            // This runs after LoadApplication, so the push manager is resolved from a fully set-up
            // container.
            TrySetCurrentPushToken();
		}

        /// <summary>
        /// All failures are swallowed, so a missing push service never stops start-up. Because the
        /// channel is created inside the same try, an exception there also skips setting the token.
        /// </summary>
        private void TrySetCurrentPushToken()
        {
            try
            {
                this.CreateNotificationChannel();
                var pushManager = Ioc.PlatformServiceContainer.Container.GetInstance<IPushManager>();
                // The null-conditional passes a null token when no Firebase instance exists,
                // instead of throwing.
                pushManager.SetTokenValues(FirebaseInstanceId.Instance?.Token);
            }
            catch (Exception)
            { }
        }

        private void CreateNotificationChannel()
        {
            // On API levels below 26 this returns early, so the NotificationChannel type is never
            // touched on those devices.
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                //notification channels are new in API 26 (and not a part of the
                //support library). There is no need to create a notification
                //channel on older versions of Android.
                return;
            }

            var channel = new NotificationChannel(CHANNEL_ID, CHANNEL_ID, NotificationImportance.Default)
                          {
                              Description = CHANNEL_ID,
                          };

            var notificationManager = (NotificationManager)GetSystemService(NotificationService);
            notificationManager.CreateNotificationChannel(channel);
        }

        /// <summary>
        /// The result goes to Xamarin.Essentials and to the Plugin.Permissions implementation, so
        /// pending requests from either library complete. It then goes to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
			PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}

        private void InitializeImages(App xamarinApp)
        {
            // Each pair maps a resource key the shared App uses to a bundled drawable file name.
            // Several login keys share one file, so the same image serves portrait, landscape and
            // large variants.
            var imageList = new List<KeyValuePair<string, string>>
                            {
                                new KeyValuePair<string, string>("ImageLogin", "rsmlogin.png"),
                                new KeyValuePair<string, string>("ImageLoginLandscape", "rsmlogin.png"),
                                new KeyValuePair<string, string>("ImageLoginBig", "rsmlogin.png"),
                                new KeyValuePair<string, string>("ImageLoginLandscapeBig", "rsmlogin.png"),
                                new KeyValuePair<string, string>("LogoImageSource", ""),
                                new KeyValuePair<string, string>("LogoHomeImageSource", ""),
                                new KeyValuePair<string, string>("aeronaves.png", "aeronaves.png"),
                                new KeyValuePair<string, string>("ahorro.png", "ahorro.png"),
                                new KeyValuePair<string, string>("arte.png", "arte.png"),
                                new KeyValuePair<string, string>("auto.png", "auto.png"),
                                new KeyValuePair<string, string>("barco.png", "barco.png"),
                                new KeyValuePair<string, string>("comercio.png", "comercio.png"),
                                new KeyValuePair<string, string>("edificios.png", "edificios.png"),
                                new KeyValuePair<string, string>("hogar.png", "hogar.png"),
                                new KeyValuePair<string, string>("industria.png", "industria.png"),
                                new KeyValuePair<string, string>("legal.png", "legal.png"),
                                new KeyValuePair<string, string>("moto.png", "moto.png"),
                                new KeyValuePair<string, string>("otros.png", "otros.png"),
                                new KeyValuePair<string, string>("pensiones.png", "pensiones.png"),
                                new KeyValuePair<string, string>("viaje.png", "viaje.png"),
                                new KeyValuePair<string, string>("vida.png", "vida.png"),
                                new KeyValuePair<string, string>("DatosImageSource", "datos.png"),
                                new KeyValuePair<string, string>("DuplicateImageSource", "duplicado.png"),
                                new KeyValuePair<string, string>("GruaImageSource", "grua.png"),
                                new KeyValuePair<string, string>("PagarImageSource", "pagar.png"),
                                new KeyValuePair<string, string>("ParteImageSource", "parte.png"),
                                new KeyValuePair<string, string>("PdfImageSource", "pdf.png"),
                                new KeyValuePair<string, string>("RecibosImageSource", "recibos.png"),
                                new KeyValuePair<string, string>("SiniestrosImageSource", "siniestro.png")
                            };

            xamarinApp.InitializeImages(imageList);
        }

	    private void InitializeColors(App xamarinApp)
	    {
	        // Each pair maps a colour key to a hex string that the shared App receives through
	        // InitializeColors.
	        var colorList = new List<KeyValuePair<string, string>>
	                        {
	                            new KeyValuePair<string, string>("PrimaryColor", "#24B0BF"),
	                            new KeyValuePair<string, string>("SecondaryColor", "#575a5d"),
	                            new KeyValuePair<string, string>("RedColor", "#CC3429"),
	                            new KeyValuePair<string, string>("ChatOperatorTextColor", "#ECECEC"),
	                            new KeyValuePair<string, string>("RedBackgroundColor", "E39993"),
	                        };

	        xamarinApp.InitializeColors(colorList);
	    }
    }
}
