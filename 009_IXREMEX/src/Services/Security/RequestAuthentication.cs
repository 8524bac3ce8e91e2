/*
 * Keeps a username and password in memory and writes them into an HttpClient's default
 * Authorization header as HTTP Basic credentials, the UTF-8 text user:password encoded in Base64.
 */
using IXREMEX.Core.Services.Security;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace IXREMEX.Services.Security
{
    public class RequestAuthentication : IAuthentication
    {
        private string _username;
        private string _password;

        public bool IsAuthenticated { get; set; }

        public string GetPassword()
        {
            return _password;
        }

        public string GetUserName()
        {
            return _username;
        }

        public bool HasCredentials()
        {
            // Both parts must be non-empty. HttpClientFactory checks this before calling
            // SetRequestCredentials.
            return !String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_password);
        }

        public void SetRequestCredentials(HttpClient client)
        {
            // Example: user "user" and password "pw" join to "user:pw" and are sent as "Basic
            // dXNlcjpwdw==".
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
                "Basic", Convert.ToBase64String(
                    Encoding.UTF8.GetBytes(_username + ":" + _password)));
        }

        public void SetUserCredentials(string userName, string password)
        {
            _username = userName;
            _password = password;
        }
    }
}
