/*
 * Runs the screen of one chat or video session described by the CallingModel that
 * OperatorsListViewModel passes as context data. After the page is pushed, SetInitialState starts
 * an empty message list, sets the title and status text by connection type and, for chat, loads
 * the stored history for the selected role. Outgoing text is base64-encoded and handed to the
 * VideoconferenceView page, while AddChatMessage decodes incoming base64 text and appends it; the
 * view model calls the page directly for sending, scrolling and closing the chat, so CurrentPage
 * must be a VideoconferenceView.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Enums.Call;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services.Geolocation;
using IXREMEX.Properties;
using Xamarin.Forms;
using IXREMEX.Views.VideoCall;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IXREMEX.ViewModels.VideoCall
{
    using Resources = IXREMEX.Properties.Resources;

    public class VideoconferenceViewModel : BaseViewModel
    {
        private readonly ICallManager _callManager;
        private readonly IGeolocationService _geolocationService;
        private CallingModel _videoSession;
        private bool _showLoadingMessages;
        private bool _showErrorLoadingMessages;
        private string _errorMessage;
        private string _pageTitle;
        private string _loadingMessage;
        private bool _showError;
        private bool _showChatInfo;
        private ObservableCollection<ChatMessageModel> _chatMessageList;
        private string _messageEntryText;
        private ICommand _goBackCommand;
        private ICommand _sendMessageCommand;
        private ICommand _goBackChatCommand;
        private ICommand _loadMessagesCommand;

        private bool _videoCanceled;
        /// <summary>
        /// Guards GoBackCommandExecute so repeated back requests pop the page only once.
        /// </summary>
        private bool _pageHided;
        /// <summary>
        /// Session last used to load history; set only inside GetChatHistory, so
        /// LoadMessagesCommand has nothing to reload until a chat session has loaded once, and with
        /// null the load fails into the error flag.
        /// </summary>
        private CallingModel _callingModel;

        public VideoconferenceViewModel(IViewModelServicesFactory serviceFactory, ICallManager callManager, IGeolocationService geolocationService) : base(serviceFactory)
        {
            _callManager = callManager;
            _geolocationService = geolocationService;
        }

        public override async void Navigate()
        {
            // The as cast gives null for any other context type, and SetInitialState then throws
            // on the switch.
            VideoSession = ContextData as CallingModel;
            await PushPage(this.Navigation, nameof(VideoconferenceView));
            SetInitialState();
        }

        #region Properties

        public CallingModel VideoSession
        {
            get => _videoSession;
            set
            {
                _videoSession = value;
                OnPropertyChanged(nameof(VideoSession));
            }
        }
        public bool ShowLoadingMessages
        {
            get => _showLoadingMessages;
            set
            {
                _showLoadingMessages = value;
                OnPropertyChanged(nameof(ShowLoadingMessages));
            }
        }
        public bool ShowErrorLoadingMessages
        {
            get => _showErrorLoadingMessages;
            set
            {
                _showErrorLoadingMessages = value;
                OnPropertyChanged(nameof(ShowErrorLoadingMessages));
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
        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                OnPropertyChanged(nameof(PageTitle));
            }
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            set
            {
                _loadingMessage = value;
                OnPropertyChanged(nameof(LoadingMessage));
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

        public bool ShowChatInfo
        {
            get => _showChatInfo;
            set
            {
                _showChatInfo = value;
                OnPropertyChanged(nameof(ShowChatInfo));
            }
        }

        public ObservableCollection<ChatMessageModel> ChatMessageList
        {
            get => _chatMessageList;
            set
            {
                _chatMessageList = value;
                OnPropertyChanged(nameof(ChatMessageList));
            }
        }

        public string MessageEntryText
        {
            get => _messageEntryText;
            set
            {
                _messageEntryText = value;
                OnPropertyChanged(nameof(MessageEntryText));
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

        public ICommand SendMessageCommand
        {
            get
            {
                _sendMessageCommand = _sendMessageCommand ?? new Command(SendMessageCommandExecute);
                return _sendMessageCommand;
            }
        }

        public ICommand GoBackChatCommand
        {
            get
            {
                _goBackChatCommand = _goBackChatCommand ?? new Command(GoBackChatCommandExecute);
                return _goBackChatCommand;
            }
        }

        public ICommand LoadMessagesCommand
        {
            get
            {
                _loadMessagesCommand = _loadMessagesCommand ?? new Command(LoadMessagesCommandExecute);
                return _loadMessagesCommand;
            }
        }





        #endregion

        #region Commands implementation

        /// <summary>
        /// Reloads history for the session stored by the last GetChatHistory call rather than
        /// VideoSession.
        /// </summary>
        private void LoadMessagesCommandExecute()
        {
            GetChatHistory(_callingModel);
        }
        private void SetInitialState()
        {
            
            ChatMessageList=new ObservableCollection<ChatMessageModel>();
            // Always true here since the list was just created empty; the flag tracks emptiness
            // from then on.
            ShowChatInfo = !ChatMessageList.Any();

            // Only the CHAT case loads history; a VIDEO session starts with an empty list and only
            // the calling text.
            switch (VideoSession.ConnectionType)
            {
                case ConnectionTypeEnum.VIDEO:
                    LoadingMessage = Resources.Calling;
                    PageTitle = Resources.MenuVideoCall;
                    break;
                case ConnectionTypeEnum.CHAT:
                    LoadingMessage = Resources.InitializingChat;
                    PageTitle = Resources.Chat;
                    GetChatHistory(VideoSession);
                    break;
            }


        }

        /// <summary>
        /// Returns null when GPS is off or the service result is not a Plugin.Geolocator Position,
        /// so callers must handle a missing location; otherwise only latitude and longitude are
        /// copied.
        /// </summary>
        public async Task<LocationCallModel> GetCurrentLocation()
        {

            if (_geolocationService.IsGpsActivated())
            {
                var location = await _geolocationService.GetCurrentLocation() as Plugin.Geolocator.Abstractions.Position;
                if (location != null)
                {
                    return new LocationCallModel
                    {
                        Latitude = location.Latitude,
                        Longitude = location.Longitude
                    };
                }

            }

            return null;
        }

        /// <summary>
        /// Empty or null entry text sends nothing. The text travels as base64 of its UTF-8 bytes,
        /// for example "hi" becomes bytes 0x68 0x69 and then "aGk=", stamped with a new Guid, the
        /// Client sender type and local time. The message is not added to ChatMessageList here; the
        /// list only grows through AddChatMessage and history loads.
        /// </summary>
        private void SendMessageCommandExecute()
        {
            if (!string.IsNullOrEmpty(MessageEntryText))
            {
                var msgbase64 =
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(MessageEntryText));

                var chatMessageModel = new ChatMessageModel
                {
                    Id = Guid.NewGuid(),
                    UserType = ChatUserTypeEnum.Client,
                    DateSended = DateTime.Now,
                    MessageType = ChatMessageTypeEnum.Text,
                    TextMessage = msgbase64
                };

                ((VideoconferenceView)CurrentPage).SendMessage(chatMessageModel); 

                // Cleared only after the page accepted the message without throwing, so a failed
                // send leaves the typed text in place.
                MessageEntryText = string.Empty;

            }
        }

        /// <summary>
        /// Expects TextMessage in the same base64 form that SendMessageCommandExecute produces and
        /// replaces it in place with the decoded text, e.g. "aGk=" becomes "hi"; text that is not
        /// valid base64 makes Convert.FromBase64String throw before anything is added. The new
        /// message goes to the end of the list, after any history.
        /// </summary>
        public void AddChatMessage(ChatMessageModel chatMessageModel)
        {
            chatMessageModel.TextMessage =
                Encoding.UTF8.GetString(Convert.FromBase64String(chatMessageModel.TextMessage), 0,
                    Convert.FromBase64String(chatMessageModel.TextMessage).Length);

            
            ChatMessageList.Add(chatMessageModel);
            ShowChatInfo = !ChatMessageList.Any();
        }

        /// <summary>
        /// Async void, so callers continue before the history arrives; the loading and error flags
        /// report progress instead.
        /// </summary>
        private async void GetChatHistory(CallingModel videoSession)
        {
            try
            {
                ShowLoadingMessages = true;
                ShowErrorLoadingMessages = false;
                _callingModel = videoSession;
                var chatHistory =
                    await _callManager.GetChatHistoryForCurrentRol(videoSession.RoleSelected.Id);

                // Each item is inserted at the front, so the loaded sequence ends up reversed and
                // ahead of existing messages: history A, B, C with existing X gives C, B, A, X.
                foreach (var chatMessageModel in chatHistory)
                {
                    ChatMessageList.Insert(0, chatMessageModel);
                }

                // The scroll runs after the inserts so the view ends at the last item; as with
                // every step in this try block, a failure sets ShowErrorLoadingMessages.
                ShowChatInfo = !ChatMessageList.Any();
                ((VideoconferenceView)CurrentPage).ScrollChatToEnd();

            }
            catch (Exception e)
            {
                ShowErrorLoadingMessages = true;
            }
            finally
            {
                ShowLoadingMessages = false;
            }
        }

        private async void GoBackCommandExecute()
        {
            if (!_pageHided)
            {
                _pageHided = true;
                await PopPage(Navigation, CurrentPage);
            }
            
        }

        /// <summary>
        /// Closing the chat needs the user's confirmation; on cancel nothing changes, and on accept
        /// the page's CloseChat does the closing, without a pop from here.
        /// </summary>
        private async void GoBackChatCommandExecute()
        {
            var accept =
                await CurrentPage.DisplayAlert(
                    Resources.Chat, Resources.ChatFinichAsk,
                    Resources.Accept, Resources.Cancel);

            if (accept)
            {
                ((VideoconferenceView)CurrentPage).CloseChat(); 
            }
        }


        #endregion


    }
}
