/*
 * Declares navigation from one view-model type to another on an IPageNavigation, by System.Type or
 * by generic arguments, with optional context data, returning an IViewModel.
 */
using Quatadex.Mobile.Core.ViewModels;

namespace Quatadex.Mobile.Core.Navigation
{
    public interface IViewModelNavigation
    {
        IViewModel Navigate(IPageNavigation navigation, System.Type viewModelTypeFrom, System.Type viewModelTypeTo, object contextData = null);
        IViewModel Navigate<TViewModelFrom, TViewModelTo>(IPageNavigation navigation, object contextData = null)
            where TViewModelFrom : IViewModel
            where TViewModelTo : IViewModel;
    }
}
