/*
 * Shows the messages of one past chat conversation handed over as navigation context data. After
 * the page is pushed, SetInitialState casts ContextData to a ChatConversationModel, uses its role
 * name as the title and converts its ChatMsgModel entries into ChatMessageModel items for the
 * bound list. An empty conversation, or any failure while reading the context, switches the page
 * to its error state instead.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Managers;
using IXREMEX.Properties;
using IXREMEX.Views.VideoCall;
using IXREMEX.ViewModels.VideoCall;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace IXREMEX.ViewModels.VideoCall
{
    using Resources = IXREMEX.Properties.Resources;

    public class ChatHistoryDetailViewModel : BaseViewModel
    {
        

        private string _errorMessage;
        private string _pageTitle;
        private bool _showError;
        /// <summary>
        /// Replaced as a whole by SetInitialState rather than filled item by item.
        /// </summary>
        private ObservableCollection<ChatMessageModel> _chatMessageList;
        private ICommand _goBackCommand;

        public ChatHistoryDetailViewModel(IViewModelServicesFactory serviceFactory) : base(serviceFactory)
        {
            
        }

        public override async void Navigate()
        {
            await PushPage(this.Navigation, nameof(ChatHistoryDetailView));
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
        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                OnPropertyChanged(nameof(PageTitle));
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
        public ObservableCollection<ChatMessageModel> ChatMessageList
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
        private void SetInitialState()
        {
            try
            {
                ShowError = false;
                // Requires ContextData to be a ChatConversationModel, as ChatHistoryViewModel
                // passes when a conversation is selected; another type makes the cast throw, and
                // null fails on the RolName read, both landing in the catch block.
                var conversationModel = (ChatConversationModel)ContextData;
                PageTitle = conversationModel.RolName;
                ChatMessageList = GetChatModel(conversationModel.ChatMessages);

                // A conversation with no messages is not a loading failure, so it gets its own
                // no-messages text rather than the connection error.
                if (!ChatMessageList.Any())
                {
                    ShowError = true;
                    ErrorMessage = Resources.ChatNoMsg;
                }
                

            }
            catch (Exception ex)
            {
                ShowError = true;
                ErrorMessage = Resources.ErrorConnection;

            }
            finally
            {
                // Clears the busy flag on every path, including the error paths.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Maps every source message, in the original order, to a text message whose sender is
        /// Client when IsClientMsg is set and Operator otherwise; for example entries with
        /// IsClientMsg true, false give Client, Operator. A null sequence throws in the foreach,
        /// which SetInitialState turns into the error state.
        /// </summary>
        private ObservableCollection<ChatMessageModel> GetChatModel(IEnumerable<ChatMsgModel> convChatMessages)
        {
            var observableCollection = new ObservableCollection<ChatMessageModel>();

            foreach (var msg in convChatMessages)
            {
                var userType = ChatUserTypeEnum.Operator;
                if (msg.IsClientMsg)
                    userType = ChatUserTypeEnum.Client;

                var chatMessageModel = new ChatMessageModel
                {
                    DateSended = msg.DateSended,
                    MessageType=ChatMessageTypeEnum.Text,
                    TextMessage = msg.Msg,
                    UserType=userType
                };
                observableCollection.Add(chatMessageModel);
            }

            return observableCollection;
        }

        private async void GoBackCommandExecute()
        {
            await PopPage(Navigation, CurrentPage);
        }


        #endregion

    }
}
