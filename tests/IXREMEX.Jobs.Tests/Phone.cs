using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Firebase.Iid;
using IXREMEX.Constants;
using IXREMEX.Controls;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Device;
using IXREMEX.Core.Services.PhoneDialer;
using IXREMEX.Core.Services.PhoneSettings;
using IXREMEX.Core.Services.Sms;
using IXREMEX.Droid.Services;
using IXREMEX.IOC;
using IXREMEX.Ixremex.Common;
using IXREMEX.Server;
using IXREMEX.Settings.Application;
using IXREMEX.ViewModels;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Quatadex.Mobile.Core.Platform;
using Quatadex.Mobile.Data.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXREMEX.Jobs.Tests
{
    /// <summary>
    /// The insurer's server stand-in with its seed data, on a free port of 127.0.0.1, its outbox in a folder of
    /// its own.
    /// </summary>
    public sealed class InsurerServer : IAsyncDisposable
    {
        private readonly WebApplication _app;
        public string BaseUrl { get; }
        public string Outbox { get; } = Directory.CreateTempSubdirectory("ixremex-outbox").FullName;
        /// <summary>Folders of the test (the outbox, the phones' storage), removed with the server.</summary>
        public List<string> Folders { get; } = new List<string>();

        private InsurerServer(WebApplication app, string baseUrl) { _app = app; BaseUrl = baseUrl; }

        /// <param name="change">Changes a copy of the seed before the server loads it (seed.json stays).</param>
        public static async Task<InsurerServer> Start(Action<JObject> change = null)
        {
            string seedFile = null;
            if (change != null)
            {
                var seed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
                change(seed);
                File.WriteAllText(seedFile = Path.GetTempFileName(), seed.ToString());
            }
            var app = ServerApp.Create(new[] { "--urls", "http://127.0.0.1:0" }, seedFile);
            if (seedFile != null) File.Delete(seedFile);
            await app.StartAsync();
            var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            var server = new InsurerServer(app, address.TrimEnd('/') + "/");
            Files.Outbox = server.Outbox;
            lock (Android.DeviceEvents.Recorded) Android.DeviceEvents.Recorded.Clear();
            return server;
        }

        /// <summary>The lines of the outbox file (sms.jsonl, mail.jsonl) sent so far.</summary>
        public List<JObject> Sent(string file)
        {
            var path = Path.Combine(Outbox, file);
            return File.Exists(path) ? File.ReadAllLines(path).Select(JObject.Parse).ToList() : new List<JObject>();
        }

        public async ValueTask DisposeAsync()
        {
            await _app.DisposeAsync();
            foreach (var folder in Folders.Append(Outbox).Distinct())
                try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The phone: the app started as MainActivity.OnCreate starts it (Forms.Init on the device stand-in, the IoC
    /// setup with the settings of 003 and the Android head's platform services, new App(), its styles, the push
    /// token), its settings pointed at the server; its storage (database, files) in a folder that a later start
    /// of the same phone finds again. Alerts are answered with their accept button and recorded.
    /// </summary>
    public sealed class Phone
    {
        public string Storage { get; }
        public App App { get; private set; }
        public List<string> Alerts { get; } = new List<string>();
        public bool AcceptAlerts { get; set; } = true;
        /// <summary>The launcher's screen (stubs/Launcher): the device's part of web views and picker lists.</summary>
        internal Launcher.Screen Device => ((MainThread)SynchronizationContext.Current).Device;

        public Phone(string storage = null) { Storage = storage ?? Directory.CreateTempSubdirectory("ixremex-phone").FullName; }

        /// <summary>A start signed in as the seed's first client, with her three policies listed.</summary>
        public static async Task<(Phone Phone, InsurancesViewModel Insurances)> Lucia(InsurerServer server)
        {
            var phone = await Start(server);
            var insurances = await phone.SignIn("12345678Z", "clave1");
            await Until(() => insurances.InsurancesList?.Count == 3);
            return (phone, insurances);
        }

        public static async Task<Phone> Start(InsurerServer server, string storage = null)
        {
            var phone = new Phone(storage);
            server.Folders.Add(phone.Storage);
            await phone.Boot(server);
            return phone;
        }

        public async Task Boot(InsurerServer server)
        {
            // The app's private folder (SpecialFolder.Personal: HOME/Documents, where the database is) and the
            // device's storage root.
            Environment.SetEnvironmentVariable("HOME", Storage);
            // The phone has a GPS fix (Madrid).
            CrossGeolocator.Current.DevicePosition = new Position(40.4168, -3.7038);
            Directory.CreateDirectory(Path.Combine(Storage, "Documents"));
            Context.StorageRoot = Path.Combine(Storage, "sdcard");

            // A start of the app in a fresh process: nothing of an earlier start listens to the messaging center.
            typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Forms.Init(null, null);
            var reader = new ApplicationSettingsReader(typeof(IxremexCommonClass).Assembly, "IXREMEX.Ixremex.Common.Settings.ApplicationSettings.xml");
            PointAt(reader.GetSettings(), server.BaseUrl);
            IOCSetup.Instance.InitDefaults()
                .RegisterInstance(reader)
                .Register<IDeviceService, DeviceService>()
                .Register<IDatabasePathProvider, DatabasePathProvider>()
                .Register<IFileManagerService, FileManagerService>()
                .Register<IImageResizerService, ImageResizerService>()
                .Register<IPhoneDialerService, PhoneDialerService>()
                .Register<IPhoneSettingsService, PhoneSettingsService>()
                .Register<ISmsService, SmsService>()
                .Register<IPlatformService, IXREMEX.Droid.Services.PlatformService>();

            MessagingCenter.Unsubscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName, (page, alert) =>
            {
                lock (Alerts) Alerts.Add(alert.Message);
                alert.SetResult(AcceptAlerts);
            });

            App = new App();
            Application.Current = App;
            App.UpdateStylesFromDb();
            Get<IPushManager>().SetTokenValues(FirebaseInstanceId.Instance.Token);
            // The login form, another page, or an alert that leaves the start stopped (a newer app version).
            await Until(() => Login != null && (Login.LoginVisible || !Login.IsBusy && Alerts.Count > 0) || Top is not LoginViewModel);
        }

        /// <summary>The server's address in place of 127.0.0.1:5080 in the settings the app reads.</summary>
        private static void PointAt(ApplicationSettings settings, string baseUrl)
        {
            var keys = new[] { "BackendUri", "SinistersCompaniesUri", "SinistersAutosUri", "SmsParams", "AppId", "TpvPayCompleted", "TpvPayError",
                "MaxImageWidth", "MaxImageWidthThumbnail", "StoreLinkIos", "StoreLinkAndroid" };
            settings.SetValues(keys.ToDictionary(k => k, k => settings.GetValue(k)?.Replace("http://127.0.0.1:5080/", baseUrl)), null);
        }

        /// <summary>A choice in the banner's menu, as the banner sends it.</summary>
        public void Menu(MenuOptionEnum option) => MessagingCenter.Send(new BannerControl(), MessagingConstants.OptionMenuSelected, option);

        /// <summary>A file the app saved in its folder of the device's storage.</summary>
        public static string SavedFile(string name) =>
            Path.Combine(Context.StorageRoot, "Android", "data", Context.DevicePackageName, "files", ".ixremex", name);

        public T Get<T>() => Ioc.PlatformServiceContainer.Container.GetInstance<T>();

        public NavigationPage Navigation => (NavigationPage)App.MainPage;
        public object Top => Navigation.CurrentPage?.BindingContext;
        public LoginViewModel Login => Navigation.RootPage?.BindingContext as LoginViewModel;

        /// <summary>Waits until the screen shown is the view model's page (and it is not busy), and gives the view model.</summary>
        public async Task<T> Screen<T>(bool idle = true) where T : BaseViewModel
        {
            await Until(() => Top is T vm && !(idle && vm.IsBusy));
            return (T)Top;
        }

        /// <summary>Waits for the next alert and gives its message.</summary>
        public async Task<string> Alert(int already = -1)
        {
            var seen = already >= 0 ? already : Alerts.Count;
            await Until(() => Alerts.Count > seen);
            lock (Alerts) return Alerts[seen];
        }

        public async Task<InsurancesViewModel> SignIn(string nif, string password)
        {
            var login = Login;
            login.CredentialNif = nif;
            login.CredentialPassword = password;
            login.LoginCommand.Execute(null);
            return await Screen<InsurancesViewModel>();
        }

        /// <summary>Waits until the screen shows the element whose line reads TEXT (a web page's link: its text), and touches it.</summary>
        public async Task Tap(string text)
        {
            Launcher.Item item = null;
            await Until(() =>
            {
                Shown();
                return (item = Device.Items.FirstOrDefault(i => i.Text == text)) != null;
            });
            Launcher.Program.Tap(item);
        }

        /// <summary>The screen's text as the launcher draws it, once the platform has done its part for the shown pages.</summary>
        public string Shown()
        {
            Device.UpdateShownPages();
            return Device.Render().Text;
        }

        public static async Task Until(Func<bool> condition, int timeoutMs = 15000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!Safe(condition))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("condition not met in time");
                await Task.Delay(20);
            }
        }

        public static async Task UntilAsync(Func<Task<bool>> condition, int timeoutMs = 15000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!await condition())
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("condition not met in time");
                await Task.Delay(100);
            }
        }

        private static bool Safe(Func<bool> condition)
        {
            try { return condition(); } catch (Exception) { return false; }
        }
    }
}

