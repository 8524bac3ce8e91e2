/*
 * Holds three URLs for paying a receipt: Url, UrlOk and UrlError.
 */
namespace IXREMEX.Core.Domain
{
    public class PayReceipt
    {
        public string Url { get; set; }
        public string UrlOk { get; set; }
        public string UrlError { get; set; }
    }
}
