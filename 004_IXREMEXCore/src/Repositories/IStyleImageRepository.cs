/*
 * Extends the generic repository for login-image styles with a save that reports a bool and a read
 * of one style, which takes no key.
 */
using Quatadex.Mobile.Data.Core;
using IXREMEX.Core.Domain;

namespace IXREMEX.Core.Repositories
{
    public interface IStyleImageRepository : IRepository<UserStyleLoginImageDbModel>
    {
        bool SaveStyle(UserStyleLoginImageDbModel userStyle);

        UserStyleLoginImageDbModel GetUserStyle();
    }
}
