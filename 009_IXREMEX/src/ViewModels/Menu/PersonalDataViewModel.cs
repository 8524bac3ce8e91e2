/*
 * Shows the logged-in user's data and lets it be edited on a copy. SetInitialState loads UserData
 * from the login service. EditCommand clones it into UserDataEdit and sets ShowEdit, so the form
 * works on UserDataEdit and UserData changes only after SaveEditCommand succeeds. While editing,
 * GoBackCommand and CancelEditCommand only hide the form; otherwise GoBackCommand pops the page.
 * ChangePasswordCommand opens the change-password view model.
 */
using System;
using System.Windows.Input;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.ViewModels.Settings;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;
using IXREMEX.Properties;

namespace IXREMEX.ViewModels.Menu
{
    using Resources = IXREMEX.Properties.Resources;

    public class PersonalDataViewModel : BaseViewModel
    {
        private readonly ILoginService _loginService;

        private string _errorMessage;
        private bool _showError;

        /// <summary>
        /// Holds the data as last loaded or saved, and is the source that every EditCommand clones.
        /// </summary>
        private UserInfo _userData;
        /// <summary>
        /// Bound to the edit form and sent by SaveEditCommandExecute. Each EditCommand replaces it
        /// with a new clone.
        /// </summary>
        private UserInfo _userDataEdit;
        /// <summary>
        /// True while the edit form is shown. GoBackCommandExecute checks it to close editing
        /// instead of leaving the page.
        /// </summary>
        private bool _showEdit;

        private ICommand _goBackCommand;
        private ICommand _refreshCommand;
        private ICommand _editCommand;
        private ICommand _cancelEditCommand;
        private ICommand _saveEditCommand;
        private ICommand _changePasswordCommand;

        public PersonalDataViewModel(IViewModelServicesFactory serviceFactory,
            ILoginService loginService) : base(serviceFactory)
        {
            _loginService = loginService;
        }

        public override async void Navigate()
        {
            await PushPage(Navigation, "PersonalDataView");
            SetInitialState();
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

        public UserInfo UserData
        {
            get => _userData;
            set
            {
                _userData = value;
                OnPropertyChanged("UserData");
            }
        }

        public UserInfo UserDataEdit
        {
            get => _userDataEdit;
            set
            {
                _userDataEdit = value;
                OnPropertyChanged("UserDataEdit");
            }
        }

        public bool ShowEdit
        {
            get => _showEdit;
            set
            {
                _showEdit = value;
                OnPropertyChanged("ShowEdit");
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

        public ICommand EditCommand
        {
            get
            {
                _editCommand = _editCommand ?? new Command(EditCommandExecute);
                return _editCommand;
            }
        }

        public ICommand CancelEditCommand
        {
            get
            {
                _cancelEditCommand = _cancelEditCommand ?? new Command(CancelEditCommandExecute);
                return _cancelEditCommand;
            }
        }

        public ICommand SaveEditCommand
        {
            get
            {
                _saveEditCommand = _saveEditCommand ?? new Command(SaveEditCommandExecute);
                return _saveEditCommand;
            }
        }

        public ICommand ChangePasswordCommand
        {
            get
            {
                _changePasswordCommand = _changePasswordCommand ?? new Command(ChangePasswordCommandExecute);
                return _changePasswordCommand;
            }
        }

        private void RefreshCommandExecute()
        {
            SetInitialState();
        }

        /// <summary>
        /// With the edit form open, back only hides it and the unsaved changes stay in
        /// UserDataEdit; otherwise the page is popped.
        /// </summary>
        private async void GoBackCommandExecute()
        {
            if (ShowEdit)
                ShowEdit = false;
            else
                await PopPage(Navigation, CurrentPage);
        }

        /// <summary>
        /// Does nothing until UserData has loaded. Each call replaces UserDataEdit with
        /// UserData.Clone(), so changes left from a cancelled edit are dropped.
        /// </summary>
        private void EditCommandExecute()
        {
            if (UserData != null)
            {
                UserDataEdit = UserData.Clone();
                ShowEdit = true;
            }
        }

        private void ChangePasswordCommandExecute()
        {
            // Passes null as the context data for the next view model.
            this.NavigateTo<ChangePasswordViewModel>(CurrentPage.PageNavigation, null);
        }

        /// <summary>
        /// Skipped while IsBusy is set, so a second tap during a save does nothing.
        /// </summary>
        private async void SaveEditCommandExecute()
        {
            if (!IsBusy)
            {
                try
                {
                    IsBusy = true;

                    // Sends the edited copy. UserData is updated only when the service returns
                    // true.
                    var result = await _loginService.SaveUserData(UserDataEdit);

                    if (result)
                    {
                        // Stores a clone of the saved copy rather than the UserDataEdit reference
                        // itself.
                        UserData = UserDataEdit.Clone();

                        await CurrentPage.DisplayAlert(Resources.AlentInfo, Resources.HealthRequestResultOk,
                            Resources.Accept);

                        // Called from the edit form, where ShowEdit is true, so this hides the
                        // form instead of leaving the page. It is not awaited.
                        GoBackCommandExecute();
                    }
                    else
                        await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.HealthRequestResultKo,
                            Resources.Accept);
                }
                catch (Exception)
                {
                    // A thrown save error goes to the page's error fields, while a false result
                    // shows an alert. The form stays open in both cases.
                    ShowError = true;
                    ErrorMessage = Resources.ErrorConnection;
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Only hides the form. UserDataEdit keeps the unsaved changes until the next EditCommand
        /// replaces it.
        /// </summary>
        private void CancelEditCommandExecute()
        {
            ShowEdit = false;
        }

        /// <summary>
        /// Called without await from Navigate and RefreshCommandExecute. A null user shows the
        /// no-insurances message, and an exception shows the connection message. In both cases
        /// UserData keeps its previous value.
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                ShowError = false;
                IsBusy = true;

                var currentUser = await _loginService.GetUserData();

                if (currentUser != null)
                    UserData = currentUser;
                else
                {
                    ShowError = true;
                    ErrorMessage = Resources.ErrorNoInsurances;
                }
            }
            catch (Exception)
            {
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
