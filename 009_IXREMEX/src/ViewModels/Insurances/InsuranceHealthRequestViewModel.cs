/*
 * Backs a page where the user builds and sends a health request, either an authorization or a
 * refund, made of a comment, the user's name and up to
 * AppConstants.RequestHealthInsuranceMaxImages photos. Navigate pushes the page, and then
 * SetInitialState reads the HealthRequestModel from ContextData, picks the title and starts
 * loading the user's name. The camera and gallery commands resize each picture twice, once for
 * sending and once for display, and append it to ListImages. DeleteImage removes an image only
 * after a confirmation dialog. SendRequestCommand checks the fields and passes everything to the
 * insurances manager; on success it clears _needConfirmation so that GoBackCommandExecute leaves
 * without asking.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Device;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using Quatadex.Mobile.Core.Messaging.Dialogs;
using Quatadex.Mobile.Core.Settings;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;
using IXREMEX.Properties;
using IXREMEX.Constants;

namespace IXREMEX.ViewModels.Insurances
{
    using Resources = IXREMEX.Properties.Resources;


    public class InsuranceHealthRequestViewModel : BaseViewModel
    {
        private readonly IMediaManager _mediaManager;
        private readonly IImageResizerService _imageResizerService;
        private readonly ISettingsFactory<ApplicationSettings> _settingsFactory;
        private readonly IFileManagerService _fileManagerService;
        private readonly IInsurancesManager _insurancesManager;
        private readonly ILoginService _loginService;

        /// <summary>
        /// Set only in SetInitialState from ContextData, and passed unchanged to
        /// InsuranceRequestHealth when the request is sent.
        /// </summary>
        private HealthRequestModel _requestModel;
        private string _responseValue;
        private string _errorMessage;
        private string _pageTitle;
        private string _insuranceRequestUser;
        private string _insuranceRequestComment;
        private string _selectImagesText;
        private bool _showError;
        /// <summary>
        /// Starts true, so leaving with a comment or images typed in asks for confirmation. It is
        /// set false only after a successful send, so the GoBackCommandExecute call that follows
        /// pops the page without the dialog.
        /// </summary>
        private bool _needConfirmation = true;

        /// <summary>
        /// Every add or delete also replaces this collection with a new copy through the ListImages
        /// setter. That raises a property change for the whole list in addition to the collection's
        /// own change event.
        /// </summary>
        private ObservableCollection<ImageControlModel> _listImages = new ObservableCollection<ImageControlModel>();
        private ICommand _addPhotoFromGalleryCommand;
        private ICommand _addPhotoFromCameraCommand;
        private ICommand _goBackCommand;
        private ICommand _sendRequestCommand;

        /// <summary>
        /// Only stores the injected services; no page state is built until Navigate runs.
        /// </summary>
        public InsuranceHealthRequestViewModel(IViewModelServicesFactory serviceFactory,
            IMediaManager mediaManager,
            IImageResizerService imageResizerService,
            ISettingsFactory<ApplicationSettings> settingsFactory,
            IFileManagerService fileManagerService,
            IInsurancesManager insurancesManager,
            ILoginService loginService) : base(serviceFactory)
        {
            _mediaManager = mediaManager;
            _imageResizerService = imageResizerService;
            _settingsFactory = settingsFactory;
            _fileManagerService = fileManagerService;
            _insurancesManager = insurancesManager;
            _loginService = loginService;
        }

        /// <summary>
        /// Being async void, the caller gets control back at the first await. SetInitialState runs
        /// only after the push has finished.
        /// </summary>
        public override async void Navigate()
        {
            await PushPage(Navigation, "InsuranceHealthRequestView");
            SetInitialState();
        }

        public string ResponseValue
        {
            get => _responseValue;
            set
            {
                _responseValue = value;
                OnPropertyChanged("ResponseValue");
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                OnPropertyChanged("PageTitle");
            }
        }

        public string InsuranceRequestUser
        {
            get => _insuranceRequestUser;
            set
            {
                _insuranceRequestUser = value;
                OnPropertyChanged("InsuranceRequestUser");
            }
        }

        public string InsuranceRequestComment
        {
            get => _insuranceRequestComment;
            set
            {
                _insuranceRequestComment = value;
                OnPropertyChanged("InsuranceRequestComment");
            }
        }

        public string SelectImagesText
        {
            get => _selectImagesText;
            set
            {
                _selectImagesText = value;
                OnPropertyChanged("SelectImagesText");
            }
        }

        public bool ShowError
        {
            get => _showError;
            set
            {
                _showError = value;
                OnPropertyChanged("ShowError");
            }
        }

        public ObservableCollection<ImageControlModel> ListImages
        {
            get => _listImages;
            set
            {
                _listImages = value;
                OnPropertyChanged("ListImages");
            }
        }

        public ICommand AddPhotoFromGalleryCommand
        {
            get
            {
                // Each command is created on first read and the same instance is returned
                // afterwards.
                _addPhotoFromGalleryCommand = _addPhotoFromGalleryCommand ??
                                              new Command(AddPhotoFromGalleryCommandExecute);
                return _addPhotoFromGalleryCommand;
            }
        }

        public ICommand AddPhotoFromCameraCommand
        {
            get
            {
                _addPhotoFromCameraCommand = _addPhotoFromCameraCommand ??
                                             new Command(AddPhotoFromCameraCommandExecute);
                return _addPhotoFromCameraCommand;
            }
        }

        public ICommand GoBackCommand
        {
            get
            {
                // The lambda ignores the command parameter.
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


        private void SetInitialState()
        {
            // The explicit cast throws InvalidCastException when ContextData holds another type. A
            // null ContextData passes the cast, but the RequestType read just below then throws.
            _requestModel = (HealthRequestModel) ContextData;

            // Any request type other than TypeAuth gets the refund title.
            PageTitle = _requestModel.RequestType == HealthRequestTypeEnum.TypeAuth
                ? Resources.HealthRequestAuth
                : Resources.HealthRequestRefund;

            // The format gets the current count and the limit, for example 0 and the limit on
            // first entry. The same formatting is repeated after every add and delete.
            SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count,
                AppConstants.RequestHealthInsuranceMaxImages);

            // Not awaited; TryGetCurrentUser sets and clears IsBusy itself and handles its own
            // errors.
            TryGetCurrentUser();
        }

        /// <summary>
        /// Fills InsuranceRequestUser with the logged-in user's full name. A null user shows the
        /// no-insurances error instead. An exception is swallowed and leaves the name empty, which
        /// SendRequestCommandExecute then rejects as a missing field.
        /// </summary>
        private async void TryGetCurrentUser()
        {
            try
            {
                IsBusy = true;

                var currentUser = await _loginService.GetUserData();

                if (currentUser != null)
                    InsuranceRequestUser = currentUser.CliFullName;
                else
                {
                    ShowError = true;
                    ErrorMessage = Resources.ErrorNoInsurances;
                }
            }
            catch (Exception)
            {
                //Do nothing
            }
            finally
            {
                IsBusy = false;
            }


        }

        /// <summary>
        /// Returns at once while any operation has IsBusy set, so a second tap during a send does
        /// nothing.
        /// </summary>
        private async void SendRequestCommandExecute()
        {
            if (IsBusy)
                return;

            // Comment, at least one image and user name are all required. Only null or empty is
            // checked, so a comment of spaces counts as filled.
            if (string.IsNullOrEmpty(InsuranceRequestComment) || !ListImages.Any() ||
                string.IsNullOrEmpty(InsuranceRequestUser))
            {
                await CurrentPage.DisplayAlert(
                    Resources.ErrorFields,
                    Resources.HealthErrorFields,
                    Resources.Accept);
            }
            else
            {
                try
                {
                    IsBusy = true;

                    // The manager receives the live ListImages collection. Its ImageBytes hold the
                    // full-width resized pictures, not the thumbnails.
                    var result =
                        await _insurancesManager.InsuranceRequestHealth(_requestModel, ListImages,
                            InsuranceRequestComment,
                            InsuranceRequestUser);

                    if (result)
                    {
                        // Cleared before the alert and navigation so that GoBackCommandExecute
                        // pops directly instead of asking to discard the request.
                        _needConfirmation = false;

                        await CurrentPage.DisplayAlert(
                            Resources.AlentInfo,
                            Resources.HealthRequestResultOk,
                            Resources.Accept);

                        // Not awaited, because GoBackCommandExecute is async void.
                        GoBackCommandExecute();
                    }
                    else
                        await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.HealthRequestResultKo,
                            Resources.Accept);
                }
                catch (Exception)
                {
                    // A thrown exception shows the same failure alert as a false result. The page
                    // stays open with its data, so the user can send again.
                    await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.HealthRequestResultKo,
                        Resources.Accept);
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }


        /// <summary>
        /// Command takes an Action, so these async void wrappers only await the Task-returning
        /// methods.
        /// </summary>
        private async void AddPhotoFromGalleryCommandExecute()
        {
            await AddImageFromGallery();
        }

        private async void AddPhotoFromCameraCommandExecute()
        {
            await AddImageFromCamera();
        }

        /// <summary>
        /// Adds one camera photo when the limit is not yet reached. If the limit is already
        /// reached, only the maximum-images alert shows and IsBusy is never set. A null or empty
        /// picture adds nothing and shows no message.
        /// </summary>
        private async Task AddImageFromCamera()
        {
            if (ListImages.Count < AppConstants.RequestHealthInsuranceMaxImages)
            {
                try
                {
                    IsBusy = true;

                    var picture = await _mediaManager.GetPhotoFromCamera();

                    if (picture != null && picture.Length > 0)
                    {
                        // Both sizes come from the application settings. The MaxImageWidth copy
                        // becomes ImageBytes, used for sending and by ShowImage. The
                        // MaxImageWidthThumbnail copy backs the on-screen ImageSource.
                        var imageResized = _imageResizerService.ResizeImage(picture,
                            _settingsFactory.GetSettings().MaxImageWidth, true);

                        var imageThumbnail = _imageResizerService.ResizeImage(picture,
                            _settingsFactory.GetSettings().MaxImageWidthThumbnail, true);

                        // A new Guid gives each image its own name, which ShowImage later uses as
                        // the file name. The stream factory opens a new MemoryStream over the same
                        // thumbnail bytes each time the image is loaded.
                        ListImages.Add(new ImageControlModel
                        {
                            ImageBytes = imageResized,
                            ImageName = Guid.NewGuid().ToString(),
                            ImageSource = ImageSource.FromStream(() => new MemoryStream(imageThumbnail))
                        });

                        // Replaces the collection with a copy and raises ListImages. Add has
                        // already raised the collection's own change.
                        ListImages = new ObservableCollection<ImageControlModel>(ListImages);

                        SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count, AppConstants.RequestHealthInsuranceMaxImages);
                    }
                }
                catch (Exception)
                {
                    // Any failure while taking or resizing the picture shows the generic photo
                    // error, and nothing is added.
                    await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGetPhoto,
                        Resources.Accept);
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorMaxImages, Resources.Accept);
        }

        /// <summary>
        /// Same flow as AddImageFromCamera with the gallery as source: limit check, double resize,
        /// append, copy of the collection and counter refresh.
        /// </summary>
        private async Task AddImageFromGallery()
        {
            if (ListImages.Count < AppConstants.RequestHealthInsuranceMaxImages)
            {
                try
                {
                    IsBusy = true;

                    var picture = await _mediaManager.GetPhotoFromGallery();

                    if (picture != null && picture.Length > 0)
                    {
                        var imageResized = _imageResizerService.ResizeImage(picture,
                            _settingsFactory.GetSettings().MaxImageWidth, true);

                        var imageThumbnail = _imageResizerService.ResizeImage(picture,
                            _settingsFactory.GetSettings().MaxImageWidthThumbnail, true);

                        ListImages.Add(new ImageControlModel
                        {
                            ImageBytes = imageResized,
                            ImageName = Guid.NewGuid().ToString(),
                            ImageSource = ImageSource.FromStream(() => new MemoryStream(imageThumbnail))
                        });
                        ListImages = new ObservableCollection<ImageControlModel>(ListImages);

                        SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count, AppConstants.RequestHealthInsuranceMaxImages);
                    }
                }
                catch (Exception)
                {
                    await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.ErrorGetPhoto,
                        Resources.Accept);
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
                await CurrentPage.DisplayAlert(Resources.Alert, Resources.ErrorMaxImages, Resources.Accept);
        }

        /// <summary>
        /// Called from the view with the tapped image. The removal runs only inside the callback
        /// after an Ok result; Cancel leaves the list and counter unchanged.
        /// </summary>
        public void DeleteImage(ImageControlModel imageControlModel)
        {
            SendDisplayAlertMessage(new DialogMessage
            {
                Title = Resources.Alert,
                AcceptText = Resources.Accept,
                CancelText = Resources.Cancel,
                Text = Resources.NeedDeleteConfirmation
            }, "InsuranceHealthRequestView", (result) =>
            {
                if (result.DialogResult == DialogResult.Ok)
                {
                    // Removes by reference. An item no longer in the list is skipped, but the copy
                    // and the counter refresh still happen.
                    ListImages.Remove(imageControlModel);

                    ListImages = new ObservableCollection<ImageControlModel>(ListImages);

                    SelectImagesText = string.Format(Resources.ImagesSelected, ListImages.Count,
                        AppConstants.RequestHealthInsuranceMaxImages);
                }
            });
        }

        /// <summary>
        /// Writes the full-width bytes to a file named ImageName plus the image extension, then
        /// asks the file manager to open it. OpenFile runs only after SaveFile has finished. An
        /// image with null or empty bytes is ignored.
        /// </summary>
        public async void ShowImage(ImageControlModel imageControlModel)
        {
            if (imageControlModel.ImageBytes != null && imageControlModel.ImageBytes.Length > 0)
            {
                var fileName = imageControlModel.ImageName + FileConstants.ExtensionImageFile;

                await _fileManagerService.SaveFile(fileName, imageControlModel.ImageBytes);
                _fileManagerService.OpenFile(fileName);
            }
        }

        /// <summary>
        /// Pops at once when nothing was entered or after a successful send; otherwise it pops only
        /// after Ok in the dialog. For example, a form with only the user name filled in leaves at
        /// once, while a single added image brings up the dialog.
        /// </summary>
        private async void GoBackCommandExecute()
        {
            if ((string.IsNullOrEmpty(InsuranceRequestComment) && !ListImages.Any()) || !_needConfirmation)
            {
                await PopPage(Navigation, CurrentPage);
            }
            else
            {
                SendDisplayAlertMessage(new DialogMessage
                {
                    Title = Resources.Alert,
                    AcceptText = Resources.Accept,
                    CancelText = Resources.Cancel,
                    Text = Resources.HealthRequestBack
                }, "InsuranceHealthRequestView", async (result) =>
                {
                    if (result.DialogResult == DialogResult.Ok)
                        await PopPage(Navigation, CurrentPage);
                });
            }
        }
    }
}
