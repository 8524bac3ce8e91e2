/*
 * Default platform lookup that reports PlatformEnum.ALL; subclasses can override it.
 */
namespace Quatadex.Mobile.Core.Platform
{
	public class PlatformService : IPlatformService
	{
		public virtual PlatformEnum GetCurrentPlatform()
		{
			return PlatformEnum.ALL;
		}
	}
}
