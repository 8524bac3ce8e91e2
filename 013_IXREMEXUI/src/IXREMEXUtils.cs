/*
 * Static helpers for portal pages that run raw SQL and stored procedures through a shared Entities
 * context to resolve agent and technician IDs, check security rights, decide branch filtering and
 * list note types. Every query goes through the db property, which keeps one Entities per HTTP
 * request. The branch-filter decision is computed once and held in a static field, so every caller
 * in the process gets the same answer. GetUserBranches builds on FilterBranchData, and
 * GroupTechIdsByLogin builds on GroupTechsByLogin.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using IXREMEX.Core;

namespace IXREMEX.UI
{
    /// <summary>
    /// Helpers shared by portal pages. All queries run through the per-request Entities instance
    /// declared below.
    /// </summary>
    public static class IXREMEXUtils
    {
        private const string sManagedTechsBegin =
            "\n;WITH ManagedTechs AS (\n" +
            "SELECT a.AgentID,\n" +
            "\ta.AgentNumber,\n" +
            "\ta.PrefFullName,\n" +
            "\ta.IsManager,\n" +
            "\ta.ManagerID\n" +
            "FROM SHAgents a\n" +
            "WHERE [@UserFilter] AND a.Active = 1\n";
        private const string sManagedTechsEnd =
            "\n)\n" +
            "SELECT AgentID [ID]\n" +
            "FROM ManagedTechs\n";
        private const string sCascadingManagedTechs =
            "\nUNION ALL\n" +
            "SELECT t.TechnicianID,\n" +
            "\ta.AgentNumber,\n" +
            "\ta.PrefFullName,\n" +
            "\ta.IsManager,\n" +
            "\ta.ManagerID\n" +
            "FROM SCTechnicians t\n" +
            "\tINNER JOIN SHAgents a ON t.TechnicianID = a.AgentID\n" +
            "\tINNER JOIN ManagedTechs mt ON a.ManagerID = mt.AgentID\n" +
            "WHERE a.Active = 1 AND t.Active = 1 AND t.TechnicianID <> mt.AgentID\n";

        /// <summary>
        /// Returns one Entities instance per HTTP request, stored in HttpContext.Items under this
        /// class's type, so every helper called during one request shares a context. Outside a
        /// request it builds a new Entities on every access, so two uses within one method get
        /// separate contexts.
        /// </summary>
        private static Entities db
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context == null)
                {
                    return new Entities(ConnectionSettings.ConnectionString);
                }
                Entities entities = context.Items[typeof(IXREMEXUtils)] as Entities;
                if (entities == null)
                {
                    entities = new Entities(ConnectionSettings.ConnectionString);
                    context.Items[typeof(IXREMEXUtils)] = entities;
                }
                return entities;
            }
        }

        /// <summary>
        /// Lists the technicians available to the signed-in user by running a stored procedure. The
        /// user ID comes from the current request's identity, so HttpContext.Current must not be
        /// null. The visibility flags are split into two bit parameters.
        /// </summary>
        public static IEnumerable<QueueDetail> GroupTechsByLogin(string UserName, VisibilityMode visibilityMode = VisibilityMode.Push | VisibilityMode.Pull)
        {
            SqlParameter p0 = new SqlParameter("UserId", HttpContext.Current.User.Identity.Name);
            // Each flag is tested on its own: Push alone gives PushMode true and PullMode false,
            // while the default Push|Pull sets both to true.
            SqlParameter p1 = new SqlParameter("PushMode", (visibilityMode & VisibilityMode.Push) == VisibilityMode.Push);
            SqlParameter p2 = new SqlParameter("PullMode", (visibilityMode & VisibilityMode.Pull) == VisibilityMode.Pull);

            return db.ExecuteStoreQuery<QueueDetail>(
            "EXEC ixremex.Groups_GetAvailableTechnicians @UserId, @PushMode, @PullMode",
                new object[] { p0, p1, p2 }).AsEnumerable();
        }

        /// <summary>
        /// Projects the same procedure result down to agent IDs, keeping duplicates and result
        /// order.
        /// </summary>
        public static List<int> GroupTechIdsByLogin(string UserName, VisibilityMode visibilityMode = VisibilityMode.Push | VisibilityMode.Pull)
        {
            return GroupTechsByLogin(UserName, visibilityMode).Select(x => x.AgentID).ToList();
        }

        public static List<int> ManagedTechIDsByGroupId(string UserName, int GroupId)
        {
            return new List<int>();
        }

        /// <summary>
        /// SingleOrDefault returns null when no agent row matches and throws if more than one row
        /// matches the LIKE pattern.
        /// </summary>
        public static int? GetAgentID(string username)
        {
            SqlParameter p0 = new SqlParameter
                                  {
                                      ParameterName = "UserID",
                                      Value = username,
                                      SqlDbType = System.Data.SqlDbType.Char
                                  };
            return db.ExecuteStoreQuery<int?>("SELECT AgentID FROM dbo.SHAgents WHERE UserID LIKE @UserID", new object[] { p0 }).SingleOrDefault();
        }

        /// <summary>
        /// Same lookup as GetAgentID, but only agents that also have a technician row qualify.
        /// </summary>
        public static int? GetTechnicianID(string username)
        {
            SqlParameter p0 = new SqlParameter
                                  {
                                      ParameterName = "UserID",
                                      Value = username,
                                      SqlDbType = System.Data.SqlDbType.Char
                                  };
            return db.ExecuteStoreQuery<int?>("SELECT t.TechnicianID FROM dbo.SCTechnicians t INNER JOIN dbo.SHAgents a ON t.TechnicianID = a.AgentID WHERE a.UserID LIKE @UserID", new object[] { p0 }).SingleOrDefault();
        }

        /// <summary>
        /// Bit flags, so rights combine with OR, for example View|Edit is 5.
        /// </summary>
        [Flags]
        public enum SecurityRights
        {
            View = 1,
            Create = 2,
            Edit = 4,
            Delete = 8
        }

        /// <summary>
        /// None is zero, so it sets neither mode parameter in GroupTechsByLogin.
        /// </summary>
        [Flags]
        public enum VisibilityMode
        {
            None = 0,
            Push = 1,
            Pull = 2
        }

        /// <summary>
        /// Asks Co_GetRights for the user's rights bitmask on the object and returns true only if
        /// every requested bit is present. For example, requesting View|Edit (5) against a returned
        /// mask of 7 gives 5 and true, while a returned mask of 1 gives 1 and false.
        /// </summary>
        public static bool CheckSecurityRights(string username, string securedObjectID, SecurityRights rights)
        {
            SqlParameter userIDParam = new SqlParameter { ParameterName = "vs_UserID", Value = username };
            SqlParameter companyIDParam = new SqlParameter { ParameterName = "vs_CompanyID", Value = "" };
            SqlParameter securedObjectIDParam = new SqlParameter { ParameterName = "vs_SecuredObjectID", Value = securedObjectID };
            SqlParameter rightsParam = new SqlParameter { ParameterName = "ri_Rights", Value = 0, Direction = ParameterDirection.Output };

            db.ExecuteStoreCommand("EXEC dbo.Co_GetRights @vs_UserID, @vs_CompanyID, @vs_SecuredObjectID, @ri_Rights OUTPUT",
                                    userIDParam, companyIDParam, securedObjectIDParam, rightsParam);

            // The output parameter is filled only after ExecuteStoreCommand has run, so it has to
            // be read after that call.
            return (((int)rights & (int)rightsParam.Value) == (int)rights);
        }

        /// <summary>
        /// Caches the branch-filter decision for the life of the process, shared by all users and
        /// requests.
        /// </summary>
        private static bool? _filterBranchData = null;

        /// <summary>
        /// Filtering is off unless the UseBranches registry value is '1'. When FilterBranchData is
        /// also '1' in the registry, filtering is on unless the app setting is "0", so a missing
        /// setting means on. Otherwise the app setting must be exactly "1". Settings changed later
        /// are not picked up after the first call.
        /// </summary>
        public static bool FilterBranchData()
        {
            if (!_filterBranchData.HasValue)
            {
                _filterBranchData = false;
                if (db.ExecuteStoreQuery<bool>(
                    "SELECT CAST(1 AS BIT) FROM CoRegValues WHERE Name LIKE 'UseBranches' AND Value = '1'").FirstOrDefault())
                {
                    if (db.ExecuteStoreQuery<bool>("SELECT CAST(1 AS BIT) FROM CoRegValues WHERE Name LIKE 'FilterBranchData' AND Value = '1'").FirstOrDefault())
                    {
                        _filterBranchData = ConfigurationManager.AppSettings["FilterBranchData"] != "0";
                    }
                    else
                    {
                        _filterBranchData = ConfigurationManager.AppSettings["FilterBranchData"] == "1";
                    }
                }
            }
            return _filterBranchData ?? true;
        }

        /// <summary>
        /// Returns an empty array when filtering is off. Otherwise it returns the user's branch IDs
        /// followed by the branch of the user's agent record, without removing duplicates. Single
        /// throws unless exactly one user matches, and First throws if no agent matches.
        /// </summary>
        public static int[] GetUserBranches(string userid)
        {
            List<int> ret = new List<int>();
            if (FilterBranchData())
            {
                ret = db.Users.Single(u => u.UserID == userid).Branches.Select(b => b.BranchID).ToList();
                ret.Add(db.Agents.First(a => a.UserID == userid).BranchID);
            }
            return ret.ToArray();
        }

        public static IEnumerable<NoteType> GetUserNoteTypes(string user)
        {
            SqlParameter UserOption = new SqlParameter { ParameterName = "@UserID", Value = user };
            
            List<NoteType> noteTypes = db.ExecuteStoreQuery<NoteType>("EXEC ixremex.User_GetNoteTypes @UserID = @UserID", new object[] { UserOption }).ToList();

            // Walks backwards so that RemoveAt does not shift entries that have not yet been
            // checked.
            for (int i = noteTypes.Count - 1; i >= 0; i--)
            {
                if (!noteTypes[i].VisibleForUser(user))
                {
                    noteTypes.RemoveAt(i);
                }
            }
            return noteTypes;
        }
    }
}
