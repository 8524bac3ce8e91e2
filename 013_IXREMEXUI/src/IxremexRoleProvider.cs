/*
 * Gives each user the role names that the ixremex.User_GetRoles procedure returns, one string
 * column per row. The results are cached per user in a static dictionary that every provider
 * instance shares, so the database is queried only the first time a user is asked about after
 * start-up or after FlushCache. IsUserInRole answers from that same cache through GetRolesForUser.
 * Only the lookup members are supported: every role-management member throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Security;
using IXREMEX.Core;

namespace IXREMEX.UI
{
    /// <summary>
    /// The portal's roles (Calls_HoldSet, Search_Customer, Administration, ...) of each user, as the
    /// database's ixremex.User_GetRoles procedure lists them (one role name a row). Each user's list
    /// is kept until FlushCache, which the group pages call after changing rights.
    /// </summary>
    public class IxremexRoleProvider : RoleProvider
    {
        /// <summary>
        /// Static, so every provider instance shares one cache. The keys ignore case, so "Bob" and
        /// "BOB" share one entry. An empty role list is cached as well, so a user with no roles is
        /// not queried again until the next flush.
        /// </summary>
        private static readonly Dictionary<string, string[]> _cache = new Dictionary<string, string[]>(StringComparer.InvariantCultureIgnoreCase);

        public override string ApplicationName { get; set; }

        public void FlushCache()
        {
            lock (_cache)
                _cache.Clear();
        }

        public override string[] GetRolesForUser(string username)
        {
            // The lock is held across the database query, so concurrent callers wait for it even
            // when they ask about other users. This also means two requests for the same uncached
            // user produce only one query.
            lock (_cache)
            {
                string[] roles;
                if (!_cache.TryGetValue(username, out roles))
                {
                    using (var db = new Entities(ConnectionSettings.ConnectionString))
                    {
                        // The user name goes in as the @UserID parameter, and each returned row's
                        // single string becomes one role.
                        roles = db.ExecuteStoreQuery<string>("EXEC ixremex.User_GetRoles @UserID",
                            new SqlParameter { ParameterName = "UserID", Value = username }).ToArray();
                    }
                    _cache[username] = roles;
                }
                // The cached array itself is returned, not a copy.
                return roles;
            }
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            // Role names are also compared without regard to case, so "administration" matches a
            // stored "Administration".
            return GetRolesForUser(username).Contains(roleName, StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// These members throw, so anything that calls them fails: Roles.GetAllRoles, creating or
        /// deleting roles, and adding or removing users.
        /// </summary>
        public override bool RoleExists(string roleName) { throw new NotSupportedException(); }
        public override string[] GetAllRoles() { throw new NotSupportedException(); }
        public override string[] GetUsersInRole(string roleName) { throw new NotSupportedException(); }
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
        public override void CreateRole(string roleName) { throw new NotSupportedException(); }
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) { throw new NotSupportedException(); }
        public override void AddUsersToRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
    }
}
