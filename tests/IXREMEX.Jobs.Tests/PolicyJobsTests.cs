/*
 * Drives the app's policy screens end to end against an InsurerServer that each test starts and
 * disposes. Each test signs a seeded client in through Phone. It then moves between screens by
 * sending the MessagingCenter messages the list and detail templates would send, and awaits each
 * ViewModel that Phone.Screen returns. Results are checked on ViewModel lists, on files the app
 * saves, on recorded Android device events, and on the insurer's data read back through the app's
 * own services.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.ViewModels;
using IXREMEX.ViewModels.Menu;
using IXREMEX.ViewModels.Receipts;
using IXREMEX.ViewModels.SigningFile;
using IXREMEX.ViewModels.Video;
using MediaManager;
using MediaManager.Playback;
using Quatadex.Mobile.Core.Settings;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using IXREMEX.Views.InsuranceDetail;
using IXREMEX.Views.Insurances;
using IXREMEX.Views.Receipt;
using Xamarin.Forms;
using Xunit;

namespace IXREMEX.Jobs.Tests
{
    using Resources = IXREMEX.Properties.Resources;

    /// <summary>The policies: list, detail, receipts, claims, copy and signing, phone buttons, notifications, about, contact.</summary>
    public class PolicyJobsTests
    {
        /// <summary>
        /// Opens a policy's detail the way a list row does: the ListProposalShowDetail message
        /// carries the insurance itself, and the detail ViewModel is returned from Phone.Screen.
        /// </summary>
        private static async Task<InsuranceDetailViewModel> Detail(Phone phone, Insurance insurance)
        {
            MessagingCenter.Send(new ListInsurancesDetailTemplate(), MessagingConstants.ListProposalShowDetail, insurance);
            return await phone.Screen<InsuranceDetailViewModel>();
        }

        [Fact]
        public void PolicyList_AndDetail_ShowTheClientsPolicies() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);

            // The other tests pick policies by index in this order: index 0 is HOG-1001 and index
            // 2 is SAL-3001, so reordering the seed changes which policy each test opens.
            Assert.Equal(new[] { "HOG-1001", "AUT-2001", "SAL-3001" }, insurances.InsurancesList.Select(i => i.Poliza));
            var health = insurances.InsurancesList[2];
            Assert.Equal(InsuranceTypeEnum.Health, health.InsuranceType);
            Assert.True(health.PendientePago);
            Assert.False(insurances.InsurancesList[1].PendientePago);

            var detail = await Detail(phone, health);
            Assert.Equal("Salud Familiar", detail.InsuranceModel.Producto);
        });

        [Fact]
        public void Receipts_ListWithPdfCopy_AndThePayPageChargesThePendingOne() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            await Detail(phone, insurances.InsurancesList[0]);
            MessagingCenter.Send(new InsuranceDetailReciboTemplate(), MessagingConstants.InsuranceDetailRecibo);
            var receipts = await phone.Screen<ReceiptsViewModel>();
            // ReceiptsList is null until loaded, hence the null-conditional; Single below also
            // requires exactly one receipt with a Pagar value.
            await Phone.Until(() => receipts.ReceiptsList?.Count == 2);
            var pending = receipts.ReceiptsList.Single(r => r.Pagar.HasValue);
            Assert.Equal("R-2025-0001", pending.Recibo);

            MessagingCenter.Send(new ReceiptPdfTemplate(), MessagingConstants.ListReceiptPdf, pending);
            // The PDF is written asynchronously, so its file is awaited first. Latin1 maps each
            // byte to one char, so the PDF text operators can be matched as strings.
            await Phone.Until(() => File.Exists(Phone.SavedFile("9002.pdf")));
            var pdf = Encoding.Latin1.GetString(File.ReadAllBytes(Phone.SavedFile("9002.pdf")));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("(Importe: 325.00 EUR) Tj", pdf);

            MessagingCenter.Send(new ReceiptPayTemplate(), MessagingConstants.ListReceiptPay, pending);
            // The payment page in the web view; its "Pagar" link ends on the page for a payment made.
            var pay = await phone.Screen<PayReceiptViewModel>(idle: false);
            // After the tap, phone.Alert(0) must return the PayReceiptOk resource text.
            await phone.Tap("Pagar");
            Assert.Equal(Resources.PayReceiptOk, await phone.Alert(0));

            pay.GoBackCommand.Execute(null);
            // The receipts ViewModel is taken again from Phone.Screen rather than reused. The
            // refresh must leave no receipt with a Pagar value, and the paid one then reads
            // Cobrado.
            receipts = await phone.Screen<ReceiptsViewModel>();
            receipts.RefreshCommand.Execute(null);
            await Phone.Until(() => receipts.ReceiptsList.All(r => !r.Pagar.HasValue));
            Assert.Equal("Cobrado", receipts.ReceiptsList.Single(r => r.Recibo == "R-2025-0001").Estado);
        });

        [Fact]
        public void ClaimsList_ShowsThePolicysClaims() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            await Detail(phone, insurances.InsurancesList[0]);

            MessagingCenter.Send(new InsuranceDetailSiniestroTemplate(), MessagingConstants.InsuranceDetailSiniestro);
            var sinisters = await phone.Screen<SinistersViewModel>();
            await Phone.Until(() => sinisters.SinistersList?.Count == 2);
            // The assertion fixes the order as well: 7002 is listed before 7001.
            Assert.Equal(new[] { "7002", "7001" }, sinisters.SinistersList.Select(s => s.Referencia));
        });

        [Fact]
        public void PolicyCopy_IsOpened_AndSignedWhereThePolicyAsksForIt() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);

            // Policy index 2 gets its copy saved straight away as 103.pdf, while index 0 below
            // opens the signing page first.
            var health = await Detail(phone, insurances.InsurancesList[2]);
            MessagingCenter.Send(new InsuranceDetailDuplicadoTemplate(), MessagingConstants.InsuranceDetailDuplicado);
            await Phone.Until(() => File.Exists(Phone.SavedFile("103.pdf")));
            Assert.Contains("(Copia de poliza SAL-3001) Tj", Encoding.Latin1.GetString(File.ReadAllBytes(Phone.SavedFile("103.pdf"))));
            health.GoBackCommand.Execute(null);
            await phone.Screen<InsurancesViewModel>();

            await Detail(phone, insurances.InsurancesList[0]);
            MessagingCenter.Send(new InsuranceDetailDuplicadoTemplate(), MessagingConstants.InsuranceDetailDuplicado);
            // The signing page in the web view, and its link to the signed document.
            await phone.Screen<SigningFileViewModel>(idle: false);
            await phone.Tap("Firmar");

            // 101 is both the saved file's name and the id later passed to GetCopyInsurance.
            await Phone.Until(() => File.Exists(Phone.SavedFile("101.pdf")));
            Assert.Contains("(Firmado digitalmente por Lucia Fernandez Gomez", Encoding.Latin1.GetString(File.ReadAllBytes(Phone.SavedFile("101.pdf"))));
            // The signed copy went back to the insurer: the policy no longer asks for a signature.
            await phone.Screen<InsuranceDetailViewModel>();
            // The server's copy is polled until IsSigned. Only then is the list refreshed, and the
            // wait also requires IsBusy false, so a stale FirmaDigital seen mid-refresh cannot
            // pass.
            await Phone.UntilAsync(async () => (await phone.Get<IInsurancesService>().GetCopyInsurance(101)).IsSigned);
            insurances.RefreshCommand.Execute(null);
            await Phone.Until(() => !insurances.IsBusy && !insurances.InsurancesList[0].FirmaDigital);
        });

        [Fact]
        public void PhoneButtons_DialAndReportTheIncidence_WhichTheNotificationsShow() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            // One button does two things: it dials, which shows up as a DIAL intent in the
            // recorded device events, and it reports the incidence, which comes back as
            // notification 0.
            MessagingCenter.Send(new ListInsurancesAssistenceTemplate(), MessagingConstants.ListProposalAssistence, insurances.InsurancesList[0]);
            await Phone.Until(() => Android.DeviceEvents.Recorded.Any(e => e.Contains("android.intent.action.DIAL tel:900100100")));

            phone.Menu(MenuOptionEnum.Notifications);
            var notifications = await phone.Screen<NotificationsViewModel>();
            await Phone.Until(() =>
            {
                // The list is refreshed on each poll until it holds three, but a refresh is only
                // started when none is running.
                if (!notifications.IsBusy && notifications.NotificationsList?.Count != 3) notifications.RefreshCommand.Execute(null);
                return notifications.NotificationsList?.Count == 3;
            });
            Assert.Equal("Asistencia solicitada para la poliza HOG-1001 en (40.4168,-3.7038)", notifications.NotificationsList[0].PushMessage);
            Assert.Equal("Su siniestro 7002 esta en peritacion", notifications.NotificationsList[1].PushMessage);

            // A policy whose claims go by phone (no claim form).
            var carmen = await Phone.Start(server);
            // A second Phone on the same server signs in a client with one policy. That policy's
            // claim button dials, and the report is confirmed through IPushManager's push info.
            var hers = await carmen.SignIn("11111111H", "clave3");
            await Phone.Until(() => hers.InsurancesList?.Count == 1);
            MessagingCenter.Send(new ListInsurancesSinisterTemplate(), MessagingConstants.ListProposalSinister, hers.InsurancesList[0]);
            await Phone.Until(() => Android.DeviceEvents.Recorded.Any(e => e.Contains("android.intent.action.DIAL tel:900700200")));
            await Phone.UntilAsync(async () => (await carmen.Get<IPushManager>().GetUserPushInfo()).Any(m => m.PushMessage == "Aviso de siniestro recibido para la poliza HOG-1004"));

            // With the insurer out of reach the dialer still opens, and the report that fails leaves the app running.
            await server.DisposeAsync();
            // The server is gone now, so the DIAL intents are counted, and a second one must
            // appear even though the report cannot go out.
            MessagingCenter.Send(new ListInsurancesSinisterTemplate(), MessagingConstants.ListProposalSinister, hers.InsurancesList[0]);
            await Phone.Until(() => Android.DeviceEvents.Recorded.Count(e => e.Contains("android.intent.action.DIAL tel:900700200")) == 2);
            // The pause keeps the test alive while the failing report runs, so a crash would
            // surface within it.
            await Task.Delay(1000);
        });

        [Fact]
        public void AboutUs_AndContact_ShowTheInsurersTexts() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, _) = await Phone.Lucia(server);

            phone.Menu(MenuOptionEnum.AboutUs);
            var about = await phone.Screen<AboutUsViewModel>();
            // The insurer's text in the web view.
            await Phone.Until(() => phone.Shown().Contains("| IXREMEX Seguros"));
            about.GoBackCommand.Execute(null);
            await phone.Screen<InsurancesViewModel>();

            phone.Menu(MenuOptionEnum.Contact);
            var contact = await phone.Screen<ContactViewModel>();
            await Phone.Until(() => contact.ContactInfo != null);
            Assert.Equal("910000000", contact.ContactInfo.ContactTel);
            Assert.Equal("clientes@ixremex.example", contact.ContactInfo.ContactEmail);
        });

        [Fact]
        public void ContactOnline_StatusAlways_OpensTheChatInTheBrowser() => MainThread.Run(async () =>
        {
            // The seed callback sets the first app's ContactStatus before the server starts, and
            // that value makes ShowButtonContact true.
            await using var server = await InsurerServer.Start(seed => seed["Apps"][0]["ContactStatus"] = "Always");
            var (phone, insurances) = await Phone.Lucia(server);
            await Phone.Until(() => insurances.ShowButtonContact);
            insurances.MenuBottomVideoCommand.Execute(null);
            await Phone.Until(() => Android.DeviceEvents.Recorded.Contains("start activity android.intent.action.VIEW http://127.0.0.1:5080/chat"));
            // The chat opens through a VIEW intent while InsurancesViewModel stays on top, so no
            // page is pushed in the app.
            Assert.IsType<InsurancesViewModel>(phone.Top);
        });

        [Fact]
        public void VideoBuild_CallButtonOpensTheVideoPage_ThatPlaysTheStyleVideo_AndStopsOnBack() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            // The video build differs only in its AppId setting.
            var settings = phone.Get<ISettingsFactory<ApplicationSettings>>().GetSettings();
            // These five keys are read from the current settings and passed to SetValues together
            // with the new AppId.
            var values = new[] { "BackendUri", "SinistersCompaniesUri", "SinistersAutosUri", "MaxImageWidth", "MaxImageWidthThumbnail" }
                .ToDictionary(k => k, k => settings.GetValue(k));
            settings.SetValues(new Dictionary<string, string> { ["AppId"] = "com.ixremex.video" }, values);

            insurances.MenuBottomCallCommand.Execute(null);
            var video = await phone.Screen<VideoViewModel>();
            // The shared CrossMediaManager player must reach Playing with the test server's media
            // file as its source.
            await Phone.Until(() => CrossMediaManager.Current.State == MediaPlayerState.Playing);
            Assert.Equal("http://127.0.0.1:5080/media/bienvenida.mp4", CrossMediaManager.Current.Source);

            video.GoBackCommand.Execute(null);
            await phone.Screen<InsurancesViewModel>();
            // Going back must leave the player Stopped.
            Assert.Equal(MediaPlayerState.Stopped, CrossMediaManager.Current.State);
        });
}
}
