/*
 * Shows the detail page for one insurance passed in as navigation context data, and reacts to
 * MessagingCenter messages raised by the page's templates. Navigate stores the context in
 * InsuranceModel, subscribes four handlers with this instance as subscriber and pushes the view;
 * GoBackCommand removes those handlers before popping. The Siniestro and Recibo messages navigate
 * onward with InsuranceModel. The Duplicado message fetches a copy of the policy file and either
 * routes it to digital signing or saves and opens it on the device. Failures surface through
 * ShowError and ErrorMessage rather than as thrown exceptions.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Device;
using IXREMEX.Core.Services.Geolocation;
using IXREMEX.ViewModels.SigningFile;
using IXREMEX.Views.InsuranceDetail;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IXREMEX.ViewModels
{
    public class InsuranceDetailViewModel : BaseViewModel
    {
        readonly IInsurancesService _insurancesService;
        readonly IFileManagerService _fileManagerService;
        readonly IDigitalSignatureManager _digitalSignatureManager;

        #region Private Variables

        /// <summary>
        /// Set from ContextData in Navigate; callers must pass an Insurance there, because the
        /// handlers read PolId and FirmaDigital from it and pass it on as navigation data.
        /// </summary>
        Core.Domain.Insurance _insuranceModel;
        string _errorMessage;
        bool _showError;

        ICommand _goBackCommand;

        #endregion

        public InsuranceDetailViewModel(IViewModelServicesFactory serviceFactory, IInsurancesService insurancesService,
                                    IFileManagerService fileManagerService, IDigitalSignatureManager digitalSignatureManager)
                                    : base(serviceFactory)
        {
            _insurancesService = insurancesService;
            _fileManagerService = fileManagerService;
            _digitalSignatureManager = digitalSignatureManager;
        }

        public override async void Navigate()
        {
            // The as cast yields null instead of throwing when the context data is some other
            // type.
            InsuranceModel = ContextData as Core.Domain.Insurance;
            SubscribeEvents();
            await PushPage(Navigation, "InsuranceDetailView");
        }

        #region Public Properties

        public Core.Domain.Insurance InsuranceModel
        {
            get => _insuranceModel;
            set
            {
                _insuranceModel = value;
                OnPropertyChanged(nameof(InsuranceModel));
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

        public bool ShowError
        {
            get => _showError;
            set
            {
                _showError = value;
                OnPropertyChanged(nameof(ShowError));
            }
        }

        /// <summary>
        /// Created on first read and cached in the field, so every binding that reads the property
        /// gets the same command instance.
        /// </summary>
        public ICommand GoBackCommand => _goBackCommand = _goBackCommand ?? new Command(sender =>
        {
            GoBackCommandExecute();
        });

        #endregion

        #region Private Methods

        async void GoBackCommandExecute()
        {
            // Removes the four handlers before leaving; without this they would keep firing for
            // later messages with the same keys while this instance is still reachable.
            UnSubscribeEvents();
            await PopPage(Navigation, CurrentPage);
        }

        void SubscribeEvents()
        {
            // The async lambda is not awaited by MessagingCenter, so the sender carries on while
            // the copy is being fetched.
            Xamarin.Forms.MessagingCenter.Subscribe<InsuranceDetailDuplicadoTemplate>(this, MessagingConstants.InsuranceDetailDuplicado,
                async sender =>
                {
                    await InsuranceDetailDuplicado(sender);
                });

            Xamarin.Forms.MessagingCenter.Subscribe<InsuranceDetailPayTemplate>(this, MessagingConstants.InsuranceDetailPay,
                sender =>
                {
                    InsuranceDetailPay(sender);
                });

            Xamarin.Forms.MessagingCenter.Subscribe<InsuranceDetailReciboTemplate>(this, MessagingConstants.InsuranceDetailRecibo,
                sender =>
                {
                    InsuranceDetailRecibo(sender);
                });

            Xamarin.Forms.MessagingCenter.Subscribe<InsuranceDetailSiniestroTemplate>(this, MessagingConstants.InsuranceDetailSiniestro,
                sender =>
                {
                    InsuranceDetailSiniestro(sender);
                });
        }

        void UnSubscribeEvents()
        {
            Xamarin.Forms.MessagingCenter.Unsubscribe<InsuranceDetailDuplicadoTemplate>(this, MessagingConstants.InsuranceDetailDuplicado);
            Xamarin.Forms.MessagingCenter.Unsubscribe<InsuranceDetailPayTemplate>(this, MessagingConstants.InsuranceDetailPay);
            Xamarin.Forms.MessagingCenter.Unsubscribe<InsuranceDetailReciboTemplate>(this, MessagingConstants.InsuranceDetailRecibo);
            Xamarin.Forms.MessagingCenter.Unsubscribe<InsuranceDetailSiniestroTemplate>(this, MessagingConstants.InsuranceDetailSiniestro);
        }

        private void InsuranceDetailSiniestro(InsuranceDetailSiniestroTemplate obj)
        {
            NavigateTo<SinistersViewModel>(CurrentPage.PageNavigation, InsuranceModel);
        }

        private void InsuranceDetailRecibo(InsuranceDetailReciboTemplate obj)
        {
            NavigateTo<ReceiptsViewModel>(CurrentPage.PageNavigation, InsuranceModel);
        }

        private void InsuranceDetailPay(InsuranceDetailPayTemplate obj)
        {
        }

        /// <summary>
        /// Fetches the copy for InsuranceModel.PolId and takes one of three paths: no file shows an
        /// error; an unsigned copy of a policy with FirmaDigital goes to signing; otherwise the
        /// bytes are saved under PolId plus FileConstants.ExtensionPdfFile and opened. For example,
        /// PolId 123 is saved and opened as 123 followed by that extension. IsBusy is cleared in
        /// finally on every path.
        /// </summary>
        async Task InsuranceDetailDuplicado(InsuranceDetailDuplicadoTemplate obj)
        {
            try
            {
                // Hides any error left over from an earlier attempt before the new request starts.
                ShowError = false;
                IsBusy = true;
                var copyDto = await _insurancesService.GetCopyInsurance(InsuranceModel.PolId);

                // A null or zero-length file are both treated as no copy being available.
                if (copyDto.File != null && (copyDto.File.Length > 0))
                {
                    // Signing is attempted only when the server copy is not yet signed and the
                    // policy has FirmaDigital set; a signed copy, or a policy without
                    // FirmaDigital, opens directly through the else branch.
                    if(!copyDto.IsSigned && InsuranceModel.FirmaDigital)
                    {
                        // Inner try so a signing failure offers the unsigned fallback instead of
                        // reaching the outer catch and showing the connection error.
                        try
                        {
                            var signResult = await _digitalSignatureManager.SignFile(copyDto.File);

                            // Success needs both a true Status and a non-empty Link; either one
                            // failing leads to the same alert as an exception.
                            if (signResult.Status && !string.IsNullOrEmpty(signResult.Link))
                            {
                                // Bundles the signing link, the original bytes and the insurance
                                // as the context for the signing page.
                                SignModel signModel = new SignModel()
                                {
                                    Url = signResult.Link,
                                    FileBytes = copyDto.File,
                                    Insurance = InsuranceModel
                                };

                                NavigateTo<SigningFileViewModel>(CurrentPage.PageNavigation, signModel);
                            }
                            else
                            {
                                // DisplayAlert returns true for the Accept button, which here
                                // means opening the unsigned copy; Cancel leaves the file unsaved.
                                var openUnsigned = await CurrentPage.DisplayAlert(
                                                    Properties.Resources.DigitalSign,
                                                    Properties.Resources.ErrorSignFile,
                                                    Properties.Resources.Accept,
                                                    Properties.Resources.Cancel);

                                if (openUnsigned)
                                {
                                    // The save must come first, since OpenFile receives only the
                                    // file name and relies on it having been written under that
                                    // exact name.
                                    await _fileManagerService.SaveFile(
                                        $"{InsuranceModel.PolId}{FileConstants.ExtensionPdfFile}",
                                        copyDto.File);
                                    await _fileManagerService.OpenFile(
                                        $"{InsuranceModel.PolId}{FileConstants.ExtensionPdfFile}");
                                }
                            }
                        }
                        catch (Exception exSignFile)
                        {
                            // Mostrar mensaje de error y preguntar si se desea continuar
                            var openUnsigned = await CurrentPage.DisplayAlert(
                                                        Properties.Resources.DigitalSign,
                                                        Properties.Resources.ErrorSignFile,
                                                        Properties.Resources.Accept,
                                                        Properties.Resources.Cancel);

                            // Same fallback as when the signing call returns a failed result;
                            // errors thrown here reach the outer catch.
                            if (openUnsigned)
                            {
                                await _fileManagerService.SaveFile(
                                    $"{InsuranceModel.PolId}{FileConstants.ExtensionPdfFile}",
                                    copyDto.File);
                                await _fileManagerService.OpenFile(
                                    $"{InsuranceModel.PolId}{FileConstants.ExtensionPdfFile}");
                            }
                        }
                    }
                    else
                    {
                        // The copy is already signed or no signature is required, so it is saved
                        // and opened as received.
                        await _fileManagerService.SaveFile(
                                       $"{InsuranceModel.PolId}{FileConstants.ExtensionPdfFile}",
                                       copyDto.File);
                        await _fileManagerService.OpenFile(
                            $"{InsuranceModel.PolId}{FileConstants.ExtensionPdfFile}");
                    }
                }
                else
                {
                    ShowError = true;
                    ErrorMessage = Properties.Resources.PayReceiptTelfError;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the fetch, or from saving and opening outside the inner try,
                // ends here with the generic connection message.
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion
    }
}
