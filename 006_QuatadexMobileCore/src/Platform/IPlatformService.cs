/*
 * Declares a service that reports the current platform as a PlatformEnum value.
 */
namespace Quatadex.Mobile.Core.Platform
{
    public interface IPlatformService
    {
        PlatformEnum GetCurrentPlatform();
    }

    public enum PlatformEnum
    {
        /// <summary>
        /// Zero, so this is the value a default PlatformEnum holds.
        /// </summary>
        UNDEFINED = 0,
        ALL = 1,
        WP8 = 2,
        WP81 = 3,
        IOS = 4,
        MAC = 5,
        ANDROID = 6,
        WINRT = 7,
        WINDOWS8 = 8,
        WINDOWSUNIVERSAL = 9,
        WINDOWSUNIVERSALDESKTOP = 10,
        WINDOWSUNIVERSALMOBILE = 11,
        WPF = 12,
        GTK = 13,
        macOS = 14
    }
}
