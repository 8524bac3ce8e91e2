/*
 * Declares SMS-code registration: registering a user id with a phone, checking a code, and
 * registering a given or current user by code. GetCurrentUser, RemoveCurrentUser and SaveNewUser
 * are synchronous, like the matching IUserRepository members.
 */
using IXREMEX.Core.Domain;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services
{
    public interface IUserRegistrationService
    {
        Task<bool> RegisterUser(int userId, string userTelf);

        Task<bool> CheckSmsCode(int userId, string smsCode);

        Task<bool> RegisterUsingCode(User user, string smsCode);

        Task<bool> RegisterCurrentUserUsingCode(string smsCode);

        User GetCurrentUser();

        bool RemoveCurrentUser();

        void SaveNewUser(User userInfo);
    }
}
