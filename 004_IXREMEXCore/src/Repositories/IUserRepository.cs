/*
 * Stores User records; CheckCurrentUser and DeleteUser take no key, unlike SaveNewUser.
 */
using Quatadex.Mobile.Data.Core;
using IXREMEX.Core.Domain;

namespace IXREMEX.Core.Repositories
{
    public interface IUserRepository : IRepository<User>
    {
        User CheckCurrentUser();

        bool SaveNewUser(User user);

        bool DeleteUser();
    }
}