namespace IXREMEX.Jobs.Tests
{
    /// <summary>
    /// The phone's UI thread, as the device has it: the test and the app's work posted back to the main thread
    /// (await continuations) run on one thread, one item at a time; between items the platform's part for the
    /// pages on screen is done by the launcher's screen (IsPlatformEnabled, renderers, web views and pickers, Appearing
    /// and Disappearing). An exception escaping the app's code stops the app and fails the test.
    /// </summary>
    public sealed class MainThread : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();
        private readonly Thread _thread = Thread.CurrentThread;
        private Exception _crash;

        internal Launcher.Screen Device { get; } = new Launcher.Screen();

        public override void Post(SendOrPostCallback d, object state)
        {
            try { _queue.Add((d, state)); } catch (InvalidOperationException) { /* the phone is off */ }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == _thread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                Post(s => { try { d(s); } finally { done.Set(); } }, state);
                done.Wait();
            }
        }

        public static void Run(Func<Task> test)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var looper = new MainThread();
                SetSynchronizationContext(looper);
                Task task = null;
                looper.Execute(() => task = test());
                while (task != null && !task.IsCompleted && looper._crash == null)
                {
                    if (looper._queue.TryTake(out var work, 20)) looper.Execute(() => work.Callback(work.State));
                    looper.Execute(looper.Device.UpdateShownPages);
                }
                looper._queue.CompleteAdding();
                error = looper._crash ?? task?.Exception?.InnerException;
            });
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        private void Execute(Action action)
        {
            try { action(); } catch (Exception ex) { _crash ??= ex; }
        }
    }
}
