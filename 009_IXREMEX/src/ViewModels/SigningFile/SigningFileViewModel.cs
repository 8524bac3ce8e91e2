/*
 * Shows a web signing page for an insurance document passed in as a SignModel through ContextData.
 * Each navigation the WebView starts is checked for a [Firmado] marker in its decoded URL. On a
 * match, the signed PDF is downloaded from that URL, saved and opened locally under the policy id,
 * and uploaded to the server in the background. If the download is empty or throws, the user is
 * offered the original, unsigned bytes from the SignModel instead. After a marker URL the page is
 * always popped. Busy and progress handling match the payment screen: busy until the first
 * navigated event.
 */
using System;
using System.Net;
using System.Windows.Input;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Properties;
using Xamarin.Forms;

namespace IXREMEX.ViewModels.SigningFile {
	using Resources = IXREMEX.Properties.Resources;

	public class SigningFileViewModel : BaseViewModel {
		#region Properties

		/// <summary>
		/// Saves and opens local files by name.
		/// </summary>
		private readonly IFileManagerService _fileManagerService;
		/// <summary>
		/// Downloads the signed document bytes from the signing URL.
		/// </summary>
		private readonly IMediaManager _mediaManager;

		/// <summary>
		/// Uploads the signed copy for the insurance.
		/// </summary>
		private readonly IInsurancesManager _insurancesManager;

		private string _errorMessage;

		private bool _showError;

		private bool _progressIsVisible = true;

		/// <summary>
		/// Holds the insurance and the original file bytes; it is null when ContextData is not a
		/// SignModel, and every marker path reads it.
		/// </summary>
		private SignModel _urlSign;
		private double _webProgress;
		#endregion

		#region Commands

		private ICommand _refreshCommand;
		private ICommand _goBackCommand;
		private ICommand _navigatingWebViewCommand;
		private ICommand _navigatedWebViewCommand;

		#endregion

		#region Contructor

		public SigningFileViewModel(IViewModelServicesFactory serviceFactory, IFileManagerService fileManagerService, IMediaManager mediaManager, IInsurancesManager insurancesManager) : base(serviceFactory) {
			_fileManagerService = fileManagerService;
			_mediaManager = mediaManager;
			_insurancesManager = insurancesManager;
		}

		#endregion

		#region Methods

		public override async void Navigate() {
			await PushPage(Navigation, "SigningFileView");

			UrlSign = ContextData as SignModel;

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

		public SignModel UrlSign {
			get => _urlSign;
			set {
				_urlSign = value;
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

		private void SetInitialState() {
			IsBusy = true;
		}

		private void NavigatedWebViewCommandExecute(WebNavigatedEventArgs obj) {
			ProgressIsVisible = false;
			IsBusy = false;
		}

		private async void NavigatingWebViewCommandExecute(WebNavigatingEventArgs webViewArgs) {
			// The URL is decoded before the check, so an encoded form such as %5BFirmado%5D also
			// matches. URLs without the marker are ignored and their navigation goes ahead.
			if (WebUtility.UrlDecode(webViewArgs.Url).Contains("[Firmado]")) {
				try {
					var file = await _mediaManager.DownloadFileFromUrl(webViewArgs.Url);

					// A null or zero-length download is handled as an unsigned document.
					if (file != null && file.Length > 0) {
						// The file name is the policy id plus the PDF extension; the open below
						// uses the same name, so it must come after the save.
						await _fileManagerService.SaveFile(UrlSign.Insurance.PolId + FileConstants.ExtensionPdfFile, file);

						await _fileManagerService.OpenFile(UrlSign.Insurance.PolId + FileConstants.ExtensionPdfFile);

						// Not awaited, so the upload runs while the page is popped; its failures
						// are caught inside UploadFileToServer.
						UploadFileToServer(file);

					} else {
						ShowFileNotSigned();
					}

				} catch (Exception e) {
					ShowFileNotSigned();
				} finally {
					// Runs after success, an empty download or an exception. ShowFileNotSigned is
					// not awaited, so the pop starts without waiting for the user's answer.
					GoBackCommandExecute();
				}
			}
				
		}

		/// <summary>
		/// Any upload failure is swallowed, and the user is not told of it.
		/// </summary>
		private async void UploadFileToServer(byte[] file) {
			try {
				await _insurancesManager.UploadCopySigned(UrlSign.Insurance, file);
			} catch (Exception e) {
				//ignored
			}
		}

		/// <summary>
		/// Only when the user picks the accept button are the original SignModel bytes saved and
		/// opened, under the same policy-id file name as a signed copy.
		/// </summary>
		private async void ShowFileNotSigned() {
			if (await CurrentPage.DisplayAlert(Resources.DigitalSign, Resources.ErrorSignFile, Resources.Accept, Resources.Cancel)) {
				await _fileManagerService.SaveFile(UrlSign.Insurance.PolId + FileConstants.ExtensionPdfFile, UrlSign.FileBytes);
			await _fileManagerService.OpenFile(UrlSign.Insurance.PolId + FileConstants.ExtensionPdfFile);
			}
		}

		private async void GoBackCommandExecute() {
			await PopPage(Navigation, CurrentPage);
		}

		/// <summary>
		/// Only sets IsBusy again; the WebView is not reloaded from here.
		/// </summary>
		private void RefreshCommandExecute() {
			SetInitialState();
		}

		#endregion
	}
}
