/*
 * Gives every view model change notification, an IsBusy flag and navigation helpers, all built on
 * the services the constructor takes from IViewModelServicesFactory. Navigation to another view
 * model goes through IViewModelNavigation, with this type as the origin. Pages are built or pushed
 * by INavigationEngine, and the result is stored in CurrentPage. The dialog helpers and the
 * parameterless navigation helpers rely on CurrentPage, so it must be set first, for example by
 * SetCurrentPage or PushPage. The BusyAction and NavigateToViewModel overloads set IsBusy around
 * the work, clear it in finally, and only then choose and run what follows.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Messaging.Dialogs;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Navigation.Messaging;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.Threading;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;

namespace IXREMEX.ViewModels
{
    /// <summary>
    /// Base of the app's view models: bindable, and navigates through the services of
    /// IViewModelServicesFactory (view models by type, pages by their name in the navigation
    /// definitions).
    /// </summary>
    public abstract class BaseViewModel : IViewModel, INotifyPropertyChanged
    {
        private readonly IViewModelNavigation _viewModelNavigation;
        private readonly INavigationEngine _navigationEngine;
        private readonly IIocContainer _iocContainer;
        private readonly IMainThreadingManager _mainThreadingManager;
        private bool _isBusy;

        protected BaseViewModel(IViewModelServicesFactory serviceFactory)
        {
            _viewModelNavigation = serviceFactory.GetViewModelNavigationService();
            _navigationEngine = serviceFactory.GetNavigationEngine();
            _iocContainer = serviceFactory.GetIocContainer();
            _mainThreadingManager = serviceFactory.GetMainThreadingManager();
            MessagingCenter = serviceFactory.GetMessagingCenter();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected Quatadex.Mobile.Core.Navigation.Messaging.IMessagingCenter MessagingCenter { get; }

        /// <summary>
        /// Set from outside. In this class only PopCurrentPage reads it; the other navigation
        /// helpers use CurrentPage.PageNavigation instead.
        /// </summary>
        public IPageNavigation Navigation { get; set; }
        public IPage CurrentPage { get; set; }
        public object ContextData { get; set; }
        public Type ViewModelFromType { get; set; }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // PropertyChanged is raised on every assignment, even when the value has not
                // changed.
                _isBusy = value;
                // CallerMemberName fills in "IsBusy" here, so bindings on IsBusy refresh.
                OnPropertyChanged();
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Navigate()
        {
        }

        /// <summary>
        /// Builds the named page bound to this view model without pushing it (the first page).
        /// </summary>
        protected void SetCurrentPage(string pageName)
        {
            CurrentPage = _navigationEngine.GetPage(pageName, this);
        }

        /// <summary>
        /// Sends a dialog to the page subscribed under messageKey (its SubscribeToDisplayAlertMessage).
        /// </summary>
        protected void SendDisplayAlertMessage(DialogMessage message, string messageKey, Action<DialogMessageResult> callback)
        {
            MessagingCenter.SendMessage(message, messageKey, callback);
        }

        public IViewModel NavigateTo(IPageNavigation navigation, Type viewModelType, object contextData = null)
        {
            // GetType() passes the runtime subclass, not BaseViewModel, as the view model
            // navigated from.
            return _viewModelNavigation.Navigate(navigation, GetType(), viewModelType, contextData);
        }

        public IViewModel NavigateTo<TViewModel>(IPageNavigation navigation, object contextData = null) where TViewModel : IViewModel
        {
            return NavigateTo(navigation, typeof(TViewModel), contextData);
        }

        public IViewModel NavigateToValidated<T>(object contextData = null) where T : IViewModel
        {
            // Reads CurrentPage.PageNavigation, so CurrentPage must already be set.
            return NavigateToValidated<T>(CurrentPage.PageNavigation, contextData);
        }

        /// <summary>
        /// Navigates only when no view model of that type is already on the navigation stack.
        /// </summary>
        public IViewModel NavigateToValidated<TViewModel>(IPageNavigation navigation, object contextData = null) where TViewModel : IViewModel
        {
            if (_navigationEngine.ContainsViewModelOnNavigation(navigation, typeof(TViewModel)))
                return null;
            return NavigateTo<TViewModel>(navigation, contextData);
        }

        public async Task<IPage> PushPage(IPageNavigation navigation, string pageName)
        {
            // CurrentPage now points at the pushed page, so later dialogs and navigation helpers
            // act on it.
            CurrentPage = await _navigationEngine.PushPage(navigation, pageName, this);
            return CurrentPage;
        }

        public Task<IPage> PopPage(IPageNavigation navigation, IPage page)
        {
            // Popping does not change CurrentPage.
            return _navigationEngine.PopPage(navigation, page);
        }

        public IPage GetPage<TViewModel>(string pageName) where TViewModel : IViewModel
        {
            return GetPage(pageName, typeof(TViewModel));
        }

        public IPage GetPage(string pageName, Type viewModelType)
        {
            // The page's view model is resolved from the IoC container by type, rather than being
            // this instance as in SetCurrentPage.
            return _navigationEngine.GetPage(pageName, (IViewModel)_iocContainer.GetInstance(viewModelType));
        }

        public Task PopCurrentPage()
        {
            return PopPage(Navigation, CurrentPage);
        }

        public async Task PopForced(Type view)
        {
            // Compares the exact runtime type, so a subclass of view does not match. Nothing
            // happens when no page is set.
            if (CurrentPage != null && CurrentPage.GetType() == view)
                await PopCurrentPage();
        }

        public void ShowDialogMessage(string message, string title)
        {
            // DisplayAlert is queued to the main thread. CurrentPage is read when the action runs,
            // not when it is queued.
            _mainThreadingManager.LaunchInMainThread(async () =>
                await CurrentPage.DisplayAlert(title, message, Properties.Resources.Accept));
        }

        public void ShowDialogMessageWithCancel(string message, string title)
        {
            _mainThreadingManager.LaunchInMainThread(async () =>
                await CurrentPage.DisplayAlert(title, message, Properties.Resources.Accept, Properties.Resources.Cancel));
        }

        public void CloseDialogMessage(ProcessErrorEnum? error = null)
        {
            IsBusy = false;
        }

        public void NavigateToViewModel<T>() where T : IViewModel
        {
            NavigateTo<T>(CurrentPage.PageNavigation);
        }

        public void NavigateToViewModel<T>(Task<object> preActionToNavigate) where T : IViewModel
        {
            // With no error message, a failing pre-action only clears IsBusy and does not
            // navigate.
            NavigateToViewModel<T>(preActionToNavigate, null, null);
        }

        /// <summary>
        /// Awaits the pre-action and hands its result to the view model navigated to; if it fails,
        /// shows errorMessage instead (when given).
        /// </summary>
        public async void NavigateToViewModel<T>(Task<object> preActionToNavigate, string errorMessage, string errorTitle) where T : IViewModel
        {
            object result;
            try
            {
                IsBusy = true;
                // The awaited result becomes the context data of the target view model. A faulted
                // task rethrows here.
                result = await preActionToNavigate;
            }
            catch (Exception)
            {
                // Any exception lands here. Without errorMessage the user is shown nothing, and no
                // navigation happens.
                if (errorMessage != null)
                    ShowDialogMessage(errorMessage, errorTitle);
                return;
            }
            finally
            {
                // Runs before both the dialog and the navigation, so IsBusy is already false on
                // either path.
                IsBusy = false;
            }
            NavigateTo<T>(CurrentPage.PageNavigation, result);
        }

        public void NavigateToViewModel<T>(Func<object> preActionToNavigate, string errorMessage, string errorTitle) where T : IViewModel
        {
            // Task.Run runs the delegate on a thread-pool thread, so it must not touch the UI. Its
            // exceptions reach the catch above through the awaited task.
            NavigateToViewModel<T>(Task.Run(preActionToNavigate), errorMessage, errorTitle);
        }

        public T BusyAction<T>(Func<T> action)
        {
            // The null spec selects the synchronous overload with optional parameters, so no
            // follow-up action runs.
            return BusyAction(action, null);
        }

        public void BusyAction(Action action)
        {
            // Wraps the Action as a function returning null, so it shares the generic overload's
            // IsBusy handling.
            BusyAction(() => { action(); return (object)null; });
        }

        /// <summary>
        /// Runs action with IsBusy set; then actionOk gets the result if spec accepts it (or there
        /// is no spec), actionKo otherwise.
        /// </summary>
        public async Task<T> BusyAction<T>(Func<Task<T>> action, Func<T, bool> spec = null, Action<T> actionOk = null, Action<T> actionKo = null, bool runActionsInMainThread = false)
        {
            T result;
            try
            {
                IsBusy = true;
                // If action throws, finally clears IsBusy and the exception propagates, so no
                // follow-up action runs.
                result = await action();
            }
            finally
            {
                IsBusy = false;
            }
            // Runs only after IsBusy is cleared. With runActionsInMainThread it is only queued, so
            // this method may return before it runs.
            RunResultAction(result, spec, actionOk, actionKo, runActionsInMainThread);
            return result;
        }

        public T BusyAction<T>(Func<T> action, Func<T, bool> spec = null, Action<T> actionOk = null, Action<T> actionKo = null, bool runActionsInMainThread = false)
        {
            T result;
            try
            {
                IsBusy = true;
                result = action();
            }
            finally
            {
                IsBusy = false;
            }
            RunResultAction(result, spec, actionOk, actionKo, runActionsInMainThread);
            return result;
        }

        public Task<T> BusyActionAsync<T>(Func<Task<T>> action)
        {
            // The null spec steers the call to the full async overload, with no follow-up actions.
            return BusyAction<T>(action, null);
        }

        private void RunResultAction<T>(T result, Func<T, bool> spec, Action<T> actionOk, Action<T> actionKo, bool runActionsInMainThread)
        {
            // A missing spec picks actionOk. For example, with spec r => r > 0 a result of 0 picks
            // actionKo. If the chosen action is null nothing runs, even when the other one was
            // given.
            var resultAction = spec == null || spec(result) ? actionOk : actionKo;
            if (resultAction == null)
                return;
            if (runActionsInMainThread)
                _mainThreadingManager.LaunchInMainThread(() => resultAction(result));
            else
                resultAction(result);
        }

        public virtual void Dispose()
        {
        }
    }
}
