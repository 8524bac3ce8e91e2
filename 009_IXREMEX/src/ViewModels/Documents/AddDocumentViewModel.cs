/*
 * View model for adding one document of a chosen type. Navigate pushes the page and then reads the
 * DocumentTypeModel from ContextData. The user adds up to AppConstants.AddDocumenteMaxImages
 * photos from the camera or gallery, each resized twice: one copy is stored for upload and one
 * feeds the preview. SendRequestCommand checks the comment, the images and, for the Others type, a
 * chosen subtype before passing everything to IDocumentManager.AddDocument. After a successful
 * send, going back sends RefreshDocumentTypeList so the list page reloads.
 */
using Quatadex.Mobile.Core.Messaging.Dialogs;
using Quatadex.Mobile.Core.Settings;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Device;
using IXREMEX.Properties;
using IXREMEX.Settings.Application;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;

namespace IXREMEX.ViewModels.Documents
{
	using Resources = IXREMEX.Properties.Resources;

	public class AddDocumentViewModel : BaseViewModel
	{
		private readonly IMediaManager _mediaManager;
		private readonly IImageResizerService _imageResizerService;
		private readonly ISettingsFactory<ApplicationSettings> _settingsFactory;
		private readonly IFileManagerService _fileManagerService;
		private readonly IInsurancesManager _insurancesManager;
		private readonly IDocumentManager _documentManager;

		/// <summary>
		/// Taken from ContextData in SetInitialState; the send, validation and title logic read it
		/// afterwards.
		/// </summary>
		private DocumentTypeModel _documentType;
		/// <summary>
		/// Cleared only after a successful send, so the following go-back skips the discard prompt.
		/// </summary>
		private bool _needConfirmation = true;
		/// <summary>
		/// Set only after a successful send; it makes GoBackCommandExecute send the list-refresh
		/// message.
		/// </summary>
		private bool _canRefresh;
		private string _responseValue;
		private string _errorMessage;
		private string _pageTitle;
		private string _insuranceRequestComment;
		private string _selectImagesText;
		/// <summary>
		/// Every add or delete swaps in a new collection through the ListImages setter, so
		/// PropertyChanged fires for the property as well as for the collection.
		/// </summary>
		private ObservableCollection<ImageControlModel> _listImages = new ObservableCollection<ImageControlModel>();
		private bool _showError;
		private bool _showPickerSubtype;
		private DocumentSubtype _otherTypesSelectedItem;
		private ObservableCollection<DocumentSubtype> _otherTypes = new ObservableCollection<DocumentSubtype>();
		private ICommand _addPhotoFromGalleryCommand;
		private ICommand _addPhotoFromCameraCommand;
		private ICommand _goBackCommand;
		private ICommand _sendRequestCommand;
		private ICommand _refreshCommand;

		public AddDocumentViewModel(IViewModelServicesFactory serviceFactory,
			IMediaManager mediaManager, IImageResizerService imageResizerService,
			ISettingsFactory<ApplicationSettings> settingsFactory, IFileManagerService fileManagerService,
			IInsurancesManager insurancesManager, IDocumentManager documentManager)
			: base(serviceFactory)
		{
			_mediaManager = mediaManager;
			_imageResizerService = imageResizerService;
			_settingsFactory = settingsFactory;
			_fileManagerService = fileManagerService;
			_insurancesManager = insurancesManager;
			_documentManager = documentManager;
		}

		/// <summary>
		/// State is set up only after the page has been pushed; RefreshCommand repeats the same
		/// setup later.
		/// </summary>
		public override async void Navigate()
		{
			await PushPage(Navigation, NavigationConstants.ViewName.AddDocumentView);
			SetInitialState();
		}

		#region Properties

		public string ResponseValue
		{
			get
			{
				return _responseValue;
			}
			set
			{
				_responseValue = value;
				OnPropertyChanged(nameof(ResponseValue));
			}
		}

		public string ErrorMessage
		{
			get
			{
				return _errorMessage;
			}
			set
			{
				_errorMessage = value;
				OnPropertyChanged(nameof(ErrorMessage));
			}
		}

