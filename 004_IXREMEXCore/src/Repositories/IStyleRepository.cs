/*
 * Has the same shape as the login-image style store, here for UserStyleDbModel, plus RemoveStyles,
 * which takes no argument.
 */
using Quatadex.Mobile.Data.Core;
using IXREMEX.Core.Domain;

namespace IXREMEX.Core.Repositories
{
    public interface IStyleRepository : IRepository<UserStyleDbModel>
    {
        bool SaveStyle(UserStyleDbModel userStyle);

        UserStyleDbModel GetUserStyle();

        void RemoveStyles();
    }
}
