/*
 * Runs user registration in two steps. First the user enters a telephone number, which is sent
 * with the current user's id to the registration service. Then the user enters the received code
 * to complete registration and reach the insurances screen. Navigate pre-fills the form from the
 * stored user, shows only the register panel and listens for a logout message that pops the page.
 * Three visibility flags select which panel the view shows, and ShowError, ErrorMessage and IsBusy
 * carry feedback across both steps.
 */
using Quatadex.Mobile.Core.Platform;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Sms;
using System;
using System.Windows.Input;

namespace IXREMEX.ViewModels
{
    /// <summary>
    /// Pantalla de registro del usuario
    /// </summary>
    public class RegisterViewModel : BaseViewModel
    {
        #region Private Attributes
        private readonly IUserRegistrationService _userRegistrationService;
        private readonly IPlatformService _platformService;
        private readonly ISmsService _smsService;

        private string _registerName;
        private string _registerSurname;
        private string _registerNif;
        private string _registerTelf;
        private string _registerCode;
        private string _verificationCode;
        /// <summary>
        /// These panel flags are set together through SetVisibilityPanels, and each of the shown
        /// steps makes exactly one of them true.
        /// </summary>
        private bool _showRegisterPanel;
        private bool _showRecivingSmsPanel;
        private bool _showInsertCodePanel;
        private string _errorMessage;
        private bool _showError;

        private ICommand _doRegistrationCommand;
        private ICommand _verifyCodeCommand;
        private ICommand _goBackCommand;

        #endregion

        #region Constructor
        public RegisterViewModel(
            IViewModelServicesFactory serviceFactory,
            IUserRegistrationService userRegistrationService,
            IPlatformService platformService,
            ISmsService smsService)
            : base(serviceFactory)
        {
            _userRegistrationService = userRegistrationService;
            _platformService = platformService;
            _smsService = smsService;
        }
        #endregion

        #region Commands

        public ICommand DoRegistrationCommand
        {
            get
            {
                _doRegistrationCommand = _doRegistrationCommand ?? new Xamarin.Forms.Command(sender => DoRegistrationCommandExecute());
                return _doRegistrationCommand;
            }
        }

        public ICommand VerifyCodeCommand
        {
            get
            {
                _verifyCodeCommand = _verifyCodeCommand ?? new Xamarin.Forms.Command(sender => VerifyCodeCommandExecute());
                return _verifyCodeCommand;
            }
        }

        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Xamarin.Forms.Command(sender => GoBackCommandExecute());
                return _goBackCommand;
            }
        }
        #endregion

        #region Binding Properties
        public string RegisterName
        {
            get { return _registerName; }
            set
            {
                _registerName = value;
                OnPropertyChanged();
            }
        }

        public string RegisterSurname
        {
            get { return _registerSurname; }
            set
            {
                _registerSurname = value;
                OnPropertyChanged();
            }
        }

        public string RegisterNif
        {
            get
            {
                return _registerNif;
            }
            set
            {
                _registerNif = value;
                OnPropertyChanged();
            }
        }

        public string RegisterTelf
        {
            get
            {
                return _registerTelf;
            }
            set
            {
                _registerTelf = value;
                OnPropertyChanged();
            }
        }

        public string RegisterCode
        {
            get { return _registerCode; }
            set
            {
                _registerCode = value;
                OnPropertyChanged();
            }
        }

        public string VerificationCode
        {
            get
            {
                return _verificationCode;
            }
            set
            {
                _verificationCode = value;
                OnPropertyChanged();
            }
        }

        public bool ShowRegisterPanel
        {
            get { return _showRegisterPanel; }
            set
            {
                _showRegisterPanel = value;
                OnPropertyChanged();
            }
        }

        public bool ShowRecivingSmsPanel
        {
            get { return _showRecivingSmsPanel; }
            set
            {
                _showRecivingSmsPanel = value;
                OnPropertyChanged();
            }
        }

        public bool ShowInsertCodePanel
        {
            get { return _showInsertCodePanel; }
            set
            {
                _showInsertCodePanel = value;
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
        #endregion

        #region ViewModel Override
        /// <inheritdoc />
        public override async void Navigate()
        {
            // Expects a stored current user: its name, surname, NIF and password pre-fill the
            // form, with the password going into RegisterCode.
            var user = _userRegistrationService.GetCurrentUser();
            RegisterName = user.Name;
            RegisterSurname = user.Surname;
            RegisterNif = user.Nif;
            RegisterCode = user.Password;
            // Only the register panel is visible on entry, and this is set before the page is
            // pushed.
            SetVisibilityPanels(true, false, false);
            await PushPage(Navigation, "RegisterView");
            // A "logout" message whose sender is a string pops this page.
            MessagingCenter.Subscribe<string>(this, "logout", MessagingCenterLogout);
        }
        #endregion

        #region Handle Events

        private async void MessagingCenterLogout(string obj)
        {
            await PopPage(Navigation, CurrentPage);
        }

        /// <summary>
        /// Step one requires a telephone number and then registers it against the stored user's id.
        /// A false result shows ErrorRegistration and keeps the register panel; true switches
        /// straight to the code-entry panel.
        /// </summary>
        private async void DoRegistrationCommandExecute()
        {
            try
            {
                ShowError = false;

                if (string.IsNullOrEmpty(RegisterTelf))
                {
                    ShowError = true;
                    ErrorMessage = Properties.Resources.ErrorRequiredFields;
                    return;
                }

                IsBusy = true;

                // The id comes from the stored user as read at this moment, not from the values
                // captured in Navigate.
                var user = _userRegistrationService.GetCurrentUser();
                var resultRegister = await _userRegistrationService.RegisterUser(user.Id, RegisterTelf);
                
                if (!resultRegister)
                {
                    ShowError = true;
                    ErrorMessage = Properties.Resources.ErrorRegistration;
                    return;
                }

                SetVisibilityPanels(false, false, true);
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
        /// Step two sends the entered code to complete registration of the current user. Success
        /// navigates to insurances; false shows ErrorSmsRegistration and leaves the code panel up
        /// for another attempt.
        /// </summary>
        private async void VerifyCodeCommandExecute()
        {
            try
            {
                ShowError = false;

                if (string.IsNullOrEmpty(VerificationCode))
                {
                    ShowError = true;
                    ErrorMessage = Properties.Resources.ErrorRequiredFields;
                    return;
                }

                IsBusy = true;

                var resultRegister = await _userRegistrationService.RegisterCurrentUserUsingCode(VerificationCode);

                if (!resultRegister)
                {
                    ShowError = true;
                    ErrorMessage = Properties.Resources.ErrorSmsRegistration;
                    return;
                }

                this.NavigateTo<InsurancesViewModel>(CurrentPage.PageNavigation);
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
        /// Back is ignored while a request is running or while the SMS-waiting panel is showing.
        /// </summary>
        private async void GoBackCommandExecute()
        {
            if (!ShowRecivingSmsPanel && !IsBusy)
            {
                await PopPage(Navigation, CurrentPage);
            }
        }

        /// <summary>
        /// Arguments are in this order: register panel, SMS-waiting panel, code-entry panel.
        /// </summary>
        private void SetVisibilityPanels(bool registerPanel, bool recivingSmsPanel, bool insertCodePanel)
        {
            ShowRegisterPanel = registerPanel;
            ShowRecivingSmsPanel = recivingSmsPanel;
            ShowInsertCodePanel = insertCodePanel;
        }

        #endregion
    }
}
