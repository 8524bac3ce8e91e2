/*
 * Holds credentials for HTTP calls: the user name and password are set together, read back
 * separately, checked with HasCredentials, and applied to an HttpClient. IsAuthenticated is a
 * settable flag.
 */
using System.Net.Http;

namespace IXREMEX.Core.Services.Security
{
    public interface IAuthentication
    {
        bool IsAuthenticated { get; set; }

        void SetUserCredentials(string userName, string password);

        string GetUserName();

        string GetPassword();

        bool HasCredentials();

        void SetRequestCredentials(HttpClient client);
    }
}
