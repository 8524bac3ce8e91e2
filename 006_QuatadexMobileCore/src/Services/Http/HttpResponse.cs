/*
 * Result containers for REST calls: the raw message, its status and a success flag, plus a typed
 * entity in the generic form.
 */
using System.Net;
using System.Net.Http;

namespace Quatadex.Mobile.Core.Services.Http
{
	public class HttpResponse
	{
		public HttpResponseMessage ResponseMessage { get; set; }
		public HttpStatusCode StatusCode { get; set; }
		public bool IsSuccessful { get; set; }
	}

	
	public class HttpResponse<TEntity> : HttpResponse
	{
		public TEntity Entity { get; set; }
	}
}
