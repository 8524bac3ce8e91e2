/*
 * Builds the app's shared style resources and opens on the login page. The constructor first
 * stores file-based default images and subscribes to an update-styles message from LoginService,
 * then shows the login view model's page. When that message arrives, UpdateStylesFromDb reads the
 * stored user style JSON and overwrites colour, image and insurance option text entries in
 * Application resources. Once a stored style has been applied, InitializeColors and
 * InitializeImages do nothing, so later calls cannot replace the stored values with defaults.
 */
using IXREMEX.Core.Dto;
using IXREMEX.Data.Repositories;
using IXREMEX.Ioc;
using IXREMEX.Services;
using IXREMEX.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using System.IO;
using Newtonsoft.Json;
using IXREMEX.Constants;

namespace IXREMEX
{
    public partial class App : Application
    {
        public static int ScreenWidth;
        public static int ScreenHeight;

        /// <summary>
        /// Set to true once a stored style with data is found, and never reset here. It is the
        /// guard that turns InitializeColors and InitializeImages into no-ops.
        /// </summary>
        private bool _stylesUpdated;

        public App ()
		{
			InitializeComponent();
            // Runs before the login view model is resolved, so the default image resources exist
            // and the style subscription is registered before login navigation starts.
            SetInitialStyles();
            var loginVm = PlatformServiceContainer.Container.GetInstance<LoginViewModel>();
            loginVm.Navigate();
            // CurrentPage is read only after Navigate has run; the as cast leaves MainPage null if
            // it is not a Page.
            MainPage = loginVm.CurrentPage as Page;
		}

        private void SetInitialStyles()
        {
            InitializeDefaultImages();
            SubscribeUpdateStyles();
        }

        /// <summary>
        /// Does nothing when the repository returns no style or its Data is null or empty, and the
        /// flag then stays false. Otherwise each colour's hex text is parsed with Color.FromHex and
        /// stored under its key, replacing any default.
        /// </summary>
        public void UpdateStylesFromDb()
        {
            var repository = PlatformServiceContainer.Container.GetInstance<StyleRepository>();
            var styles = repository.GetUserStyle();

            if (!string.IsNullOrEmpty(styles?.Data))
            {
                // The flag is set before the JSON is applied, so the Initialize methods skip from
                // here on.
                _stylesUpdated = true;
                var styleObject = JsonConvert.DeserializeObject<UserStyleDto>(styles.Data);

                foreach (var color in styleObject.Colors)
                {
                    Current.Resources[color.Key] = Color.FromHex(color.Value);
                }

                foreach (var image in styleObject.Images)
                {
                    // An entry with no bytes is skipped, so whatever image is already stored under
                    // that key stays in place.
                    if (image.ImageByte == null || image.ImageByte.Length == 0) continue;
                    // The factory opens a new MemoryStream over the captured byte array each time
                    // the image is loaded.
                    Current.Resources[image.ImageKey] = ImageSource.FromStream(() => new MemoryStream(image.ImageByte));
                }
                // Insurance types are optional in the stored style; when they are absent only
                // colours and the main images are applied.
                if (styleObject.InsuranceTypes != null)
                {
                    foreach (var image in styleObject.InsuranceTypes.SelectMany(i=>i.Options))
                    {
                        if (image.ImageByte == null || image.ImageByte.Length == 0) continue;
                        Current.Resources[image.ImageKey] = ImageSource.FromStream(() => new MemoryStream(image.ImageByte));
                    }
                    foreach (var image in styleObject.InsuranceTypes.SelectMany(i => i.Options))
                    {
                        if (image.ImageByte == null || image.ImageByte.Length == 0) continue;
                        // The text is stored under the image key plus "Text", so key "Auto" gives
                        // "AutoText". Only options that have image bytes get a text entry.
                        Current.Resources[image.ImageKey+"Text"] = image.Text;
                    }
                }
            }
        }

        private void SubscribeUpdateStyles()
        {
            // The handler runs each time a LoginService sends the UpdateStyles message, and it
            // re-reads the database every time.
            MessagingCenter.Subscribe<LoginService>(this, MessagingConstants.UpdateStyles, UpdateStyles);
        }

        private void UpdateStyles(LoginService obj)
        {
            UpdateStylesFromDb();
        }

        private void InitializeDefaultImages()
        {
            // These defaults are set on every start. A stored style or InitializeImages may later
            // replace any of these keys.
            Current.Resources["LogoImageSource"] = ImageSource.FromFile("rsmlogo.png");
            Current.Resources["ImageLogin"] = ImageSource.FromFile("rsmlogin.png");
            Current.Resources["ImageLoginLandscape"] = ImageSource.FromFile("rsmloginlanscape.png");
            Current.Resources["DatosImageSource"] = ImageSource.FromFile("datos.png");
            Current.Resources["GruaImageSource"] = ImageSource.FromFile("grua.png");
            Current.Resources["ParteImageSource"] = ImageSource.FromFile("parte.png");
            Current.Resources["AutorizacionImageSource"] = ImageSource.FromFile("autorizacion.png");
            Current.Resources["ReembolsoImageSource"] = ImageSource.FromFile("reembolso.png");
            Current.Resources["RecibosImageSource"] = ImageSource.FromFile("recibos.png");
            Current.Resources["SiniestrosImageSource"] = ImageSource.FromFile("siniestro.png");
            Current.Resources["DuplicateImageSource"] = ImageSource.FromFile("duplicado.png");
            Current.Resources["PdfImageSource"] = ImageSource.FromFile("pdf.png");
            Current.Resources["PagarImageSource"] = ImageSource.FromFile("pagar.png");
            Current.Resources["NotificationImageSource"] = ImageSource.FromFile("notification.png");
            Current.Resources["NotificationListImageSource"] = ImageSource.FromFile("notifcolor.png");
            Current.Resources["DocDNI"] = ImageSource.FromFile("dni.png");
            Current.Resources["DocCarnetConducir"] = ImageSource.FromFile("carnetsconducir.png");
            Current.Resources["DocFichaVehiculo"] = ImageSource.FromFile("fichastecnicas.png");
            Current.Resources["DocPermisoCirculacion"] = ImageSource.FromFile("permisoscirculacion.png");
            Current.Resources["DocImpuestoCirculacion"] = ImageSource.FromFile("impuestoscirculacion.png");
            Current.Resources["DocTarjetaSanitaria"] = ImageSource.FromFile("tarjetassanitarias.png");
            Current.Resources["DocFacturasReparacion"] = ImageSource.FromFile("facturasreparaciones.png");
            Current.Resources["DocManualInstruccion"] = ImageSource.FromFile("manualesintruccion.png");
            Current.Resources["DocOtrasPolizas"] = ImageSource.FromFile("otraspolizas.png");
            Current.Resources["DeleteImageSource"] = ImageSource.FromFile("delete.png");
            Current.Resources["DeleteColorImageSource"] = ImageSource.FromFile("delcolor.png");
        }

        public void InitializeColors(List<KeyValuePair<string, string>> colors)
        {
            // Once stored styles have been applied, platform-supplied colours are ignored.
            if(_stylesUpdated) return;
            foreach (var color in colors)
            {
                Current.Resources[color.Key] = Color.FromHex(color.Value);
            }
        }

        public void InitializeImages(List<KeyValuePair<string, string>> images)
        {
            if (_stylesUpdated) return;
            foreach (var image in images)
            {
                // Each value is treated as an image file name, as with the defaults above.
                Current.Resources[image.Key] = ImageSource.FromFile(image.Value);
            }
        }
    }
}
