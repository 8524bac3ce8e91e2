/*
 * Lists operator roles returned by the call manager, refreshes that list by polling, and starts a
 * chat or video session with a chosen role. Navigate pushes the page and starts a five-second
 * timer that reloads the list until the back command clears _repeatTimer. Selecting a role stores
 * it in _operatorRoleModel, then either starts a connection at once or opens an option modal; a
 * video start first asks, through a capture modal, whether the client's own video is shown.
 * GetOperatorAndStart resolves an operator, gathers token, user and app data into a CallingModel
 * and navigates to VideoconferenceViewModel with it.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Enums.Call;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Properties;
using IXREMEX.Views.VideoCall;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IXREMEX.ViewModels.VideoCall
{
    using Resources = IXREMEX.Properties.Resources;

    public class OperatorsListViewModel : BaseViewModel
    {
        private readonly ICallManager _callManager;
        private readonly IUserRegistrationService _registrationService;

        private string _errorMessage;
        private bool _showError;
        private bool _showOptionModal;
        private bool _showModalCaptureVideo;
        private ObservableCollection<OperatorRoleModel> _operatorsList;
        private ICommand _goBackCommand;
        private ICommand _operatorSelectedCommand;
        private ICommand _refreshCommand;
        private ICommand _closeOptionModalCommand;
        private ICommand _startVideoCommand;
        private ICommand _startChatCommand;
        private ICommand _chatHistoryCommand;
        private ICommand _showCaptureAcceptCommand;
        private ICommand _showCaptureCancelCommand;
        private ICommand _closeModalCaptureVideoCommand;

        /// <summary>
        /// The role picked in the list; GetOperatorAndStart reads it, so
        /// OperatorSelectedCommandExecute must run before any start command, otherwise the request
        /// carries null.
        /// </summary>
        private OperatorRoleModel _operatorRoleModel;
        /// <summary>
        /// Set while an operator load is awaiting, so a timer tick or refresh arriving during that
        /// time skips its fetch.
        /// </summary>
        private bool _loadingOperators;
        /// <summary>
        /// Returned by the timer callback; the timer keeps firing while it is true and stops once
        /// GoBackCommandExecute sets it false.
        /// </summary>
        private bool _repeatTimer=true;

        public OperatorsListViewModel(IViewModelServicesFactory serviceFactory, ICallManager callManager, ILoginService loginService, IUserRegistrationService registrationService) : base(serviceFactory)
        {
            _callManager = callManager;
            _registrationService = registrationService;

        }

        public override async void Navigate()
        {
            await PushPage(this.Navigation, nameof(OperatorsListView));
            InitTimer();
        }

        #region Properties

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

        public bool ShowOptionModal
        {
            get => _showOptionModal;
            set
            {
                _showOptionModal = value;
                OnPropertyChanged(nameof(ShowOptionModal));
            }
        }

        public bool ShowModalCaptureVideo
        {
            get => _showModalCaptureVideo;
            set
            {
                _showModalCaptureVideo = value;
                OnPropertyChanged(nameof(ShowModalCaptureVideo));
            }
        }

        public ObservableCollection<OperatorRoleModel> OperatorsList
        {
            get => _operatorsList;
            set
            {
                _operatorsList = value;
                OnPropertyChanged(nameof(OperatorsList));
            }
        }

        #endregion

        #region Commands

        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Command(GoBackCommandExecute);
                return _goBackCommand;
            }
        }

        public ICommand OperatorSelectedCommand
        {
            get
            {
                _operatorSelectedCommand = _operatorSelectedCommand ?? new Command<OperatorRoleModel>(OperatorSelectedCommandExecute);
                return _operatorSelectedCommand;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                // Uses the parameterized constructor and ignores the argument, so whatever the
                // view passes as the command parameter does not reach the refresh.
                _refreshCommand = _refreshCommand ?? new Command((sender) => RefreshCommandExecute());
                return _refreshCommand;
            }
        }

        public ICommand CloseOptionModalCommand
        {
            get
            {
                _closeOptionModalCommand = _closeOptionModalCommand ?? new Command(CloseOptionModalCommandExecute);
                return _closeOptionModalCommand;
            }
        }

        public ICommand StartVideoCommand
        {
            get
            {
                _startVideoCommand = _startVideoCommand ?? new Command(StartVideoCommandExecute);
                return _startVideoCommand;
            }
        }

        public ICommand StartChatCommand
        {
            get
            {
                _startChatCommand = _startChatCommand ?? new Command(StartChatCommandExecute);
                return _startChatCommand;
            }
        }
        public ICommand ChatHistoryCommand
        {
            get
            {
                _chatHistoryCommand = _chatHistoryCommand ?? new Command(ChatHistoryCommandExecute);
                return _chatHistoryCommand;
            }
        }
        public ICommand ShowCaptureAcceptCommand
        {
            get
            {
                _showCaptureAcceptCommand = _showCaptureAcceptCommand ?? new Command(ShowCaptureAcceptCommandExecute);
                return _showCaptureAcceptCommand;
            }
        }
        public ICommand ShowCaptureCancelCommand
        {
            get
            {
                _showCaptureCancelCommand = _showCaptureCancelCommand ?? new Command(ShowCaptureCancelCommandExecute);
                return _showCaptureCancelCommand;
            }
        }
        public ICommand CloseModalCaptureVideoCommand
        {
            get
            {
                _closeModalCaptureVideoCommand = _closeModalCaptureVideoCommand ?? new Command(CloseModalCaptureVideoCommandExecute);
                return _closeModalCaptureVideoCommand;
            }
        }
        #endregion

        #region Commands implementation
        /// <summary>
        /// A manual refresh loads without the busy indicator, the same way the timer ticks do.
        /// </summary>
        private void RefreshCommandExecute()
        {
            SetInitialState(false);
        }

        /// <summary>
        /// The first load shows the busy indicator; later ticks every five seconds reload silently.
        /// Device.StartTimer repeats while the callback returns true, so after the back command
        /// sets _repeatTimer false one more tick still reloads and then stops the timer.
        /// </summary>
        private void InitTimer()
        {
            SetInitialState(true);

            Device.StartTimer(TimeSpan.FromSeconds(5), () =>
            {
                SetInitialState(false);
                return _repeatTimer;
            });
        }

        /// <summary>
        /// Async void, so the timer callback returns right after starting the load and never waits
        /// for it; overlapping calls are filtered by _loadingOperators instead.
        /// </summary>
        private async void SetInitialState(bool showIsBusy=false)
        {

            try
            {
                if (!_loadingOperators)
                {
                    _loadingOperators = true;
                    if (showIsBusy)
                    {
                        // Only a caller asking for it gets the busy overlay, so periodic reloads
                        // do not cover the page every five seconds.
                        IsBusy = true;
                    }
                    var operatorList = await _callManager.GetCurrentOperators();

                    if (operatorList != null)
                    {
                        OperatorsList = new ObservableCollection<OperatorRoleModel>(operatorList);
                        // An empty result and a null result both show the same empty-operators
                        // text; a non-empty result clears any earlier error, so an error from one
                        // tick disappears once a later tick succeeds.
                        if (!OperatorsList.Any())
                        {
                            ShowError = true;
                            ErrorMessage = Resources.OperatorsEmpty;
                           
                        }
                        else
                        {
                            ShowError = false;
                        }

                    }
                    else
                    {
                        ShowError = true;
                        ErrorMessage = Resources.OperatorsEmpty;

                    }
                }
                

            }
            catch (Exception ex)
            {
                ShowError = true;
                ErrorMessage = Resources.ErrorConnection;
            }
            finally
            {
                // Mirrors the showIsBusy check above, so a silent reload never clears a busy state
                // set by a connection attempt.
                if (showIsBusy)
                {
                    IsBusy = false;
                }

                // Cleared in finally so a failed load does not block every later tick.
                _loadingOperators = false;
            }

        }

        
        private void StartChatCommandExecute()
        {
            TryStartConnection(ConnectionTypeEnum.CHAT);
        }

        private void StartVideoCommandExecute()
        {
            TryStartConnection(ConnectionTypeEnum.VIDEO);
        }
        private void CloseModalCaptureVideoCommandExecute()
        {
            ShowModalCaptureVideo = false;
        }
        /// <summary>
        /// Accepting the capture prompt starts the video session with the client's video shown; the
        /// modal is hidden only after the start attempt has completed.
        /// </summary>
        private async void ShowCaptureAcceptCommandExecute()
        {
            await GetOperatorAndStart(ConnectionTypeEnum.VIDEO, true);
            ShowModalCaptureVideo = false;
        }
        /// <summary>
        /// Declining still starts the video session, only with ShowClientVideo false; closing the
        /// modal through CloseModalCaptureVideoCommand is the way to not start at all.
        /// </summary>
        private async void ShowCaptureCancelCommandExecute()
        {
            await GetOperatorAndStart(ConnectionTypeEnum.VIDEO, false);
            ShowModalCaptureVideo = false;
        }

        /// <summary>
        /// Video and chat take different paths: video does not connect here but only closes the
        /// option modal and opens the capture prompt, whose commands finish the start; chat
        /// connects at once with client video off. Since nothing is awaited on the video path, its
        /// busy indicator is cleared right away.
        /// </summary>
        private async void TryStartConnection(ConnectionTypeEnum connectionType)
        {

            try
            {
                ShowError = false;
                IsBusy = true;
                var showvideo = false;

                if (connectionType == ConnectionTypeEnum.VIDEO)
                {
                    CloseOptionModalCommandExecute();
                    ShowRequestVideoCapture();

                }
                else
                {
                    await GetOperatorAndStart(connectionType, showvideo);
                }

                // Runs for both types, so the option modal is closed after a chat start too,
                // whether or not the start found an operator.
                CloseOptionModalCommandExecute();

            }
            catch (Exception ex)
            {
                ShowError = true;
                ErrorMessage = Resources.ErrorConnection;
                
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void ShowRequestVideoCapture()
        {
            ShowModalCaptureVideo = true;
        } 

        /// <summary>
        /// Returns a Task, unlike the other handlers, so the capture prompt commands can await it
        /// before closing their modal. The operator lookup uses the stored role; a null operator
        /// gives the not-enabled message, while any exception from the lookup, token, user or app
        /// data calls gives the connection error.
        /// </summary>
        private async Task GetOperatorAndStart(ConnectionTypeEnum connectionType,bool showVideo)
        {
            try
            {
                IsBusy = true;
                var getOperatorModel = new GetOperatorModel
                {
                    ConnectionType = connectionType,
                    OperatorRoleModel = _operatorRoleModel
                };


                var operatorModel = await _callManager.GetOperatorFromRole(getOperatorModel);

                if (operatorModel != null)
                {
                    // Token, current user and app data are fetched only once an operator exists,
                    // and all go into the CallingModel that VideoconferenceViewModel reads as its
                    // ContextData.
                    var token = await _callManager.GetTokenFromSession(operatorModel);
                    var user = _registrationService.GetCurrentUser();
                    var appdata = await _callManager.GetCurrentAppData();

                    var videoSession = new CallingModel
                    {
                        TokenData = token,
                        UserInfo = user,
                        AppData = appdata,
                        ConnectionType = connectionType,
                        RoleSelected = _operatorRoleModel,
                        ShowClientVideo= showVideo
                        
                    };

                    this.NavigateTo<VideoconferenceViewModel>(CurrentPage.PageNavigation, videoSession);
                }
                else
                {
                    ShowError = true;
                    ErrorMessage = Resources.OperatorNotEnabled;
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
        private void ChatHistoryCommandExecute()
        {
            // The chat history page takes no context data.
            this.NavigateTo<ChatHistoryViewModel>(CurrentPage.PageNavigation, null);

        }

        private void CloseOptionModalCommandExecute()
        {
            ShowOptionModal = false;
        }

        /// <summary>
        /// Chooses the connection from the two status values, checked in this order. Chat
        /// ConnectionPossible with video Available or Busy starts video directly; video
        /// ConnectionPossible with chat Available or Busy starts chat directly; every other
        /// combination, for example both ConnectionPossible, opens the option modal so the user
        /// picks.
        /// </summary>
        private void OperatorSelectedCommandExecute(OperatorRoleModel operatorRoleModel)
        {
            _operatorRoleModel = operatorRoleModel;

            if (operatorRoleModel.StatusChat == OperatorStatusEnum.ConnectionPossible)
            {
                if ((operatorRoleModel.StatusVideo == OperatorStatusEnum.Available) || (operatorRoleModel.StatusVideo == OperatorStatusEnum.Busy))
                {
                    TryStartConnection(ConnectionTypeEnum.VIDEO);
                    return;
                }

            }

            if (operatorRoleModel.StatusVideo == OperatorStatusEnum.ConnectionPossible)
            {
                if ((operatorRoleModel.StatusChat == OperatorStatusEnum.Available) ||
                    (operatorRoleModel.StatusChat == OperatorStatusEnum.Busy))
                {
                    TryStartConnection(ConnectionTypeEnum.CHAT);
                    return;
                }
            }

            ShowOptionModal = true;


        }



        private async void GoBackCommandExecute()
        {
            // Stops the polling timer before leaving; otherwise the timer would keep reloading
            // after the page is gone.
            _repeatTimer = false;
            await PopPage(Navigation, CurrentPage);
        }


        #endregion
    }
}
