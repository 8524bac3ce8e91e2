/*
 * Declares a REST client over System.Net.Http with DELETE, GET, POST and PUT. Each call returns a
 * Task of HttpResponse, or of HttpResponse of TResponse when a typed result is wanted. Overloads
 * differ only in which conversions the caller supplies: a responseConverter turns the
 * HttpResponseMessage into TResponse, and a requestConverter turns the TRequest entity into
 * HttpContent. Overloads without them leave that conversion to the implementation.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Quatadex.Mobile.Core.Services.Http
{
    public interface IRestClientService
    {
        Task<HttpResponse> DeleteAsync(string url);
        Task<HttpResponse<TResponse>> DeleteAsync<TResponse>(string url);
        /// <summary>
        /// Same as the overload above, except that the caller decides how the response message
        /// becomes TResponse.
        /// </summary>
        Task<HttpResponse<TResponse>> DeleteAsync<TResponse>(string url, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
        Task<HttpResponse> GetAsync(string url);
        Task<HttpResponse<TResponse>> GetAsync<TResponse>(string url);
        Task<HttpResponse<TResponse>> GetAsync<TResponse>(string url, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
        Task<HttpResponse> PostAsync(string url);
        Task<HttpResponse> PostAsync<TRequest>(string url, TRequest entity);
        /// <summary>
        /// The requestConverter builds the HttpContent from the entity, which the two-argument
        /// overload leaves to the implementation.
        /// </summary>
        Task<HttpResponse> PostAsync<TRequest>(string url, TRequest entity, System.Func<TRequest, Task<HttpContent>> requestConverter);
        /// <summary>
        /// The single type argument here is the response type, not a request type, so this overload
        /// takes no entity.
        /// </summary>
        Task<HttpResponse<TResponse>> PostAsync<TResponse>(string url);
        Task<HttpResponse<TResponse>> PostAsync<TResponse>(string url, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
        Task<HttpResponse<TResponse>> PostAsync<TRequest, TResponse>(string url, TRequest entity);
        Task<HttpResponse<TResponse>> PostAsync<TRequest, TResponse>(string url, TRequest entity, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
        /// <summary>
        /// The most explicit POST form, with both the request and the response converter supplied
        /// by the caller.
        /// </summary>
        Task<HttpResponse<TResponse>> PostAsync<TRequest, TResponse>(string url, TRequest entity, System.Func<TRequest, Task<HttpContent>> requestConverter, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
        Task<HttpResponse> PutAsync(string url);
        Task<HttpResponse> PutAsync<TRequest>(string url, TRequest entity);
        Task<HttpResponse> PutAsync<TRequest>(string url, TRequest entity, System.Func<TRequest, Task<HttpContent>> requestConverter);
        Task<HttpResponse<TResponse>> PutAsync<TResponse>(string url);
        Task<HttpResponse<TResponse>> PutAsync<TResponse>(string url, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
        Task<HttpResponse<TResponse>> PutAsync<TRequest, TResponse>(string url, TRequest entity);
        Task<HttpResponse<TResponse>> PutAsync<TRequest, TResponse>(string url, TRequest entity, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
        Task<HttpResponse<TResponse>> PutAsync<TRequest, TResponse>(string url, TRequest entity, System.Func<TRequest, Task<HttpContent>> requestConverter, System.Func<HttpResponseMessage, Task<TResponse>> responseConverter);
    }
}
