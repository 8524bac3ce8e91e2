/*
 * Drives the insurance list page. Navigate pushes the view, subscribes to MessagingCenter messages
 * from list item templates and the banner menu, then starts LoadData, which reads the contact
 * configuration first and then the user's insurances into InsurancesList. Item messages branch on
 * InsuranceType: Home items record an incidence in the background and then dial a number or open a
 * sinister flow, while Health items open a health request page. Menu choices navigate to other
 * view models or show confirmation dialogs whose results log the user out or close the app; of
 * these, only logout removes the subscriptions.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Quatadex.Mobile.Core.Messaging.Dialogs;
using Quatadex.Mobile.Core.Settings;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Constants;
using IXREMEX.Controls;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Domain.ConfigApp;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Enums.ConfigApp;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Device;
using IXREMEX.Core.Services.Geolocation;
using IXREMEX.Core.Services.PhoneDialer;
using IXREMEX.Core.Services.PhoneSettings;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using IXREMEX.ViewModels.Documents;
using IXREMEX.ViewModels.Insurances;
using IXREMEX.ViewModels.Menu;
using IXREMEX.ViewModels.OpeningSinister;
using IXREMEX.ViewModels.Permission;
using IXREMEX.ViewModels.Video;
using IXREMEX.ViewModels.VideoCall;
using IXREMEX.Views.Insurances;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IXREMEX.ViewModels
{
    public class InsurancesViewModel : BaseViewModel
    {
        readonly IInsurancesService _insurancesService;
        readonly IPhoneDialerService _phoneDialerService;
        readonly IGeolocationService _geolocationService;
        readonly IPhoneSettingsService _phoneSettingsService;
        readonly IUserRegistrationService _userService;
        readonly IDeviceService _deviceService;
        readonly IConfigAppManager _configAppManager;
        readonly ISettingsFactory<ApplicationSettings> _settingsFactory;

        #region Private Variables

        /// <summary>
        /// True when the fetched contact configuration has a status other than None; it stays at
        /// its last value when the configuration cannot be read.
        /// </summary>
        bool _showButtonContact;
        /// <summary>
        /// Copy of the fetched contact configuration; it stays null until GetConfigContact
        /// succeeds, which keeps the bottom video command from doing anything.
        /// </summary>
        ConfigContact _configContactApp;
        ObservableCollection<Insurance> _insurancesList;
        string _errorMessage;
        bool _showError;
        /// <summary>
        /// True only when the settings AppId equals the literal that MenuBottomCallCommandExecute
        /// also tests.
        /// </summary>
        bool _showVideoButton;

        ICommand _callAssistenceCommand;
        ICommand _callCrashCommand;
        ICommand _logoutCommand;
        ICommand _refreshCommand;
        ICommand _closeAppCommand;

        ICommand _menuBottomInsurancesCommand;
        ICommand _menuBottomCallCommand;
        ICommand _menuBottomVideoCommand;

        #endregion

        public InsurancesViewModel(IViewModelServicesFactory serviceFactory, ILoginService loginService,
                                    IInsurancesService insurancesService, IPhoneDialerService phoneDialerService,
                                    IGeolocationService geolocationService, IPhoneSettingsService phoneSettingsService,
                                    IUserRegistrationService userService, IDeviceService deviceService, IConfigAppManager configAppManager,
                                    ISettingsFactory<ApplicationSettings> settingsFactory)
                                    : base(serviceFactory)
        {
            _insurancesService = insurancesService;
            _phoneDialerService = phoneDialerService;
            _geolocationService = geolocationService;
            _phoneSettingsService = phoneSettingsService;
            _userService = userService;
            _deviceService = deviceService;
            _configAppManager = configAppManager;
            _settingsFactory = settingsFactory;
        }

        /// <summary>
        /// The view is pushed before the handlers are subscribed; LoadData is async void, so
        /// Navigate returns while loading is still in progress.
        /// </summary>
        public override async void Navigate()
        {
            await PushPage(Navigation, "InsurancesView");

            SubscribeEvents();

            LoadData();
        }

        #region Public Properties

        public bool ShowButtonContact
        {
            get => _showButtonContact;
            set
            {
                // Raises PropertyChanged only on an actual change, unlike the plain setters
                // further down, which notify on every assignment.
                if (_showButtonContact != value)
                {
                    _showButtonContact = value;
                    OnPropertyChanged(nameof(ShowButtonContact));
                }
            }
        }

        public ConfigContact ConfigContactApp
        {
            get => _configContactApp;
            set
            {
                if (_configContactApp != value)
                {
                    _configContactApp = value;
                    OnPropertyChanged(nameof(ConfigContactApp));
                }
            }
        }

        /// <summary>
        /// Replaced with a new collection on each successful load rather than updated in place, so
        /// bindings receive a new instance on every refresh.
        /// </summary>
        public ObservableCollection<Insurance> InsurancesList
        {
            get => _insurancesList;
            set
            {
                _insurancesList = value;
                OnPropertyChanged(nameof(InsurancesList));
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        public bool ShowError
        {
            get => _showError;
            set
            {
                _showError = value;
                OnPropertyChanged(nameof(ShowError));
            }
        }

        public bool ShowVideoButton
        {
            get => _showVideoButton;
            set
            {
                _showVideoButton = value;
                OnPropertyChanged(nameof(ShowVideoButton));
            }
        }

        /// <summary>
        /// These two commands use the parameter overload of Command and act only when the command
        /// parameter is an Insurance.
        /// </summary>
        public ICommand CallAssistenceCommand => _callAssistenceCommand = _callAssistenceCommand ?? new Command(CallAssistenceCommandExecute);
        public ICommand CallCrashCommand => _callCrashCommand = _callCrashCommand ?? new Command(CallCrashCommandExecute);
        public ICommand LogoutCommand => _logoutCommand = _logoutCommand ?? new Command(sender =>
        {
            LogoutCommandExecute();
        });
        public ICommand RefreshCommand => _refreshCommand = _refreshCommand ?? new Command(sender =>
        {
            RefreshCommandExecute();
        });
        public ICommand CloseAppCommand => _closeAppCommand = _closeAppCommand ?? new Command(sender =>
        {
            CloseAppCommandExecute();
        });
        public ICommand MenuBottomInsurancesCommand => _menuBottomInsurancesCommand = _menuBottomInsurancesCommand ?? new Command(sender =>
        {
            MenuBottomInsurancesCommandExecute();
        });
        public ICommand MenuBottomCallCommand => _menuBottomCallCommand = _menuBottomCallCommand ?? new Command(sender =>
        {
            MenuBottomCallCommandExecute();
        });
        public ICommand MenuBottomVideoCommand => _menuBottomVideoCommand = _menuBottomVideoCommand ?? new Command(MenuBottomVideoCommandExecute);

        #endregion

        #region Private Methods

        /// <summary>
        /// Status Always opens UrlChat in the system browser, Check opens the operator list, and
        /// any other status does nothing. The Uri constructor requires UrlChat to be an absolute
        /// URI.
        /// </summary>
        async void MenuBottomVideoCommandExecute()
        {
            if (ConfigContactApp != null)
            {
                switch (ConfigContactApp.Status)
                {
                    case ContactStatusEnum.Always:
                        await Browser.OpenAsync(new Uri(ConfigContactApp?.UrlChat), BrowserLaunchMode.SystemPreferred);
                        break;
                    case ContactStatusEnum.Check:
                        NavigateTo<OperatorsListViewModel>(CurrentPage.PageNavigation);
                        break;
                }
            }
        }

        void MenuBottomCallCommandExecute()
        {
            // Same AppId test as ShowVideoButton: a match opens the video page with no context
            // object, anything else dials the contact phone.
            if ("com.ixremex.video" == _settingsFactory.GetSettings().AppId)
            {
                LoadVideoPage(null);
            }
            else
            {
                // Mobile
                CallIxremex();
            }
        }

        void MenuBottomInsurancesCommandExecute()
        {
            LoadData();
        }

        void LoadVideoPage(object obj)
        {
            NavigateTo<VideoViewModel>(CurrentPage.PageNavigation, obj);
        }

        /// <summary>
        /// Reads the contact info from the service and hands ContactTel to the phone dialer; any
        /// failure shows the connection error and clears IsBusy.
        /// </summary>
        async void CallIxremex()
        {
            try
            {
                ShowError = false;
                IsBusy = true;

                var contactDto = await _insurancesService.GetContactInfo();
                _phoneDialerService.OpenPhoneDialer(contactDto.ContactTel);
            }
            catch (Exception ex)
            {
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }

        void SubscribeEvents()
        {
            // Each of the first three subscriptions takes an Insurance payload from a list item
            // template; the banner subscription hands the chosen MenuOptionEnum straight to
            // OptionMenuSelected.
            Xamarin.Forms.MessagingCenter.Subscribe<ListInsurancesAssistenceTemplate, Insurance>(this, MessagingConstants.ListProposalAssistence,
                (sender, obj) =>
                {
                    ListProposalAssistence(sender, obj);
                });

            Xamarin.Forms.MessagingCenter.Subscribe<ListInsurancesDetailTemplate, Insurance>(this, MessagingConstants.ListProposalShowDetail,
                (sender, obj) =>
                {
                    ListProposalShowDetail(sender, obj);
                });

            Xamarin.Forms.MessagingCenter.Subscribe<ListInsurancesSinisterTemplate, Insurance>(this, MessagingConstants.ListProposalSinister,
                (sender, obj) =>
                {
                    ListProposalSinister(sender, obj);
                });

            Xamarin.Forms.MessagingCenter.Subscribe<BannerControl, MenuOptionEnum>
                    (this, MessagingConstants.OptionMenuSelected, OptionMenuSelected);
        }

        /// <summary>
        /// Mirrors SubscribeEvents; the sender type, payload type and message key must match
        /// exactly, or MessagingCenter leaves the handler in place.
        /// </summary>
        void UnSubscribeEvents()
        {
            Xamarin.Forms.MessagingCenter.Unsubscribe<ListInsurancesAssistenceTemplate, Insurance>(this, MessagingConstants.ListProposalAssistence);
            Xamarin.Forms.MessagingCenter.Unsubscribe<ListInsurancesDetailTemplate, Insurance>(this, MessagingConstants.ListProposalShowDetail);
            Xamarin.Forms.MessagingCenter.Unsubscribe<ListInsurancesSinisterTemplate, Insurance>(this, MessagingConstants.ListProposalSinister);
            Xamarin.Forms.MessagingCenter.Unsubscribe<BannerControl, MenuOptionEnum>(this, MessagingConstants.OptionMenuSelected);
        }

        /// <summary>
        /// Menu options not listed in the switch are ignored.
        /// </summary>
        void OptionMenuSelected(BannerControl arg1, MenuOptionEnum optionMenu)
        {
            switch (optionMenu)
            {
                case MenuOptionEnum.PersonalData:
                    MenuPersonalData();
                    break;
                case MenuOptionEnum.Notifications:
                    MenuNotifications();
                    break;
                case MenuOptionEnum.Documents:
                    MenuDocuments();
                    break;
                case MenuOptionEnum.Permissions:
                    MenuPermissions();
                    break;
                case MenuOptionEnum.AboutUs:
                    MenuAboutUs();
                    break;
                case MenuOptionEnum.Contact:
                    MenuContact();
                    break;
                case MenuOptionEnum.Exit:
                    MenuExit();
                    break;
            }
        }

        void MenuPersonalData()
        {
            NavigateTo<PersonalDataViewModel>(CurrentPage.PageNavigation);
        }

        void MenuNotifications()
        {
            NavigateTo<NotificationsViewModel>(CurrentPage.PageNavigation);
        }

        void MenuDocuments()
        {
            NavigateTo<DocumentsViewModel>(CurrentPage.PageNavigation);
        }

        void MenuPermissions()
        {
            NavigateTo<PermissionsViewModel>(CurrentPage.PageNavigation);
        }

        void MenuAboutUs()
        {
            NavigateTo<AboutUsViewModel>(CurrentPage.PageNavigation);
        }

        void MenuContact()
        {
            NavigateTo<ContactViewModel>(CurrentPage.PageNavigation);
        }

        void MenuExit()
        {
            // Exit goes through the same confirmation dialog as the close-app command rather than
            // closing at once.
            CloseAppCommandExecute();
        }

        /// <summary>
        /// Home items first log an incidence with sinister 0 on the thread pool, then read the
        /// fifth character of Botones: '1' opens the auto opening flow, '2' the company flow, and
        /// anything else dials TelfSiniestro. For example, Botones "00002" gives '2' at index 4 and
        /// opens the company flow. Botones must therefore hold at least five characters. Health
        /// items open a health request of type Sinister; other insurance types do nothing.
        /// </summary>
        void ListProposalSinister(ListInsurancesSinisterTemplate template, Insurance insurance)
        {
            switch (insurance.InsuranceType)
            {
                case InsuranceTypeEnum.Home:
                    // Not awaited: navigation or dialing goes ahead while the incidence is being
                    // sent.
                    Task.Run(() => SendNewIncidence(insurance, sinister: 0));

                    var menuOpen = insurance.Botones[4];
                    switch (menuOpen)
                    {
                        case '1':
                            NavigateTo<OpeningSinisterAutoViewModel>(CurrentPage.PageNavigation, insurance);
                            break;
                        case '2':
                            NavigateTo<OpeningSinisterCompanyViewModel>(CurrentPage.PageNavigation, insurance);
                            break;
                        default:
                            _phoneDialerService.OpenPhoneDialer(insurance.TelfSiniestro);
                            break;
                    }
                    break;
                case InsuranceTypeEnum.Health:
                    var requestSinisterModel = new HealthRequestModel()
                    {
                        Insurance = insurance,
                        RequestType = HealthRequestTypeEnum.Sinister
                    };

                    NavigateTo<InsuranceHealthRequestViewModel>(CurrentPage.PageNavigation, requestSinisterModel);
                    break;
            }
        }

        void ListProposalShowDetail(ListInsurancesDetailTemplate template, Insurance insurance)
        {
            // The insurance becomes the ContextData that InsuranceDetailViewModel reads in its
            // Navigate.
            NavigateTo<InsuranceDetailViewModel>(CurrentPage.PageNavigation, insurance);
        }

        /// <summary>
        /// Home items log an incidence with sinister 1 in the background and dial TelfAsistencia;
        /// Health items open a health request of type Assistence; other types do nothing.
        /// </summary>
        void ListProposalAssistence(ListInsurancesAssistenceTemplate template, Insurance insurance)
        {
            switch (insurance.InsuranceType)
            {
                case InsuranceTypeEnum.Home:
                    Task.Run(() => SendNewIncidence(insurance, sinister: 1));
                    _phoneDialerService.OpenPhoneDialer(insurance.TelfAsistencia);
                    break;
                case InsuranceTypeEnum.Health:
                    var requestAssistenceModel = new HealthRequestModel()
                    {
                        Insurance = insurance,
                        RequestType = HealthRequestTypeEnum.Assistence
                    };

                    NavigateTo<InsuranceHealthRequestViewModel>(CurrentPage.PageNavigation, requestAssistenceModel);
                    break;
            }
        }

        void RefreshCommandExecute()
        {
            LoadData();
        }

        /// <summary>
        /// Reads the contact configuration before the insurances. GetConfigContact catches its own
        /// errors, so a configuration failure does not stop the list from loading. A null result
        /// shows ErrorNoInsurances and leaves the previous InsurancesList in place, while an empty
        /// non-null result shows an empty list without an error.
        /// </summary>
        async void LoadData()
        {
            try
            {
                ShowError = false;
                IsBusy = true;
                ShowVideoButton = "com.ixremex.video" == _settingsFactory.GetSettings().AppId;

                await GetConfigContact();

                var result = await _insurancesService.GetInsurancesFromUser();
                if (result != null)
                {
                    InsurancesList = new ObservableCollection<Insurance>(result);
                }
                else
                {
                    ShowError = true;
                    ErrorMessage = Properties.Resources.ErrorNoInsurances;
                }
            }
            catch (Exception ex)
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
        /// Copies only Status and UrlChat into a new ConfigContact; a null configuration leaves the
        /// earlier values and ShowButtonContact untouched. Exceptions are written to the console
        /// and never reach LoadData.
        /// </summary>
        async Task GetConfigContact()
        {
            try
            {
                var configContact = await _configAppManager.GetConfigContact();

                if (configContact != null)
                {
                    ConfigContactApp = new ConfigContact()
                    {
                        Status = configContact.Status,
                        UrlChat = configContact.UrlChat
                    };
                    ShowButtonContact = ConfigContactApp.Status != ContactStatusEnum.None;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        void LogoutCommandExecute()
        {
            // The dialog is addressed to the InsurancesView page, and the chosen button is
            // delivered to LogoutMessageResult.
            SendDisplayAlertMessage(DialogMessage.Create(
                Properties.Resources.LogoutMessageTitle, Properties.Resources.LogoutMessageBody,
                Properties.Resources.Accept, Properties.Resources.Cancel), "InsurancesView",
                LogoutMessageResult);
        }

        async void LogoutMessageResult(DialogMessageResult obj)
        {
            // On Ok, the stored user is removed, the handlers are unsubscribed and the page is
            // popped before the logout message is broadcast with an empty string as sender; any
            // other result leaves the session as it is.
            if (obj.DialogResult == DialogResult.Ok)
            {
                _userService.RemoveCurrentUser();
                UnSubscribeEvents();
                await PopPage(Navigation, CurrentPage);
                MessagingCenter.SendMessage<string>(string.Empty, "logout");
            }
        }

        void CloseAppCommandExecute()
        {
            SendDisplayAlertMessage(DialogMessage.Create(
                Properties.Resources.ExitMessageTitle, Properties.Resources.ExitMessageBody,
                Properties.Resources.Accept, Properties.Resources.Cancel), "InsurancesView",
                CloseAppMessageResult);
        }

        void CloseAppMessageResult(DialogMessageResult obj)
        {
            // Only the Ok result closes the app; cancelling the dialog leaves the page as it was.
            if (obj.DialogResult == DialogResult.Ok)
            {
                _deviceService.CloseApp();
            }
        }

        /// <summary>
        /// Logs the incidence with sinister 0 in the background and dials TelfAsistencia; a
        /// parameter that is not an Insurance does nothing.
        /// </summary>
        void CallAssistenceCommandExecute(object sender)
        {
            if (sender is Insurance itemModel)
            {
                Task.Run(() => SendNewIncidence(itemModel, sinister: 0));
                _phoneDialerService.OpenPhoneDialer(itemModel.TelfAsistencia);
            }
        }

        /// <summary>
        /// Logs the incidence with sinister 1 in the background and dials TelfSiniestro; a
        /// parameter that is not an Insurance does nothing.
        /// </summary>
        void CallCrashCommandExecute(object sender)
        {
            if (sender is Insurance itemModel)
            {
                Task.Run(() => SendNewIncidence(itemModel, sinister: 1));
                _phoneDialerService.OpenPhoneDialer(itemModel.TelfSiniestro);
            }
        }

        /// <summary>
        /// Builds a position string and sends it with the user id, Poliza, the sinister flag and
        /// InsuranceType. The literal default is sent as it is when GPS is off or the location is
        /// not a Position. Otherwise the string is built from latitude and longitude using the
        /// current culture, so 40.4 and -3.7 give "(40.4,-3.7)", or "(40,4,-3,7)" where the decimal
        /// separator is a comma. Exceptions are only written to the console.
        /// </summary>
        async void SendNewIncidence(Insurance itemModel, int sinister)
        {
            try
            {
                var position = "(0,0,0,0)";
                if (_geolocationService.IsGpsActivated())
                {
                    if ((await _geolocationService.GetCurrentLocation()) is Plugin.Geolocator.Abstractions.Position location)
                    {
                        position = "(" + location.Latitude.ToString() + "," + location.Longitude.ToString() + ")";
                    }
                }

                var user = _userService.GetCurrentUser();

                _insurancesService.AddNewIncidence(user.Id, itemModel.Poliza, position, sinister, itemModel.InsuranceType);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        #endregion
    }
}
