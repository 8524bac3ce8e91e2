/*
 * Handles password recovery: the user supplies a NIF and an e-mail, and the login service is asked
 * to recover the password. A non-empty reply is treated as the failure reason and shown as an
 * error. On success a confirmation alert is shown and the page is popped. Navigate only pushes the
 * view, and both commands end by popping it.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Services;
using System;
using System.Windows.Input;

namespace IXREMEX.ViewModels
{
    public class RestorePasswordViewModel : BaseViewModel
    {
        #region Private Attributes

        private readonly ILoginService _loginService;

        private string _responseValue;
        private string _restoreValueNif;
        private string _restoreValueEmail;
        private string _errorMessage;
        private bool _showError;
        /// <summary>
        /// Bound by the view and cleared at the start of every recovery attempt.
        /// </summary>
        private bool _showSuccessRecoverMessage;
        private ICommand _goBackCommand;
        private ICommand _recoverPasswordCommand;

        #endregion

        #region Constructor

        public RestorePasswordViewModel(
            IViewModelServicesFactory serviceFactory,
            ILoginService loginService)
            : base(serviceFactory)
        {
            _loginService = loginService;
        }

        #endregion

        #region Implement ViewModel

        /// <summary>
        /// Only pushes the page, so the NIF and e-mail fields start unset.
        /// </summary>
        public override async void Navigate()
        {
            await PushPage(Navigation, "RestorePasswordView");
        }
        #endregion

        #region Binding Properties

        public string ResponseValue
        {
            get { return _responseValue; }
            set
            {
                _responseValue = value;
                OnPropertyChanged();
            }
        }

        public string RestoreValueNif
        {
            get { return _restoreValueNif; }
            set
            {
                _restoreValueNif = value;
                OnPropertyChanged();
            }
        }

        public string RestoreValueEmail
        {
            get { return _restoreValueEmail; }
            set
            {
                _restoreValueEmail = value;
                OnPropertyChanged();
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }

            set
            {
                _errorMessage = value;
                OnPropertyChanged();
            }
        }

        public bool ShowError
        {
            get
            {
                return _showError;
            }

            set
            {
                _showError = value;
                OnPropertyChanged();
            }
        }

        public bool ShowSuccessRecoverMessage
        {
            get
            {
                return _showSuccessRecoverMessage;
            }

            set
            {
                _showSuccessRecoverMessage = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Commands

        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Xamarin.Forms.Command(sender => GoBackCommandExecute());
                return _goBackCommand;
            }
        }

        public ICommand RecoverPasswordCommand
        {
            get
            {
                _recoverPasswordCommand = _recoverPasswordCommand ?? new Xamarin.Forms.Command(sender => RecoverPasswordCommandExecute());
                return _recoverPasswordCommand;
            }
        }

        /// <summary>
        /// Both fields must be non-empty before the service is called. The reply is read as error
        /// text: a non-empty value is appended to RecoverFailedMessage, while null or empty means
        /// success.
        /// </summary>
        private async void RecoverPasswordCommandExecute()
        {
            try
            {
                ShowError = false;
                ShowSuccessRecoverMessage = false;

                if (string.IsNullOrEmpty(RestoreValueNif) || string.IsNullOrEmpty(RestoreValueEmail))
                {
                    ShowError = true;
                    ErrorMessage = Properties.Resources.ErrorRequiredFields;
                    return;
                }

                IsBusy = true;
                var message = await _loginService.RecoverPassword(RestoreValueNif, RestoreValueEmail);
                
                if (!string.IsNullOrEmpty(message))
                {
                    ShowError = true;
                    // For example, a reply of "X" shows RecoverFailedMessage followed directly by
                    // "X", with no separator added.
                    ErrorMessage = Properties.Resources.RecoverFailedMessage + message;
                    return;
                }

                await CurrentPage.DisplayAlert(Properties.Resources.RestorePassword, Properties.Resources.RecoverSuccessMessage, Properties.Resources.Accept);
                // Called without awaiting, so the finally block clears IsBusy as soon as the pop
                // has started.
                GoBackCommandExecute();
            }
            catch (Exception e)
            {
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Used both by the back command and by the successful recovery path.
        /// </summary>
        private async void GoBackCommandExecute()
        {
            await PopPage(Navigation, CurrentPage);
        }
        #endregion
    }
}
