/*
 * Returns a new HttpClient on each call through an already completed task, and the caller disposes
 * it.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Quatadex.Mobile.Core.Services.Http
{
	public class DefaultHttpClientFactory : IHttpClientFactory
	{
		public virtual async Task<HttpClient> Create()
		{
			return await Task.FromResult(new HttpClient());
		}
	}
}
