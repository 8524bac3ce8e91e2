/*
 * Treats the login-image style table as a single slot. Saving removes every stored record and then
 * inserts the given one; reading returns the first stored record, or null when none exists.
 */
using System;
using Quatadex.Mobile.Data.Core;
using Quatadex.Mobile.Data.SQLite;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Repositories;
using System.Linq;

namespace IXREMEX.Data.Repositories
{
    public class StyleImageRepository : BaseRepository<UserStyleLoginImageDbModel>, IStyleImageRepository
    {
        public StyleImageRepository(IConnectionWrapper connectionWrapper) : base(connectionWrapper)
        {
        }

        /// <summary>
        /// Saves the style creating a new record
        /// </summary>
        public bool SaveStyle(UserStyleLoginImageDbModel userStyle)
        {
            try
            {
                // Clearing first means GetUserStyle, which takes the first row, finds only the
                // record saved here.
                foreach (var styleImage in GetAll())
                {
                    Remove(styleImage);
                }

                // Success requires InsertOrUpdate to report more than zero rows. An exception
                // during removal also returns false and may leave the table partly cleared.
                return InsertOrUpdate(userStyle) > 0;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Gets the current user style
        /// </summary>
        public UserStyleLoginImageDbModel GetUserStyle()
        {
            return GetAll().FirstOrDefault();
        }

    }
}
