/*
 * Holds three string properties, Url, UrlOk and UrlError, with no logic.
 */
namespace IXREMEX.Core.Dto
{
    public class PayReceiptDto
    {
        public string Url { get; set; }
        public string UrlOk { get; set; }
        public string UrlError { get; set; }
    }
}
