using System;
using System.Linq;
using Quatadex.Mobile.Data.Core;
using Quatadex.Mobile.Data.SQLite;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Repositories;

namespace IXREMEX.Data.Repositories
{
    public class UserRepository : BaseRepository<User>, IUserRepository
    {
        public UserRepository(IConnectionWrapper connectionWrapper) : base(connectionWrapper)
        {
        }

        /// <summary>
        /// Checks if there is a user save in database
        /// </summary>
        public User CheckCurrentUser()
        {
            return GetAll().FirstOrDefault();
        }

        /// <summary>
        /// Saves a new user creating it into the database
        /// </summary>
        public bool SaveNewUser(User user)
        {
            try
            {
                // Any previous user is removed first so CheckCurrentUser always sees at most one
                // user.
                foreach (var item in GetAll())
                {
                    Remove(item);
                }
                
                return InsertOrUpdate(user) > 0;
            }
            catch (Exception)
            {
                // Errors are reported as false; removal may already have happened, leaving no user
                // stored.
                return false;
            }
        }

        /// <summary>
        /// Deletes the local user from the database
        /// </summary>
        public bool DeleteUser()
        {
            try
            {
                // Succeeds with true even when no user was stored.
                foreach (var item in GetAll())
                {
                    Remove(item);
                }

                return true;
            }
            catch (Exception)
            {
                // A failure midway may leave some rows removed.
                return false;
            }
        }
    }
}
