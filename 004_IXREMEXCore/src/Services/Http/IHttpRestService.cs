/*
 * Declares generic REST calls: GET yields TResponse, and POST sends a T entity, as JSON unless
 * another ContentTypeEnum is passed, with the octet-stream option off by default.
 */
using Quatadex.Mobile.Core.Services;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.Http
{
    public interface IHttpRestService
    {
        Task<TResponse> GetAsync<TResponse>(string url);

        Task<TResponse> PostAsync<TResponse, T>(string url, T entity, ContentTypeEnum type = ContentTypeEnum.Json, bool useOctectStream = false);

    }
}