		public string PageTitle
		{
			get
			{
				return _pageTitle;
			}
			set
			{
				_pageTitle = value;
				OnPropertyChanged(nameof(PageTitle));
			}
		}

		public string InsuranceRequestComment
		{
			get
			{
				return _insuranceRequestComment;
			}
			set
			{
				_insuranceRequestComment = value;
				OnPropertyChanged(nameof(InsuranceRequestComment));
			}
		}

		public string SelectImagesText
		{
			get
			{
				return _selectImagesText;
			}
			set
			{
				_selectImagesText = value;
				OnPropertyChanged(nameof(SelectImagesText));
			}
		}

		public bool ShowError
		{
			get
			{
				return _showError;
			}
			set
			{
				_showError = value;
				OnPropertyChanged(nameof(ShowError));
			}
		}

		public bool ShowPickerSubtype
		{
			get
			{
				return _showPickerSubtype;
			}
			set
			{
				_showPickerSubtype = value;
				OnPropertyChanged(nameof(ShowPickerSubtype));
			}
		}

		public ObservableCollection<ImageControlModel> ListImages
		{
			get
			{
				return _listImages;
			}
			set
			{
				_listImages = value;
				OnPropertyChanged(nameof(ListImages));
			}
		}

		public DocumentSubtype OtherTypesSelectedItem
		{
			get
			{
				return _otherTypesSelectedItem;
			}
			set
			{
				_otherTypesSelectedItem = value;
				OnPropertyChanged(nameof(OtherTypesSelectedItem));
			}
		}

		public ObservableCollection<DocumentSubtype> OtherTypes
		{
			get
			{
				return _otherTypes;
			}
			set
			{
				_otherTypes = value;
				OnPropertyChanged(nameof(OtherTypes));
			}
		}

		#endregion

		#region Commands

		public ICommand AddPhotoFromGalleryCommand
		{
			get
			{
				// Each command is created on the first get and then reused, so bindings always see
				// the same instance.
				_addPhotoFromGalleryCommand = _addPhotoFromGalleryCommand ?? new Command(AddPhotoFromGalleryCommandExecute);
				return _addPhotoFromGalleryCommand;
			}
		}

		public ICommand AddPhotoFromCameraCommand
		{
			get
			{
				_addPhotoFromCameraCommand = _addPhotoFromCameraCommand ?? new Command(AddPhotoFromCameraCommandExecute);
				return _addPhotoFromCameraCommand;
			}
		}

		public ICommand GoBackCommand
		{
			get
			{
				_goBackCommand = _goBackCommand ?? new Command((sender) => GoBackCommandExecute());
				return _goBackCommand;
			}
		}

