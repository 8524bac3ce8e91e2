/*
 * Lists past chat conversations returned by the call manager and opens one in
 * ChatHistoryDetailViewModel when it is selected. Loading runs after the page is pushed and again
 * on each refresh, replacing the bound collection with the result; a null result or an exception
 * switches to an error message instead. The selected ChatConversationModel is passed on as context
 * data, which the detail view model then casts back.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Properties;
using IXREMEX.Views.VideoCall;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IXREMEX.ViewModels.VideoCall
{
    using Resources = IXREMEX.Properties.Resources;

    public class ChatHistoryViewModel : BaseViewModel
    {
        private readonly ICallManager _callManager;

        private string _errorMessage;
        private bool _showError;
        private ObservableCollection<ChatConversationModel> _chatMessageList;
        private ICommand _goBackCommand;

        public ICommand ChatSelectedCommand
        {
            get
            {
                _chatSelectedCommand = _chatSelectedCommand ?? new Command<ChatConversationModel>(ChatSelectedCommandExecute);
                return _chatSelectedCommand;
            }
        }
        public ICommand RefreshCommand
        {
            get
            {
                _refreshCommand = _refreshCommand ?? new Command(RefreshCommandExecute);
                return _refreshCommand;
            }
        }

        /// <summary>
        /// Refresh reruns the same load as the first navigation, with the same busy and error
        /// handling.
        /// </summary>
        private void RefreshCommandExecute()
        {
            SetInitialState();
        }
        private ICommand _chatSelectedCommand;
        private ICommand _refreshCommand;

        public ChatHistoryViewModel(IViewModelServicesFactory serviceFactory, ICallManager callManager) : base(serviceFactory)
        {
            _callManager = callManager;
        }

        public override async void Navigate()
        {
            await PushPage(this.Navigation, nameof(ChatHistoryView));
            SetInitialState();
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
        public ObservableCollection<ChatConversationModel> ChatMessageList
        {
            get => _chatMessageList;
            set
            {
                _chatMessageList = value;
                OnPropertyChanged(nameof(ChatMessageList));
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
        #endregion

        

        #region Commands implementation
        /// <summary>
        /// Being async void, its callers (Navigate and RefreshCommandExecute) do not wait for the
        /// load; progress is shown only through IsBusy, which the finally block always clears.
        /// </summary>
        private async void SetInitialState()
        {

            try
            {
                ShowError = false;
                IsBusy = true;
                var chatMessageList = await _callManager.GetChatHistory();

                // Only a null result counts as no conversations; an empty list replaces the
                // collection with an empty one and leaves ShowError false.
                if (chatMessageList != null)
                {
                    // The result is placed in a new collection so the view gets one property
                    // change for the whole list.
                    ChatMessageList = new ObservableCollection<ChatConversationModel>(chatMessageList);
                }
                else
                {
                    ShowError = true;
                    ErrorMessage = Resources.NoConversations;
                }
                
            }
            catch (Exception ex)
            {
                // Any exception from the call manager is shown as a connection error, whatever its
                // kind.
                ShowError = true;
                ErrorMessage = Resources.ErrorConnection;
                
            }
            finally
            {
                IsBusy = false;
            }

        }

        private void ChatSelectedCommandExecute(ChatConversationModel chatConversationModel)
        {
            // The conversation goes over as ContextData; ChatHistoryDetailViewModel casts it to
            // exactly this type and falls into its error state without it.
            this.NavigateTo<ChatHistoryDetailViewModel>(CurrentPage.PageNavigation, chatConversationModel);

        }
        private async void GoBackCommandExecute()
        {
            await PopPage(Navigation, CurrentPage);
        }


        #endregion


    }
}
