/*
 * Declares one getter each for view-model navigation, the navigation engine, the messaging center,
 * the resource manager, the IoC container and the main-thread manager.
 */
using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Navigation.Messaging;
using Quatadex.Mobile.Core.Resources;
using Quatadex.Mobile.Core.Threading;

namespace Quatadex.Mobile.Core.ViewModels
{
    public interface IViewModelServicesFactory
    {
        IViewModelNavigation GetViewModelNavigationService();
        INavigationEngine GetNavigationEngine();
        IMessagingCenter GetMessagingCenter();
        IResourceManager GetResourceManager();
        IIocContainer GetIocContainer();
        IMainThreadingManager GetMainThreadingManager();

    }
}
