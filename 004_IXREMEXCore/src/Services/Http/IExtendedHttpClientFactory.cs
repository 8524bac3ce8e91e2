/*
 * Extends the library's IHttpClientFactory with a setter for a base URL string.
 */
using Quatadex.Mobile.Core.Services.Http;

namespace IXREMEX.Core.Services.Http
{
    public interface IExtendedHttpClientFactory : IHttpClientFactory
    {
        void SetBaseUrl(string result);
    }
}
