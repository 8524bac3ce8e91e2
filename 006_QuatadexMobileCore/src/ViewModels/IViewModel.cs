/*
 * Declares the disposable base view-model contract. It holds the page navigation, the current
 * page, context data and a source view-model type. It also offers navigation to other view models,
 * page push and pop, dialog display, and actions wrapped as busy work.
 */
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Pages;
using System;
using System.Threading.Tasks;

namespace Quatadex.Mobile.Core.ViewModels
{
    public interface IViewModel : IDisposable
    {
        Navigation.IPageNavigation Navigation { get; set; }
        Pages.IPage CurrentPage { get; set; }
        object ContextData { get; set; }
        Type ViewModelFromType { get; set; }

        void Navigate();
        IViewModel NavigateTo(IPageNavigation navigation, Type viewModelType, object contextData = null);
        IViewModel NavigateTo<TViewModel>(IPageNavigation navigation, object contextData = null) where TViewModel : IViewModel;
        /// <summary>
        /// Unlike the overload below, this one takes no IPageNavigation argument.
        /// </summary>
        IViewModel NavigateToValidated<T>(object contextData = null) where T : IViewModel;
        IViewModel NavigateToValidated<TViewModel>(IPageNavigation navigation, object contextData = null) where TViewModel : IViewModel;
        Task<IPage> PushPage(IPageNavigation navigation, string pageName);
        Task<IPage> PopPage(IPageNavigation navigation, IPage page);
        IPage GetPage<TViewModel>(string pageName) where TViewModel : IViewModel;
        IPage GetPage(string pageName, System.Type viewModelType);
        Task PopCurrentPage();
        Task PopForced(System.Type view);
        void ShowDialogMessage(string message, string title);
        void ShowDialogMessageWithCancel(string message, string title);
        /// <summary>
        /// The error is nullable and optional, so callers may pass no ProcessErrorEnum at all.
        /// </summary>
        void CloseDialogMessage(ProcessErrorEnum? error = null);
        void NavigateToViewModel<T>() where T : IViewModel;
        /// <summary>
        /// These overloads differ in the pre-action they take: a Task of object or a Func of
        /// object. The last two also take an error message and an error title.
        /// </summary>
        void NavigateToViewModel<T>(Task<object> preActionToNavigate) where T : IViewModel;
        void NavigateToViewModel<T>(Task<object> preActionToNavigate, string errorMessage, string errorTitle) where T : IViewModel;
        void NavigateToViewModel<T>(Func<object> preActionToNavigate, string errorMessage, string errorTitle) where T : IViewModel;
        T BusyAction<T>(Func<T> action);
        void BusyAction(Action action);
        /// <summary>
        /// Besides the action, this optionally takes a spec predicate over the result, actionOk and
        /// actionKo callbacks, and a runActionsInMainThread flag.
        /// </summary>
        Task<T> BusyAction<T>(Func<Task<T>> action, Func<T, bool> spec = null, Action<T> actionOk = null, Action<T> actionKo = null, bool runActionsInMainThread = false);
        T BusyAction<T>(Func<T> action, Func<T, bool> spec = null, Action<T> actionOk = null, Action<T> actionKo = null, bool runActionsInMainThread = false);
        Task<T> BusyActionAsync<T>(Func<Task<T>> action);
    }
}
