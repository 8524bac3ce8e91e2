/*
 * Hosts an external payment page in a WebView and reports the result. Navigate pushes the view,
 * takes a PayReceipt from ContextData, exposes its Url for binding and marks the page busy. The
 * view sends WebView events to two commands. The navigated command hides the progress indicator
 * and clears busy. The navigating command compares each target URL with the receipt's success and
 * error URLs and shows the matching alert.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Quatadex.Mobile.Core.Settings;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using IXREMEX.Properties;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using Xamarin.Forms;

namespace IXREMEX.ViewModels.Receipts {
	using Resources = IXREMEX.Properties.Resources;

	public class PayReceiptViewModel : BaseViewModel {
		#region Properties

		/// <summary>
		/// Read once, at construction, from the injected settings factory.
		/// </summary>
		private readonly ApplicationSettings _applicationSettings;
		private PayReceipt _tpvModel;

		private string _errorMessage;

		private bool _showError;

		/// <summary>
		/// Starts true so the progress indicator shows until the first navigated event hides it.
		/// </summary>
		private bool _progressIsVisible = true;

		private string _urlPayment;
		private double _webProgress;

		private ObservableCollection<Sinister> _sinistersList;
		#endregion

		#region Commands

		private ICommand _refreshCommand;
		private ICommand _goBackCommand;
		private ICommand _navigatingWebViewCommand;
		private ICommand _navigatedWebViewCommand;

		#endregion

		#region Contructor

		public PayReceiptViewModel(IViewModelServicesFactory serviceFactory, ISettingsFactory<ApplicationSettings> settingsFactory) : base(serviceFactory) {
			_applicationSettings = settingsFactory.GetSettings();
		}

		#endregion

		#region Methods

		public override async void Navigate() {
			await PushPage(Navigation, "PayReceiptView");

			// If ContextData is not a PayReceipt, _tpvModel stays null and UrlPayment keeps its
			// previous value.
			_tpvModel = ContextData as PayReceipt;
			if (_tpvModel != null) {
				UrlPayment = _tpvModel.Url;
			}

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

		public bool ShowError {
			get => _showError;
			set {
				_showError = value;
				OnPropertyChanged();
			}
		}

		public string UrlPayment {
			get => _urlPayment;
			set {
				_urlPayment = value;
				OnPropertyChanged();
			}
		}

		public bool ProgressIsVisible {
			get => _progressIsVisible;
			set {
				_progressIsVisible = value;
				OnPropertyChanged();
			}
		}

		public double WebProgress {
			get => _webProgress;
			set {
				_webProgress = value;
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
		#endregion

		#region Public commands

		/// <summary>
		///     Refresh Web View
		/// </summary>
		public ICommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new Command(sender => {
			RefreshCommandExecute();
		}));

		/// <summary>
		///     Go back to previous page.
		/// </summary>
		public ICommand GoBackCommand => _goBackCommand ?? (_goBackCommand = new Command(sender => {
			GoBackCommandExecute();
		}));

		public ICommand NavigatingWebViewCommand => _navigatingWebViewCommand ?? (_navigatingWebViewCommand = new Command<WebNavigatingEventArgs>(NavigatingWebViewCommandExecute));

		public ICommand NavigatedWebViewCommand => _navigatedWebViewCommand ?? (_navigatedWebViewCommand = new Command<WebNavigatedEventArgs>(NavigatedWebViewCommandExecute));

		#endregion

		#region Private methods

		/// <summary>
		/// IsBusy stays true until the WebView reports a completed navigation.
		/// </summary>
		private void SetInitialState() {
			IsBusy = true;
		}

		/// <summary>
		/// Runs after every completed navigation, not just the first, so a refresh also ends here.
		/// </summary>
		private void NavigatedWebViewCommandExecute(WebNavigatedEventArgs obj) {
			ProgressIsVisible = false;
			IsBusy = false;
		}

		/// <summary>
		/// Needs Navigate to have set _tpvModel. The URL must equal UrlOk or UrlError exactly, so a
		/// URL that differs only by query string or trailing slash matches neither and shows no
		/// alert. Navigation is never cancelled here, so the WebView keeps loading the target.
		/// </summary>
		private async void NavigatingWebViewCommandExecute(WebNavigatingEventArgs webViewArgs) {
			var url = webViewArgs.Url;
			if (url.Equals(_tpvModel.UrlOk)) {
				await CurrentPage.DisplayAlert(Resources.Receipts, Resources.PayReceiptOk, Resources.Accept);
			} else if (url.Equals(_tpvModel.UrlError)) {
				await CurrentPage.DisplayAlert(Resources.Receipts, Resources.PayReceiptError, Resources.Accept);
			}
		}

		private async void GoBackCommandExecute() {
			await PopPage(Navigation, CurrentPage);
		}

		/// <summary>
		/// Only sets IsBusy again; it does not reload the WebView itself, and busy lasts until the
		/// next navigated event.
		/// </summary>
		private void RefreshCommandExecute() {
			SetInitialState();
		}

		#endregion
	}
}
