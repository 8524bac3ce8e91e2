using Quatadex.Mobile.Core.Ioc;

namespace IXREMEX.Ioc
{
    /// <summary>
    /// The app's container, set by IOCSetup, for code that is not built by the container (App,
    /// the Android head).
    /// </summary>
    public static class PlatformServiceContainer
    {
        public static IIocContainer Container { get; set; }
    }
}