		public ICommand SendRequestCommand
		{
			get
			{
				_sendRequestCommand = _sendRequestCommand ?? new Command(SendRequestCommandExecute);
				return _sendRequestCommand;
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

		private void RefreshCommandExecute()
		{
			SetInitialState();
		}

		#endregion
		#region Methods

		/// <summary>
		/// Runs as async void, so callers continue before the subtype list has loaded; IsBusy is
		/// true while it runs.
		/// </summary>
		private async void SetInitialState()
		{
			try
			{
				IsBusy = true;
				ShowError = false;
				// A ContextData that is not a DocumentTypeModel throws here, and the catch then
				// shows the error view.
				_documentType = (DocumentTypeModel)ContextData;
				// The enum member name is the resource key; for DocumentTypeEnum.Others the key is
				// "Others".
				PageTitle = Resources.ResourceManager.GetString(_documentType.DocType.ToString());
				// Formats the current count and the limit into the counter text, e.g. 0 and 5 on a
				// fresh page.
				SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count, AppConstants.AddDocumenteMaxImages);

				// Only the Others type needs a subtype, so only then is the picker shown and its
				// choices fetched.
				if(_documentType.DocType == Core.Enums.DocumentTypeEnum.Others)
				{
					ShowPickerSubtype = true;
					var list = await _documentManager.GetOtherInsuranceTypes();
					OtherTypes = new ObservableCollection<DocumentSubtype>(list);
				}
			}
			catch (Exception)
			{
				ShowError = true;
			}
			finally
			{
				IsBusy = false;
				// Runs whether or not loading failed, but the message shows only while ShowError
				// is true.
				ErrorMessage = Resources.ErrorConnection;
			}
		}

		/// <summary>
		/// A tap while IsBusy is true does nothing: no alert appears and no request is sent.
		/// </summary>
		private async void SendRequestCommandExecute()
		{
			// Invalid when the comment is null or empty, no image is attached, or the type is
			// Others with no subtype chosen; e.g. a comment and two images but no subtype fails
			// only for Others.
			bool haveErrorFields = string.IsNullOrEmpty(InsuranceRequestComment) || !ListImages.Any() ||
					(_documentType.DocType == Core.Enums.DocumentTypeEnum.Others && _otherTypesSelectedItem == null);
			if(!IsBusy)
			{
				if(haveErrorFields)
				{
					await CurrentPage.DisplayAlert(Resources.ErrorFields, Resources.HealthErrorFields, Resources.Accept);
				}
				else
				{
					try
					{
						IsBusy = true;
						// Sends the type, comment, images and subtype; the subtype is null for
						// every type except Others.
						var result = await _documentManager.AddDocument(_documentType, InsuranceRequestComment, ListImages, _otherTypesSelectedItem);

						if(result)
						{
							// Both flags change before GoBackCommandExecute runs, so it pops
							// straight away and sends the refresh message.
							_canRefresh = true;
							_needConfirmation = false;
							await CurrentPage.DisplayAlert(Resources.AlentInfo, Resources.HealthRequestResultOk, Resources.Accept);
							GoBackCommandExecute();
						}
						else
						{
							// A false result and an exception show the same failure alert, and the
							// user's input stays on the page.
							await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.HealthRequestResultKo, Resources.Accept);
						}
					}
					catch (Exception)
					{
						await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.HealthRequestResultKo, Resources.Accept);
					}
					finally
					{
						IsBusy = false;
					}
				}
			}
		}

		private async void AddPhotoFromGalleryCommandExecute()
		{
			await AddImageFromGallery();
		}

		private async void AddPhotoFromCameraCommandExecute()
		{
			await AddImageFromCamera();
		}

