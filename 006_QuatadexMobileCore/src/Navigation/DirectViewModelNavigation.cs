/*
 * Performs view-model-to-view-model navigation. It resolves the target view model from the IoC
 * container and hands it the navigation, the source type and the context data. It then asks the
 * view model to navigate. The generic overload only turns its type arguments into Type values.
 */
using System;
using Quatadex.Mobile.Core.ViewModels;
using Quatadex.Mobile.Core.Ioc;

namespace Quatadex.Mobile.Core.Navigation
{
    public class DirectViewModelNavigation : IViewModelNavigation
    {
        protected readonly IIocResolver _iocResolver;

        public DirectViewModelNavigation(IIocResolver iocResolver)
        {
            _iocResolver = iocResolver;
        }

        public virtual IViewModel Navigate(IPageNavigation navigation, Type viewModelTypeFrom, Type viewModelTypeTo, object contextData = null)
        {
            // If the resolved object is not an IViewModel, the as cast yields null: nothing is set
            // or called, and null is returned.
            var vm = _iocResolver.Resolve(viewModelTypeTo) as IViewModel;
            if (vm != null)
            {
                vm.ContextData = contextData;
                vm.Navigation = navigation;
                vm.ViewModelFromType = viewModelTypeFrom;
                // Navigate is called last, so the view model already has its context data,
                // navigation and source type when it runs.
                vm.Navigate();
            }

            return vm;
        }

        public virtual IViewModel Navigate<TViewModelFrom,TViewModelTo>(IPageNavigation navigation, object contextData = null)
            where TViewModelFrom: IViewModel
            where TViewModelTo : IViewModel
        {
            return Navigate(navigation, typeof(TViewModelFrom), typeof(TViewModelTo), contextData);
        }
    }
}
