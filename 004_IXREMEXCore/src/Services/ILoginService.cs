/*
 * Declares the account calls: logging in with a DNI and code, recovering a password, reading and
 * saving user data, changing the password with a ChangePassResponseEnum outcome, and reading the
 * app version and URLs.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services
{
    public interface ILoginService
    {
        Task<User> DoLogin(string userDni, string userCode);

        Task<string> RecoverPassword(string restoreValueNif, string restoreValueEmail);

        Task<UserInfo> GetUserData();

        Task<bool> SaveUserData(UserInfo userDataEdit);

        Task<ChangePassResponseEnum> ChangeUserPassword(string newPassword, string oldPassword);

        Task<double> GetAppVersion();

        /// <summary>
        /// Returns a plain Task with no value, so any URL it obtains is not handed back to the
        /// caller.
        /// </summary>
        Task GetUrlToApply();

        Task<string> GetSureactUrl();
    }
}
