/*
 * Keeps the current user style as a single-row slot. SaveStyle wipes all stored styles and inserts
 * the given one, GetUserStyle reads the first row, and RemoveStyles empties the table.
 */
using System;
using System.Linq;
using Quatadex.Mobile.Data.Core;
using Quatadex.Mobile.Data.SQLite;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Repositories;

namespace IXREMEX.Data.Repositories
{
    public class StyleRepository : BaseRepository<UserStyleDbModel>, IStyleRepository
    {
        public StyleRepository(IConnectionWrapper connectionWrapper) : base(connectionWrapper)
        {
        }

        /// <summary>
        /// Saves the style creating a new record
        /// </summary>
        public bool SaveStyle(UserStyleDbModel userStyle)
        {
            try
            {
                foreach (var style in GetAll())
                {
                    Remove(style);
                }

                // Returns true only when InsertOrUpdate reports at least one affected row; any
                // exception, including one during removal, gives false.
                return InsertOrUpdate(userStyle) > 0;
            }
            catch(Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Gets the current user style
        /// </summary>
        public UserStyleDbModel GetUserStyle()
        {
            // Null when no style is stored.
            return GetAll().FirstOrDefault();
        }

        /// <summary>
        /// Unlike SaveStyle, this does not catch exceptions from removal, so they reach the caller.
        /// </summary>
        public void RemoveStyles()
        {
            foreach (var style in GetAll())
            {
                Remove(style);
            }
        }
    }
}
