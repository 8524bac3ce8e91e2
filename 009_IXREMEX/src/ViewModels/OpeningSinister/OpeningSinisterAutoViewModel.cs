/*
 * Runs a three-tab form for opening an auto sinister on the Insurance passed in as ContextData,
 * then uploads the documents the user attaches. Navigate pushes the page and starts
 * SetInitialState, which loads basic data and user data and runs CheckContactData. That check's
 * result is kept in _checkParams and GrmId, and GrmId must be set before typologies can load.
 * NextTabAndAcceptCommand validates the sinister-data tab and copies it into OpeningSinisterAuto,
 * then moves to the contraries tab, then to the documents tab. SaveFormCommand saves
 * OpeningSinisterAuto, uploads each filled file slot and calls SaveCompanyFiles before the success
 * tab shows; the Show* flags hold which tab and picker are visible.
 */
using Newtonsoft.Json;
using Quatadex.Mobile.Core.ViewModels;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.OpeningSinister;
using IXREMEX.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace IXREMEX.ViewModels.OpeningSinister
{
    using Resources = IXREMEX.Properties.Resources;

    /// <summary>
    /// View model for the OpeningSinisterAutoView page. Every public property raises
    /// OnPropertyChanged with its own name whenever its field is assigned, so bindings only refresh
    /// when a value or collection is replaced, not when an item inside it changes through the view
    /// model.
    /// </summary>
    public class OpeningSinisterAutoViewModel : BaseViewModel
    {
        #region [Fields]
        private readonly IRequestManager _requestManager;
        private readonly IInsurancesService _insurancesService;
        private readonly IUserRepository _userRepository;
        private readonly IOpeningSinisterService _openingSinisterService;
        private readonly ILoginService _loginService;
        private readonly IInsuranceBasicDataService _insuranceBasicDataService;
        private readonly IMediaManager _mediaManager;
        /// <summary>
        /// Data from a successful CheckContactData in SetInitialState. SaveFormCommandExecute reads
        /// POL_Id and Pol_oficode from it, so if the contact check failed or never ran, that read
        /// throws and saving ends in the catch with SavingSinisterErrorText.
        /// </summary>
        private OpeningSinisterAutoDataInfoDto _checkParams;

        /// <summary>
        /// Filled by GetSinisterTypologies and replaced as a whole rather than edited, so the
        /// setter's notification reaches the picker.
        /// </summary>
        private ObservableCollection<SinisterTypologyModel> _sinisterTypologies = new ObservableCollection<SinisterTypologyModel>();
        private SinisterTypologyModel _sinisterTypologiesSelectedItem;

        /// <summary>
        /// Causes for the chosen typology, with an extra entry of Id 0 appended by
        /// GetSinisterCausesCommandExecute. It stays empty until a typology has loaded causes, and
        /// ShowSinisterCausesPickerCommandExecute checks exactly that.
        /// </summary>
        private ObservableCollection<SinisterCauseModel> _sinisterCauses = new ObservableCollection<SinisterCauseModel>();
        private SinisterCauseModel _sinisterCausesSelectedItem;

        /// <summary>
        /// Cities returned for PostalCodeForm by GetCityFromPostalCodeCommandExecute; the first one
        /// is preselected.
        /// </summary>
        private ObservableCollection<string> _citiesFromPostalCode = new ObservableCollection<string>();
        private string _citiesFromPostalCodeSelectedItem;

        /// <summary>
        /// Contraries entered on the contraries tab. After every add or delete,
        /// OpeningSinisterAuto.Contraries receives a fresh List copy, so the model sent to
        /// SaveAutoSinister matches this list.
        /// </summary>
        private ObservableCollection<ContraryModel> _contrariesList = new ObservableCollection<ContraryModel>();

        /// <summary>
        /// One FileModel slot per confirmed document type. AddDocumentsTypesCommandExecute creates
        /// each slot empty, and the file picker or the camera fills it. SaveFormCommandExecute
        /// uploads only slots whose Content is not empty.
        /// </summary>
        private ObservableCollection<FileModel> _filesToAdd = new ObservableCollection<FileModel>();

        /// <summary>
        /// Document types from GetDocuments. DocumentsInfoDisplay is built from the same service
        /// result and is the collection whose IsSelected flags the type picker toggles.
        /// </summary>
        private ObservableCollection<DocumentFormModel> _documentsInfo = new ObservableCollection<DocumentFormModel>();
        private DocumentFormModel _documentsInfoSelectedItem;

        private ObservableCollection<DocumentFormModel> _documentsInfoDisplay = new ObservableCollection<DocumentFormModel>();
        /// <summary>
        /// Types the user confirmed with AddDocumentsTypesCommandExecute.
        /// CloseDocumentsTypePickerCommandExecute restores the picker ticks from this list,
        /// matching by Description.
        /// </summary>
        private ObservableCollection<DocumentFormModel> _selectedDocumentsTypes = new ObservableCollection<DocumentFormModel>();

        private User _currentUser;

        private OpeningSinisterAutoDataModel _openingSinisterAutoData;

        private OpeningSinisterAutoModel _openingSinisterAuto;

        private ContraryModel _contrary;

        private FileModel _currentAddingFile;

        /// <summary>
        /// Starts at the moment the view model is built and is reset to DateTime.Now by
        /// OpenNewSinisterCommandExecute. CheckSinisterDataTabValues rejects any value later than
        /// DateTime.Now.
        /// </summary>
        private DateTime _datePickerForm = DateTime.Now;
        private string _postalCodeForm;
        private string _addressForm;
        private string _circumstancesForm;
        private string _damagesForm;

        /// <summary>
        /// Tab flags. Each navigation step clears the flag of the tab it leaves and sets the flag
        /// of the tab it opens. NextTab and BackTab decide the current tab by testing these flags
        /// in order.
        /// </summary>
        private bool _showSinisterDataTab;
        private bool _showContrariesDataTab;
        private bool _showDocumentsTab;
        /// <summary>
        /// RadioButtonClient and RadioButtonNoContraries start true, so each pair starts with one
        /// option chosen. The tapped commands keep each pair exclusive.
        /// </summary>
        private bool _radioButtonClient = true;
        private bool _radioButtonCollaborator;
        private bool _radioButtonNoContraries = true;
        private bool _showDocumentsList;
        private bool _radioButtonYesContraries;
        private bool _showDocumentsTypePicker;
        private bool _showFormOptionClient;
        private bool _showFormOptionCollaborator;
        private bool _showContrariesGrid;
        private bool _showAddContrary;
        private bool _showSuccessTab;
        private bool _showSinisterTypologiesPicker;
        private bool _showSinisterCausesPicker;
        private bool _isEnabledCitiesPicker;

        /// <summary>
        /// Zero until CheckContactData succeeds. GetSinisterTypologies does nothing while it is
        /// zero.
        /// </summary>
        private int _grmId;

        private Insurance _insuranceModel;

        /// <summary>
        /// Holder NIF taken from the basic-data entry matched in SetInitialState. It must be
        /// non-empty to leave the first tab.
        /// </summary>
        private string _nifHolderForm;

        /// <summary>
        /// Each command field is created on first access by its property and then reused.
        /// </summary>
        private ICommand _nextTabAndAcceptCommand;
        private ICommand _backTabCommand;
        private ICommand _goBackCommand;
        private ICommand _radioButtonClientTappedCommand;
        private ICommand _radioButtonCollaboratorTappedCommand;
        private ICommand _radioButtonNoContrariesTappedCommand;
        private ICommand _radioButtonYesContrariesTappedCommand;
        private ICommand _getSinisterCausesCommand;
        private ICommand _getCityFromPostalCodeCommand;
        private ICommand _openAddContraryTabCommand;
        private ICommand _deleteContraryCommand;
        private ICommand _saveContraryDataCommand;
        private ICommand _cancelContraryDataCommand;
        private ICommand _showDocumentsTypePickerCommand;
        private ICommand _closeDocumentsTypePickerCommand;
        private ICommand _deleteAddedFileFromListCommand;
        private ICommand _addDocumentCommand;
        private ICommand _saveFormCommand;
        private ICommand _addPhotoFromCameraCommand;
        private ICommand _goBackConfirmationCommand;
        private ICommand _showSinisterTypologiesPickerCommand;
        private ICommand _showSinisterCausesPickerCommand;
        private ICommand _setSinisterCauseSelectedItemCommand;
        private ICommand _documentIsSelectedCommand;
        private ICommand _addDocumentsTypesCommand;
        private ICommand _openNewSinisterCommand;
        private ICommand _disableCitiesPickerCommand;
        #endregion

        #region [Constructor]
        /// <summary>
        /// Only stores the injected services. No data is loaded here, because the insurance only
        /// arrives as ContextData in Navigate.
        /// </summary>
        public OpeningSinisterAutoViewModel(
            IViewModelServicesFactory serviceFactory,
            IInsurancesService insurancesService,
            IUserRepository userRepository,
            IRequestManager requestManager,
            IOpeningSinisterService openingSinisterService,
            ILoginService loginService,
            IInsuranceBasicDataService insuranceBasicDataService,
            IMediaManager mediaManager
            ) : base(serviceFactory)
        {
            _requestManager = requestManager;
            _insurancesService = insurancesService;
            _userRepository = userRepository;
            _openingSinisterService = openingSinisterService;
            _loginService = loginService;
            _insuranceBasicDataService = insuranceBasicDataService;
            _mediaManager = mediaManager;
        }

        /// <summary>
        /// Order matters: InsuranceModel must be assigned before SetInitialState, which reads
        /// Poliza and PolAlias from it. If ContextData is not an Insurance, the as-cast yields
        /// null, and SetInitialState's first read of Poliza throws into its catch, which shows the
        /// ErrorData alert.
        /// </summary>
        public async override void Navigate()
        {
            await PushPage(Navigation, "OpeningSinisterAutoView");

            InsuranceModel = ContextData as Insurance;

            ShowSinisterDataTab = true;

            // SetInitialState is async void and is not awaited, so Navigate returns while data is
            // still loading; IsBusy is set during that time.
            SetInitialState();
        }
        #endregion

        #region [Object Properties]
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

        public ObservableCollection<string> CitiesFromPostalCode
        {
            get => _citiesFromPostalCode;
            set
            {
                _citiesFromPostalCode = value;
                OnPropertyChanged(nameof(CitiesFromPostalCode));
            }
        }

        public ObservableCollection<ContraryModel> ContrariesList
        {
            get => _contrariesList;
            set
            {
                _contrariesList = value;
                OnPropertyChanged(nameof(ContrariesList));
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
                _documentsInfoDisplay = value; OnPropertyChanged(nameof(DocumentsInfoDisplay));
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
        /// Set by GetSinisterCausesCommandExecute when a typology is picked. Its Code is used to
        /// fetch causes and is later sent as OpeningSinisterAuto.SinisterTypology.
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
        /// Set by SetSinisterCauseSelectedItemCommandExecute. Each causes reload replaces it with a
        /// new SinisterCauseModel, and OpenNewSinisterCommandExecute sets it to null.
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
        /// Sent as OpeningSinisterAuto.City. CheckSinisterDataTabValues requires it to be non-null.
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

        /// <summary>
        /// Request for CheckContactData. SetInitialState builds it from the policy, the licence
        /// plate and the holder NIF, with an empty collaborator NIF.
        /// </summary>
        public OpeningSinisterAutoDataModel OpeningSinisterAutoData
        {
            get => _openingSinisterAutoData;
            set
            {
                _openingSinisterAutoData = value;
                OnPropertyChanged(nameof(OpeningSinisterAutoData));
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
        /// Collects the sinister request across the tabs. SetInitialState fills the policy and
        /// contact fields, and CheckSinisterDataTabValues the incident fields. The contrary
        /// commands fill the Contraries list, and SaveFormCommandExecute sets the Contrary flag and
        /// the policy ids just before saving.
        /// </summary>
        public OpeningSinisterAutoModel OpeningSinisterAuto
        {
            get => _openingSinisterAuto;
            set
            {
                _openingSinisterAuto = value;
                OnPropertyChanged(nameof(OpeningSinisterAuto));
            }
        }

        /// <summary>
        /// The contrary being edited in the add form. SaveContraryDataCommandExecute adds this same
        /// instance to ContrariesList, and OpenAddContraryTabCommandExecute replaces it with a new
        /// one.
        /// </summary>
        public ContraryModel Contrary
        {
            get => _contrary;
            set
            {
                _contrary = value;
                OnPropertyChanged(nameof(Contrary));
            }
        }

        public FileModel CurrentAddingFile
        {
            get => _currentAddingFile;
            set { _currentAddingFile = value; OnPropertyChanged(nameof(CurrentAddingFile)); }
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
            set { _damagesForm = value; OnPropertyChanged(nameof(DamagesForm)); }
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

        public bool ShowContrariesDataTab
        {
            get => _showContrariesDataTab;
            set
            {
                _showContrariesDataTab = value;
                OnPropertyChanged(nameof(ShowContrariesDataTab));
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

        public bool RadioButtonClient
        {
            get => _radioButtonClient;
            set
            {
                _radioButtonClient = value;
                OnPropertyChanged(nameof(RadioButtonClient));
            }
        }

        public bool RadioButtonCollaborator
        {
            get => _radioButtonCollaborator;
            set
            {
                _radioButtonCollaborator = value;
                OnPropertyChanged(nameof(RadioButtonCollaborator));
            }
        }

        public bool RadioButtonNoContraries
        {
            get => _radioButtonNoContraries;
            set
            {
                _radioButtonNoContraries = value;
                OnPropertyChanged(nameof(RadioButtonNoContraries));
            }
        }

        public bool ShowDocumentsList
        {
            get => _showDocumentsList;
            set
            {
                _showDocumentsList = value;
                OnPropertyChanged(nameof(ShowDocumentsList));
            }
        }

        public bool RadioButtonYesContraries
        {
            get => _radioButtonYesContraries;
            set
            {
                _radioButtonYesContraries = value;
                OnPropertyChanged(nameof(RadioButtonYesContraries));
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

        public bool ShowFormOptionClient
        {
            get => _showFormOptionClient;
            set
            {
                _showFormOptionClient = value;
                OnPropertyChanged(nameof(ShowFormOptionClient));
            }
        }

        public bool ShowFormOptionCollaborator
        {
            get => _showFormOptionCollaborator;
            set
            {
                _showFormOptionCollaborator = value;
                OnPropertyChanged(nameof(ShowFormOptionCollaborator));
            }
        }

        public bool ShowContrariesGrid
        {
            get => _showContrariesGrid;
            set
            {
                _showContrariesGrid = value;
                OnPropertyChanged(nameof(ShowContrariesGrid));
            }
        }

        public bool ShowAddContrary
        {
            get => _showAddContrary;
            set
            {
                _showAddContrary = value;
                OnPropertyChanged(nameof(ShowAddContrary));
            }
        }

        public bool ShowSuccessTab
        {
            get => _showSuccessTab;
            set
            {
                _showSuccessTab = value;
                OnPropertyChanged(nameof(ShowSuccessTab));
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

        public bool ShowSinisterCausesPicker
        {
            get => _showSinisterCausesPicker;
            set
            {
                _showSinisterCausesPicker = value;
                OnPropertyChanged(nameof(ShowSinisterCausesPicker));
            }
        }

        /// <summary>
        /// Set true after any city lookup that returns normally and false by
        /// DisableCitiesPickerCommand.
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
        /// Set from grm_id of the contact check. It is the key GetSinisterTypologies sends to the
        /// service.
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
            set { _insuranceModel = value; OnPropertyChanged(nameof(InsuranceModel)); }
        }

        public string NifHolderForm
        {
            get => _nifHolderForm;
            set
            {
                _nifHolderForm = value;
                OnPropertyChanged(nameof(NifHolderForm));
            }
        }
        #endregion

        #region [Commands]

        /// <summary>
        /// Validates and leaves the sinister-data tab, or moves from the contraries tab to the
        /// documents tab. On any other tab it does nothing.
        /// </summary>
        public ICommand NextTabAndAcceptCommand =>
            _nextTabAndAcceptCommand ?? (_nextTabAndAcceptCommand = new Xamarin.Forms.Command(NextTabAndAcceptCommandExecute));

        public ICommand BackTabCommand => _backTabCommand ?? (_backTabCommand = new Xamarin.Forms.Command(BackTabCommandExecute));

        /// <summary>
        /// The lambda discards the command parameter and goes to the same confirmation prompt as
        /// GoBackConfirmationCommand.
        /// </summary>
        public ICommand GoBackCommand => _goBackCommand ?? (_goBackCommand = new Xamarin.Forms.Command((object sender) => GoBackCommandExecute()));

        public ICommand RadioButtonClientTappedCommand =>
            _radioButtonClientTappedCommand ?? (_radioButtonClientTappedCommand = new Xamarin.Forms.Command(RadioButtonClientTappedCommandExecute));

        public ICommand RadioButtonCollaboratorTappedCommand =>
            _radioButtonCollaboratorTappedCommand ?? (_radioButtonCollaboratorTappedCommand = new Xamarin.Forms.Command(RadioButtonCollaboratorTappedCommandExecute));

        public ICommand RadioButtonNoContrariesTappedCommand =>
            _radioButtonNoContrariesTappedCommand ?? (_radioButtonNoContrariesTappedCommand = new Xamarin.Forms.Command(RadioButtonNoContrariesTappedCommandExecute));

        public ICommand RadioButtonYesContrariesTappedCommand =>
            _radioButtonYesContrariesTappedCommand ?? (_radioButtonYesContrariesTappedCommand = new Xamarin.Forms.Command(RadioButtonYesContrariesTappedCommandExecute));

        /// <summary>
        /// Typed command: the binding's parameter reaches GetSinisterCausesCommandExecute as a
        /// SinisterTypologyModel.
        /// </summary>
        public ICommand GetSinisterCausesCommand => _getSinisterCausesCommand ?? (_getSinisterCausesCommand = new Xamarin.Forms.Command<SinisterTypologyModel>(GetSinisterCausesCommandExecute));

        public ICommand GetCityFromPostalCodeCommand => _getCityFromPostalCodeCommand ?? (_getCityFromPostalCodeCommand = new Xamarin.Forms.Command(GetCityFromPostalCodeCommandExecute));

        public ICommand OpenAddContraryTabCommand => _openAddContraryTabCommand ?? (_openAddContraryTabCommand = new Xamarin.Forms.Command(OpenAddContraryTabCommandExecute));

        public ICommand DeleteContraryCommand => _deleteContraryCommand ?? (_deleteContraryCommand = new Xamarin.Forms.Command<ContraryModel>(DeleteContraryCommandExecute));

        public ICommand SaveContraryDataCommand => _saveContraryDataCommand ?? (_saveContraryDataCommand = new Xamarin.Forms.Command(SaveContraryDataCommandExecute));

        public ICommand CancelContraryDataCommand => _cancelContraryDataCommand ?? (_cancelContraryDataCommand = new Xamarin.Forms.Command(CancelContraryDataCommandExecute));

        public ICommand ShowDocumentsTypePickerCommand => _showDocumentsTypePickerCommand ?? (_showDocumentsTypePickerCommand = new Xamarin.Forms.Command(ShowDocumentsTypePickerCommandExecute));

        public ICommand CloseDocumentsTypePickerCommand => _closeDocumentsTypePickerCommand ?? (_closeDocumentsTypePickerCommand = new Xamarin.Forms.Command(CloseDocumentsTypePickerCommandExecute));

        /// <summary>
        /// The parameter is the FileModel slot to remove. The method also resyncs the document-type
        /// ticks.
        /// </summary>
        public ICommand DeleteAddedFileFromListCommand => _deleteAddedFileFromListCommand ?? (_deleteAddedFileFromListCommand = new Xamarin.Forms.Command<FileModel>(DeleteAddedFileFromListCommandExecute));

        /// <summary>
        /// The parameter is the slot that the picked file is written into, in place.
        /// </summary>
        public ICommand AddDocumentCommand => _addDocumentCommand ?? (_addDocumentCommand = new Xamarin.Forms.Command<FileModel>(AddDocumentCommandExecute));

        public ICommand SaveFormCommand => _saveFormCommand ?? (_saveFormCommand = new Xamarin.Forms.Command(SaveFormCommandExecute));

        public ICommand AddPhotoFromCameraCommand => _addPhotoFromCameraCommand ?? (_addPhotoFromCameraCommand = new Xamarin.Forms.Command<FileModel>(AddPhotoFromCameraCommandExecute));

        public ICommand GoBackConfirmationCommand => _goBackConfirmationCommand ?? (_goBackConfirmationCommand = new Xamarin.Forms.Command(GoBackConfirmationCommandExecute));

        public ICommand ShowSinisterTypologiesPickerCommand => _showSinisterTypologiesPickerCommand ?? (_showSinisterTypologiesPickerCommand = new Xamarin.Forms.Command(ShowSinisterTypologiesPickerCommandExecute));

        public ICommand ShowSinisterCausesPickerCommand => _showSinisterCausesPickerCommand ?? (_showSinisterCausesPickerCommand = new Xamarin.Forms.Command(ShowSinisterCausesPickerCommandExecute));

        public ICommand SetSinisterCauseSelectedItemCommand => _setSinisterCauseSelectedItemCommand ?? (_setSinisterCauseSelectedItemCommand = new Xamarin.Forms.Command<SinisterCauseModel>(SetSinisterCauseSelectedItemCommandExecute));

        public ICommand DocumentIsSelectedCommand => _documentIsSelectedCommand ?? (_documentIsSelectedCommand = new Xamarin.Forms.Command<DocumentFormModel>(DocumentIsSelectedCommandExecute));

        public ICommand AddDocumentsTypesCommand => _addDocumentsTypesCommand ?? (_addDocumentsTypesCommand = new Xamarin.Forms.Command(AddDocumentsTypesCommandExecute));

        public ICommand OpenNewSinisterCommand => _openNewSinisterCommand ?? (_openNewSinisterCommand = new Xamarin.Forms.Command(OpenNewSinisterCommandExecute));

        public ICommand DisableCitiesPickerCommand => _disableCitiesPickerCommand ?? (_disableCitiesPickerCommand = new Xamarin.Forms.Command(DisableCitiesPickerCommandExecute));
        #endregion

        #region [Methods]
        /// <summary>
        /// Loads the user, the policy's basic data and the user data, then checks the contact data
        /// before the first tab can be used. InsuranceModel must already be set from ContextData,
        /// which is why Navigate assigns it first. Exceptions show an error message to the user.
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                // The busy state covers the whole chain of service calls and is cleared in finally
                // whatever the outcome.
                IsBusy = true;

                // When no user is returned, CurrentUser keeps whatever it held before.
                var user = _userRepository.CheckCurrentUser();

                if (user != null)
                {
                    CurrentUser = user;
                }

                // A fresh request model on each load. Later tabs write into this same instance
                // until the next load.
                OpeningSinisterAuto = new OpeningSinisterAutoModel();

                var resultInsuranceBasicData = await _insuranceBasicDataService.GetInsuranceBasicData(InsuranceModel.Poliza);

                // Each of the three service results has its own failure branch. All of them show
                // the same ErrorData alert and leave GrmId at its initial 0, so typologies do not
                // load.
                if (resultInsuranceBasicData != null)
                {
                    var resultUserData = await _loginService.GetUserData();

                    if (resultUserData != null)
                    {
                        // Picks the basic-data entry whose Riesgo equals the policy alias (the
                        // licence plate). If none matches, resultData is null, the next line
                        // throws, and the catch shows an error, so the form stays without a
                        // holder NIF and typologies are never loaded.
                        var resultData = resultInsuranceBasicData.FirstOrDefault(i => i.Riesgo == InsuranceModel.PolAlias);

                        NifHolderForm = resultData.NIF;

                        OpeningSinisterAuto.Poliza = InsuranceModel.Poliza;
                        OpeningSinisterAuto.LicensePlate = InsuranceModel.PolAlias;
                        OpeningSinisterAuto.NifCollaborator = "";
                        OpeningSinisterAuto.Email = resultUserData.CliEmail;
                        OpeningSinisterAuto.Telf = resultData.Telf ?? resultUserData.CliTlf;

                        OpeningSinisterAuto.Telf = resultUserData.CliTlf;
                        OpeningSinisterAutoData = new OpeningSinisterAutoDataModel
                        {
                            LicensePlate = OpeningSinisterAuto.LicensePlate,
                            NifCollaborator = "",
                            NifHolder = NifHolderForm,
                            Poliza = OpeningSinisterAuto.Poliza
                        };

                        // Must succeed before the form can be used. Its data supplies grm_id for
                        // loading typologies and POL_Id and Pol_oficode for saving.
                        var result = await _openingSinisterService.CheckContactData(OpeningSinisterAutoData);

                        if (result.status)
                        {
                            _checkParams = result.data;
                            GrmId = result.data.grm_id;
                            // Not awaited, so the finally below may clear IsBusy before typologies
                            // arrive. Errors in that call show their own alert.
                            GetSinisterTypologies();
                        }
                        else
                        {
                            await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorData, Resources.Accept);
                        }
                    }
                    else
                    {
                        await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorData, Resources.Accept);
                    }
                }
                else
                {
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorData, Resources.Accept);
                }
            }
            catch (Exception ex)
            {
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorData, Resources.Accept);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void NextTabAndAcceptCommandExecute()
        {
            if (ShowSinisterDataTab)
            {
                // Validation is async void, and the tab switch happens inside it only when every
                // field passes. So this returns before the check has finished, and a failed check
                // leaves the first tab shown.
                CheckSinisterDataTabValues();
            }
            else if (ShowContrariesDataTab)
            {
                // Not awaited, so the documents tab can appear before DocumentsInfoDisplay is
                // filled. The collection setter notifies when the types arrive.
                GetDocuments();
                ShowContrariesDataTab = false;
                ShowDocumentsTab = true;
            }
        }

        /// <summary>
        /// Goes from documents back to contraries, or from contraries back to sinister data. On the
        /// first tab or the success tab nothing happens, and leaving the page is done with
        /// GoBackCommand.
        /// </summary>
        private void BackTabCommandExecute()
        {
            if (ShowDocumentsTab)
            {
                ShowDocumentsTab = false;
                ShowContrariesDataTab = true;
            }
            else if (ShowContrariesDataTab)
            {
                ShowContrariesDataTab = false;
                ShowSinisterDataTab = true;
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order: typology, cause, date, postal code, address,
        /// circumstances, damages, city, holder NIF. It shows the alert for the first failing check
        /// only, so each attempt reports one field. Only when all pass are the values copied into
        /// OpeningSinisterAuto and the contraries tab opened.
        /// </summary>
        private async void CheckSinisterDataTabValues()
        {
            try
            {
                IsBusy = true;
                if (SinisterTypologiesSelectedItem != null)
                {
                    if (SinisterCausesSelectedItem != null)
                    {
                        // A date equal to or earlier than now passes. A date one day ahead is
                        // rejected with DateErrorText.
                        if (DatePickerForm <= DateTime.Now)
                        {
                            if (!String.IsNullOrEmpty(PostalCodeForm))
                            {
                                if (!String.IsNullOrEmpty(AddressForm))
                                {
                                    if (!String.IsNullOrEmpty(CircumstancesForm))
                                    {
                                        if (!String.IsNullOrEmpty(DamagesForm))
                                        {
                                            if (CitiesFromPostalCodeSelectedItem != null)
                                            {
                                                if (!String.IsNullOrEmpty(NifHolderForm))
                                                {
                                                    OpeningSinisterAuto.NifHolder = NifHolderForm;
                                                    OpeningSinisterAuto.SinisterTypology = SinisterTypologiesSelectedItem?.Code;
                                                    // The cause is sent as the string form of its Id, so
                                                    // an Id of 12 becomes "12". The next line turns the
                                                    // appended entry's Id 0 into the text "null" instead
                                                    // of "0".
                                                    OpeningSinisterAuto.SinisterCause = SinisterCausesSelectedItem?.Id.ToString();
                                                    OpeningSinisterAuto.SinisterCause = OpeningSinisterAuto.SinisterCause == "0" ? "null" : OpeningSinisterAuto.SinisterCause;
                                                    // Year, month and day, with month and day
                                                    // zero-padded. In a .NET custom format, '/' is the
                                                    // current culture's date separator, so the output
                                                    // uses that character.
                                                    OpeningSinisterAuto.Date = DatePickerForm.ToString("yyyy/MM/dd");
                                                    OpeningSinisterAuto.PostalCode = PostalCodeForm;
                                                    OpeningSinisterAuto.Address = AddressForm;
                                                    // The city is taken only from the picker's selected
                                                    // item and never typed freely, which is why a
                                                    // successful postal-code lookup is needed first.
                                                    OpeningSinisterAuto.City = CitiesFromPostalCodeSelectedItem;
                                                    OpeningSinisterAuto.Circumstances = CircumstancesForm;
                                                    OpeningSinisterAuto.Damages = DamagesForm;
                                                    ShowSinisterDataTab = false;
                                                    ShowContrariesDataTab = true;
                                                }
                                                else
                                                {
                                                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.NifHolderErrorText, Resources.Accept);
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
                    else
                    {
                        await CurrentPage.DisplayAlert(Resources.Alert, Resources.SinisterCauseErrorText, Resources.Accept);
                    }
                }
                else
                {
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.SinisterTypologyErrorText, Resources.Accept);
                }
            }
            catch (Exception ex)
            {
            }
            finally { IsBusy = false; }
        }

        private async void GoBackCommandExecute()
        {
            // The back button and GoBackConfirmationCommand end in the same confirmation dialog.
            GoBackConfirmationCommandExecute();
        }

        private void RadioButtonClientTappedCommandExecute()
        {
            // Setting one flag true and the other false keeps the client/collaborator pair
            // exclusive.
            RadioButtonClient = true;
            RadioButtonCollaborator = false;
        }

        private void RadioButtonCollaboratorTappedCommandExecute()
        {
            RadioButtonCollaborator = true;
            RadioButtonClient = false;
        }

        private void RadioButtonNoContrariesTappedCommandExecute()
        {
            // Hides the contraries grid but leaves ContrariesList and
            // OpeningSinisterAuto.Contraries unchanged. Contraries entered earlier therefore still
            // count when SaveFormCommandExecute sets the Contrary flag.
            ShowContrariesGrid = false;
            RadioButtonNoContraries = true;
            RadioButtonYesContraries = false;
        }

        private void RadioButtonYesContrariesTappedCommandExecute()
        {
            // Shows the grid where contraries can be listed and added.
            ShowContrariesGrid = true;
            RadioButtonYesContraries = true;
            RadioButtonNoContraries = false;
        }

        /// <summary>
        /// Does nothing while GrmId is 0, which is its value until CheckContactData succeeds.
        /// Exceptions here show an error message to the user.
        /// </summary>
        private async void GetSinisterTypologies()
        {
            try
            {
                if (GrmId != 0)
                {
                    var resultTypologies = await _openingSinisterService.GetSinisterTypologies(GrmId);

                    if (resultTypologies != null)
                    {
                        // Replacing the collection rather than adding to it raises the change for
                        // the picker binding. A null result leaves the previous list.
                        SinisterTypologies = new ObservableCollection<SinisterTypologyModel>(resultTypologies);
                    }
                }
            }
            catch (Exception)
            {
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorData, Resources.Accept);
            }
        }

        /// <summary>
        /// A non-null typology becomes the selection. The cause list is then replaced by the
        /// service result plus a final Id 0 entry, and the chosen cause is reset. If the service
        /// returns null, causes become empty, so the cause picker refuses to open.
        /// </summary>
        private async void GetSinisterCausesCommandExecute(SinisterTypologyModel typology)
        {
            try
            {
                IsBusy = true;
                if (typology != null)
                {
                    SinisterTypologiesSelectedItem = typology;
                    var resultCauses = await _openingSinisterService.GetSinisterCauses(SinisterTypologiesSelectedItem.Code);

                    if (resultCauses != null)
                    {
                        var noCause = new SinisterCauseModel
                        {
                            Id = 0,
                            Description = "No estoy seguro"
                        };

                        // ToList copies the result into a new list, so the extra entry can be
                        // appended without changing the service's sequence.
                        var tempSinisterCauses = resultCauses.ToList();

                        tempSinisterCauses.Add(noCause);

                        SinisterCauses = new ObservableCollection<SinisterCauseModel>(tempSinisterCauses);

                        // Clears the previous choice, because it belonged to the old typology's
                        // list.
                        SinisterCausesSelectedItem = new SinisterCauseModel();
                    }
                    else
                    {
                        SinisterCauses = new ObservableCollection<SinisterCauseModel>();
                    }
                }
                // The typology picker closes whether or not a typology came in. If the service
                // throws, the catch skips this line and the picker stays open.
                ShowSinisterTypologiesPicker = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void ShowSinisterTypologiesPickerCommandExecute()
        {
            ShowSinisterTypologiesPicker = true;
        }

        private async void ShowSinisterCausesPickerCommandExecute()
        {
            // Any successful cause load gives at least one item, namely the appended Id 0 entry.
            // So an empty list means no typology has loaded causes yet.
            if (SinisterCauses.Count > 0)
            {
                ShowSinisterCausesPicker = true;
            }
            else
            {
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.OpeningSinisterSelectTypologyBeforeCauseText, Resources.Accept);
            }
        }

        private void SetSinisterCauseSelectedItemCommandExecute(SinisterCauseModel cause)
        {
            // A null cause keeps the earlier selection, and the picker closes either way.
            if (cause != null)
            {
                SinisterCausesSelectedItem = cause;
            }
            ShowSinisterCausesPicker = false;
        }

        /// <summary>
        /// Looks up cities for PostalCodeForm and preselects the first one. An empty result and a
        /// null result both show ErrorPostalCodeNotFound, and in both cases the selected city keeps
        /// its previous value. The picker is enabled after either outcome, but stays as it was if
        /// the call throws.
        /// </summary>
        private async void GetCityFromPostalCodeCommandExecute()
        {
            try
            {
                IsBusy = true;
                var resultCities = await _openingSinisterService.GetCitiesFromPostalCode(PostalCodeForm);

                if (resultCities != null)
                {
                    CitiesFromPostalCode = new ObservableCollection<string>(resultCities);
                    if (CitiesFromPostalCode.Count > 0)
                    {
                        CitiesFromPostalCodeSelectedItem = CitiesFromPostalCode[0];
                    }
                    else
                    {
                        await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorPostalCodeNotFound, Resources.Accept);
                    }
                }
                else
                {
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorPostalCodeNotFound, Resources.Accept);
                    // An empty result has already replaced the list with an empty one. Here the
                    // null case clears it explicitly.
                    CitiesFromPostalCode = new ObservableCollection<string>();
                }
                IsEnabledCitiesPicker = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OpenAddContraryTabCommandExecute()
        {
            // Opens the add form with a blank ContraryModel, which SaveContraryDataCommandExecute
            // then checks.
            ShowAddContrary = true;
            Contrary = new ContraryModel();
            ShowAddContrary = true;
        }

        private void DeleteContraryCommandExecute(ContraryModel contrary)
        {
            // Remaining entries keep their Count. Deleting the first of three leaves Counts 2 and
            // 3.
            ContrariesList.Remove(contrary);
            OpeningSinisterAuto.Contraries = new List<ContraryModel>(ContrariesList);
        }

        /// <summary>
        /// Requires LicensePlate, then Cia, then Poliza to be non-empty, and alerts on the first
        /// one missing. On success the contrary gets a new Guid and a Count one above the current
        /// list size, so it gets 3 when two contraries already exist.
        /// </summary>
        private async void SaveContraryDataCommandExecute()
        {
            if (!String.IsNullOrEmpty(Contrary.LicensePlate))
            {
                if (!String.IsNullOrEmpty(Contrary.Cia))
                {
                    if (!String.IsNullOrEmpty(Contrary.Poliza))
                    {
                        Contrary.Id = Guid.NewGuid();
                        Contrary.Count = ContrariesList.Count + 1;

                        // The same instance stays in Contrary after being added, until
                        // OpenAddContraryTabCommandExecute creates a new one.
                        ContrariesList.Add(Contrary);

                        OpeningSinisterAuto.Contraries = new List<ContraryModel>(ContrariesList);
                        ShowAddContrary = false;
                    }
                    else
                    {
                        await CurrentPage.DisplayAlert(Resources.Alert, Resources.ContraryPolizaErrorText, Resources.Accept);
                    }
                }
                else
                {
                    await CurrentPage.DisplayAlert(Resources.Alert, Resources.ContraryCiaErrorText, Resources.Accept);
                }
            }
            else
            {
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.ContraryLicensePlateErrorText, Resources.Accept);
            }
        }

        private void CancelContraryDataCommandExecute()
        {
            // Hides the form without clearing Contrary. The next open replaces it anyway.
            ShowAddContrary = false;
        }

        private void ShowDocumentsTypePickerCommandExecute()
        {
            ShowDocumentsTypePicker = true;
        }

        /// <summary>
        /// Throws away unconfirmed ticks. Every IsSelected in DocumentsInfoDisplay is cleared, then
        /// set again for each entry whose Description matches a confirmed type in
        /// SelectedDocumentsTypes. DeleteAddedFileFromListCommandExecute reuses it to resync the
        /// ticks after a slot is removed.
        /// </summary>
        private void CloseDocumentsTypePickerCommandExecute()
        {
            // ForEach here is the Xamarin.Forms.Internals extension over IEnumerable.
            DocumentsInfoDisplay.ForEach(d => { d.IsSelected = false; });

            for (int i = 0; i < DocumentsInfoDisplay.Count; i++)
            {
                for (int j = 0; j < SelectedDocumentsTypes.Count; j++)
                {
                    if (DocumentsInfoDisplay[i].Description == SelectedDocumentsTypes[j].Description)
                    {
                        DocumentsInfoDisplay[i].IsSelected = true;
                    }
                }
            }

            // The document list is shown only while at least one slot exists.
            ShowDocumentsList = FilesToAdd.Count > 0;
            ShowDocumentsTypePicker = false;
        }

        private async void AddDocumentCommandExecute(FileModel model)
        {
            try
            {
                // Fills the given slot in place with the picked file, and cancelling the picker
                // leaves the slot unchanged. Content is the file's bytes decoded as UTF-8 text.
                // Content being non-empty is what makes SaveFormCommandExecute upload the slot.
                IsBusy = true;

                var file = await CrossFilePicker.Current.PickFile(null);

                if (file != null)
                {
                    model.DataArray = file.DataArray;
                    model.Content = Encoding.UTF8.GetString(file.DataArray);
                    model.FileName = file.FileName;
                    model.FilePath = file.FilePath;
                    model.HasContent = true;
                }
            }
            catch (Exception ex)
            {
                await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGeneric, Resources.Accept);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void AddPhotoFromCameraCommandExecute(FileModel model)
        {
            // The command takes a method with no return value, so this async void wrapper awaits
            // the Task-returning AddImageFromCamera.
            await AddImageFromCamera(model);
        }

        private async Task AddImageFromCamera(FileModel model)
        {
            try
            {
                IsBusy = true;

                // Copies the media manager's photo fields into the slot. HasContent reflects
                // whether Content is non-null, while upload on save depends on Content being
                // non-empty.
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
            catch (Exception ex)
            {
                await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGetPhoto, Resources.Accept);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void DeleteAddedFileFromListCommandExecute(FileModel fileModel)
        {
            // Removes the slot, then drops the first confirmed type with the same Description. If
            // none matches, Remove receives null and finds nothing.
            FilesToAdd.Remove(fileModel);
            var docToRemoveFromSelectedDocsList = SelectedDocumentsTypes.Where(d => d.Description == fileModel.DocumentTypeDescription).FirstOrDefault();
            SelectedDocumentsTypes.Remove(docToRemoveFromSelectedDocsList);
            // Resyncs the picker ticks with the updated SelectedDocumentsTypes, recomputes
            // ShowDocumentsList and closes the type picker.
            CloseDocumentsTypePickerCommandExecute();
        }

        private async void GetDocuments()
        {
            try
            {
                IsBusy = true;
                // Both collections below are built from the same result. A null result or an error
                // leaves the previous lists in place.
                var resultDocuments = await _openingSinisterService.GetDocuments();

                if (resultDocuments != null)
                {
                    DocumentsInfo = new ObservableCollection<DocumentFormModel>(resultDocuments);
                    DocumentsInfoDisplay = new ObservableCollection<DocumentFormModel>(resultDocuments);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void SaveFormCommandExecute()
        {
            try
            {
                // Saving goes in this order: set the contraries flag, copy the policy ids from the
                // contact check, save the sinister, upload each filled slot one at a time, then
                // send SaveCompanyFiles with the collected file map. A failed upload or a false
                // SaveCompanyFiles throws into the catch. By then the sinister is already saved,
                // and this method does not undo files uploaded before the failure.
                IsBusy = true;

                if (OpeningSinisterAuto.Contraries != null)
                {
                    // "1" when at least one contrary is listed, otherwise "0", and also "0" when
                    // the list was never created.
                    OpeningSinisterAuto.Contrary = OpeningSinisterAuto.Contraries.Count > 0 ? "1" : "0";
                }
                else
                {
                    OpeningSinisterAuto.Contrary = "0";
                }

                OpeningSinisterAuto.PolId = _checkParams.POL_Id;
                OpeningSinisterAuto.PolOfiCode = _checkParams.Pol_oficode;

                var sinisterSaveResult = await _openingSinisterService.SaveAutoSinister(OpeningSinisterAuto);

                if (sinisterSaveResult.status == true)
                {
                    var filesUpload = new FilesUploadDto
                    {
                        data = new FilesUploadDataDto(),
                        docs = new List<FilesUploadDocDto>()
                    };

                    // Slots with null or empty Content are skipped, which covers types that were
                    // chosen but never got a file.
                    var resultFilesUpload = FilesToAdd.Where(f => !String.IsNullOrEmpty(f.Content));

                    foreach (var item in resultFilesUpload)
                    {
                        // The data value returned by the save is passed with each upload and is
                        // later set as sin_id.
                        var fileUploadResult = await _openingSinisterService.UploadFile(item, sinisterSaveResult.data);
                        if (fileUploadResult.Status)
                        {
                            // Reflection maps the slot's document type onto FilesUploadDataDto.
                            // Every property that is not int-typed and whose JsonProperty name
                            // equals DocumentTypeDescription receives a one-item list describing
                            // the uploaded file. A slot described "X" fills the property marked
                            // [JsonProperty("X")], and int-typed properties are skipped.
                            foreach (var prop in filesUpload.data.GetType().GetProperties())
                            {
                                if (prop.PropertyType != typeof(int))
                                {
                                    if (prop.GetCustomAttribute<JsonPropertyAttribute>().PropertyName == item.DocumentTypeDescription)
                                    {
                                        // SetValue replaces any earlier list.
                                        // AddDocumentsTypesCommandExecute creates at most one slot
                                        // per description, so each property receives one file.
                                        filesUpload.data.GetType().GetProperty(prop.Name).SetValue(filesUpload.data,
                                            new List<FileUploadFileDto> {
                                                new FileUploadFileDto
                                                {
                                                    name = item.FileName,
                                                    new_name = fileUploadResult.NewName,
                                                    type = "application",
                                                    url = fileUploadResult.Url
                                                }
                                            });
                                    }
                                }
                            }

                            // One docs entry per successful upload, carrying the slot's type id
                            // and description.
                            filesUpload.docs.Add(new FilesUploadDocDto
                            {
                                doc_id = item.DocumentTypeId,
                                doc_descripcion = item.DocumentTypeDescription
                            });
                        }
                        else
                        {
                            // A single failed upload stops the loop, and later slots are not sent.
                            throw new Exception();
                        }
                    }

                    // Set after the loop, so the sin_id value comes from the save result.
                    filesUpload.data.sin_id = sinisterSaveResult.data;

                    var filesUploadResult = await _openingSinisterService.SaveCompanyFiles(filesUpload);

                    if (filesUploadResult == true)
                    {
                        // The success tab replaces the documents tab only after both the sinister
                        // save and the file registration succeed.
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
                    // When status is false, the service's own message is shown and the documents
                    // tab stays open with the form intact.
                    await CurrentPage.DisplayAlert(Resources.Alert, sinisterSaveResult.message, Resources.Accept);
                }
            }
            catch (Exception ex)
            {
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.SavingSinisterErrorText, Resources.Accept);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void GoBackConfirmationCommandExecute()
        {
            // Asks through Application.Current.MainPage rather than CurrentPage. Only Accept pops
            // the page, which discards the form state.
            var goBackConfirmation = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(Resources.Alert, Resources.OpeningSinisterGoBackAlertText, Resources.Accept, Resources.Cancel);

            if (goBackConfirmation)
            {
                await PopPage(Navigation, CurrentPage);
            }
        }

        private void DocumentIsSelectedCommandExecute(DocumentFormModel documentType)
        {
            // Only toggles the tick. It takes effect once AddDocumentsTypesCommandExecute confirms
            // it, or is thrown away by CloseDocumentsTypePickerCommandExecute.
            documentType.IsSelected = !documentType.IsSelected;
        }

        private void AddDocumentsTypesCommandExecute()
        {
            // Confirms the ticks. SelectedDocumentsTypes becomes the ticked entries, and a blank
            // slot is added for each ticked type whose Description has no slot yet, so confirming
            // again does not duplicate slots. Slots of types unticked later stay in FilesToAdd
            // until DeleteAddedFileFromListCommandExecute removes them.
            SelectedDocumentsTypes = new ObservableCollection<DocumentFormModel>(DocumentsInfoDisplay.Where(d => d.IsSelected == true));
            foreach (var docType in SelectedDocumentsTypes)
            {
                if (!FilesToAdd.Any(f => f.DocumentTypeDescription == docType.Description) && docType.IsSelected == true)
                {
                    // Empty Content marks the slot as not yet filled, so SaveFormCommandExecute
                    // skips it.
                    FilesToAdd.Add(new FileModel
                    {
                        DataArray = new byte[0],
                        Content = string.Empty,
                        FileName = string.Empty,
                        FilePath = string.Empty,
                        DocumentTypeId = docType.Id,
                        DocumentTypeDescription = docType.Description
                    });
                }
            }
            ShowDocumentsTypePicker = false;
            ShowDocumentsList = FilesToAdd.Count > 0;
        }

        /// <summary>
        /// Clears the form for another claim. Typologies, the contact-check data,
        /// SelectedDocumentsTypes and OpeningSinisterAuto are kept, so fields not reset here still
        /// hold values from the previous claim. Contraries is reset to an empty list here.
        /// </summary>
        private void OpenNewSinisterCommandExecute()
        {
            try
            {
                IsBusy = true;
                SinisterTypologiesSelectedItem = null;
                SinisterCausesSelectedItem = null;
                DatePickerForm = DateTime.Now;
                AddressForm = String.Empty;
                PostalCodeForm = String.Empty;
                CitiesFromPostalCodeSelectedItem = null;
                CircumstancesForm = String.Empty;
                DamagesForm = String.Empty;
                ContrariesList = new ObservableCollection<ContraryModel>();
                // Replacing the list as well means Contrary is sent as "0" on the next save unless
                // contraries are added again.
                OpeningSinisterAuto.Contraries = new List<ContraryModel>();
                Contrary = new ContraryModel();
                ShowDocumentsList = false;
                // A new collection, so slots and files from the previous sinister are dropped.
                // SaveFormCommandExecute then uploads only files added for the new one.
                FilesToAdd = new ObservableCollection<FileModel>();

                ShowSuccessTab = false;
                // The user returns to the first tab and the previous typology list is still
                // loaded, so no service call is needed here.
                ShowSinisterDataTab = true;
            }
            catch (Exception ex)
            {
                // Errors here are only written to the console, and no alert is shown.
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void DisableCitiesPickerCommandExecute()
        {
            // Disables the cities picker until the next postal-code lookup enables it again.
            IsEnabledCitiesPicker = false;
        }
        #endregion

    }
}
