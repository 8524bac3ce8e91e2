// Stand-in for the Android-only part of Xamarin.Forms (Xamarin.Forms.Platform.Android): Forms.Init gives
// Xamarin.Forms its platform services (main thread = the calling thread, real timers and animation ticks,
// Android's named font sizes, the screen from DisplayMetrics), the system resources that new Application()
// asks for and the renderers the app exports (Renderers.cs); FormsApplicationActivity.LoadApplication makes the
// app current and starts it. Nothing is drawn: pages are read by whoever shows the device's screen.
// Forms.Init(null, null) works without an activity.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            Device.PlatformServices = new Platform.Android.AndroidPlatformServices();
            Device.Info = new Platform.Android.AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new Platform.Android.AndroidSystemResourcesProvider());
            // The renderers the app's assemblies export ([assembly: ExportRenderer]), as Android's Forms.Init does.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
        public void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
            application.SendStart();
            global::Android.DeviceEvents.Record($"application {application.GetType().FullName} loaded, page {application.MainPage?.GetType().FullName}");
        }
    }

    internal class AndroidPlatformServices : IPlatformServices
    {
        private static readonly HttpClient Http = new HttpClient();

        public bool IsInvokeRequired => false;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => action();
        public Ticker CreateTicker() => new AndroidTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Http.GetStreamAsync(uri, cancellationToken);
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("no isolated storage on the device stand-in");
        public void OpenUriAction(Uri uri) => global::Android.DeviceEvents.Record("open " + uri);
        public void QuitApplication() => global::Android.DeviceEvents.Record("quit application");
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

        // As Android's timer, the callback runs on the thread that started it: its looper (SynchronizationContext).
        public async void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            do await Task.Delay(interval); while (callback());
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }
    }

    internal class AndroidTicker : Ticker
    {
        private CancellationTokenSource _running;

        protected override void EnableTimer()
        {
            var running = _running = new CancellationTokenSource();
            Task.Run(async () => { while (!running.IsCancellationRequested) { await Task.Delay(16); SendSignals(); } });
        }

        protected override void DisableTimer() => _running?.Cancel();
    }

    internal class AndroidDeviceInfo : DeviceInfo
    {
        private static global::Android.Util.DisplayMetrics Screen => global::Android.Util.DisplayMetrics.Screen;
        public override Size PixelScreenSize => new Size(Screen.WidthPixels, Screen.HeightPixels);
        public override Size ScaledScreenSize => new Size(Screen.WidthPixels / Screen.Density, Screen.HeightPixels / Screen.Density);
        public override double ScalingFactor => Screen.Density;
    }

    internal class AndroidSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
