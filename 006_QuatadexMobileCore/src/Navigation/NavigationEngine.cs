/*
 * Turns a page name into a platform-specific navigation definition and hands page creation,
 * pushing and popping to INavigationService. The current platform is asked for on every lookup.
 * The stored definition reader supplies the list that is searched each time. Pop, pop-to-root and
 * the stack query pass straight through to the service without a definition lookup.
 */
using System;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Navigation.Definition;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.Pages.Factory;
using Quatadex.Mobile.Core.Platform;
using Quatadex.Mobile.Core.ViewModels;

namespace Quatadex.Mobile.Core.Navigation
{
  public class NavigationEngine : INavigationEngine
  {

    private readonly INavigationService _navigationService;
    private readonly IPageFactory _pageFactory;
      private readonly IPlatformService _platformService;
    private readonly INavigationFormDefinitionReader _navigationDefinitionReader;

    public NavigationEngine(INavigationService navigationService,
      IPageFactory pageFactory,
      IIocResolver iocResolver,
        IPlatformService platformService,
      INavigationFormDefinitionReader navigationDefinitionReader)
    {
      _navigationService = navigationService;
      _pageFactory = pageFactory;
      _platformService = platformService;
      _navigationDefinitionReader = navigationDefinitionReader;
    }

    /// <summary>
    /// GetDefinition builds a new result on each call, so overwriting the view model types changes
    /// only this result. The To type becomes the runtime type of the current view model. The From
    /// type is copied from that view model. A null currentViewModel throws once a definition is
    /// found.
    /// </summary>
    private NavigationPlatformViewDefinition GetViewDefinition(string pageName, IViewModel currentViewModel)
    {

      // GetDefinition throws for an UNDEFINED platform, or for a known name with no matching or
      // ALL entry.
      var navigationDefinition = _navigationDefinitionReader.Get().GetDefinition(pageName, _platformService.GetCurrentPlatform());
      if (navigationDefinition != null)
      {
        navigationDefinition.ViewModelFromType = currentViewModel.ViewModelFromType;
        navigationDefinition.ViewModelToType = currentViewModel.GetType();
      }
            
      return navigationDefinition;
    }

    /// <summary>
    /// Raises NotSupportedException when the name is unknown, instead of passing a null definition
    /// to the service.
    /// </summary>
    public IPage GetPage(string pageName, IViewModel currentViewModel)
    {
      var navigationDefinition = GetViewDefinition(pageName, currentViewModel);
      if (navigationDefinition == null)
        throw new NotSupportedException($"Page definition not found for {pageName}");

      // Create the page
    
      return _navigationService.GetPage(navigationDefinition, currentViewModel);
    }

    public async Task<IPage> PushPage(IPageNavigation navigation, string pageName, IViewModel currentViewModel)
    {
      var navigationDefinition = GetViewDefinition(pageName, currentViewModel);


      // Create the page
      return await _navigationService.PushPage(navigation, navigationDefinition, currentViewModel);
      
    }

    public async Task<IPage> PopPage(IPageNavigation navigation, IPage page)
    {

      return await _navigationService.PopPage(navigation, page);
    }

    public async Task PopToRoot(IPageNavigation navigation, bool isAnimated)
    {
      await _navigationService.PopToRoot(navigation, isAnimated);
    }

        /// <summary>
        /// Delegates the search to the navigation object itself, which decides how view models on
        /// its stack are compared.
        /// </summary>
        public bool ContainsViewModelOnNavigation(IPageNavigation navigation, Type viewModel)
        {
            return _navigationService.ContainsViewModelOnNavigation(navigation,viewModel);
        }
    }

  
}
