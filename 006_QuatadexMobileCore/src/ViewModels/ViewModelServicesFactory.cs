/*
 * Receives six services through its constructor and returns the same stored instances from its
 * getters. Every view model that asks gets the objects this factory was built with, and nothing is
 * created per call.
 */
using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Navigation.Messaging;
using Quatadex.Mobile.Core.Resources;
using Quatadex.Mobile.Core.Threading;

namespace Quatadex.Mobile.Core.ViewModels
{
    /// <summary>
    /// Hands view models the services the container injected here.
    /// </summary>
    public class ViewModelServicesFactory : IViewModelServicesFactory
    {
        private readonly IViewModelNavigation _viewModelNavigation;
        private readonly INavigationEngine _navigationEngine;
        private readonly IMessagingCenter _messagingCenter;
        private readonly IResourceManager _resourceManager;
        private readonly IIocContainer _iocContainer;
        private readonly IMainThreadingManager _mainThreadingManager;

        public ViewModelServicesFactory(IViewModelNavigation viewModelNavigation, INavigationEngine navigationEngine, IMessagingCenter messagingCenter,
            IResourceManager resourceManager, IIocContainer iocContainer, IMainThreadingManager mainThreadingManager)
        {
            // Arguments are stored without null checks, so a null passed in is what the matching
            // getter returns.
            _viewModelNavigation = viewModelNavigation;
            _navigationEngine = navigationEngine;
            _messagingCenter = messagingCenter;
            _resourceManager = resourceManager;
            _iocContainer = iocContainer;
            _mainThreadingManager = mainThreadingManager;
        }

        /// <summary>
        /// Each getter returns its field directly, with no lookup in the IoC container.
        /// </summary>
        public IViewModelNavigation GetViewModelNavigationService() => _viewModelNavigation;
        public INavigationEngine GetNavigationEngine() => _navigationEngine;
        public IMessagingCenter GetMessagingCenter() => _messagingCenter;
        public IResourceManager GetResourceManager() => _resourceManager;
        public IIocContainer GetIocContainer() => _iocContainer;
        public IMainThreadingManager GetMainThreadingManager() => _mainThreadingManager;
    }
}
