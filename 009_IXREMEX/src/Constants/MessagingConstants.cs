/*
 * Through nameof, each key's value is the constant's own identifier, so UpdateStyles holds the
 * string "UpdateStyles". Senders and subscribers meet only when they use the same key, so renaming
 * a constant changes the message string.
 */
namespace IXREMEX.Constants
{
    /// <summary>
    /// Message keys of the app's Xamarin.Forms MessagingCenter traffic; each key is its own name.
    /// </summary>
    public static class MessagingConstants
    {
        /// <summary>
        /// A subscriber written with a plain string instead of the constant keeps the old string
        /// after a rename and stops receiving.
        /// </summary>
        public const string UpdateStyles = nameof(UpdateStyles);
        public const string ListProposalAssistence = nameof(ListProposalAssistence);
        public const string ListProposalShowDetail = nameof(ListProposalShowDetail);
        public const string ListProposalSinister = nameof(ListProposalSinister);
        public const string OptionMenuSelected = nameof(OptionMenuSelected);
        public const string InsuranceDetailDuplicado = nameof(InsuranceDetailDuplicado);
        public const string InsuranceDetailPay = nameof(InsuranceDetailPay);
        public const string InsuranceDetailRecibo = nameof(InsuranceDetailRecibo);
        public const string InsuranceDetailSiniestro = nameof(InsuranceDetailSiniestro);
        public const string InsuranceDetailFirmaDigital = nameof(InsuranceDetailFirmaDigital);
        public const string ListReceiptPay = nameof(ListReceiptPay);
        public const string ListReceiptPdf = nameof(ListReceiptPdf);
        public const string RefreshReceipts = nameof(RefreshReceipts);
        public const string RefreshDocumentTypeList = nameof(RefreshDocumentTypeList);
        public const string UpdateListRequests = nameof(UpdateListRequests);
    }
}
