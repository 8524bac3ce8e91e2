/*
 * Runs a step-by-step claim form for the insurance passed in as navigation context, moving through
 * a main data tab, a claim data tab, an injured persons tab (only when civil liability is chosen),
 * a documents tab and a success tab by switching boolean visibility flags. Navigate shows the page
 * and starts SetInitialState, which fills OpeningSinisterCompany with the policy and the user's
 * contact data. Each press of the next command checks the visible tab, calls the claim service
 * where needed and copies form fields into that same model. SaveFormCommandExecute then sends the
 * model, uploads every document that has content and registers the uploaded files against the new
 * claim id. The tab flags and OpeningSinisterCompany are the state that all these steps share.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Plugin.FilePicker;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.OpeningSinister;
using IXREMEX.Properties;
using Xamarin.Forms.Internals;
using Applications = Xamarin.Forms.Application;
using Command = Xamarin.Forms.Command;
using Quatadex.Mobile.Core.ViewModels;

namespace IXREMEX.ViewModels.OpeningSinister
{
    using Resources = IXREMEX.Properties.Resources;

    /// <summary>
    /// Busy state, navigation, the current page and the context data all come from BaseViewModel.
    /// Every command handler here reads or writes them, and most async handlers set IsBusy on entry
    /// and clear it in a finally block.
    /// </summary>
    public class OpeningSinisterCompanyViewModel : BaseViewModel
    {
        /// <summary>
        /// Injected once in the constructor and never replaced. _userRepository and _loginService
        /// feed SetInitialState, _openingSinisterService backs every remote lookup and the final
        /// save, and _mediaManager supplies camera photos.
        /// </summary>
        private readonly IRequestManager _requestManager;
        private readonly IInsurancesService _insurancesService;
        private readonly IUserRepository _userRepository;
        private readonly IOpeningSinisterService _openingSinisterService;
        private readonly ILoginService _loginService;
        private readonly IMediaManager _mediaManager;

        /// <summary>
        /// These fields hold the picker selections. The typology selection decides which causes are
        /// loaded, and a city must be selected before the claim data tab can be left.
        /// </summary>
        private SinisterTypologyModel _sinisterTypologiesSelectedItem;
        private SinisterCauseModel _sinisterCausesSelectedItem;
        private string _citiesFromPostalCodeSelectedItem;
        private DocumentFormModel _documentsInfoSelectedItem;

        /// <summary>
        /// _openingSinisterCompany is the request model that gathers values tab by tab.
        /// SaveFormCommandExecute sends it as a whole.
        /// </summary>
        private User _currentUser;
        private HarmedUserModel _harmedUser;
        private OpeningSinisterCompanyModel _openingSinisterCompany;

        /// <summary>
        /// Lookup lists bound to pickers. Each one is replaced as a whole by the loading methods
        /// rather than edited in place, except HarmedUsers, which the add, edit and delete handlers
        /// change item by item.
        /// </summary>
        private ObservableCollection<SinisterTypologyModel> _sinisterTypologies = new ObservableCollection<SinisterTypologyModel>();
        private ObservableCollection<SinisterCauseModel> _sinisterCauses = new ObservableCollection<SinisterCauseModel>();
        private ObservableCollection<HarmedUserModel> _harmedUsers = new ObservableCollection<HarmedUserModel>();
        private ObservableCollection<string> _citiesFromPostalCode = new ObservableCollection<string>();

        /// <summary>
        /// Document state has four parts. DocumentsInfo is the list from the service.
        /// DocumentsInfoDisplay is a second collection over the same list, whose IsSelected flags
        /// the type picker toggles. SelectedDocumentsTypes is the set of types confirmed by
        /// AddDocumentsTypesCommandExecute. FilesToAdd holds one FileModel per confirmed type,
        /// filled in later from the file picker or the camera.
        /// </summary>
        private ObservableCollection<DocumentFormModel> _documentsInfo = new ObservableCollection<DocumentFormModel>();
        private ObservableCollection<DocumentFormModel> _documentsInfoDisplay = new ObservableCollection<DocumentFormModel>();
        private ObservableCollection<FileModel> _filesToAdd = new ObservableCollection<FileModel>();
        private ObservableCollection<DocumentFormModel> _selectedDocumentsTypes = new ObservableCollection<DocumentFormModel>();

        /// <summary>
        /// The date starts at the current time, so it passes the check in
        /// CheckSinisterDataTabValues, which rejects only dates later than now.
        /// </summary>
        private DateTime _datePickerForm = DateTime.Now;

        /// <summary>
        /// Two radio pairs, with Damages and physical person selected by default. Each tap handler
        /// sets its own flag true and its partner false, so exactly one flag of each pair is set
        /// after any tap.
        /// </summary>
        private bool _radioButtonDamages = true;
        private bool _radioButtonCivilLiability;
        private bool _radioButtonPhysicalPerson = true;
        private bool _radioButtonLegalPerson;

        /// <summary>
        /// Tab visibility flags. ShowMainDataTab is nullable, and NextTabAndAcceptCommandExecute
        /// compares it with true, so a null value counts as hidden.
        /// </summary>
        private bool? _showMainDataTab;
        private bool _showSinisterDataTab;
        private bool _showDocumentsTab;
        private bool _showInjuredInfoTab;
        private bool _showAddHarmedPerson;
        private bool _editingHarmedUser;
        private bool _showSuccessTab;

        /// <summary>
        /// Overlay and picker visibility flags. The show and close handlers further down set these
        /// flags.
        /// </summary>
        private bool _showDocumentsTypePicker;
        private bool _showSinisterCausesPicker;
        private bool _showSinisterTypologiesPicker;
        private bool _showDocumentsList;
        private bool _showFileAdded;
        private bool _isEnabledCitiesPicker;

        /// <summary>
        /// Text bound to the form inputs. HarmedPersonCompany is kept apart from HarmedUser and
        /// copied into it only when the injured person is saved.
        /// </summary>
        private string _harmedPersonCompany;
        private string _postalCodeForm;
        private string _addressForm;
        private string _circumstancesForm;
        private string _damagesForm;

        /// <summary>
        /// Set from the response of CheckDniPoliza. A value of 0 means it is not known yet, and
        /// GetSinisterTypologies then skips its lookup.
        /// </summary>
        private int _grmId;

        /// <summary>
        /// Taken from ContextData in Navigate. It supplies the policy number and the product text
        /// used in the title.
        /// </summary>
        private Insurance _insuranceModel;
        private string _pageTitle;

        /// <summary>
        /// Backing fields for the lazily created commands. Each command property creates its
        /// instance on first read and returns that same instance afterwards.
        /// </summary>
        private ICommand _goBackCommand;
        private ICommand _radioButtonDamagesTappedCommand;
        private ICommand _radioButtonCivilLiabilityTappedCommand;
        private ICommand _radioButtonPhysicalPersonTappedCommand;
        private ICommand _radioButtonLegalPersonTappedCommand;
        private ICommand _nextTabAndAcceptCommand;
        private ICommand _backTabCommand;
        private ICommand _saveFormCommand;
        private ICommand _showAddHarmedPersonCommand;
        private ICommand _cancelAddHarmedPersonCommand;
        private ICommand _saveAddHarmedPersonCommand;
        private ICommand _editHarmedPersonCommand;
        private ICommand _deleteHarmedPersonCommand;
        private ICommand _getCityFromPostalCodeCommand;
        private ICommand _getSinisterCausesFromTypologyCommand;
        private ICommand _addDocumentCommand;
        private ICommand _deleteAddedFileFromListCommand;
        private ICommand _addPhotoFromCameraCommand;
        private ICommand _goBackConfirmationCommand;
        private ICommand _setSinisterCauseSelectedItemCommand;
        private ICommand _showSinisterTypologiesPickerCommand;
        private ICommand _showSinisterCausesPickerCommand;
        private ICommand _showDocumentsTypePickerCommand;
        private ICommand _closeDocumentsTypePickerCommand;
        private ICommand _documentIsSelectedCommand;
        private ICommand _addDocumentsTypesCommand;
        private ICommand _openNewSinisterCommand;
        private ICommand _disableCitiesPickerCommand;

        /// <summary>
        /// Only stores the dependencies. Nothing is loaded until Navigate runs.
        /// </summary>
        public OpeningSinisterCompanyViewModel(IViewModelServicesFactory serviceFactory, IInsurancesService insurancesService, 
                                                IUserRepository userRepository, IRequestManager requestManager, 
                                                IOpeningSinisterService openingSinisterService, ILoginService loginService, IMediaManager mediaManager) : base(serviceFactory)
        {
            _requestManager = requestManager;
            _insurancesService = insurancesService;
            _userRepository = userRepository;
            _openingSinisterService = openingSinisterService;
            _loginService = loginService;
            _mediaManager = mediaManager;
        }

        /// <summary>
        /// This is async void, so callers cannot await it. The page is pushed before the insurance
        /// is read, and SetInitialState starts without being awaited, so the main tab shows while
        /// the user data is still loading.
        /// </summary>
        public override async void Navigate()
        {
            await PushPage(Navigation, "OpeningSinisterCompanyView");

            // The `as` cast yields null when the context is not an Insurance.
            InsuranceModel = ContextData as Insurance;

            // The title is the resource text, a space, and the product name in lower case. For
            // example, a product "ABC" gives the resource text followed by " abc".
            PageTitle = Resources.OpeningSinsterNoAutoTitle + " " + InsuranceModel.Producto.ToLower();

            // The main data tab is always the first one shown.
            ShowMainDataTab = true;

            SetInitialState();
        }

        /// <summary>
        /// Every property below follows the same pattern: it stores the value and raises a change
        /// notification on every set, even when the value is unchanged, so bindings refresh
        /// whenever a handler assigns.
        /// </summary>
        public ObservableCollection<SinisterTypologyModel> SinisterTypologies
        {
            get => _sinisterTypologies;
            set
            {
                _sinisterTypologies = value;
                OnPropertyChanged(nameof(SinisterTypologies));
            }
        }

        public ObservableCollection<SinisterCauseModel> SinisterCauses
        {
            get => _sinisterCauses;
            set
            {
                _sinisterCauses = value;
                OnPropertyChanged(nameof(SinisterCauses));
            }
        }

        public ObservableCollection<HarmedUserModel> HarmedUsers
        {
            get => _harmedUsers;
            set
            {
                _harmedUsers = value;
                OnPropertyChanged(nameof(HarmedUsers));
            }
        }

        public ObservableCollection<string> CitiesFromPostalCode
        {
            get => _citiesFromPostalCode;
            set
            {
                _citiesFromPostalCode = value;
                OnPropertyChanged(nameof(CitiesFromPostalCode));
            }
        }

        public ObservableCollection<DocumentFormModel> DocumentsInfo
        {
            get => _documentsInfo;
            set
            {
                _documentsInfo = value;
                OnPropertyChanged(nameof(DocumentsInfo));
            }
        }

        public ObservableCollection<DocumentFormModel> DocumentsInfoDisplay
        {
            get => _documentsInfoDisplay;
            set
            {
                _documentsInfoDisplay = value;
                OnPropertyChanged(nameof(DocumentsInfoDisplay));
            }
        }

        public ObservableCollection<FileModel> FilesToAdd
        {
            get => _filesToAdd;
            set
            {
                _filesToAdd = value;
                OnPropertyChanged(nameof(FilesToAdd));
            }
        }

        public ObservableCollection<DocumentFormModel> SelectedDocumentsTypes
        {
            get => _selectedDocumentsTypes;
            set
            {
                _selectedDocumentsTypes = value;
                OnPropertyChanged(nameof(SelectedDocumentsTypes));
            }
        }

        /// <summary>
        /// CheckSinisterDataTabValues reads only the Code of this selection. If nothing is
        /// selected, the typology is sent as null.
        /// </summary>
        public SinisterTypologyModel SinisterTypologiesSelectedItem
        {
            get => _sinisterTypologiesSelectedItem;
            set
            {
                _sinisterTypologiesSelectedItem = value;
                OnPropertyChanged(nameof(SinisterTypologiesSelectedItem));
            }
        }

        /// <summary>
        /// This is reset to a fresh SinisterCauseModel each time causes load. That fresh model's Id
        /// is the default 0, which CheckSinisterDataTabValues maps to the text "null".
        /// </summary>
        public SinisterCauseModel SinisterCausesSelectedItem
        {
            get => _sinisterCausesSelectedItem;
            set
            {
                _sinisterCausesSelectedItem = value;
                OnPropertyChanged(nameof(SinisterCausesSelectedItem));
            }
        }

        /// <summary>
        /// GetCityFromPostalCodeCommandExecute preselects the first returned city. A null selection
        /// blocks the claim data tab.
        /// </summary>
        public string CitiesFromPostalCodeSelectedItem
        {
            get => _citiesFromPostalCodeSelectedItem;
            set
            {
                _citiesFromPostalCodeSelectedItem = value;
                OnPropertyChanged(nameof(CitiesFromPostalCodeSelectedItem));
            }
        }

        public DocumentFormModel DocumentsInfoSelectedItem
        {
            get => _documentsInfoSelectedItem;
            set
            {
                _documentsInfoSelectedItem = value;
                OnPropertyChanged(nameof(DocumentsInfoSelectedItem));
            }
        }

        public User CurrentUser
        {
            get => _currentUser;
            set
            {
                _currentUser = value;
                OnPropertyChanged(nameof(CurrentUser));
            }
        }

        public DateTime DatePickerForm
        {
            get => _datePickerForm;
            set
            {
                _datePickerForm = value;
                OnPropertyChanged(nameof(DatePickerForm));
            }
        }

        /// <summary>
        /// The injured person being added or edited. In edit mode this is the very object passed in
        /// from the list, not a copy.
        /// </summary>
        public HarmedUserModel HarmedUser
        {
            get => _harmedUser;
            set
            {
                _harmedUser = value;
                OnPropertyChanged(nameof(HarmedUser));
            }
        }

        /// <summary>
        /// Built in SetInitialState and added to by each tab. OpenNewSinisterCommandExecute keeps
        /// the instance and clears only its harmed persons.
        /// </summary>
        public OpeningSinisterCompanyModel OpeningSinisterCompany
        {
            get => _openingSinisterCompany;
            set
            {
                _openingSinisterCompany = value;
                OnPropertyChanged(nameof(OpeningSinisterCompany));
            }
        }

        /// <summary>
        /// True for a damages claim and false for civil liability. Its partner flag is kept
        /// opposite by the tap handlers.
        /// </summary>
        public bool RadioButtonDamages
        {
            get => _radioButtonDamages;
            set
            {
                _radioButtonDamages = value;
                OnPropertyChanged(nameof(RadioButtonDamages));
            }
        }

        public bool RadioButtonCivilLiability
        {
            get => _radioButtonCivilLiability;
            set
            {
                _radioButtonCivilLiability = value;
                OnPropertyChanged(nameof(RadioButtonCivilLiability));
            }
        }

        /// <summary>
        /// True when the injured person is a natural person. SaveAddHarmedPersonCommandExecute
        /// requires an empty company name in that case and a non-empty one for a legal person.
        /// </summary>
        public bool RadioButtonPhysicalPerson
        {
            get => _radioButtonPhysicalPerson;
            set
            {
                _radioButtonPhysicalPerson = value;
                OnPropertyChanged(nameof(RadioButtonPhysicalPerson));
            }
        }

        public bool RadioButtonLegalPerson
        {
            get => _radioButtonLegalPerson;
            set
            {
                _radioButtonLegalPerson = value;
                OnPropertyChanged(nameof(RadioButtonLegalPerson));
            }
        }

        /// <summary>
        /// Nullable visibility flag for the first tab. Only the value true counts as visible in the
        /// tab navigation.
        /// </summary>
        public bool? ShowMainDataTab
        {
            get => _showMainDataTab;
            set
            {
                _showMainDataTab = value;
                OnPropertyChanged(nameof(ShowMainDataTab));
            }
        }

        public bool ShowSinisterDataTab
        {
            get => _showSinisterDataTab;
            set
            {
                _showSinisterDataTab = value;
                OnPropertyChanged(nameof(ShowSinisterDataTab));
            }
        }

        public bool ShowDocumentsTab
        {
            get => _showDocumentsTab;
            set
            {
                _showDocumentsTab = value;
                OnPropertyChanged(nameof(ShowDocumentsTab));
            }
        }

        /// <summary>
        /// Shown only on the civil liability route, between the claim data and documents tabs.
        /// </summary>
        public bool ShowInjuredInfoTab
        {
            get => _showInjuredInfoTab;
            set
            {
                _showInjuredInfoTab = value;
                OnPropertyChanged(nameof(ShowInjuredInfoTab));
            }
        }

        public bool ShowAddHarmedPerson
        {
            get => _showAddHarmedPerson;
            set
            {
                _showAddHarmedPerson = value;
                OnPropertyChanged(nameof(ShowAddHarmedPerson));
            }
        }

        /// <summary>
        /// Chooses between replacing the matching list item and appending a new one when an injured
        /// person is saved.
        /// </summary>
        public bool EditingHarmedUser
        {
            get => _editingHarmedUser;
            set
            {
                _editingHarmedUser = value;
                OnPropertyChanged(nameof(EditingHarmedUser));
            }
        }

        /// <summary>
        /// Shown after a save and its file registration both succeed. OpenNewSinisterCommandExecute
        /// hides it again.
        /// </summary>
        public bool ShowSuccessTab
        {
            get => _showSuccessTab;
            set
            {
                _showSuccessTab = value;
                OnPropertyChanged(nameof(ShowSuccessTab));
            }
        }

        public bool ShowDocumentsTypePicker
        {
            get => _showDocumentsTypePicker;
            set
            {
                _showDocumentsTypePicker = value;
                OnPropertyChanged(nameof(ShowDocumentsTypePicker));
            }
        }

        public bool ShowSinisterCausesPicker
        {
            get => _showSinisterCausesPicker;
            set
            {
                _showSinisterCausesPicker = value;
                OnPropertyChanged(nameof(ShowSinisterCausesPicker));
            }
        }

        public bool ShowSinisterTypologiesPicker
        {
            get => _showSinisterTypologiesPicker;
            set
            {
                _showSinisterTypologiesPicker = value;
                OnPropertyChanged(nameof(ShowSinisterTypologiesPicker));
            }
        }

        /// <summary>
        /// True whenever FilesToAdd is not empty. It is recalculated when the type picker closes or
        /// its selection is confirmed.
        /// </summary>
        public bool ShowDocumentsList
        {
            get => _showDocumentsList;
            set
            {
                _showDocumentsList = value;
                OnPropertyChanged(nameof(ShowDocumentsList));
            }
        }

        public bool ShowFileAdded
        {
            get => _showFileAdded;
            set
            {
                _showFileAdded = value;
                OnPropertyChanged(nameof(ShowFileAdded));
            }
        }

        /// <summary>
        /// Turned on after a postal code lookup, even when no cities came back, and turned off by
        /// DisableCitiesPickerCommandExecute.
        /// </summary>
        public bool IsEnabledCitiesPicker
        {
            get => _isEnabledCitiesPicker;
            set
            {
                _isEnabledCitiesPicker = value;
                OnPropertyChanged(nameof(IsEnabledCitiesPicker));
            }
        }


        /// <summary>
        /// Company name of a legal-person injured party. It is cleared whenever the physical person
        /// option is tapped.
        /// </summary>
        public string HarmedPersonCompany
        {
            get => _harmedPersonCompany;
            set
            {
                _harmedPersonCompany = value;
                OnPropertyChanged(nameof(HarmedPersonCompany));
            }
        }

        public string PostalCodeForm
        {
            get => _postalCodeForm;
            set
            {
                _postalCodeForm = value;
                OnPropertyChanged(nameof(PostalCodeForm));
            }
        }

        public string AddressForm
        {
            get => _addressForm;
            set
            {
                _addressForm = value;
                OnPropertyChanged(nameof(AddressForm));
            }
        }

        public string CircumstancesForm
        {
            get => _circumstancesForm;
            set
            {
                _circumstancesForm = value;
                OnPropertyChanged(nameof(CircumstancesForm));
            }
        }

        public string DamagesForm
        {
            get => _damagesForm;
            set
            {
                _damagesForm = value;
                OnPropertyChanged(nameof(DamagesForm));
            }
        }

        /// <summary>
        /// Claim group id returned when the NIF and policy pass the check. It is the key for
        /// loading typologies.
        /// </summary>
        public int GrmId
        {
            get => _grmId;
            set
            {
                _grmId = value;
                OnPropertyChanged(nameof(GrmId));
            }
        }

        public Insurance InsuranceModel
        {
            get => _insuranceModel;
            set
            {
                _insuranceModel = value;
                OnPropertyChanged(nameof(InsuranceModel));
            }
        }

        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                OnPropertyChanged(nameof(PageTitle));
            }
        }

        /// <summary>
        /// The command ignores its parameter and always asks for confirmation before leaving the
        /// page.
        /// </summary>
        public ICommand GoBackCommand =>
            _goBackCommand = _goBackCommand ?? new Command(sender =>
            {
                GoBackCommandExecute();
            });

        /// <summary>
        /// The four radio commands take no parameter and only flip their pair of flags.
        /// </summary>
        public ICommand RadioButtonDamagesTappedCommand =>
            _radioButtonDamagesTappedCommand = _radioButtonDamagesTappedCommand ?? new Command(RadioButtonDamagesTappedCommandExecute);

        public ICommand RadioButtonCivilLiabilityTappedCommand =>
            _radioButtonCivilLiabilityTappedCommand = _radioButtonCivilLiabilityTappedCommand ?? new Command(RadioButtonCivilLiabilityTappedCommandExecute);

        public ICommand RadioButtonPhysicalPersonTappedCommand =>
            _radioButtonPhysicalPersonTappedCommand = _radioButtonPhysicalPersonTappedCommand ?? new Command(RadioButtonPhysicalPersonTappedCommandExecute);

        public ICommand RadioButtonLegalPersonTappedCommand =>
            _radioButtonLegalPersonTappedCommand = _radioButtonLegalPersonTappedCommand ?? new Command(RadioButtonLegalPersonTappedCommandExecute);

        /// <summary>
        /// One command serves every tab. The handler picks the step from whichever tab flag is set.
        /// </summary>
        public ICommand NextTabAndAcceptCommand =>
            _nextTabAndAcceptCommand = _nextTabAndAcceptCommand ?? new Command(NextTabAndAcceptCommandExecute);

        public ICommand BackTabCommand =>
            _backTabCommand = _backTabCommand ?? new Command(BackTabCommandExecute);

        /// <summary>
        /// Starts the claim submission and then the file registration from the documents tab.
        /// </summary>
        public ICommand SaveFormCommand =>
                    _saveFormCommand = _saveFormCommand ?? new Command(SaveFormCommandExecute);

        public ICommand ShowAddHarmedPersonCommand =>
                    _showAddHarmedPersonCommand = _showAddHarmedPersonCommand ?? new Command(ShowAddHarmedPersonCommandExecute);

        public ICommand CancelAddHarmedPersonCommand =>
                    _cancelAddHarmedPersonCommand = _cancelAddHarmedPersonCommand ?? new Command(CancelAddHarmedPersonCommandExecute);

        public ICommand SaveAddHarmedPersonCommand =>
                    _saveAddHarmedPersonCommand = _saveAddHarmedPersonCommand ?? new Command(SaveAddHarmedPersonCommandExecute);

        /// <summary>
        /// The typed commands receive the tapped list item as their parameter.
        /// </summary>
        public ICommand EditHarmedPersonCommand =>
                    _editHarmedPersonCommand = _editHarmedPersonCommand ?? new Xamarin.Forms.Command<HarmedUserModel>(EditHarmedPersonCommandExecute);

        public ICommand DeleteHarmedPersonCommand =>
                    _deleteHarmedPersonCommand = _deleteHarmedPersonCommand ?? new Xamarin.Forms.Command<HarmedUserModel>(DeleteHarmedPersonCommandExecute);

        public ICommand GetCityFromPostalCodeCommand =>
                    _getCityFromPostalCodeCommand = _getCityFromPostalCodeCommand ?? new Command(GetCityFromPostalCodeCommandExecute);

        /// <summary>
        /// Receives the tapped typology. It loads that typology's causes and closes the typology
        /// picker.
        /// </summary>
        public ICommand GetSinisterCausesFromTypologyCommand =>
                    _getSinisterCausesFromTypologyCommand = _getSinisterCausesFromTypologyCommand ?? new Xamarin.Forms.Command<SinisterTypologyModel>(GetSinisterCausesFromTypologyCommandExecute);

        /// <summary>
        /// Receives the placeholder FileModel of one document row and fills it from the device file
        /// picker.
        /// </summary>
        public ICommand AddDocumentCommand =>
                    _addDocumentCommand = _addDocumentCommand ?? new Xamarin.Forms.Command<FileModel>(AddDocumentCommandExecute);

        public ICommand DeleteAddedFileFromListCommand =>
                    _deleteAddedFileFromListCommand = _deleteAddedFileFromListCommand ?? new Xamarin.Forms.Command<FileModel>(DeleteAddedFileFromListCommandExecute);

        /// <summary>
        /// Receives the same kind of placeholder FileModel and fills it from a camera photo.
        /// </summary>
        public ICommand AddPhotoFromCameraCommand =>
                    _addPhotoFromCameraCommand = _addPhotoFromCameraCommand ?? new Xamarin.Forms.Command<FileModel>(AddPhotoFromCameraCommandExecute);

        public ICommand GoBackConfirmationCommand =>
                    _goBackConfirmationCommand = _goBackConfirmationCommand ?? new Command(GoBackConfirmationCommandExecute);

        public ICommand SetSinisterCauseSelectedItemCommand =>
                    _setSinisterCauseSelectedItemCommand = _setSinisterCauseSelectedItemCommand ?? new Xamarin.Forms.Command<SinisterCauseModel>(SetSinisterCauseSelectedItemCommandExecute);

        public ICommand ShowSinisterTypologiesPickerCommand =>
                    _showSinisterTypologiesPickerCommand = _showSinisterTypologiesPickerCommand ?? new Command(ShowSinisterTypologiesPickerCommandExecute);

        public ICommand ShowSinisterCausesPickerCommand =>
                    _showSinisterCausesPickerCommand = _showSinisterCausesPickerCommand ?? new Command(ShowSinisterCausesPickerCommandExecute);

        public ICommand ShowDocumentsTypePickerCommand =>
                    _showDocumentsTypePickerCommand = _showDocumentsTypePickerCommand ?? new Command(ShowDocumentsTypePickerCommandExecute);

        public ICommand CloseDocumentsTypePickerCommand =>
                    _closeDocumentsTypePickerCommand = _closeDocumentsTypePickerCommand ?? new Command(CloseDocumentsTypePickerCommandExecute);

        public ICommand DocumentIsSelectedCommand =>
                    _documentIsSelectedCommand = _documentIsSelectedCommand ?? new Xamarin.Forms.Command<DocumentFormModel>(DocumentIsSelectedCommandExecute);

        public ICommand AddDocumentsTypesCommand =>
                    _addDocumentsTypesCommand = _addDocumentsTypesCommand ?? new Command(AddDocumentsTypesCommandExecute);

        public ICommand OpenNewSinisterCommand =>
                    _openNewSinisterCommand = _openNewSinisterCommand ?? new Command(OpenNewSinisterCommandExecute);

        public ICommand DisableCitiesPickerCommand =>
            _disableCitiesPickerCommand = _disableCitiesPickerCommand ?? new Command(DisableCitiesPickerCommandExecute);

        /// <summary>
        /// Loads the current user and their contact data into a new OpeningSinisterCompany. This
        /// runs unawaited from Navigate, so other handlers can run before the model is fully
        /// filled.
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                IsBusy = true;

                // Reads the locally stored user. CurrentUser is only updated when a user is found.
                var user = _userRepository.CheckCurrentUser();

                if (user != null)
                {
                    CurrentUser = user;
                }


                // The model is created here with the user's NIF. Every later tab writes into this
                // same instance.
                OpeningSinisterCompany = new OpeningSinisterCompanyModel
                {
                    Nif = user.Nif
                };

                // Asks the login service for the client's name, email and phone.
                var result = await _loginService.GetUserData();

                if (result != null)
                {
                    // The policy number is copied only when user data came back. Without that data
                    // the model has no policy, and only an alert is shown.
                    OpeningSinisterCompany.Poliza = InsuranceModel.Poliza;
                    OpeningSinisterCompany.Name = result.CliFullName;
                    OpeningSinisterCompany.Email = result.CliEmail;
                    OpeningSinisterCompany.Telf = result.CliTlf;
                }
                else
                {
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorData, Resources.Accept);
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                // Runs on success, on a handled exception and after the alert, so the busy
                // indicator always clears.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Branches are tested in tab order. The main tab goes first and the claim data tab second,
        /// and the last branch handles the injured tab, which only the civil liability route shows.
        /// </summary>
        private void NextTabAndAcceptCommandExecute()
        {
            if (ShowMainDataTab == true)
            {
                // The check is async void and not awaited. The tab switch happens inside it after
                // the service replies, not when this method returns.
                CheckMainDataTabValues();
            }
            else if (ShowSinisterDataTab)
            {
                CheckSinisterDataTabValues();
            }
            else if (RadioButtonCivilLiability)
            {
                // Starts loading the document types without awaiting them, then shows the
                // documents tab. The type list fills in once the service answers.
                GetDocuments();
                ShowInjuredInfoTab = false;
                ShowDocumentsTab = true;
            }
        }

        /// <summary>
        /// Walks the tabs backwards. Documents go back to the injured tab on the civil liability
        /// route and otherwise to claim data, injured goes back to claim data, and claim data goes
        /// back to main. Nothing changes when no branch matches.
        /// </summary>
        private void BackTabCommandExecute()
        {
            if (ShowDocumentsTab)
            {
                ShowDocumentsTab = false;

                if (RadioButtonCivilLiability)
                {
                    ShowInjuredInfoTab = true;
                }
                else
                {
                    ShowSinisterDataTab = true;
                }
            }
            else if (RadioButtonCivilLiability && ShowInjuredInfoTab)
            {
                ShowInjuredInfoTab = false;
                ShowSinisterDataTab = true;
            }
            else if (ShowSinisterDataTab)
            {
                ShowSinisterDataTab = false;
                ShowMainDataTab = true;
            }
        }

        private void RadioButtonDamagesTappedCommandExecute()
        {
            RadioButtonDamages = true;
            RadioButtonCivilLiability = false;
        }

        private void RadioButtonCivilLiabilityTappedCommandExecute()
        {
            RadioButtonCivilLiability = true;
            RadioButtonDamages = false;
        }

        /// <summary>
        /// A natural person has no company, so the company text is cleared. This keeps the company
        /// rule in SaveAddHarmedPersonCommandExecute satisfied.
        /// </summary>
        private void RadioButtonPhysicalPersonTappedCommandExecute()
        {
            RadioButtonPhysicalPerson = true;
            RadioButtonLegalPerson = false;
            HarmedPersonCompany = "";
        }

        private void RadioButtonLegalPersonTappedCommandExecute()
        {
            RadioButtonLegalPerson = true;
            RadioButtonPhysicalPerson = false;
        }

        /// <summary>
        /// Validates the first tab remotely. It records the claim type from the radio buttons,
        /// sends the NIF and policy to CheckDniPoliza, and on success stores the group id, starts
        /// the typology load and moves to the claim data tab.
        /// </summary>
        private async void CheckMainDataTabValues()
        {
            try
            {
                IsBusy = true;

                // The claim type is stored as the text of the resource for the chosen radio
                // button, not as a flag.
                OpeningSinisterCompany.SinisterType = RadioButtonDamages ? Resources.Damages : Resources.CivilLiability;

                var formBaseData = new FormBaseDataModel
                {
                    Nif = CurrentUser.Nif,
                    Poliza = OpeningSinisterCompany.Poliza
                };

                // The NIF comes from CurrentUser and the policy from the model filled in
                // SetInitialState.
                var result = await _openingSinisterService.CheckDniPoliza(formBaseData);

                if (result.status)
                {
                    // The group id must be set before GetSinisterTypologies, which skips the
                    // lookup when it is 0.
                    GrmId = result.data.grm_id;
                    GetSinisterTypologies();
                    ShowMainDataTab = false;
                    ShowSinisterDataTab = true;
                }
                else
                {
                    // A false status keeps the user on the main tab and shows the mismatch alert.
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.NifPolizaNotRelatedErrorText, Resources.Accept);
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Validates the claim data tab with nested checks in a fixed order: date, postal code,
        /// address, circumstances, damages, then city. Only the first failing check shows its
        /// alert. For example, with an empty address and empty damages text, only the address alert
        /// appears.
        /// </summary>
        private async void CheckSinisterDataTabValues()
        {
            try
            {
                IsBusy = true;

                DateTime date = DatePickerForm;

                // The date may not be later than the current time. Today and any past date pass.
                if (date != null &&
                    date <= DateTime.Now)
                {
                    // Each text check uses string.IsNullOrEmpty, so text made only of spaces
                    // passes.
                    if (!string.IsNullOrEmpty(PostalCodeForm))
                    {
                        if (!string.IsNullOrEmpty(AddressForm))
                        {
                            if (!string.IsNullOrEmpty(CircumstancesForm))
                            {
                                if (!string.IsNullOrEmpty(DamagesForm))
                                {
                                    if (CitiesFromPostalCodeSelectedItem != null)
                                    {
                                        OpeningSinisterCompany.SinisterType = RadioButtonDamages ? Resources.Damages : Resources.CivilLiability;
                                        // Typology and cause are optional here. Either one is sent
                                        // as null when nothing was selected.
                                        OpeningSinisterCompany.SinisterTypology = SinisterTypologiesSelectedItem?.Code;
                                        OpeningSinisterCompany.SinisterCause = SinisterCausesSelectedItem?.Id.ToString();
                                        // A cause id of 0 is sent as the text "null". This covers
                                        // both the extra cause added by
                                        // GetSinisterCausesFromTypologyCommandExecute and the
                                        // fresh empty selection. For example, Id 7 gives "7" and
                                        // Id 0 gives "null".
                                        OpeningSinisterCompany.SinisterCause = OpeningSinisterCompany.SinisterCause == "0" ? "null" : OpeningSinisterCompany.SinisterCause;
                                        // In a .NET custom date format, "/" is replaced by the
                                        // current culture's date separator. The result is a
                                        // four-digit year, then a two-digit month and a two-digit
                                        // day, joined by that separator.
                                        OpeningSinisterCompany.Date = date.ToString("yyyy/MM/dd");
                                        OpeningSinisterCompany.PostalCode = PostalCodeForm;
                                        OpeningSinisterCompany.Address = AddressForm;
                                        OpeningSinisterCompany.City = CitiesFromPostalCodeSelectedItem;
                                        OpeningSinisterCompany.Circumstances = CircumstancesForm;
                                        OpeningSinisterCompany.Damages = DamagesForm;

                                        // Civil liability goes on to the injured tab. Damages
                                        // skips it, loads the documents and goes straight to the
                                        // documents tab.
                                        ShowSinisterDataTab = false;

                                        if (RadioButtonCivilLiability)
                                        {
                                            ShowInjuredInfoTab = true;
                                        }
                                        else
                                        {
                                            GetDocuments();
                                            ShowDocumentsTab = true;
                                        }
                                    }
                                    else
                                    {
                                        await CurrentPage.DisplayAlert(Resources.Alert, Resources.SelectCity, Resources.Accept);
                                    }
                                }
                                else
                                {
                                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.DamagesErrorText, Resources.Accept);
                                }
                            }
                            else
                            {
                                await CurrentPage.DisplayAlert(Resources.Alert, Resources.SinisterCircumstancesErrorText, Resources.Accept);
                            }
                        }
                        else
                        {
                            await CurrentPage.DisplayAlert(Resources.Alert, Resources.AddressErrorText, Resources.Accept);
                        }
                    }
                    else
                    {
                        await CurrentPage.DisplayAlert(Resources.Alert, Resources.PostalCodeErrorText, Resources.Accept);
                    }
                }
                else
                {
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.DateErrorText, Resources.Accept);
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the injured person form in add mode with an empty model and no company text.
        /// </summary>
        private void ShowAddHarmedPersonCommandExecute()
        {
            HarmedUser = new HarmedUserModel();
            HarmedPersonCompany = string.Empty;
            EditingHarmedUser = false;
            ShowAddHarmedPerson = true;
        }

        /// <summary>
        /// Only hides the form. HarmedUser and the edit flag keep their values until the form is
        /// opened again.
        /// </summary>
        private void CancelAddHarmedPersonCommandExecute()
        {
            ShowAddHarmedPerson = false;
        }

        /// <summary>
        /// Validates and stores one injured person. Name, surname, phone and email must be
        /// non-null, so empty strings pass these checks. The email must contain both "@" and ".".
        /// The company text must match the person type. Only the first failing check shows its
        /// alert.
        /// </summary>
        private async void SaveAddHarmedPersonCommandExecute()
        {
            if (HarmedUser.Name != null)
            {
                if (HarmedUser.Surname != null)
                {
                    if (HarmedUser.Telf != null)
                    {
                        if (HarmedUser.Email != null)
                        {
                            if (HarmedUser.Email.Contains("@") && HarmedUser.Email.Contains("."))
                            {
                                // A natural person needs no company text and a legal person needs
                                // some. For example, a legal person with an empty company gets the
                                // company alert, and so does a natural person with company text.
                                if ((string.IsNullOrEmpty(HarmedPersonCompany) && RadioButtonPhysicalPerson) || (!string.IsNullOrEmpty(HarmedPersonCompany) && RadioButtonLegalPerson))
                                {
                                    // HarmedPerson true means a natural person. The company is
                                    // stored as an empty string rather than null.
                                    HarmedUser.HarmedPerson = RadioButtonPhysicalPerson;
                                    HarmedUser.HarmedCompany = string.IsNullOrEmpty(HarmedPersonCompany) ? "" : HarmedPersonCompany;

                                    if (EditingHarmedUser)
                                    {
                                        // In edit mode the item with the same Id is removed and
                                        // HarmedUser is inserted at the same index, so the list
                                        // order and the Count value are kept.
                                        var oldUser = HarmedUsers.Where(h => h.Id == HarmedUser.Id).FirstOrDefault();
                                        int index = HarmedUsers.IndexOf(oldUser);
                                        HarmedUsers.Remove(oldUser);
                                        HarmedUsers.Insert(index, HarmedUser);
                                    }
                                    else
                                    {
                                        // A new person gets a fresh Guid and a 1-based Count equal
                                        // to the list size after adding. For example, with two
                                        // people already listed, the new one gets Count 3.
                                        HarmedUser.Id = Guid.NewGuid();
                                        HarmedUser.Count = HarmedUsers.Count + 1;
                                        HarmedUsers.Add(HarmedUser);
                                    }

                                    // The model gets its own copy of the list. Later changes to
                                    // HarmedUsers reach the model only when a save or delete
                                    // copies the list again.
                                    OpeningSinisterCompany.HarmedPersons = new List<HarmedUserModel>(HarmedUsers);

                                    EditingHarmedUser = false;
                                    ShowAddHarmedPerson = false;
                                }
                                else
                                {
                                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.HarmedCompanyErrorText, Resources.Accept);
                                }
                            }
                            else
                            {
                                await CurrentPage.DisplayAlert(Resources.Alert, Resources.EmailErrorText2, Resources.Accept);
                            }
                        }
                        else
                        {
                            await CurrentPage.DisplayAlert(Resources.Alert, Resources.EmailErrorText, Resources.Accept);
                        }
                    }
                    else
                    {
                        await CurrentPage.DisplayAlert(Resources.Alert, Resources.TelfErrorText2, Resources.Accept);
                    }
                }
                else
                {
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.SurnameErrorText, Resources.Accept);
                }
            }
            else
            {
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.NameErrorText, Resources.Accept);
            }
        }

        /// <summary>
        /// Opens the form in edit mode on the given list item and restores the radio state from it.
        /// The legal person branch sets the company text after the tap handler, so the stored
        /// company is what the form shows.
        /// </summary>
        private void EditHarmedPersonCommandExecute(HarmedUserModel harmedUserModel)
        {
            EditingHarmedUser = true;

            HarmedUser = harmedUserModel;

            if (HarmedUser.HarmedPerson)
            {
                RadioButtonPhysicalPersonTappedCommandExecute();
            }
            else
            {
                RadioButtonLegalPersonTappedCommandExecute();
                HarmedPersonCompany = HarmedUser.HarmedCompany;
            }

            ShowAddHarmedPerson = true;
        }

        /// <summary>
        /// Removes the item and copies the remaining list into the model, the same way a save does.
        /// </summary>
        private void DeleteHarmedPersonCommandExecute(HarmedUserModel harmedUserModel)
        {
            HarmedUsers.Remove(harmedUserModel);
            OpeningSinisterCompany.HarmedPersons = new List<HarmedUserModel>(HarmedUsers);
        }

        /// <summary>
        /// Loads typologies for the current group id. It is skipped while GrmId is 0, and a null
        /// result keeps the previous list.
        /// </summary>
        private async void GetSinisterTypologies()
        {
            if (GrmId != 0)
            {
                var result = await _openingSinisterService.GetSinisterTypologies(GrmId);
                if (result != null)
                {
                    SinisterTypologies = new ObservableCollection<SinisterTypologyModel>(result);
                }
            }
        }

        /// <summary>
        /// Stores the tapped typology and loads its causes. A fixed extra cause with Id 0 is added
        /// at the end, and the cause selection is reset to an empty model. A null typology leaves
        /// the causes unchanged, but the picker still closes.
        /// </summary>
        private async void GetSinisterCausesFromTypologyCommandExecute(SinisterTypologyModel typology)
        {
            try
            {
                IsBusy = true;

                if (typology != null)
                {
                    SinisterTypologiesSelectedItem = typology;

                    var result = await _openingSinisterService.GetSinisterCauses(SinisterTypologiesSelectedItem.Code);

                    if (result != null)
                    {
                        // This extra entry has Id 0, which CheckSinisterDataTabValues sends as
                        // "null", so choosing it leaves the cause unset on the claim.
                        var noSure = new SinisterCauseModel
                        {
                            Id = 0,
                            Description = "No estoy seguro"
                        };

                        var resultList = result.ToList();

                        resultList.Add(noSure);
                        
                        SinisterCauses = new ObservableCollection<SinisterCauseModel>(resultList);
                        SinisterCausesSelectedItem = new SinisterCauseModel();
                    }
                    else
                    {
                        // A null result empties the causes. ShowSinisterCausesPickerCommandExecute
                        // then refuses to open the picker and shows the select-typology alert.
                        SinisterCauses = new ObservableCollection<SinisterCauseModel>();
                    }
                }

                // The typology picker closes on every completed run, whether or not causes were
                // found.
                ShowSinisterTypologiesPicker = false;


            }
            catch (Exception e)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Looks up the cities for the typed postal code and preselects the first one. The picker
        /// is enabled afterwards, even when the list is empty. An exception skips that step and
        /// leaves the picker state as it was.
        /// </summary>
        private async void GetCityFromPostalCodeCommandExecute()
        {
            try
            {
                IsBusy = true;

                var result = await _openingSinisterService.GetCitiesFromPostalCode(PostalCodeForm);

                if (result != null)
                {
                    CitiesFromPostalCode = new ObservableCollection<string>(result);

                    if (CitiesFromPostalCode.Count > 0)
                    {
                        CitiesFromPostalCodeSelectedItem = CitiesFromPostalCode[0];
                    }
                }
                else
                {
                    CitiesFromPostalCode = new ObservableCollection<string>();
                }

                IsEnabledCitiesPicker = true;
            }
            catch (Exception e)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads the document types for the documents tab. Both the source list and the display
        /// list are replaced together, and a null result keeps the previous lists.
        /// </summary>
        private async void GetDocuments()
        {
            try
            {
                IsBusy = true;

                var result = await _openingSinisterService.GetDocuments();

                if (result != null)
                {
                    DocumentsInfo = new ObservableCollection<DocumentFormModel>(result);
                    DocumentsInfoDisplay = new ObservableCollection<DocumentFormModel>(DocumentsInfo);
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Submits the claim in two stages. SaveSinister returns the new claim id in result.data.
        /// Each file that has content is then uploaded against that id and recorded in a
        /// FilesUploadDto, and SaveCompanyFiles registers them. Only when both stages succeed does
        /// the success tab replace the documents tab.
        /// </summary>
        private async void SaveFormCommandExecute()
        {
            try
            {
                IsBusy = true;

                var result = await _openingSinisterService.SaveSinister(OpeningSinisterCompany);
                if (result.status)
                {
                    var filesUpload = new FilesUploadDto
                    {
                        data = new FilesUploadDataDto(),
                        docs = new List<FilesUploadDocDto>()
                    };

                    // Placeholders whose Content is still empty are skipped. For example, with
                    // three document types chosen but only one file picked, exactly one upload is
                    // made.
                    var filesToUpload = FilesToAdd.Where(f => !string.IsNullOrEmpty(f.Content));
                    foreach (var item in filesToUpload)
                    {
                        // Uploads happen one at a time in FilesToAdd order. Each upload is awaited
                        // before the next starts.
                        var resultFileUpload = await _openingSinisterService.UploadFile(item, result.data);

                        if (resultFileUpload.Status)
                        {
                            // FilesUploadDataDto has one list property per document type, named
                            // through its JsonProperty attribute. Every property that is not of
                            // type int is compared against the document type description.
                            foreach (var prop in filesUpload.data.GetType().GetProperties())
                            {
                                if (prop.PropertyType != typeof(int))
                                {
                                    if (prop.GetCustomAttribute<JsonPropertyAttribute>().PropertyName == item.DocumentTypeDescription)
                                    {
                                        // The matching property is set to a one-element list.
                                        // AddDocumentsTypesCommandExecute creates at most one
                                        // FileModel per description, so each property gets at most
                                        // one file here.
                                        filesUpload.data.GetType().GetProperty(prop.Name).SetValue(filesUpload.data, new List<FileUploadFileDto>
                                            {
                                                new FileUploadFileDto
                                                {
                                                    // The original file name is kept next to the
                                                    // server-assigned new name and URL. The type is
                                                    // always the fixed text "application".
                                                    name = item.FileName,
                                                    new_name = resultFileUpload.NewName,
                                                    type = "application",
                                                    url = resultFileUpload.Url
                                                }
                                            });
                                    }
                                }
                            }

                            // Every successful upload also adds a doc entry with the type id and
                            // description, whether or not a matching data property was found.
                            filesUpload.docs.Add(new FilesUploadDocDto
                            {
                                doc_id = item.DocumentTypeId,
                                doc_descripcion = item.DocumentTypeDescription,
                            });
                        }
                        else
                        {
                            // A failed upload stops the loop. The exception lands in the catch
                            // below, which shows the generic save error. Uploads already made
                            // before it are not undone.
                            throw new Exception();
                        }
                    }

                    // The claim id is set after the loop, together with the collected files, just
                    // before the registration call.
                    filesUpload.data.sin_id = result.data;

                    var saveFilesResult = await _openingSinisterService.SaveCompanyFiles(filesUpload);

                    if (saveFilesResult)
                    {
                        ShowDocumentsTab = false;
                        ShowSuccessTab = true;
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    // When the claim itself is rejected, the server's message is shown and the
                    // user stays on the documents tab.
                    await CurrentPage.DisplayAlert(Resources.Alert, result.message, Resources.Accept);
                }
            }
            catch (Exception e)
            {
                // Any exception, including the ones thrown above, ends with the same generic
                // saving alert.
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.SavingSinisterErrorText, Resources.Accept);
            }
            finally
            {
                IsBusy = false;
            }

        }

        /// <summary>
        /// Returns the JSON name declared by the JsonProperty attribute on the property chosen in a
        /// lambda such as x =&gt; x.Name. The lambda returns object, so a value-type property is
        /// boxed, its body becomes a conversion rather than a member access, and the call then
        /// throws the ArgumentException.
        /// </summary>
        public static string GetPropertyAttribute<TType>(System.Linq.Expressions.Expression<Func<TType, object>> property)
        {
            var memberExpression = property.Body as System.Linq.Expressions.MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("Expression must be a property");
            }

            var propInfo = memberExpression.Member;
            var attr = propInfo.GetCustomAttribute<JsonPropertyAttribute>();
            return attr.PropertyName;
        }

        /// <summary>
        /// Fills the given placeholder FileModel in place from the device file picker. If the user
        /// cancels, the picker returns null and the placeholder stays empty, so the save skips it.
        /// </summary>
        private async void AddDocumentCommandExecute(FileModel model)
        {
            try
            {
                IsBusy = true;

                var file = await CrossFilePicker.Current.PickFile();

                if (file != null)
                {
                    model.DataArray = file.DataArray;
                    // Content is the file's bytes decoded as UTF-8 text. This non-empty Content is
                    // what marks the file for upload in SaveFormCommandExecute.
                    model.Content = System.Text.Encoding.UTF8.GetString(file.DataArray);
                    model.FileName = file.FileName;
                    model.FilePath = file.FilePath;
                    model.HasContent = true;
                }
            }
            catch (Exception e)
            {
                await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGeneric, Resources.Accept);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// An async void wrapper so the command can call the Task-returning AddImageFromCamera.
        /// </summary>
        private async void AddPhotoFromCameraCommandExecute(FileModel model)
        {
            await AddImageFromCamera(model);
        }

        /// <summary>
        /// Fills the given placeholder from a camera photo through the media manager. HasContent is
        /// true only when the photo came back with content.
        /// </summary>
        private async Task AddImageFromCamera(FileModel model)
        {
            try
            {
                IsBusy = true;

                var file = await _mediaManager.GetPhotoFromCameraMediaFile();

                if (file != null)
                {
                    model.DataArray = file.DataArray;
                    model.Content = file.Content;
                    model.FileName = file.FileName;
                    model.FilePath = file.FilePath;
                    model.HasContent = file.Content != null;
                }
            }
            catch (Exception e)
            {
                await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGetPhoto, Resources.Accept);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Removes one document row and the confirmed type with the same description. It then calls
        /// CloseDocumentsTypePickerCommandExecute so the picker checkboxes and ShowDocumentsList
        /// match the remaining rows.
        /// </summary>
        private void DeleteAddedFileFromListCommandExecute(FileModel fileModel)
        {
            FilesToAdd.Remove(fileModel);

            var documentTypeToFile = SelectedDocumentsTypes.Where(d => d.Description == fileModel.DocumentTypeDescription).FirstOrDefault();
            SelectedDocumentsTypes.Remove(documentTypeToFile);

            CloseDocumentsTypePickerCommandExecute();
        }

        /// <summary>
        /// Delegates to the confirmation handler, so both back commands behave the same.
        /// </summary>
        private async void GoBackCommandExecute()
        {
            GoBackConfirmationCommandExecute();
        }

        /// <summary>
        /// The dialog is shown on the application's main page. The page is popped only when the
        /// user accepts, and cancelling leaves every form value in place.
        /// </summary>
        private async void GoBackConfirmationCommandExecute()
        {
            if (await Applications.Current.MainPage.DisplayAlert(Resources.Alert, Resources.OpeningSinisterGoBackAlertText, Resources.Accept, Resources.Cancel))
            {
                await PopPage(Navigation, CurrentPage);
            }
        }

        /// <summary>
        /// A null cause keeps the previous selection. The causes picker closes either way.
        /// </summary>
        private void SetSinisterCauseSelectedItemCommandExecute(SinisterCauseModel cause)
        {
            if (cause != null)
            {
                SinisterCausesSelectedItem = cause;
            }

            ShowSinisterCausesPicker = false;
        }

        private void ShowSinisterTypologiesPickerCommandExecute()
        {
            ShowSinisterTypologiesPicker = true;
        }

        /// <summary>
        /// Causes exist only after a typology has been picked and its causes loaded, so an empty
        /// list means the typology step comes first.
        /// </summary>
        private async void ShowSinisterCausesPickerCommandExecute()
        {
            if (SinisterCauses.Count > 0)
            {
                ShowSinisterCausesPicker = true;
            }
            else
            {
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.OpeningSinisterSelectTypologyBeforeCauseText, Resources.Accept);
            }
        }

        private void ShowDocumentsTypePickerCommandExecute()
        {
            ShowDocumentsTypePicker = true;
        }

        /// <summary>
        /// Resets the checkboxes to match the confirmed types by description, which drops any
        /// toggles that were not confirmed. For example, if two new types are checked and the
        /// picker is then closed, they show unchecked again.
        /// </summary>
        private void CloseDocumentsTypePickerCommandExecute()
        {
            DocumentsInfoDisplay.ForEach(d => d.IsSelected = false);

            // A nested comparison by description, so each display row is checked against every
            // confirmed type.
            for (int i = 0; i < DocumentsInfoDisplay.Count; ++i)
            {
                for (int j = 0; j < SelectedDocumentsTypes.Count; ++j)
                {
                    if (DocumentsInfoDisplay[i].Description == SelectedDocumentsTypes[j].Description)
                    {
                        DocumentsInfoDisplay[i].IsSelected = true;
                    }
                }
            }

            // The document list is shown only when at least one file row exists.
            ShowDocumentsList = FilesToAdd.Count > 0;
            ShowDocumentsTypePicker = false;
        }

        /// <summary>
        /// Flips only the display flag. Nothing reaches SelectedDocumentsTypes or FilesToAdd until
        /// AddDocumentsTypesCommandExecute runs.
        /// </summary>
        private void DocumentIsSelectedCommandExecute(DocumentFormModel documentType)
        {
            documentType.IsSelected = !documentType.IsSelected;
        }

        /// <summary>
        /// Confirms the checked types. It replaces SelectedDocumentsTypes with them and adds an
        /// empty file row for each type that has no row yet, matched by description. Existing rows,
        /// and any files already picked for them, stay as they are.
        /// </summary>
        private void AddDocumentsTypesCommandExecute()
        {
            SelectedDocumentsTypes = new ObservableCollection<DocumentFormModel>(DocumentsInfoDisplay.Where(d => d.IsSelected));

            foreach (var element in SelectedDocumentsTypes)
            {
                if (!FilesToAdd.Any(f => f.DocumentTypeDescription == element.Description))
                {
                    if (element.IsSelected)
                    {
                        // The placeholder starts with an empty byte array and empty text fields.
                        // Its empty Content makes the save skip it until a file or photo fills it
                        // in.
                        FilesToAdd.Add(new FileModel
                        {
                            DataArray = new byte[0],
                            Content = string.Empty,
                            FileName = string.Empty,
                            FilePath = string.Empty,
                            DocumentTypeId = element.Id,
                            DocumentTypeDescription = element.Description,
                        });

                    }
                }
            }

            ShowDocumentsTypePicker = false;
            ShowDocumentsList = FilesToAdd.Count > 0;
        }

        private void OpenNewSinisterCommandExecute()
        {
            try
            {
                IsBusy = true;

                // This clears the claim data fields for a new claim on the same policy.
                // OpeningSinisterCompany, GrmId, the typology and cause lists and
                // SelectedDocumentsTypes are kept, so values other than harmed persons already
                // copied into the model stay there until they are overwritten.
                SinisterTypologiesSelectedItem = null;
                SinisterCausesSelectedItem = null;
                DatePickerForm = DateTime.Now;
                AddressForm = string.Empty;
                PostalCodeForm = string.Empty;
                CitiesFromPostalCodeSelectedItem = null;
                CircumstancesForm = string.Empty;
                DamagesForm = string.Empty;
                HarmedUsers = new ObservableCollection<HarmedUserModel>();
                OpeningSinisterCompany.HarmedPersons = new List<HarmedUserModel>();
                HarmedUser = new HarmedUserModel();
                HarmedPersonCompany = string.Empty;
                FilesToAdd = new ObservableCollection<FileModel>();
                ShowSuccessTab = false;
                // Going back to the main tab means CheckMainDataTabValues runs again on the next
                // press. The policy is checked once more and the typologies are reloaded.
                ShowMainDataTab = true;
            }
            catch (Exception e)
            {
                // Exceptions here are only written to the console, and the form stays as far as it
                // was reset.
                Console.WriteLine(e.ToString());
            }
            finally
            {
                IsBusy = false;
            }

        }

        /// <summary>
        /// Locks the cities picker. The next postal code lookup unlocks it again.
        /// </summary>
        private void DisableCitiesPickerCommandExecute()
        {
            IsEnabledCitiesPicker = false;
        }

    }
}
