using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Quatadex.Mobile.Core.Services.Http
{
	/// <summary>
	/// JSON converters and response wrapping used by RestClientService.
	/// </summary>
	public static class HttpConverterUtils
	{
		/// <summary>
		/// A 404 is thrown as ResourceNotFoundException, which the services catch; other statuses are
		/// returned for the caller to read.
		/// </summary>
		public static HttpResponse CreateResponse(HttpResponseMessage message)
		{
			ThrowIfNotFound(message);
			return new HttpResponse { ResponseMessage = message, StatusCode = message.StatusCode, IsSuccessful = message.IsSuccessStatusCode };
		}

		/// <summary>
		/// The body is converted only for a successful status; otherwise Entity stays default.
		/// </summary>
		public static async Task<HttpResponse<TResponse>> CreateResponse<TResponse>(HttpResponseMessage message, Func<HttpResponseMessage, Task<TResponse>> responseConverter)
		{
			ThrowIfNotFound(message);
			return new HttpResponse<TResponse>
			{
				ResponseMessage = message,
				StatusCode = message.StatusCode,
				IsSuccessful = message.IsSuccessStatusCode,
				Entity = message.IsSuccessStatusCode ? await responseConverter(message) : default(TResponse)
			};
		}

		private static void ThrowIfNotFound(HttpResponseMessage message)
		{
			if (message.StatusCode == HttpStatusCode.NotFound)
				throw new ResourceNotFoundException("Resource not found in server " + message.RequestMessage?.RequestUri, null, message.RequestMessage?.RequestUri?.ToString());
		}

		public static Func<TRequest, Task<HttpContent>> GetRequestJsonConverter<TRequest>()
		{
			return entity => Task.FromResult<HttpContent>(new StringContent(JsonConvert.SerializeObject(entity), Encoding.UTF8, "application/json"));
		}

		public static Func<HttpResponseMessage, Task<TResponse>> GetResponseJsonConverter<TResponse>()
		{
			return async message => JsonConvert.DeserializeObject<TResponse>(await message.Content.ReadAsStringAsync());
		}
	}
}
