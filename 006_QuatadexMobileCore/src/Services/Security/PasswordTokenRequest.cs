/*
 * Models an OAuth-style password grant request and the token reply, with Json.NET attributes
 * mapping properties to the wire field names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quatadex.Mobile.Core.Services.Security
{
	public class PasswordTokenRequest
	{
		public PasswordTokenRequest()
		
		{
			// Every new request starts with the password grant type, though callers can overwrite
			// it.
			GrantType = "password";
		}

		[JsonProperty(PropertyName = "grant_type")]
		public string GrantType { get; set; }

		[JsonProperty(PropertyName = "username")]
		public string UserName { get; set; }

		[JsonProperty(PropertyName = "password")]
		public string Password { get; set; }

		public IDictionary<string, string> ToDictionary()
		{
			// Uses the same keys as the JsonProperty attributes, so form and JSON encodings carry
			// identical field names; a null UserName or Password becomes a null value.
			return new Dictionary<string, string>{ { "grant_type", GrantType }, { "username", UserName }, { "password", Password } };
		}
	}

	public class TokenResponse
	{
		[JsonProperty(PropertyName = "access_token")]
		public string AccessToken { get; set; }

		[JsonProperty(PropertyName = "expires_in")]
		public long ExpiresIn { get; set; }

		[JsonProperty(PropertyName = "token_type")]
		public string TokenType { get; set; }

		[JsonProperty(PropertyName = "userName")]
		public string Username { get; set; }

		[JsonProperty(PropertyName = ".issued")]
		public System.DateTime Issued { get; set; }

		[JsonProperty(PropertyName = ".expires")]
		public System.DateTime Expires { get; set; }

		[JsonProperty(PropertyName = "error")]
		public string Error { get; set; }

		[JsonProperty("refresh_token")]
		public string RefreshToken { get; set; }
	}
}
