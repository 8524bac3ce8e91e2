/*
 * Creates pages by resolving types from the IoC container. Master pages are filled with their
 * master and detail children. Pages are wrapped in a navigation page through the abstract
 * GetNavigationPage, which each platform subclass supplies. The view-model overload binds the same
 * view model to the page, its children and any wrapper.
 */
using System;

using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Navigation.Definition;
using Quatadex.Mobile.Core.ViewModels;

namespace Quatadex.Mobile.Core.Pages.Factory
{
    public abstract class PageFactory : IPageFactory
    {
        private readonly IIocResolver _iocResolver;

        public abstract INavigationPage GetNavigationPage(IPage root);

        public PageFactory(IIocResolver iocResolver)
        {
            _iocResolver = iocResolver;
        }

        /// <summary>
        /// Any resolution failure, including an InvalidCastException when the resolved object is
        /// not an IPage, is rethrown as an Exception naming the type, with the cause kept as the
        /// inner exception.
        /// </summary>
        public IPage GetPage(Type type)
        {
            try
            {
                return (IPage)_iocResolver.Resolve(type);
            }
            catch (Exception ex)
            {
                throw new Exception($"PageFactory cannot create page type {type.FullName}", ex);
            }

        }

        /// <summary>
        /// When requested, the returned object is the navigation wrapper, not the resolved page.
        /// </summary>
        public IPage GetPage(Type type, bool isNavigationPage)
        {
            var page = GetPage(type);
            if (isNavigationPage)
                page = GetNavigationPage(page);

            return page;

        }

        public IPage GetPage(NavigationPlatformViewDefinition definition)
        {
            return GetPage(definition, definition.IsNavigationPage);
        }

        /// <summary>
        /// Children are created only when the resolved page implements IMasterPage. Each child is
        /// wrapped according to its own IsNavigationPage flag. The outer page is wrapped last, so
        /// the IMasterPage check sees the unwrapped page.
        /// </summary>
        private IPage GetPage(NavigationPlatformViewDefinition definition, bool isNavigationPage)
        {
            // Get the page
            var page = GetPage(definition.ViewType);

            // Check if is a master page
            var masterPage = page as IMasterPage;
            if (masterPage != null)
            {
                if (definition.MasterPage != null)
                    masterPage.MasterPage = GetPage(definition.MasterPage.ViewType, definition.MasterPage.IsNavigationPage);
            
                if (definition.DetailPage != null)
                    masterPage.DetailPage = GetPage(definition.DetailPage.ViewType, definition.DetailPage.IsNavigationPage);

            }

            // check if is a navigation page
            if (isNavigationPage)
                page = GetNavigationPage(page);


            return page;
        }

        public IPage GetPage(NavigationPlatformViewDefinition definition, IViewModel viewModel)
        {
            // Passing false postpones wrapping until after the page and its children are bound.
            var page = GetPage(definition, false);
            page.BindingContext = viewModel;

            // Bind master page binding context
            var masterPage = page as IMasterPage;
            // The page is not yet wrapped here, so the master and detail pages are reachable.
            if (masterPage != null)
            {
                if (masterPage.MasterPage != null)
                    masterPage.MasterPage.BindingContext = viewModel;

                if (masterPage.DetailPage != null)
                    masterPage.DetailPage.BindingContext = viewModel;
            }

            if (definition.IsNavigationPage)
            {
                page = GetNavigationPage(page);
                // The wrapper gets the same view model as the page it wraps.
                page.BindingContext = viewModel;
            }


            return page;
        }

        /// <summary>
        /// Resolves directly, with no wrapping, child setup or translation of errors.
        /// </summary>
        public T GetPage<T>() where T: IPage
        {
            return _iocResolver.Resolve<T>();
        }

    }


}
