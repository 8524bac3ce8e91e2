/*
 * Data carried from a navigation request to INavigationCenter: page navigation, source and target
 * view-model types, and optional context data. The two factories fill the same four properties,
 * one from generic arguments and one from Type values. GetNavigationMessage<A,B>(nav) gives the
 * same values as GetNavigationMessage(nav, typeof(A), typeof(B)), and NavigationMessageEntry is
 * fixed to the shared constant.
 */
using Quatadex.Mobile.Core.Navigation;
using System;

namespace Quatadex.Mobile.Core.Messaging
{
    public class ViewModelNavigationMessage
    {
        public Type ViewModelTypeFrom { get; set; }
        public Type ViewModelTypeTo { get; set; }
        public object ContextData { get; set; }
        public IPageNavigation Navigation { get; set; }

        public string NavigationMessageEntry => MessagingConstants.ViewModelNavigationMessageEntry;

        public static ViewModelNavigationMessage GetNavigationMessage<TFrom, TTo>(IPageNavigation navigation, object contextData = null)
        {
            return new ViewModelNavigationMessage { ViewModelTypeFrom = typeof(TFrom), ViewModelTypeTo = typeof(TTo), ContextData = contextData, Navigation = navigation };
        }

        public static ViewModelNavigationMessage GetNavigationMessage(IPageNavigation navigation, Type fromViewModelType, Type toViewModelType, object contextData = null)
        {
            return new ViewModelNavigationMessage { ViewModelTypeFrom = fromViewModelType, ViewModelTypeTo = toViewModelType, ContextData = contextData, Navigation = navigation };
        }
    }
}
