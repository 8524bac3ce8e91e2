/*
 * Navigates between view models by sending a message instead of building pages. Both Navigate
 * overloads pack the page navigation, the source and target view-model types and the context data
 * into a ViewModelNavigationMessage, then hand it to the injected INavigationCenter.
 */
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.ViewModels;
using System;

namespace Quatadex.Mobile.Core.Messaging
{
    public class MessagingViewModelNavigation : IViewModelNavigation
    {
        private readonly INavigationCenter _navigationCenter;

        public MessagingViewModelNavigation(INavigationCenter navigationCenter)
        {
            _navigationCenter = navigationCenter;
        }

        public IViewModel Navigate(IPageNavigation navigation, Type viewModelTypeFrom, Type viewModelTypeTo, object contextData = null)
        {
            var message = ViewModelNavigationMessage.GetNavigationMessage(navigation, viewModelTypeFrom, viewModelTypeTo, contextData);
            _navigationCenter.SendMessage(message);
            // No view model is produced here, so callers get null.
            return null;
        }

        public IViewModel Navigate<TViewModelFrom, TViewModelTo>(IPageNavigation navigation, object contextData = null)
            where TViewModelFrom : IViewModel
            where TViewModelTo : IViewModel
        {
            return Navigate(navigation, typeof(TViewModelFrom), typeof(TViewModelTo), contextData);
        }
    }
}
