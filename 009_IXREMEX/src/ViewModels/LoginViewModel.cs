/*
 * Drives the login screen. On navigation it asks the login service for a target URL and then the
 * app version. When the version exceeds 0.7, it prompts the user and opens the platform store;
 * otherwise it tries an automatic login with the stored registered user. The login command repeats
 * the version check, validates both credentials, logs in, saves the user with the typed
 * credentials, registers for push and routes to registration or insurances. LoginVisible and
 * IsBusy are the shared UI state that both paths toggle.
 */
using Quatadex.Mobile.Core.Settings;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IXREMEX.ViewModels
{
    /// <summary>
    /// Login view model
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        #region Private Attributes

        private readonly ILoginService _loginService;
        private readonly IUserRegistrationService _userRegistrationService;
        private readonly IPushManager _pushManager;
        /// <summary>
        /// Read once in the constructor; it supplies the store links used by GetUrlStore.
        /// </summary>
        private readonly ApplicationSettings _applicationSettings;
        /// <summary>
        /// Starts false, so the login form stays hidden until the version and stored-user checks
        /// finish or fail.
        /// </summary>
        private bool _loginVisible;
        private string _credentialNif;
        private string _credentialPassword;
        private string _errorMessage;
        private bool _showError;
        private ICommand _loginCommand;
        private ICommand _restorePasswordCommand;

        #endregion

        #region Constructor

        public LoginViewModel(
            IViewModelServicesFactory serviceFactory, 
            ILoginService loginService,
            IUserRegistrationService userRegistrationService,
            IPushManager pushManager,
            ISettingsFactory<ApplicationSettings> settingsFactory)
            : base(serviceFactory)
        {
            _loginService = loginService;
            _userRegistrationService = userRegistrationService;
            _pushManager = pushManager;
            _applicationSettings = settingsFactory.GetSettings();
        }

        #endregion

        #region Commands

        public ICommand LoginCommand
        {
            get
            {
                // Created lazily on first read and then cached, so bindings always receive the
                // same command instance.
                _loginCommand = _loginCommand ?? new Xamarin.Forms.Command(sender => LoginCommandExecute());
                return _loginCommand;
            }
        }

        public ICommand RestorePasswordCommand
        {
            get
            {
                _restorePasswordCommand = _restorePasswordCommand ?? new Xamarin.Forms.Command(sender => RestorePasswordCommandExecute());
                return _restorePasswordCommand;
            }
        }

        #endregion

        #region Binding Properties

        public bool LoginVisible
        {
            get { return _loginVisible; }
            set
            {
                _loginVisible = value;
                OnPropertyChanged();
            }
        }

        public string CredentialNif
        {
            get { return _credentialNif; }
            set
            {
                _credentialNif = value;
                OnPropertyChanged();
            }
        }

        public string CredentialPassword
        {
            get { return _credentialPassword; }
            set
            {
                _credentialPassword = value;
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

        #region View Model Override
        /// <inheritdoc />
        public override void Navigate()
        {
            base.SetCurrentPage("LoginView");

            CheckAppVersion();
        }
        #endregion

        #region Handle Events
        /// <summary>
        /// Fire-and-forget start-up sequence called from Navigate. Exceptions from the URL, version
        /// or automatic-login steps are caught here and only reveal the login form.
        /// </summary>
        private async void CheckAppVersion()
        {
            try
            {
                IsBusy = true;
                // Awaited before the version query, so the two service calls run in this order.
                await _loginService.GetUrlToApply();

                var versionApp = await _loginService.GetAppVersion();

                // With a returned version of 0.8 the user is told to update and is sent to the
                // store; 0.7 or lower continues to the stored-user check. On the update path
                // LoginVisible is never set, so the form stays hidden.
                if (versionApp > 0.7)
                {
                    await CurrentPage.DisplayAlert(Properties.Resources.NewVersion, Properties.Resources.NewVwrsionMessage, Properties.Resources.Accept);
                    LoadStore();
                    return;
                }

                await CheckCurrentUser();
            }
            catch (Exception)
            {
                LoginVisible = true;
            }
            finally
            {
                // Also runs after CheckCurrentUser, so IsBusy ends false even when the
                // automatic-login path has already cleared it.
                IsBusy = false;
            }
        }

        private async void LoadStore()
        {
            await Xamarin.Essentials.Browser.OpenAsync(new Uri(GetUrlStore()));
        }

        /// <summary>
        /// Picks the store link by runtime platform; on any platform other than Android or iOS the
        /// result stays an empty string.
        /// </summary>
        private string GetUrlStore()
        {
            var result = string.Empty;
            var urlAndroid = _applicationSettings.StoreLinkAndroid;
            var urlIos = _applicationSettings.StoreLinkIos;

            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Xamarin.Forms.Device.Android:
                    result = urlAndroid;
                    break;
                case Xamarin.Forms.Device.iOS:
                    result = urlIos;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Automatic login for a stored, registered user. LoginVisible is set true first, so the
        /// manual form simply appears when there is no stored user or the user is not registered.
        /// Otherwise the form is hidden while logging in with the saved name and password, and the
        /// finally block shows it again whatever the outcome.
        /// </summary>
        private async Task CheckCurrentUser()
        {
            LoginVisible = true;
            var user = _userRegistrationService.GetCurrentUser();

            if (user != null && user.Registered)
            {
                try
                {
                    LoginVisible = false;
                    IsBusy = true;
                    // Copies the saved credentials into the bound fields, so a failed automatic
                    // attempt leaves them pre-filled for a manual retry.
                    CredentialNif = user.UserName;
                    CredentialPassword = user.Password;

                    var loginUser = await _loginService.DoLogin(user.UserName, user.Password);

                    if (loginUser == null)
                    {
                        await CurrentPage.DisplayAlert(Properties.Resources.Login, Properties.Resources.ErrorCredentials, Properties.Resources.Accept);
                        return;
                    }

                    _pushManager.TryRegisterPush();

                    // Only a user the server reports as registered is taken to the insurances
                    // screen; otherwise the login form is left showing.
                    if (loginUser.Registered)
                    {
                        this.NavigateTo<InsurancesViewModel>(CurrentPage.PageNavigation);
                    }
                }
                catch (Exception e)
                {
                    await CurrentPage.DisplayAlert(Properties.Resources.Login, Properties.Resources.ErrorConnection, Properties.Resources.Accept);
                }
                finally
                {
                    LoginVisible = true;
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// The IsBusy guard ignores taps while a login or the start-up check is running. The
        /// version check is repeated here so an outdated app cannot log in manually either.
        /// </summary>
        private async void LoginCommandExecute()
        {
            if (!IsBusy)
            {
                try
                {
                    ShowError = false;
                    IsBusy = true;
                    var versionApp = await _loginService.GetAppVersion();

                    if (versionApp > 0.7)
                    {
                        await CurrentPage.DisplayAlert(Properties.Resources.NewVersion, Properties.Resources.NewVwrsionMessage, Properties.Resources.Accept);
                        LoadStore();
                        return;
                    }

                    // A null or empty NIF or password stops here, before any login call.
                    if (string.IsNullOrEmpty(CredentialNif) || string.IsNullOrEmpty(CredentialPassword))
                    {
                        await CurrentPage.DisplayAlert(Properties.Resources.Login, Properties.Resources.ErrorRequiredFields, Properties.Resources.Accept);
                        return;
                    }

                    var user = await _loginService.DoLogin(CredentialNif, CredentialPassword);

                    if (user == null)
                    {
                        await CurrentPage.DisplayAlert(Properties.Resources.Login, Properties.Resources.ErrorCredentials, Properties.Resources.Accept);
                        return;
                    }
                    // The returned user is stored with the typed credentials, which is what lets
                    // CheckCurrentUser log in automatically on a later visit.
                    user.UserName = CredentialNif;
                    user.Password = CredentialPassword;
                    _userRegistrationService.SaveNewUser(user);

                    _pushManager.TryRegisterPush();

                    // A successful login for a user who is not yet registered goes to the
                    // registration flow instead of the insurances list.
                    if (!user.Registered)
                    {
                        this.NavigateTo<RegisterViewModel>(CurrentPage.PageNavigation);
                        return;
                    }

                    this.NavigateTo<InsurancesViewModel>(CurrentPage.PageNavigation);
                }
                catch (Exception e)
                {
                    await CurrentPage.DisplayAlert(Properties.Resources.Login, Properties.Resources.ErrorConnection, Properties.Resources.Accept);
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }

        private void RestorePasswordCommandExecute()
        {
            this.NavigateTo<RestorePasswordViewModel>(CurrentPage.PageNavigation);
        }
        #endregion
    }
}
