/*
 * Exceptions for failed HTTP service calls that carry the response status code and request URI.
 * Both subclasses fix the status at 401 or 404 and route every constructor to the base
 * four-argument one.
 */
using System;
using System.Net;

namespace Quatadex.Mobile.Core.Services.Http
{
	public class HttpServiceRequestException : Exception
	{
		/// <summary>
		/// This stays 0 unless the four-argument constructor sets it.
		/// </summary>
		public virtual HttpStatusCode HttpStatusCode { get; protected set; }

		public string Uri { get; protected set; }

		/// <summary>
		/// Leaves HttpStatusCode at 0 and Uri null, as do the next two constructors.
		/// </summary>
		public HttpServiceRequestException()
		{
		}

		public HttpServiceRequestException(string message) : base(message)
		{
		}

		public HttpServiceRequestException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public HttpServiceRequestException(string message, Exception innerException, HttpStatusCode httpStatusCode, string uri) : base(message, innerException)
		{
			HttpStatusCode = httpStatusCode;
			Uri = uri;
		}
	}

	public class NotAuthorizedException : HttpServiceRequestException
	{
		/// <summary>
		/// Chains through every overload, ending with an empty message, no inner exception, an
		/// empty Uri and status 401.
		/// </summary>
		public NotAuthorizedException() : this(string.Empty)
		{
		}

		public NotAuthorizedException(string message) : this(message, null)
		{
		}

		public NotAuthorizedException(string message, Exception innerException) : this(message, innerException, string.Empty)
		{
		}

		public NotAuthorizedException(string message, Exception innerException, string uri) : base(message, innerException, HttpStatusCode.Unauthorized, uri)
		{
		}
	}

	public class ResourceNotFoundException : HttpServiceRequestException
	{
		/// <summary>
		/// Same chain as NotAuthorizedException, but with status 404.
		/// </summary>
		public ResourceNotFoundException() : this(string.Empty)
		{
		}

		public ResourceNotFoundException(string message) : this(message, null)
		{
		}

		public ResourceNotFoundException(string message, Exception innerException) : this(message, innerException, string.Empty)
		{
		}

		public ResourceNotFoundException(string message, Exception innerException, string uri) : base(message, innerException, HttpStatusCode.NotFound, uri)
		{
		}
	}
}
