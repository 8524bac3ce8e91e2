/*
 * Drives the screen that lists the permission requests the current user has sent and received.
 * Users accept or decline received requests, and send a new one by entering a value in a modal.
 * Navigate pushes the page, subscribes to list-update messages, selects the received tab and loads
 * both lists. Every successful accept, decline or send reloads both lists through SetInitialState,
 * which the refresh command and incoming messages also call. Errors about the lists go to
 * ShowError/ErrorMessage, while errors from sending go to ShowModalError/ErrorModalMessage, so
 * each appears in its own place.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Managers;
using IXREMEX.Properties;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;

namespace IXREMEX.ViewModels.Permission {
	using Resources = IXREMEX.Properties.Resources;

	public class PermissionsViewModel : BaseViewModel {
		#region Properties

		/// <summary>
		/// The one source for loading, updating and adding requests; every server call in this
		/// class goes through it.
		/// </summary>
		private readonly IRequestManager _requestManager;

		/// <summary>
		/// Page-level error text, shown when ShowError is true; set by loading and by
		/// accept/decline failures.
		/// </summary>
		private string _errorMessage;

		private string _dniRequest;

		/// <summary>
		/// Error text shown inside the send-request modal, kept apart from ErrorMessage so the
		/// modal's errors don't appear on the page.
		/// </summary>
		private string _errorModalMessage;

		private bool _showError;

		/// <summary>
		/// ShowSended and ShowReceived are only changed together by
		/// ShowSendedOption/ShowReceivedOption, so after Navigate exactly one of them is true.
		/// </summary>
		private bool _showSended;

		private bool _showReceived;

		private bool _showSendRequestModal;

		private bool _showModalError;

		/// <summary>
		/// Tab header colours, taken from application resources each time the selected tab changes.
		/// </summary>
		private Color _sendedColor;

		private Color _receivedColor;

		private ObservableCollection<Sinister> _sinistersList;

		/// <summary>
		/// Both request lists are replaced with new collections on each load rather than changed in
		/// place, so the setter's property-changed notification rebinds the view.
		/// </summary>
		private ObservableCollection<UserRequestData> _requestsRecieved;

		private ObservableCollection<UserRequestData> _requestsSended;

		#endregion

		#region Commands

		private ICommand _showSendedCommand;
		private ICommand _showReceivedCommand;
		private ICommand _goBackCommand;
		private ICommand _refreshCommand;
		private ICommand _closeModalSendRequestCommand;
		private ICommand _acceptModalCommentCommand;
		private ICommand _sendRequestCommand;
		private ICommand _acceptRequestCommand;
		private ICommand _denyRequestCommand;

		#endregion

		#region Contructor

		public PermissionsViewModel(IViewModelServicesFactory serviceFactory, IRequestManager requestManager) : base(serviceFactory) {
			_requestManager = requestManager;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Order matters: the page is pushed first, the tab state is set before loading, and the
		/// load runs last so its results land on a page that is already shown.
		/// </summary>
		public override async void Navigate() {
			await PushPage(Navigation, "PermissionsView");

			SubscribeEvents();

			ShowReceivedOption();

			SetInitialState();
		}

		#endregion

		#region Public properties

		public string ErrorMessage {
			get => _errorMessage;
			set {
				_errorMessage = value;
				OnPropertyChanged();
			}
		}

		public string DniRequest {
			get => _dniRequest;
			set {
				_dniRequest = value;
				OnPropertyChanged();
			}
		}

		public string ErrorModalMessage {
			get => _errorModalMessage;
			set {
				_errorModalMessage = value;
				OnPropertyChanged();
			}
		}

		public Color SendedColor {
			get => _sendedColor;
			set {
				_sendedColor = value;
				OnPropertyChanged();
			}
		}

		public Color ReceivedColor {
			get => _receivedColor;
			set {
				_receivedColor = value;
				OnPropertyChanged();
			}
		}

		public bool ShowError {
			get => _showError;
			set {
				_showError = value;
				OnPropertyChanged();
			}
		}

		public bool ShowSended {
			get => _showSended;
			set {
				_showSended = value;
				OnPropertyChanged();
			}
		}

		public bool ShowReceived {
			get => _showReceived;
			set {
				_showReceived = value;
				OnPropertyChanged();
			}
		}

		public bool ShowSendRequestModal {
			get => _showSendRequestModal;
			set {
				_showSendRequestModal = value;
				OnPropertyChanged();
			}
		}

		public bool ShowModalError {
			get => _showModalError;
			set {
				_showModalError = value;
				OnPropertyChanged();
			}
		}


		public ObservableCollection<Sinister> SinistersList {
			get => _sinistersList;
			set {
				_sinistersList = value;
				OnPropertyChanged();
			}
		}

		public ObservableCollection<UserRequestData> RequestsRecieved {
			get => _requestsRecieved;
			set {
				_requestsRecieved = value;
				OnPropertyChanged();
			}
		}

		public ObservableCollection<UserRequestData> RequestsSended {
			get => _requestsSended;
			set {
				_requestsSended = value;
				OnPropertyChanged();
			}
		}

		#endregion

		#region Public commands

		/// <summary>
		///     Show sent requests
		/// </summary>
		public ICommand ShowSendedCommand => _showSendedCommand ?? (_showSendedCommand = new Command(ShowSendedCommandExecute));

		/// <summary>
		///     Show received requests
		/// </summary>
		public ICommand ShowReceivedCommand => _showReceivedCommand ?? (_showReceivedCommand = new Command(ShowReceivedCommandExecute));

		/// <summary>
		///     Go back to previous page.
		/// </summary>
		public ICommand GoBackCommand => _goBackCommand ?? (_goBackCommand = new Command(sender => {
			GoBackCommandExecute();
		}));

		/// <summary>
		///     Reload requests.
		/// </summary>
		public ICommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new Command(sender => {
			RefreshCommandExecute();
		}));

		/// <summary>
		///     Close Modal Send Request
		/// </summary>
		public ICommand CloseModalSendRequestCommand => _closeModalSendRequestCommand ?? (_closeModalSendRequestCommand = new Command(CloseModalSendRequestCommandExecute));

		/// <summary>
		///     Send the request entered in the modal
		/// </summary>
		public ICommand AcceptModalCommentCommand => _acceptModalCommentCommand ?? (_acceptModalCommentCommand = new Command(AcceptModalCommentCommandExecute));

		/// <summary>
		///     Send Request
		/// </summary>
		public ICommand SendRequestCommand => _sendRequestCommand ?? (_sendRequestCommand = new Command(SendRequestCommandExecute));

		/// <summary>
		///     Accept Request
		/// </summary>
		public ICommand AcceptRequestCommand => _acceptRequestCommand ?? (_acceptRequestCommand = new Command<UserRequestData>(AcceptRequestCommandExecute));

		/// <summary>
		///     Deny Request
		/// </summary>
		public ICommand DenyRequestCommand => _denyRequestCommand ?? (_denyRequestCommand = new Command<UserRequestData>(DenyRequestCommandExecute));

		#endregion

		#region PrivateMethod

		/// <summary>
		/// The command parameter is the list item the user tapped; it is passed as is to the
		/// manager with the Accepted state.
		/// </summary>
		private void AcceptRequestCommandExecute(UserRequestData obj) {
			UpdateRequest(obj, RequestStateEnum.Accepted);
		}

		/// <summary>
		/// Same flow as accepting, with the Declined state.
		/// </summary>
		private void DenyRequestCommandExecute(UserRequestData obj) {
			UpdateRequest(obj, RequestStateEnum.Declined);
		}

		private void ShowSendedCommandExecute() {
			ShowSendedOption();
		}

		private void ShowReceivedCommandExecute() {
			ShowReceivedOption();
		}

		/// <summary>
		/// Clears the previous entry before opening the modal, so a reopened modal starts empty.
		/// </summary>
		private void SendRequestCommandExecute() {
			DniRequest = string.Empty;
			ShowSendRequestModal = true;
		}

		private void AcceptModalCommentCommandExecute() {
			SendRequest();
		}

		/// <summary>
		/// Also hides any modal error, so the next time the modal opens it doesn't show an old
		/// message.
		/// </summary>
		private void CloseModalSendRequestCommandExecute() {
			ShowSendRequestModal = false;
			ShowModalError = false;
		}

		private void RefreshCommandExecute() {
			SetInitialState();
		}

		/// <summary>
		/// Loads both lists from the manager. A null result leaves the current lists as they are.
		/// Any exception shows the connection error, and IsBusy is cleared in finally whether the
		/// load succeeds or fails.
		/// </summary>
		private async void SetInitialState() {
			try {
				ShowError = false;

				IsBusy = true;

				// Unlike SendRequest, this does not check IsBusy before calling the manager.
				var requests = await _requestManager.GetRequestsFromCurrentUser();

				if (requests != null) {
					RequestsSended = new ObservableCollection<UserRequestData>(requests.RequestsSended);
					RequestsRecieved = new ObservableCollection<UserRequestData>(requests.RequestsRecieved);
				}
			} catch (Exception ex) {
				ShowError = true;
				ErrorMessage = Resources.ErrorConnection;
			} finally {
				IsBusy = false;
			}
		}

		/// <summary>
		/// Sends the new state for one request. A true response reloads both lists, a false one
		/// shows SendResponseNotDefined, and an exception shows the connection error.
		/// </summary>
		private async void UpdateRequest(UserRequestData userRequestData, RequestStateEnum newState) {
			try {
				ShowError = false;

				IsBusy = true;

				var response = await _requestManager.UpdateRequest(userRequestData, newState);

				if (response) {
					SetInitialState();
				} else {
					ShowError = true;
					ErrorMessage = Resources.SendResponseNotDefined;
				}
			} catch (Exception ex) {
				ShowError = true;
				ErrorMessage = Resources.ErrorConnection;
			} finally {
				IsBusy = false;
			}
		}

		/// <summary>
		/// Does nothing, with no message, while busy or when DniRequest is null or empty. For
		/// example, pressing accept in the modal with an empty field leaves the modal open and
		/// unchanged.
		/// </summary>
		private async void SendRequest() {
			try {
				if (IsBusy || string.IsNullOrEmpty(DniRequest))
					return ;

				ShowModalError = false;

				IsBusy = true;

				// Each response other than Done shows its own message and keeps the modal open. A
				// value not listed reaches default and returns with the modal still open and no
				// message.
				switch (await _requestManager.AddRequestToCurrentUser(DniRequest)) {
					case AddRequestResponseEnum.NotDefine:
						ShowModalError = true;
						ErrorModalMessage = Resources.SendResponseNotDefined;
						break;

					case AddRequestResponseEnum.Done:
						// Closes the modal and clears its error before the lists reload.
						CloseModalSendRequestCommandExecute();

						SetInitialState();
						break;

					case AddRequestResponseEnum.Already:
						ShowModalError = true;
						ErrorModalMessage = Resources.SendResponseAlready;
						break;

					case AddRequestResponseEnum.NotFoundUser:
						ShowModalError = true;
						ErrorModalMessage = Resources.SendResponseNotFound;
						break;

					case AddRequestResponseEnum.SameUser:
						ShowModalError = true;
						ErrorModalMessage = Resources.AddRequestSameUser;
						break;

					default:
						return;
				}
				
			} catch (Exception ex) {
				ShowModalError = true;
				ErrorModalMessage = Resources.ErrorConnection;
			} finally {
				IsBusy = false;
			}
		}

		/// <summary>
		/// Highlights the received tab with PrimaryColor and greys the sent tab. Both keys must
		/// exist in the application resources and hold Color values for the casts to succeed.
		/// </summary>
		private void ShowReceivedOption() {
			SendedColor = (Color)Application.Current.Resources["Gray1"];
			ReceivedColor = (Color)Application.Current.Resources["PrimaryColor"];
			ShowSended = false;
			ShowReceived = true;
		}

		/// <summary>
		/// Mirror of ShowReceivedOption, selecting the sent tab instead.
		/// </summary>
		private void ShowSendedOption() {
			SendedColor = (Color)Application.Current.Resources["PrimaryColor"];
			ReceivedColor = (Color)Application.Current.Resources["Gray1"];
			ShowSended = true;
			ShowReceived = false;
		}

		private void SubscribeEvents() {
			// Any string message sent on the UpdateListRequests key reloads both lists while this
			// view model stays subscribed.
			MessagingCenter.Subscribe<string>(this, MessagingConstants.UpdateListRequests, UpdateListRequests);
		}

		/// <summary>
		/// The message payload is ignored; only its arrival matters.
		/// </summary>
		private void UpdateListRequests(string obj) {
			SetInitialState();
		}

		private async void GoBackCommandExecute() {
			await PopPage(Navigation, CurrentPage);
		}

		#endregion
	}
}
