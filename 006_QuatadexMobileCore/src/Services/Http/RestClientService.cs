/*
 * Sends DELETE, GET, POST and PUT requests and wraps each reply in an HttpResponse, optionally
 * with a converted entity. Overloads without converters fill in defaults from HttpConverterUtils
 * and forward to the overloads that take converters, so those hold the real work. Each request
 * gets its own client from the factory, which is disposed when the method finishes, so no client
 * is shared between calls. A request converter runs before the client is created, and a response
 * converter is awaited inside the using block, so conversion finishes before disposal.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Quatadex.Mobile.Core.Services.Http
{
	public class RestClientService : IRestClientService
	{
		/// <summary>
		/// Supplies a fresh HttpClient for every request; the service never keeps one.
		/// </summary>
		private readonly IHttpClientFactory _clientFactory;

		public RestClientService(IHttpClientFactory clientFactory)
		{
			_clientFactory = clientFactory;
		}

		public async Task<HttpResponse<TResponse>> DeleteAsync<TResponse>(string url)
		{
			return await DeleteAsync(url, HttpConverterUtils.GetResponseJsonConverter<TResponse>());
		}

		/// <summary>
		/// Passes the raw message and the converter to HttpConverterUtils.CreateResponse, and
		/// awaits its task so the entity is produced while the client still exists.
		/// </summary>
		public async Task<HttpResponse<TResponse>> DeleteAsync<TResponse>(string url, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			using (var client = await _clientFactory.Create())
			{
				return await HttpConverterUtils.CreateResponse(await client.DeleteAsync(url), responseConverter);
			}
		}

		/// <summary>
		/// Untyped variant: the synchronous CreateResponse overload builds the result without any
		/// response converter.
		/// </summary>
		public async Task<HttpResponse> DeleteAsync(string url)
		{
			using (var client = await _clientFactory.Create())
			{
				return HttpConverterUtils.CreateResponse(await client.DeleteAsync(url));
			}
		}

		public async Task<HttpResponse> GetAsync(string url)
		{
			using (var client = await _clientFactory.Create())
			{
				return HttpConverterUtils.CreateResponse(await client.GetAsync(url));
			}
		}

		public async Task<HttpResponse<TResponse>> GetAsync<TResponse>(string url)
		{
			return await GetAsync(url, HttpConverterUtils.GetResponseJsonConverter<TResponse>());
		}

		public async Task<HttpResponse<TResponse>> GetAsync<TResponse>(string url, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			using (var client = await _clientFactory.Create())
			{
				return await HttpConverterUtils.CreateResponse(await client.GetAsync(url), responseConverter);
			}
		}

		public async Task<HttpResponse> PostAsync<TRequest>(string url, TRequest entity)
		{
			return await PostAsync(url, entity, HttpConverterUtils.GetRequestJsonConverter<TRequest>());
		}

		public async Task<HttpResponse> PostAsync<TRequest>(string url, TRequest entity, Func<TRequest, Task<HttpContent>> requestConverter)
		{
			// The body is converted before the factory is asked for a client, so a request
			// converter that throws means no client is created.
			var content = await requestConverter(entity);
			using (var client = await _clientFactory.Create())
			{
				return HttpConverterUtils.CreateResponse(await client.PostAsync(url, content));
			}
		}

		public async Task<HttpResponse<TResponse>> PostAsync<TRequest, TResponse>(string url, TRequest entity)
		{
			return await PostAsync(url, entity, HttpConverterUtils.GetRequestJsonConverter<TRequest>(), HttpConverterUtils.GetResponseJsonConverter<TResponse>());
		}

		/// <summary>
		/// Combines the default request converter with a response converter supplied by the caller.
		/// </summary>
		public async Task<HttpResponse<TResponse>> PostAsync<TRequest, TResponse>(string url, TRequest entity, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			return await PostAsync(url, entity, HttpConverterUtils.GetRequestJsonConverter<TRequest>(), responseConverter);
		}

		public async Task<HttpResponse<TResponse>> PostAsync<TRequest, TResponse>(string url, TRequest entity, Func<TRequest, Task<HttpContent>> requestConverter, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			var content = await requestConverter(entity);
			using (var client = await _clientFactory.Create())
			{
				return await HttpConverterUtils.CreateResponse(await client.PostAsync(url, content), responseConverter);
			}
		}

		/// <summary>
		/// Sends a POST whose content is null.
		/// </summary>
		public async Task<HttpResponse> PostAsync(string url)
		{
			using (var client = await _clientFactory.Create())
			{
				return HttpConverterUtils.CreateResponse(await client.PostAsync(url, null));
			}
		}

		/// <summary>
		/// Resolves to the converter-taking PostAsync&lt;TResponse&gt; rather than
		/// PostAsync&lt;TRequest&gt;(url, entity), because a Func parameter is more specific than a
		/// bare type parameter.
		/// </summary>
		public async Task<HttpResponse<TResponse>> PostAsync<TResponse>(string url)
		{
			return await PostAsync(url, HttpConverterUtils.GetResponseJsonConverter<TResponse>());
		}

		public async Task<HttpResponse<TResponse>> PostAsync<TResponse>(string url, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			using (var client = await _clientFactory.Create())
			{
				return await HttpConverterUtils.CreateResponse(await client.PostAsync(url, null), responseConverter);
			}
		}

		public async Task<HttpResponse> PutAsync<TRequest>(string url, TRequest entity)
		{
			return await PutAsync(url, entity, HttpConverterUtils.GetRequestJsonConverter<TRequest>());
		}

		public async Task<HttpResponse> PutAsync<TRequest>(string url, TRequest entity, Func<TRequest, Task<HttpContent>> requestConverter)
		{
			var content = await requestConverter(entity);
			using (var client = await _clientFactory.Create())
			{
				return HttpConverterUtils.CreateResponse(await client.PutAsync(url, content));
			}
		}

		public async Task<HttpResponse<TResponse>> PutAsync<TRequest, TResponse>(string url, TRequest entity)
		{
			return await PutAsync(url, entity, HttpConverterUtils.GetRequestJsonConverter<TRequest>(), HttpConverterUtils.GetResponseJsonConverter<TResponse>());
		}

		public async Task<HttpResponse<TResponse>> PutAsync<TRequest, TResponse>(string url, TRequest entity, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			return await PutAsync(url, entity, HttpConverterUtils.GetRequestJsonConverter<TRequest>(), responseConverter);
		}

		/// <summary>
		/// Same flow as the four-argument PostAsync: build the content, create the client, send,
		/// convert, dispose.
		/// </summary>
		public async Task<HttpResponse<TResponse>> PutAsync<TRequest, TResponse>(string url, TRequest entity, Func<TRequest, Task<HttpContent>> requestConverter, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			var content = await requestConverter(entity);
			using (var client = await _clientFactory.Create())
			{
				return await HttpConverterUtils.CreateResponse(await client.PutAsync(url, content), responseConverter);
			}
		}

		/// <summary>
		/// PUT with null content and no response conversion.
		/// </summary>
		public async Task<HttpResponse> PutAsync(string url)
		{
			using (var client = await _clientFactory.Create())
			{
				return HttpConverterUtils.CreateResponse(await client.PutAsync(url, null));
			}
		}

		/// <summary>
		/// Same overload resolution as PostAsync&lt;TResponse&gt;: the converter is not taken as a
		/// request entity.
		/// </summary>
		public async Task<HttpResponse<TResponse>> PutAsync<TResponse>(string url)
		{
			return await PutAsync(url, HttpConverterUtils.GetResponseJsonConverter<TResponse>());
		}

		public async Task<HttpResponse<TResponse>> PutAsync<TResponse>(string url, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			using (var client = await _clientFactory.Create())
			{
				return await HttpConverterUtils.CreateResponse(await client.PutAsync(url, null), responseConverter);
			}
		}
	}
}