		/// <summary>
		/// Same flow as AddImageFromGallery except for where the photo comes from.
		/// </summary>
		private async System.Threading.Tasks.Task AddImageFromCamera()
		{
			// The limit is checked before the camera opens; with a limit of 5 and 5 images, only
			// the max-images alert appears.
			if(ListImages.Count < AppConstants.AddDocumenteMaxImages)
			{
				try
				{
					IsBusy = true;
					var imageBytes = await _mediaManager.GetPhotoFromCamera();

					// A null or empty result adds nothing and leaves the counter as it was.
					if(imageBytes != null && imageBytes.Length > 0)
					{
						// Both sizes are cut from the original bytes: the MaxImageWidth copy goes
						// into ImageBytes for sending and opening, and the thumbnail copy is used
						// only for display.
						var resizedImage = _imageResizerService.ResizeImage(imageBytes, _settingsFactory.GetSettings().MaxImageWidth, true);
						var imageThumbnail = _imageResizerService.ResizeImage(imageBytes, _settingsFactory.GetSettings().MaxImageWidthThumbnail, true);
						// The GUID name is later used by ShowImage as the file name; the stream
						// factory makes a new MemoryStream over the thumbnail bytes each time the
						// source is read.
						ListImages.Add(new ImageControlModel
						{
							ImageBytes = resizedImage,
							ImageName = Guid.NewGuid().ToString(),
							ImageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(imageThumbnail))
						});
						// Copies the list into a new collection so the ListImages setter raises
						// PropertyChanged.
						ListImages = new ObservableCollection<ImageControlModel>(ListImages);
						SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count, AppConstants.AddDocumenteMaxImages);
					}
				}
				catch (Exception)
				{
					await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGetPhoto, Resources.Accept);
				}
				finally
				{
					IsBusy = false;
				}
			}
			else
			{
				await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorMaxImages, Resources.Accept);
			}
		}

		/// <summary>
		/// Same as AddImageFromCamera, but the photo comes from the gallery.
		/// </summary>
		private async System.Threading.Tasks.Task AddImageFromGallery()
		{
			if(ListImages.Count < AppConstants.AddDocumenteMaxImages)
			{
				try
				{
					IsBusy = true;
					var imageBytes = await _mediaManager.GetPhotoFromGallery();

					if(imageBytes != null && imageBytes.Length > 0)
					{
						var resizedImage = _imageResizerService.ResizeImage(imageBytes, _settingsFactory.GetSettings().MaxImageWidth, true);
						var imageThumbnail = _imageResizerService.ResizeImage(imageBytes, _settingsFactory.GetSettings().MaxImageWidthThumbnail, true);
						ListImages.Add(new ImageControlModel
						{
							ImageBytes = resizedImage,
							ImageName = Guid.NewGuid().ToString(),
							ImageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(imageThumbnail))
						});
						ListImages = new ObservableCollection<ImageControlModel>(ListImages);
						SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count, AppConstants.AddDocumenteMaxImages);
					}
				}
				catch (Exception)
				{
					await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGetPhoto, Resources.Accept);
				}
				finally
				{
					IsBusy = false;
				}
			}
			else
			{
				await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorMaxImages, Resources.Accept);
			}
		}

		/// <summary>
		/// Nothing is removed until the user confirms the dialog shown on AddDocumentView; the
		/// callback then rebuilds the collection and the counter the way an add does.
		/// </summary>
		public void DeleteImage(ImageControlModel imageControlModel)
		{
			SendDisplayAlertMessage(new DialogMessage
			{
				Title = Resources.Alert,
				AcceptText = Resources.Accept,
				CancelText = Resources.Cancel,
				Text = Resources.NeedDeleteConfirmation
			}, NavigationConstants.ViewName.AddDocumentView,
 			(result) =>
			{
				if(result.DialogResult == DialogResult.Ok)
				{
					ListImages.Remove(imageControlModel);
					ListImages = new ObservableCollection<ImageControlModel>(ListImages);
					SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count, AppConstants.AddDocumenteMaxImages);
				}
			});
		}

		/// <summary>
		/// Writes the stored bytes to a file named after the image and opens it only after the save
		/// finishes; an image with null or empty bytes is ignored.
		/// </summary>
		public async void ShowImage(ImageControlModel imageControlModel)
		{
			if(imageControlModel.ImageBytes != null && imageControlModel.ImageBytes.Length > 0)
			{
				var imageName = imageControlModel.ImageName + FileConstants.ExtensionImageFile;
				await _fileManagerService.SaveFile(imageName, imageControlModel.ImageBytes);
				_fileManagerService.OpenFile(imageName);
			}
		}

		/// <summary>
		/// Leaves at once when nothing was entered, meaning an empty comment and no images, or
		/// after a successful send; otherwise it asks before the input is discarded.
		/// </summary>
		private async void GoBackCommandExecute()
		{
			if ((string.IsNullOrEmpty(InsuranceRequestComment) && !ListImages.Any()) || !_needConfirmation)
			{
				// Only true after a successful send, which also clears _needConfirmation, so the
				// prompt path never needs to send the refresh.
				if(_canRefresh)
				{
					MessagingCenter.SendMessage<BaseViewModel>(this, MessagingConstants.RefreshDocumentTypeList);
				}
				await PopPage(Navigation, CurrentPage);
			}
			else
			{
				// If the user cancels, the page stays open with its input.
				SendDisplayAlertMessage(new DialogMessage
				{
					Title = Resources.Alert,
					AcceptText = Resources.Accept,
					CancelText = Resources.Cancel,
					Text = Resources.HealthRequestBack
				}, NavigationConstants.ViewName.AddDocumentView,
 				async (result) =>
				{
					if(result.DialogResult == DialogResult.Ok)
					{
						await PopPage(Navigation, CurrentPage);
					}
				});
			}
		}


		#endregion
	}
}
