/*
 * Lists the user's push notifications returned by the push manager. Navigate pushes the page and
 * then loads the list, and RefreshCommand loads it again. ShowError and ErrorMessage serve both an
 * empty result and a failed load, with different texts. GoBackCommand pops the page.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;
using IXREMEX.Properties;

namespace IXREMEX.ViewModels.Menu
{
    using Resources = IXREMEX.Properties.Resources;


    public class NotificationsViewModel : BaseViewModel
    {
        private readonly IPushManager _pushManager;

        private ObservableCollection<PushUserInfo> _notificationsList;
        private string _errorMessage;
        private bool _showError;

        private ICommand _goBackCommand;
        private ICommand _refreshCommand;

        public NotificationsViewModel(IViewModelServicesFactory serviceFactory,
            IPushManager pushManager) : base(serviceFactory)
        {
            _pushManager = pushManager;
        }

        /// <summary>
        /// The list is loaded only after the push has completed, without being awaited.
        /// </summary>
        public override async void Navigate()
        {
            await PushPage(Navigation, "NotificationsView");
            SetInitialState();
        }

        public ObservableCollection<PushUserInfo> NotificationsList
        {
            get => _notificationsList;
            set
            {
                _notificationsList = value;
                OnPropertyChanged("NotificationsList");
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        public bool ShowError
        {
            get => _showError;
            set
            {
                _showError = value;
                OnPropertyChanged("ShowError");
            }
        }

        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Command((sender) => GoBackCommandExecute());
                return _goBackCommand;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                _refreshCommand = _refreshCommand ?? new Command((sender) => RefreshCommandExecute());
                return _refreshCommand;
            }
        }

        private void RefreshCommandExecute()
        {
            SetInitialState();
        }

        private async void GoBackCommandExecute()
        {
            await PopPage(Navigation, CurrentPage);
        }

        /// <summary>
        /// Called from Navigate and RefreshCommandExecute. ShowError is cleared before each load,
        /// so a refresh that finds notifications hides an earlier empty or connection message.
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                ShowError = false;
                IsBusy = true;

                var listUser = await _pushManager.GetUserPushInfo();

                // Each load builds a new collection from the returned sequence, so a refresh
                // replaces the whole list rather than merging into it. A null sequence makes this
                // constructor throw, which then shows the connection error.
                NotificationsList = new ObservableCollection<PushUserInfo>(listUser);

                // A successful but empty result is shown through the same error fields, using the
                // empty-notifications text.
                if (!NotificationsList.Any())
                {
                    ShowError = true;
                    ErrorMessage = Resources.NotificationsEmpty;
                }
            }
            catch (Exception)
            {
                // On failure NotificationsList keeps whatever the last successful load put there.
                ShowError = true;
                ErrorMessage = Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
