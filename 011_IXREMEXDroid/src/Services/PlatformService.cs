/*
 * Reports Android as the current platform by overriding GetCurrentPlatform of the shared
 * PlatformService.
 */
using Quatadex.Mobile.Core.Platform;

namespace IXREMEX.Droid.Services
{
    public class PlatformService : Quatadex.Mobile.Core.Platform.PlatformService
    {
        public override PlatformEnum GetCurrentPlatform()
        {
            return PlatformEnum.ANDROID;
        }
    }
}
