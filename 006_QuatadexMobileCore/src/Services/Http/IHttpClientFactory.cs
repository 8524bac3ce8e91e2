/*
 * Declares asynchronous creation of a System.Net.Http HttpClient instance.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Quatadex.Mobile.Core.Services.Http
{
    public interface IHttpClientFactory
    {
        Task<HttpClient> Create();
    }
}
