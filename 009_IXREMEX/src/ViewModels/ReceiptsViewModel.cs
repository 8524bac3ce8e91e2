/*
 * Shows the receipts of the insurance passed as navigation context and lets the user open a
 * receipt copy as a PDF or start paying it. Navigate pushes the page, stores the insurance,
 * subscribes to item and refresh messages, then loads. SetInitialState fetches receipts by policy
 * id and colours rows alternately. Item templates publish pay and PDF requests through
 * MessagingCenter, and PayReceiptViewModel can publish a refresh. Going back unsubscribes before
 * popping the page. ShowError, ErrorMessage and IsBusy carry the shared feedback state.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.PhoneDialer;
using IXREMEX.ViewModels.Receipts;
using IXREMEX.Views.Receipt;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace IXREMEX.ViewModels
{
    /// <summary>
    /// Recibos de poliza
    /// </summary>
    public class ReceiptsViewModel : BaseViewModel
    {
        #region Private Attributes

        private readonly IInsurancesService _insurancesService;
        private readonly IPhoneDialerService _phoneDialerService;
        private readonly IFileManagerService _fileManagerService;
        private readonly IDigitalSignatureManager _digitalSignatureManager;

        private string _errorMessage;
        private bool _showError;
        private ObservableCollection<Receipt> _receiptsList;
        private ICommand _goBackCommand;
        private ICommand _refreshCommand;
        #endregion

        #region Constructor

        public ReceiptsViewModel(
            IViewModelServicesFactory serviceFactory,
            IInsurancesService insurancesService,
            IPhoneDialerService phoneDialerService,
            IFileManagerService fileManagerService,
            IDigitalSignatureManager digitalSignatureManager)
            : base(serviceFactory)
        {
            _insurancesService = insurancesService;
            _phoneDialerService = phoneDialerService;
            _fileManagerService = fileManagerService;
            _digitalSignatureManager = digitalSignatureManager;
        }
        #endregion

        #region Commands
        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Xamarin.Forms.Command(sender => GoBackCommandExecute());
                return _goBackCommand;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                _refreshCommand = _refreshCommand ?? new Xamarin.Forms.Command(sender => RefreshCommandExecute());
                return _refreshCommand;
            }
        }

        /// <summary>
        /// Reloads the whole list through the same path as the first load.
        /// </summary>
        private void RefreshCommandExecute()
        {
            SetInitialState();
        }
        #endregion

        #region Binding Properties
        /// <summary>
        /// Póliza seleccionada
        /// </summary>
        private Insurance InsuranceModel { get; set; }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                OnPropertyChanged();
            }
        }

        public bool ShowError
        {
            get { return _showError; }
            set
            {
                _showError = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<Receipt> ReceiptsList
        {
            get { return _receiptsList; }
            set
            {
                _receiptsList = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region ViewModel Override
        /// <inheritdoc />
        public override async void Navigate()
        {
            // The page is pushed before the context is read and the load starts; ContextData that
            // is not an Insurance leaves InsuranceModel null.
            await PushPage(Navigation, "ReceiptsView");
            InsuranceModel = ContextData as Insurance;
            // Subscriptions are made on every navigation and are released only in
            // GoBackCommandExecute.
            SubscribeEvents();
            SetInitialState();
        }
        #endregion

        #region Handle Events
        private async void GoBackCommandExecute()
        {
            // Unsubscribing before the pop stops the item templates and the payment screen from
            // reaching this view model after it leaves the stack.
            UnSubscribeEvents();
            await PopPage(Navigation, CurrentPage);
        }

        private void SubscribeEvents()
        {
            Xamarin.Forms.MessagingCenter.Subscribe<ReceiptPayTemplate, Receipt>(this, MessagingConstants.ListReceiptPay, ListReceiptPay);
            Xamarin.Forms.MessagingCenter.Subscribe<ReceiptPdfTemplate, Receipt>(this, MessagingConstants.ListReceiptPdf, ListReceiptPdf);
            Xamarin.Forms.MessagingCenter.Subscribe<PayReceiptViewModel>(this, MessagingConstants.RefreshReceipts, RefreshReceipts);
        }

        private void UnSubscribeEvents()
        {
            Xamarin.Forms.MessagingCenter.Unsubscribe<ReceiptPayTemplate, Receipt>(this, MessagingConstants.ListReceiptPay);
            Xamarin.Forms.MessagingCenter.Unsubscribe<ReceiptPdfTemplate, Receipt>(this, MessagingConstants.ListReceiptPdf);
            Xamarin.Forms.MessagingCenter.Unsubscribe<PayReceiptViewModel>(this, MessagingConstants.RefreshReceipts);
        }

        /// <summary>
        /// Raised when PayReceiptViewModel publishes RefreshReceipts, so the list reloads after the
        /// payment screen.
        /// </summary>
        private void RefreshReceipts(PayReceiptViewModel obj)
        {
            SetInitialState();
        }

        /// <summary>
        /// Downloads the receipt copy identified by Copia, saves it under that identifier plus the
        /// PDF extension, and opens it. A null or zero-length result writes nothing and shows
        /// PayReceiptTelfError; any exception shows the connection error.
        /// </summary>
        private async void ListReceiptPdf(ReceiptPdfTemplate arg1, Receipt receipt)
        {
            try
            {
                ShowError = false;
                IsBusy = true;
                var bytesPdf = await _insurancesService.GetCopyReceipt(receipt.Copia);

                if (bytesPdf != null && bytesPdf.Length > 0)
                {
                    // Save and open build the same file name, so the file just written is the one
                    // that gets opened.
                    await _fileManagerService.SaveFile($"{receipt.Copia}{FileConstants.ExtensionPdfFile}", bytesPdf);
                    await _fileManagerService.OpenFile($"{receipt.Copia}{FileConstants.ExtensionPdfFile}");
                    return;
                }
                ShowError = true;
                ErrorMessage = Properties.Resources.PayReceiptTelfError;
            }
            catch (Exception e)
            {
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Requests payment data for the receipt's Pagar value and navigates to PayReceiptViewModel
        /// with the result as context. When Pagar has no value nothing is requested and the error
        /// stays cleared. A result without a Url, or a navigation failure, shows
        /// PayReceiptTelfError.
        /// </summary>
        private async void ListReceiptPay(ReceiptPayTemplate arg1, Receipt receipt)
        {
            try
            {
                ShowError = false;
                IsBusy = true;

                if (receipt.Pagar.HasValue)
                {
                    var payReceipt = await _insurancesService.PayReceipt(receipt.Pagar.Value);

                    if (payReceipt?.Url != null)
                    {
                        try
                        {
                            this.NavigateTo<PayReceiptViewModel>(CurrentPage.PageNavigation, payReceipt);
                            return;
                        }
                        catch (Exception e)
                        {
                            ShowError = true;
                            ErrorMessage = Properties.Resources.PayReceiptTelfError;
                            return;
                        }
                    }

                    ShowError = true;
                    ErrorMessage = Properties.Resources.PayReceiptTelfError;
                }
            }
            catch (Exception e)
            {
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Carga los datos de primera carga
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                ShowError = false;
                IsBusy = true;
                var receipts = await _insurancesService.GetReceiptsFromPolizaId(InsuranceModel.PolId);

                if (receipts != null && receipts.Any())
                {
                    var isPijamaItem = false;
                    foreach (var receipt in receipts)
                    {
                        // Alternates starting with White: items 1, 3 and 5 get White, and items 2
                        // and 4 get PijamaColor from the application resources.
                        var pijamaColor = isPijamaItem ? (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["PijamaColor"] : (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["White"];
                        isPijamaItem = !isPijamaItem;

                        receipt.PijamaColor = pijamaColor;
                    }

                    // A fresh collection is assigned so the setter raises the change for the bound
                    // list.
                    ReceiptsList = new ObservableCollection<Receipt>(receipts);
                    return;
                }

                // When the service returns null or an empty list, ReceiptsList is not replaced, so
                // earlier rows remain alongside the no-receipts message.
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorNoReceipts;

            }
            catch (Exception e)
            {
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
