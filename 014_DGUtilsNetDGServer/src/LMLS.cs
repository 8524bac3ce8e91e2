/*
 * Keeps an in-memory cache of license lease rows keyed by LeaseID and mirrors it to the
 * CoSystem..LMLS table. It decides whether a machine, user and feature may get, renew or give up a
 * lease, using the user counts and license types of the key held by the LM object. IssueLease
 * first runs Cleanup to purge expired or inactive rows. It then tries UpdateLease, which runs
 * VerifyUser and then UpdateUser, to renew an existing row. Failing that, it checks the per-user
 * connection cap and the concurrent-user count before AddUser writes a new row through DumpDetail.
 * Each row carries a TimeStamp built by GetHash from machine ID, user, feature, lock flag and
 * expiry, which VerifyUser recomputes to detect altered rows. Server time and server identity are
 * fetched from SQL Server and cached for five minutes, and a change in _sSqlServerKey forces a
 * refetch; Load must run first to fill the cache and key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DG.DB;
using DG.DB.Utils.CoreDB;
using DG.Exceptions;
using DG.LM;

namespace DG.Utils.Net.DGServer
{
    /// <summary>
    /// State storage for the License Manager
    /// </summary>
    internal class LMLS
    {
        /// <summary>
        /// Cap on active cached rows for one user ID, IP and feature; IssueLease and
        /// DenyUnAuthorized compute MAX_USER_CONNECTIONS minus the current count and treat zero as
        /// full.
        /// </summary>
        private const int MAX_USER_CONNECTIONS = 4;
        /// <summary>
        /// Owner object, used here only to forward log messages.
        /// </summary>
        private LMH _oParent;
        /// <summary>
        /// License manager holding the parsed key; SaveKey swaps in a new instance and puts the
        /// previous one back if the new key fails.
        /// </summary>
        private LM.LM _lm = new LM.LM();
        /// <summary>
        /// When true, VerifyUser always returns false, so UpdateLease never renews and IssueLease
        /// goes down the new-lease path; Load reads it from the registry and the SingleUserMode
        /// setter writes it back.
        /// </summary>
        private bool _bSingleUserMode;
        /// <summary>
        /// Lease cache keyed by LeaseID; a new row only enters it after DumpDetail has inserted it
        /// and taken the LeaseID returned by the insert.
        /// </summary>
        private Dictionary<int, LMLSRow> _dctRows = new Dictionary<int, LMLSRow>();
        /// <summary>
        /// LeaseID of the row most recently written by DumpDetail, whichever caller wrote it.
        /// </summary>
        internal int _iLeaseID;
        /// <summary>
        /// Client version compared against the license's Major and Minor in CheckVersion; set
        /// through SetClientVersion.
        /// </summary>
        internal int _iClientMajor;
        internal int _iClientMinor;
        /// <summary>
        /// Uppercased SQL machine name, or "NONE" when it could not be read; an empty value makes
        /// GetServerName reload.
        /// </summary>
        private string _ServerName = "";
        /// <summary>
        /// While true, GetServerName, GetID and LoadKey bypass their caches and reload server data;
        /// ReloadServerData sets it back to false only if both reloads finish.
        /// </summary>
        internal bool _bServerChanged = false;
        /// <summary>
        /// These three fields cache the local-minus-server clock offset for CurrentTime, with the
        /// time it was taken and the server key it belongs to.
        /// </summary>
        private DateTime _dtCachedOffsetGrab = DateTime.MinValue;
        private TimeSpan _tsCachedOffset = TimeSpan.Zero ;
        private string _sCachedOffsetServer = "";
        /// <summary>
        /// Same caching scheme as the clock offset, used by GetServerIdent for the server identity
        /// string.
        /// </summary>
        private DateTime _dtCachedIdentGrab = DateTime.MinValue;
        private string _sCachedIdent = "";
        private string _sCachedIdentServer = "";
        /// <summary>
        /// Number derived from server metadata in ReloadID; zero is treated as not yet loaded, and
        /// GetID then reloads.
        /// </summary>
        private int _ID = 0;
        /// <summary>
        /// Last key string that loaded and validated; while it is empty, LoadKey reads the key from
        /// storage instead of trusting the cached LM.
        /// </summary>
        private string _sKey = "";

        internal string _sSqlServerKey = "";     // used for one time sql change detection
        internal string _sSqlServer = "";        // used for db connection
        /// <summary>
        /// Credentials and target passed to the ConnectionContext opened in DumpAll.
        /// </summary>
        internal string _sUser = "";
        internal string _sPassword = "";
        internal string _sDatabase = "CoSystem";
        internal string _sAppName = "LMH";

        /// <summary>
        /// Constructor
        /// </summary>
        public LMLS(LMH oParent)
        {
            // Only the parent is stored; the cache stays empty and no key is loaded until Load
            // runs.
            _oParent = oParent;

        }
        /// <summary>
        /// Logging
        /// </summary>
        private void LogMessage(string sMsg)
        {
            _oParent.LogMessage(sMsg);
        }

        /// <summary>
        /// Internal LMLSRow finder
        /// </summary>
        private LMLSRow FindRow(string sUserID, string sUniqueID, int iFeature, DateTime dtNow)
        {
            // Linear scan that returns the first active, unexpired row matching all three keys;
            // the string compare is exact, so callers pass the user ID already uppercased, and
            // dtNow comes from the server-based CurrentTime.
            foreach (KeyValuePair<int, LMLSRow> kvp in _dctRows)
            {
                LMLSRow oRow = kvp.Value;
                if (oRow.UserID == sUserID && oRow.UniqueID == sUniqueID && oRow.Feature == iFeature &&
                    oRow.Active &&
                    oRow.ExpireTime > dtNow)
                {
                    return oRow;
                }
            }
            return null;
        }

        /// <summary>
        /// Load all the 'state' established from prior work
        /// </summary>
        public void Load()
        {
            // Cleanup deletes expired and inactive rows from the table first, so the SELECT below
            // mostly brings back live leases.
            Cleanup();
            //
            // Load in any unexpired rows that we will look at when we add or remove users. 
            // We do this because 5-10 logins per second would be much much slower if we hit the DB every read/monitor call
            //   (think of the monitor window getting updates every second, for example)
            //
            SQLString s = new SQLString();
            // Rows with Feature 9 are never loaded into the cache here; newest activity comes
            // first.
            s.Append("SELECT [LeaseID],[LeaseType],[Feature],[CreateTime],[ExpireTime],[LastUpdate],[IP],[UniqueID],[UserID],[TimeStamp],[CompanyID],[Active], [UserLock] " +
                "FROM CoSystem..LMLS WHERE Feature<>9 " +
                "ORDER BY LastUpdate DESC");
            Results rs;
            if (Connection.ExecuteSQLStringWithRs(s, out rs))
            {
                // The cache is cleared only when the query succeeds, so a failed query leaves the
                // previous cache in place.
                _dctRows.Clear();
                while (rs.HasMoreRecords())
                {
                    LMLSRow row = new LMLSRow();
                    row.LeaseID			= rs.FieldValueInt("LeaseID");
                    row.LeaseType       = rs.FieldValueForceInt("LeaseType");  
                    row.Feature			= rs.FieldValueInt("Feature");      
                    row.CreateTime		= rs.FieldValueDateTime("CreateTime");
                    row.ExpireTime		= rs.FieldValueDateTime("ExpireTime");
                    row.LastUpdate		= rs.FieldValueDateTime("LastUpdate");
                    row.IP				= rs.FieldValueString("IP");        
                    row.UniqueID		= rs.FieldValueString("UniqueID");  
                    row.UserID			= rs.FieldValueString("UserID");    
                    row.TimeStamp		= rs.FieldValueInt("TimeStamp");    
                    row.CompanyID		= rs.FieldValueString("CompanyID"); 
                    row.Active			= rs.FieldValueBool("Active");      
                    row.UserLock		= rs.FieldValueBool("UserLock");    
                    // Dictionary.Add throws on a repeated LeaseID; LeaseID is the table key, so
                    // each row appears once.
                    _dctRows.Add(row.LeaseID, row);
                    rs.MoveNext();
                }
            }
            // Results are closed whether or not the query succeeded.
            Connection.CloseResults(rs);

            //
            // Now try to establish validity, and cleanse anyone that won't validate
            //
            try
            {
                // Client version is not checked at load time; any exception from loading the key
                // or pruning is swallowed so the single-user setting below is still read.
                LoadKey(false);
                DenyUnAuthorized();
            }
            catch (Exception)
            {
            }

            // 
            // Load settings
            //
            _bSingleUserMode = Convert.ToBoolean(Convert.ToInt32(Methods.GetCoSystemRegValue("SingleUserMode" , false)));
        }

        /// <summary>
        /// Remove lingering loaded entries that violate the license setup
        /// </summary>
        private void DenyUnAuthorized()
        {
            // Keys are gathered first and removed after the loop, because a Dictionary cannot be
            // changed while it is being enumerated.
            List<int> vRemoveEntries = new List<int>();
            foreach (KeyValuePair<int, LMLSRow> kvp in _dctRows)
            {
                Features feature = (Features)kvp.Value.Feature;
                // Only a count of exactly MAX_USER_CONNECTIONS gives zero here; removals wait
                // until after the loop, so every row in such a user, IP and feature group is
                // marked, including the row being examined.
                if (MAX_USER_CONNECTIONS - GetUserConnections(kvp.Value.UserID, kvp.Value.IP, feature) == 0)
                {
                    vRemoveEntries.Add(kvp.Key);
                    continue;
                }
                // The license's user limit for the row's feature is compared with the
                // distinct-user count; while that count exceeds the limit, each row of that
                // feature that is reached is marked.
                int users = _lm.GetUsers(feature);
                if (this.GetCurrentUsers(feature) > users)
                {
                    vRemoveEntries.Add(kvp.Key);
                    continue;
                }
            }
            foreach (int key in vRemoveEntries)
            {
                _dctRows.Remove(key);
            }
        }

        #region Reading And Writing To/From LMLS
        /// <summary>
        /// Dump to the db all the loaded entries
        /// </summary>
        internal void DumpAll()
        {
            // The context stays open while every cached row is written and Cleanup runs, and is
            // disposed afterwards.
            using (ConnectionContext oCon = new ConnectionContext(_sSqlServer, _sDatabase, _sUser, _sPassword, _sAppName, true))
            {
                foreach (int iKey in _dctRows.Keys)
                {
                    LMLSRow row = _dctRows[iKey];
                    // Each row is written with DumpDetail, so existing lease IDs are updated and
                    // rows not found in the table are inserted.
                    DumpDetail(row);
                }
                Cleanup();
            }
        }
        /// <summary>
        /// Dump one entry
        /// </summary>
        private void DumpDetail(LMLSRow row)
        {
            // The column list is shared by the update and insert paths; CreateTime is added only
            // for inserts, so an update never changes the stored creation time.
            SQLStatement oSt = new SQLStatement("CoSystem..LMLS");
            oSt.addInt("LeaseType"      , row.LeaseType);
            oSt.addInt("Feature"        , row.Feature);     
            oSt.addDateTime("ExpireTime",row.ExpireTime); 
            oSt.addString("IP"			, row.IP);
            oSt.addString("ClientRef"	, row.ClientRef);          
            oSt.addString("UniqueID"	, row.UniqueID); 
            oSt.addString("UserID"		, row.UserID);
            oSt.addInt("TimeStamp"		, row.TimeStamp);
            oSt.addString("CompanyID"	, row.CompanyID);
            oSt.addDateTime("LastUpdate", row.LastUpdate);
            oSt.addBool("Active"		, row.Active);
            oSt.addBool("UserLock"		, row.UserLock);                  

            // Checks whether this LeaseID already exists in the table before choosing between
            // update and insert.
            SQLString s = new SQLString();
            s.Append("SELECT LeaseID FROM CoSystem..LMLS WHERE LeaseID = [@LeaseID]");
            s.addInt("@LeaseID", row.LeaseID);
            int iLease = 0;
            Results rs;
            if (Connection.ExecuteSQLStringWithRs(s, out rs))
            {
                iLease = rs.NZFieldValueInt("LeaseID");
            }
            Connection.CloseResults(rs);
            // Update only when the row has a positive LeaseID that is also present in the table;
            // otherwise insert, and the value returned by the insert call becomes the row's
            // LeaseID.
            if (row.LeaseID > 0 && iLease > 0)
            {
                oSt.Where.Append("LeaseID=[@LeaseID]");
                oSt.Where.addInt("@LeaseID", row.LeaseID);
                Connection.ExecuteStatement(oSt, SQLStatement.StatementType.Update);
            }
            else
            {
                oSt.addDateTime("CreateTime"	, row.CreateTime);      
                row.LeaseID = Connection.ExecuteStatement(oSt, SQLStatement.StatementType.Insert, true);
            }
            // Records the last written lease for LeaseID(), whichever path was taken.
            _iLeaseID = row.LeaseID;
        }

        /// <summary>
        /// Add a new authorized user to the authorized user list
        /// </summary>
        internal bool AddUser(string sUniqueID,            // the machine name as a string
                              string sUserID,              // the authorized user who will use the license
                              string sIPAddress,
                              string sClientRef,           // the automation ID - alpha string
                              Features feature,            // the line of e-automate that will be used
                              string sCompany,             // client's code, for licensing accuracy and multi-tenancy support
                              out int iSessionHash)
        {
            // Session hash defaults to zero and is overwritten below with the new row's TimeStamp.
            iSessionHash = 0;
            DateTime Now = CurrentTime();
            LicenseTypes type = GetLicenseType(feature);
            // The expiry depends on the license type: eight minutes for USER, end of the day for
            // DAILY, and the license interval for DYNAMIC.
            DateTime ExpTime = ExpireTime(feature, type);
            // The lock flag is 0 because new rows start unlocked; VerifyUser later recomputes with
            // the stored fields. GetHash uses only the length of the user ID, so storing it
            // uppercased below does not change the hash.
            int iTimeStamp = GetHash(sUniqueID, sUserID, (int)feature, 0, ExpTime.Year, ExpTime.Month, ExpTime.Day, ExpTime.Hour, ExpTime.Minute);
            iSessionHash = iTimeStamp;
            LMLSRow row = new LMLSRow();
            row.LeaseType = (int)type;
            row.Feature = (int)feature;
            row.CreateTime = Now;
            row.LastUpdate = Now;
            row.ExpireTime = ExpTime;
            row.IP = sIPAddress;
            row.ClientRef = sClientRef;
            row.UniqueID = sUniqueID;
            // Stored uppercased to match FindRow, whose callers uppercase the user ID before
            // comparing.
            row.UserID = sUserID.ToUpper();
            row.TimeStamp = iTimeStamp;
            row.CompanyID = sCompany;
            row.Active = true;
            row.UserLock = false;
            // The row must be written before it is cached: DumpDetail's insert assigns the LeaseID
            // used as the dictionary key below.
            DumpDetail (row);            
            _dctRows.Add(row.LeaseID, row);
            // Returns true whenever no exception escapes; failures from the write propagate to
            // IssueLease.
            return true;
        }

        /// <summary>
        /// Get all the authorized user lines for all authorized users
        /// </summary>
        public int GetCurrentUsers(Features feature)
        {
            // Counts distinct users of a feature, where a user is UserID joined to IP, among
            // unlocked, active rows not yet expired by the local clock.
            int iCount = 0;
            try
            {
                // First merges in database rows from users the cache does not already see as
                // active, so leases held by other processes count.
                EnsureLocalAccuracy(feature);

                var userNames = new List<string>();
                foreach (KeyValuePair<int, LMLSRow> kvp in _dctRows)
                {
                    if (!kvp.Value.UserLock && kvp.Value.Active && kvp.Value.ExpireTime > DateTime.Now &&
                        kvp.Value.Feature == (int)feature)
                        userNames.Add(kvp.Value.UserID + kvp.Value.IP);
                }
                userNames.Sort((row1, row2) => row1.CompareTo(row2));

                string sBefore = "";
                foreach (string user in userNames)
                {
                    if (sBefore != user) 
                        iCount++;
                    sBefore = user;
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.GetCurrentUsers().  " + ex.Message);
                // The exception is logged and rethrown to the caller.
                throw ex;
            }
            return iCount;
        }

        /// <summary>
        /// Bring the in-memory rows in line with the database
        /// </summary>
        private void EnsureLocalAccuracy(Features feature)
        {
            // Reads the feature's unexpired table rows, leaving out users already active in the
            // cache.
            var fromdatabase = GetLmlsRowsFromDatabase(_dctRows.Values, feature);

            LogAnyRowsOfInterest(_dctRows, fromdatabase);
            // Ensure in-memory dictionary is accurate
            var extraRows = fromdatabase.Where(x => !_dctRows.ContainsKey(x.LeaseID));
            if (extraRows.Count() > 0)
            {
                foreach (var row in extraRows)
                {
                    _dctRows.Add(row.LeaseID, row);
                }
                try
                {
                    // Newly merged rows may push counts past the limits, so the cache is pruned
                    // again; exceptions from pruning are ignored.
                    DenyUnAuthorized();
                }
                catch (Exception)
                {

                }
            }
        }

        private void LogAnyRowsOfInterest(Dictionary<int, LMLSRow> inmemory, List<LMLSRow> fromdatabase)
        {
            bool any = fromdatabase.Any(x => inmemory.ContainsKey(x.LeaseID));
        }

        /// <summary>
        /// Builds the query with SQL GETDATE for expiry, so the database clock decides what counts
        /// as live in the table.
        /// </summary>
        private List<LMLSRow> GetLmlsRowsFromDatabase(IEnumerable<LMLSRow> inmemory, Features feature)
        {
            var ans = new List<LMLSRow>();
            SQLString s = new SQLString();
            s.Append(@"
SELECT LeaseID, LeaseType, Feature, CreateTime, ExpireTime, LastUpdate, IP, UniqueID, UserID, TimeStamp, CompanyID, Active, UserLock 
FROM CoSystem..LMLS 
WHERE ExpireTime > GETDATE() AND Feature = [@Feature]");
            s.addInt("@Feature", (int)feature);
            // The in-memory filter matches GetCurrentUsers: unlocked, active, unexpired by the
            // local clock, same feature.
            var relevant = inmemory.Where(x => !x.UserLock && x.Active && x.ExpireTime > DateTime.Now && x.Feature == (int)feature);
            var bount = relevant.Select(x => x.UserID).ToList();
            if (bount.Count() > 0)
            {
                // One parameter per cached user ID; for two users the clause reads " AND UserID
                // NOT IN ([@UserID0],[@UserID1])". With no cached users, no filter is added.
                var names = bount.Select((x, i) => "[@UserID" + i.ToString() + "]");
                s.Append(" AND UserID NOT IN (" + string.Join(",", names) + ")");
                for (int i = 0; i < bount.Count; i++)
                {
                    s.addString("@UserID" + i.ToString(), bount[i]);
                }
            }
            s.Append(" ORDER BY LastUpdate DESC");

            Results rs;
            if (Connection.ExecuteSQLStringWithRs(s, out rs))
            {
                while (rs.HasMoreRecords())
                {
                    LMLSRow row = new LMLSRow();
                    row.LeaseID = rs.FieldValueID("LeaseID");
                    // LeaseType is read as a string and converted; Feature is taken from the
                    // argument because the WHERE clause already fixes it.
                    row.LeaseType = Convert.ToInt32(rs.FieldValueString("LeaseType"));
                    row.Feature = (int)feature;
                    row.CreateTime = rs.FieldValueDateTime("CreateTime");
                    row.LastUpdate = rs.FieldValueDateTime("LastUpdate");
                    row.ExpireTime = rs.FieldValueDateTime("ExpireTime");
                    row.IP = rs.FieldValueString("IP");
                    row.UniqueID = rs.FieldValueString("UniqueID");
                    // Uppercased so FindRow's uppercased lookups match rows that came in this way.
                    row.UserID = rs.FieldValueString("UserID").ToUpper();
                    row.TimeStamp = rs.FieldValueInt("TimeStamp");
                    row.CompanyID = rs.FieldValueString("CompanyID");
                    row.Active = rs.FieldValueBool("Active");
                    row.UserLock = rs.FieldValueBool("UserLock");
                    ans.Add(row);
                    rs.MoveNext();
                }
            }
            Connection.CloseResults(rs);

            return ans;
        }
        /// <summary>
        /// Get all the authorized user lines for specified users - limit per user
        /// </summary>
        public int GetUserConnections(string sUserID, string sIPAddress, Features feature)
        {
            // Counts matching rows, not distinct machines, for one user (case-insensitive), exact
            // IP and feature; lock state is not checked, and feature 0 never matches.
            int iNumConnections = 0;
            try
            {
                var userConnections = new List<LMLSRow>();
                foreach (KeyValuePair<int, LMLSRow> kvp in _dctRows)
                {
                    // Expiry is judged by the local clock here, while FindRow uses the server time
                    // from CurrentTime.
                    if (kvp.Value.UserID.ToUpper() == sUserID.ToUpper() && kvp.Value.IP == sIPAddress &&
                        kvp.Value.Active && kvp.Value.Feature == (int)feature &&
                        kvp.Value.ExpireTime > DateTime.Now &&
                        kvp.Value.Feature != 0)
                    {
                        userConnections.Add(kvp.Value);
                    }
                }
                iNumConnections = userConnections.Count;
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.GetUserConnections().  " + ex.Message);
                throw ex;
            }
            return iNumConnections;
        }
        #endregion

        #region LeaseControl (make sure the authorized user list is valid)

        /// <summary>
        /// Lease Control - get an open license, if any are available at all
        /// </summary>
        public bool IssueLease(string sUniqueID,        // the machine name as a string
                               string sUserID,          // the authorized user who will use the license
                               string sIPAddress,       // the IP Address we use
                               DG.LM.Features feature,  // the line of e-automate that will be used
                               string sCompanyID,       // single comp/multi comp - ignored if lm.cmp=1
                               out int iSessionHash,
                               out string sMsg,
                               out int iErrCode)
        {
            // Overload with an empty client reference; behaves exactly like the full IssueLease
            // below.
            return IssueLease(sUniqueID, sUserID, sIPAddress, "", feature, sCompanyID, out iSessionHash, out sMsg, out iErrCode);
        }

        /// <summary>
        /// Lease Control - get an open license, if any are available at all
        /// </summary>
        public bool IssueLease(string sUniqueID,        // the machine name as a string
                               string sUserID,          // the authorized user who will use the license
                               string sIPAddress,       // the IP Address we use
                               string sClientRef,       // the Automation ID - user supplied alpha code
                               DG.LM.Features feature,  // the line of e-automate that will be used
                               string sCompanyID,       // single comp/multi comp - ignored if lm.cmp=1
                               out int iSessionHash,    
                               out string sMsg,
                               out int iErrCode)
        {
            bool bRet = false;
            iSessionHash = 0;
            // Expired and inactive rows are purged first so they do not count against either
            // limit.
            Cleanup();
            sMsg = "";
            iErrCode = 0;

            try
            {
                LicenseTypes type = GetLicenseType(feature);
                // CONCURRENT licenses write no row and return no session hash; success only needs
                // the license to grant at least one user for the feature.
                if (type == LicenseTypes.CONCURRENT)
                {
                    // concurrent users
                    return GetNumberOfUserLicense(feature) >= 1;
                }
                // Unspecified feature is allowed without any row or check.
                if (feature == Features.Unspecified)
                {
                    return true;
                }
                // A true result means an existing lease for this machine, user and feature was
                // verified and renewed; in that case iSessionHash stays 0.
                if (!UpdateLease(sUniqueID, sUserID, feature, sIPAddress))
                {
                    // Remaining slots for this user, IP and feature: one existing row leaves 3, no
                    // rows leaves 4, and four rows leaves 0, which is refused with error -2.
                    int iUserConnections = MAX_USER_CONNECTIONS - GetUserConnections(sUserID, sIPAddress, feature);
                    // user connections
                    if (iUserConnections == 0)
                    {
                        sMsg = "You have reached your max user connections";
                        iErrCode = -2;
                        bRet = false;
                    }
                    else if (MAX_USER_CONNECTIONS == iUserConnections)
                    {
                        // new user
                        short iConcurrentLicences= _lm.GetUsers(feature);	
                        int iCurrentUsers = this.GetCurrentUsers(feature);
                        if (iConcurrentLicences > iCurrentUsers)
                        {
                            bRet = AddUser(sUniqueID, sUserID, sIPAddress, sClientRef, feature, sCompanyID, out iSessionHash);
                        }
                        else
                        {
                            sMsg = "You have exceeded the number of user licenses.";
                            iErrCode = -1;
                            bRet = false;
                        }
                    }
                    else
                    {
                        // A user who already holds one to three rows from this IP is already
                        // counted, so another row is added without the license-count check.
                        bRet = AddUser(sUniqueID, sUserID, sIPAddress, sClientRef, feature, sCompanyID, out iSessionHash);
                    }
                }
                else
                {
                    bRet = true;
                }
            }
            catch (InvalidUserException ex)
            {
                // Lockout raised by VerifyUser reaches the caller; any other exception is only
                // logged and the method returns false.
                throw ex;
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.IssueLease().  " + ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Lease Control - release permission to use
        /// </summary>
        public bool FreeLease(string sUniqueID, string sUserID, DG.LM.Features feature)
        {
            // Only USER licenses hold per-user rows to delete; for other types the call succeeds,
            // and their rows are left to expire through Cleanup.
            if (GetLicenseType(feature) == LicenseTypes.USER)
            {
                // user
                return RemoveUser(sUniqueID, sUserID, feature);
            }
            else
            {
                // all other types
                return true;
            }
        }

        /// <summary>
        /// Lease Control - issue permission to use
        /// </summary>
        public bool UpdateLease(string sUniqueID, string sUserID, DG.LM.Features feature, string sIPAddress)
        {
            // Short-circuit order matters: UpdateUser runs only after VerifyUser has found the row
            // and confirmed its hash.
            return VerifyUser(sUniqueID, sUserID, feature, sIPAddress) && UpdateUser(sUniqueID, sUserID, feature, sIPAddress);
        }

        #region Site License!
        //
        // These require the 'lm-server-ident' line is implied
        //
        public bool IssueSiteLicense(Features feature)
        {
            // Calls IssueLease with empty machine, user, IP and company; CONCURRENT and
            // Unspecified features return early, while other types take the per-user path with an
            // empty user ID.
            string sCompanyID = "";
            int iSessionHash;
            string sMsg;
            int iErrCode;
            return IssueLease("", "", "", "", feature, sCompanyID, out iSessionHash, out sMsg, out iErrCode);
        }
        #endregion

        /// <summary>
        /// Check to see if this user is in the authorized users list
        /// </summary>
        internal bool VerifyUser(string sUniqueID, string sUserID, DG.LM.Features feature, string sIPAddress)
        {
            // Single-user mode reports every user as unverified, so no existing lease is renewed.
            if (_bSingleUserMode)
            {
                return false;
            }
            // Same early answers as IssueLease for CONCURRENT and Unspecified features, so
            // UpdateLease never reaches the row lookup for them.
            if (GetLicenseType(feature) == LicenseTypes.CONCURRENT)
            {
                // concurrent users
                return GetNumberOfUserLicense(feature) >= 1;
            }
            if (feature == Features.Unspecified)
            {
                return true;
            }
            Results rs = null;
            try
            {
                DateTime Now = CurrentTime();
                LMLSRow row;
                // Lookup uses the uppercased user ID and server time, so a row past its expiry is
                // treated as absent and false is returned.
                row = FindRow(sUserID.ToUpper(), sUniqueID, (int) feature, Now);
                if (row != null)
                {
                    DateTime dtExpTime = row.ExpireTime;
                    int iLpr = row.Feature;
                    int iLock = row.UserLock ? 1 : 0;
                    DateTime dt = dtExpTime;
                    String sUsr = row.UserID;
                    String sMN = row.UniqueID;
                    int iTS = row.TimeStamp;
                    // Recomputes the hash from the stored machine ID, user, feature, lock flag and
                    // expiry minute; it matches only if every writer used the same fields.
                    int g = GetHash(sMN, sUsr, iLpr, iLock, dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
                    if (iTS != g)
                    {
                        // Something bad happened. Their user row has been monkeyed with!
                        this.RemoveUser(sUniqueID, sUserID, feature);
                        return false;
                    }
                    if (row.UserLock)
                    {
                        // A locked row passes the hash check because TerminateLease level 4
                        // rehashes it with lock 1; the exception escapes through UpdateLease and
                        // IssueLease to the caller.
                        throw new InvalidUserException("User " + sUserID + " was locked out of the system by an administrator.  Contact your e-automate admin for details.");
                    }
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                Connection.CloseResults(rs);
            }
            return true;
        }

        /// <summary>
        /// Update the authorized users list
        /// </summary>
        internal bool UpdateUser(string sUniqueID,          // the machine name as a string
                                 string sUserID,            // the authorized user who will use the license
                                 DG.LM.Features feature,    // the line of e-automate that will be used
                                 string sIPAddress)
        {
            try
            {
                // CONCURRENT and Unspecified features keep no rows, so they get the same early
                // answers as in VerifyUser.
                if (GetLicenseType(feature) == LicenseTypes.CONCURRENT)
                {
                    // concurrent users
                    return GetNumberOfUserLicense(feature) >= 1;
                }
                if (feature == Features.Unspecified)
                {
                    return true;
                }
                // The new expiry is measured from the current server time: eight minutes for USER,
                // or the daily or dynamic rule.
                DateTime ExpTime = ExpireTime(feature, GetLicenseType(feature));
                DateTime Now = CurrentTime();
                LMLSRow row;
                row = FindRow(sUserID.ToUpper(), sUniqueID, (int) feature, Now);
                // UpdateLease calls this only after VerifyUser has found the row; the hash uses
                // the new expiry and the existing lock flag, so a later VerifyUser recomputation
                // matches.
                int iTimeStamp = GetHash(sUniqueID, sUserID, (int) feature, 
                                         row.UserLock ? 1 : 0,
                                         ExpTime.Year, ExpTime.Month, ExpTime.Day, ExpTime.Hour, ExpTime.Minute);
                if (row != null)
                {
                    row.ExpireTime = ExpTime;
                    row.LastUpdate = Now;
                    row.IP = sIPAddress;
                    row.TimeStamp = iTimeStamp;
                    // Renewal is written to the table immediately; the IP is refreshed with the
                    // caller's current address.
                    DumpDetail(row);
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.UpdateUser().  " + ex.Message);
                // Any failure is logged and reported as false, which makes IssueLease try the
                // new-lease path.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Use the emergency kill switch to render some or all existing authorized user lines useless.
        /// </summary>
        internal void TerminateLease(int iLevel,        // the level:
                                                        // 1 = all users
                                                        // 2 = a specific user (All user's licenses of that type)
                                                        // 3 = support specific user on a specific pc (Or a specific pc running a specific feature or line or type - NOT SUPPORTED!)
                                                        // 4 = set a user lock (can't log in)
                                                        // 5 = wipe all leases
                                     string sVictim,    // the actual victim name
                                     string sPassword,  // the magic key - have to know this to call this function!
                                     int iFeatureID)    // feature to remove
        {
            // Every supported level requires the exact password; a wrong password or an unlisted
            // level such as 0 or 6 returns without doing anything.
            List<LMLSRow> lst = null;
            if (iLevel == 1)
            {
                if (sPassword == "<TERMINATE_LEASE_PASSWORD>")
                {
                    // DO IT TO IT!
                    lst = new List<LMLSRow>();
                    // Level 1 collects every cached row of the feature before removing them,
                    // because RemoveUser changes the dictionary being enumerated.
                    foreach (KeyValuePair<int, LMLSRow> kvp in _dctRows)
                    {
                        LMLSRow row = kvp.Value;
                        if (row.Feature == iFeatureID)
                        {
                            lst.Add(row);
                        }
                    }
                    foreach (LMLSRow row in lst)
                    {
                        // RemoveUser also deletes matching table rows by user, machine and
                        // feature, even when the cached row no longer qualifies in FindRow.
                        RemoveUser(row.UniqueID, row.UserID, (Features)iFeatureID);
                    }
                    lst.Clear();
                }
            }
            else if (iLevel == 2)
            {
                if (sPassword == "<TERMINATE_LEASE_PASSWORD>")
                {
                    // DO IT TO IT!
                    lst = new List<LMLSRow>();
                    foreach (KeyValuePair<int, LMLSRow> kvp in _dctRows)
                    {
                        LMLSRow row = kvp.Value;
                        // Level 2 matches the victim's user ID without regard to case, limited to
                        // one feature.
                        if (row.UserID.ToUpper() == sVictim.ToUpper()  && row.Feature == iFeatureID)
                        {
                            lst.Add(row);
                        }
                    }
                    foreach (LMLSRow row in lst)
                    {
                        RemoveUser(row.UniqueID, row.UserID, (Features)iFeatureID);
                    }
                    lst.Clear();
                }
            }
            else if (iLevel == 4)
            {
                if (sPassword == "<TERMINATE_LEASE_PASSWORD>")
                {
                    // DO IT TO IT!
                    foreach (KeyValuePair<int, LMLSRow> kvp in _dctRows)
                    {
                        LMLSRow row = kvp.Value;
                        if (row.UserID.ToUpper() == sVictim.ToUpper() && row.Feature == iFeatureID)
                        {
                            row.UserLock = true;
                            // Rehashing with lock 1 keeps the row valid for VerifyUser, which then
                            // raises the lockout; GetCurrentUsers also stops counting locked rows.
                            row.TimeStamp = GetHash(row.UniqueID, row.UserID, row.Feature, row.UserLock ? 1 : 0,
                                row.ExpireTime.Year, row.ExpireTime.Month, row.ExpireTime.Day, row.ExpireTime.Hour, row.ExpireTime.Minute);
                            DumpDetail(row);
                        }
                    }
                }
            }
            else if (iLevel == 5)
            {
                if (sPassword == "<TERMINATE_LEASE_PASSWORD>")
                {
                    // QUICK LMLS WIPE!
                    _dctRows.Clear();
                    SQLString s = new SQLString();
                    s.Append("DELETE FROM CoSystem..LMLS");
                    Connection.ExecuteSQLString(s);
                }
            }
            else if (iLevel == 3)
            {
                throw new Exception("Unsupported actions, level " + iLevel.ToString() + " is not currently supported on this api.");
            }
        }
        /// <summary>
        /// Remove a user from the authorized users list
        /// </summary>
        internal bool RemoveUser(string sUniqueID,          // the machine name as a string
                                 string sUserID,            // the authorized user who will use the license
                                 DG.LM.Features feature)    // the line of e-automate that will be used
        {
            try
            {
                // The cached row is removed only if FindRow sees it as active and unexpired by
                // server time.
                DateTime Now = CurrentTime();
                LMLSRow row = FindRow(sUserID.ToUpper(), sUniqueID, (int) feature, Now);
                if (row != null)
                {
                    _dctRows.Remove(row.LeaseID);
                }
                SQLStatement sActive = new SQLStatement("CoSystem..LMLS");
                sActive.Where.Append("UserID = [@UserID] AND UniqueID = [@UniqueID] AND Feature = [@feature] ");
                sActive.Where.addString("@UserID", sUserID.ToUpper());
                sActive.Where.addString("@UniqueID", sUniqueID);
                sActive.Where.addInt("@feature", (int)feature);

                // The table delete does not depend on the cache and removes every row for this
                // uppercased user, machine and feature.
                Connection.ExecuteStatement(sActive, SQLStatement.StatementType.Delete);
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.RemoveUser().  " + ex.Message);
                // Failures are logged and reported as false rather than thrown.
                return false;
            }
            return true;
        }
        #endregion

        #region LeaseRenew (keep the authorized users list updated)
        /// <summary>
        /// Renews a lease found by its ID rather than by user: it moves the lease to the given
        /// machine and company and extends its expiry. A missing ID throws KeyNotFoundException,
        /// which is logged and rethrown.
        /// </summary>
        internal bool ControlLease(int iLeaseID, string sUniqueID, string sCompany, DG.LM.Features feature, out int iSessionHash)
        {
            bool bRet = false;
            iSessionHash = 0;
            LicenseTypes type = GetLicenseType(feature);
            DateTime ExpTime = ExpireTime(feature, type);
            DateTime Now = CurrentTime();
            try
            {
                LMLSRow row = _dctRows[iLeaseID];
                if (row != null)
                {
                    // The caller gets the TimeStamp from before renewal; the new hash is computed
                    // with the new machine ID and expiry so VerifyUser will match it later.
                    iSessionHash = row.TimeStamp;
                    row.TimeStamp = GetHash(sUniqueID, row.UserID, row.Feature, row.UserLock ? 1 : 0, ExpTime.Year, ExpTime.Month, ExpTime.Day, ExpTime.Hour, ExpTime.Minute);
                    row.UniqueID = sUniqueID;
                    // CreateTime is reset only in memory; DumpDetail's update path does not write
                    // CreateTime.
                    row.CreateTime = Now;
                    row.ExpireTime = ExpTime;
                    row.CompanyID = sCompany;
                    row.LastUpdate = Now;
                    row.Active = true;
                    DumpDetail(row);
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.ControlLease().  " + ex.Message);
                throw ex;
            }
            return bRet;
        }

        /// <summary>
        /// Cleanup the authorized users list of licenses in use by users who have been authorized,
        /// but didn't properly shut down e-automate on exit.
        /// </summary>
        public bool Cleanup()
        {
            try
            {
                // Expiry in the cache is judged by server time from CurrentTime, and the table
                // delete below uses GETDATE, so both sides use the database clock.
                DateTime Now = CurrentTime();
                // First do the ones we know expired.
                List<int> vRemoveEntries = new List<int>();
                foreach (int iKey in _dctRows.Keys)
                {
                    var row = _dctRows[iKey];
                    if (row.ExpireTime <= Now || !row.Active)
                    {
                        vRemoveEntries.Add(iKey);
                    }
                }
                // Then get the ones we don't know about and don't know we should be marking bad
                SQLString s1 = new SQLString();
                // Picks up leases marked inactive in the table by other writers, so they are also
                // dropped from the cache.
                s1.Append("SELECT LeaseID FROM CoSystem..LMLS WHERE Active=0 ");
                Results rs;
                if (Connection.ExecuteSQLStringWithRs(s1, out rs))
                {
                    while (rs.HasMoreRecords())
                    {
                        vRemoveEntries.Add(rs.FieldValueInt("LeaseID"));
                        rs.MoveNext();
                    }
                }
                Connection.CloseResults(rs);
                // NOW, do the actual removal of all this from our cache, if it exists in that cache
                foreach (int key in vRemoveEntries)
                {
                    // IDs read from the table may not be cached, so only those present are
                    // removed.
                    if (_dctRows.ContainsKey(key))
                    {
                        _dctRows.Remove(key);
                    }
                }

                SQLStatement s = new SQLStatement("CoSystem..LMLS");
                s.Where.Append("ExpireTime <= GETDATE() OR Active=0");

                // Deletes every table row that is expired or inactive, for all features and users.
                Connection.ExecuteStatement(s, SQLStatement.StatementType.Delete);
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.Cleanup().  " + ex.Message);
                // Any failure is logged and reported as false; the cache may already be partly
                // trimmed by then.
                return false;
            }
            return true;
        }
        #endregion

        #region License Functions
        
        /// <summary>
        /// Single User Mode Accessor
        /// </summary>
        public bool SingleUserMode
        {
            get
            {
                return _bSingleUserMode;
            }
            set
            {
                // Persisted to the registry at once, so Load restores the same mode after a
                // restart.
                _bSingleUserMode = value;
                Methods.SetCoSystemRegValue("SingleUserMode", _bSingleUserMode);
            }
        }

        /// <summary>
        /// Verify the current license for validity (date, etc.)
        /// </summary>
        private bool Validate(bool bValidateClientVersion)
        {
            // Expiry applies only when the license says it expires; the client-version check runs
            // only on request; the key's server identity must always match this server's.
            if (_lm.Expires && _lm.ExpDate <= DateTime.Now)
            {
                return false;
            }

            if (bValidateClientVersion && !CheckVersion())
            {
                return false;
            }
            if (!CompareID(_lm.ServerIdent, GetServerIdent()))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares IDs without case sensitivity
        /// </summary>
        private bool CompareID(string sKeyID, string sThisID)
        {
            // The text before the first dash must match exactly. For an ID without a dash, IndexOf
            // returns -1 and Substring throws.
            if (sKeyID.Substring(0, sKeyID.IndexOf("-")) != sThisID.Substring(0, sThisID.IndexOf("-")))
            {
                return false;
            }
            int m = 0;
            int n = 0;
            // The numbers after "-000" are compared as integers, so leading zeros do not matter:
            // "SRV1-00012345" and "SRV1-000012345" both give 12345. TryParse leaves 0 when the
            // text is not a number.
            int.TryParse(sKeyID.Substring(sKeyID.IndexOf("-000") + 4), out n);
            int.TryParse(sThisID.Substring(sThisID.IndexOf("-000") + 4), out m);
            sKeyID = n.ToString();
            sThisID = m.ToString();
            if (sKeyID != sThisID)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reverses a string
        /// </summary>
        private string Reverse(string sIn)
        {
            // Used by ReloadID to cut out the text after the last dot.
            char[] carArray = sIn.ToCharArray();
            Array.Reverse(carArray);
            return new string(carArray);
        }

        #region Read Only Properties
        /// <summary>
        /// Accessor
        /// </summary>
        public int LeaseID()
        {
            // Returns the lease most recently written by DumpDetail, not necessarily the caller's
            // own lease.
            return _iLeaseID;
        }
        /// <summary>
        /// Accessor
        /// </summary>
        public DateTime ExpDate()
        {
            return _lm.ExpDate;
        }
        
        /// <summary>
        /// this is for user and dynamic licenses, default is 8 min
        /// </summary>
        public DateTime ExpireTime(Features feature, LicenseTypes LicenseType)
        {
            // Starts from server time with a default of eight minutes, which also applies to
            // license types not listed in the switch.
            DateTime dtTime = CurrentTime();
            int num = 8;
            string sTimeAmt = "m";
            switch (LicenseType)
            {
                case LicenseTypes.DYNAMIC:
                    string times = "";
                    try
                    {
                        // A dynamic interval is a number followed by a one-letter unit, such as
                        // "12h"; if the license call throws, seven days is used.
                        times = _lm.GetDynamicInterval(feature);
                    }
                    catch (Exception)
                    {
                        times = "7d";
                    }
                    sTimeAmt = times.Substring(times.Length - 1, 1);
                    // int.Parse throws if the text before the unit letter is not a number; an
                    // unknown unit letter leaves the time at now.
                    num = int.Parse(times.Substring(0, times.Length - 1));
                    break;
                case LicenseTypes.DAILY:
                    num = 1;
                    sTimeAmt = "d";
                    break;
                case LicenseTypes.USER:
                    num = 8;
                    sTimeAmt = "m";
                    break;
            }
            switch (sTimeAmt)
            {
                case "d":
                    // Day units first truncate to midnight by formatting and reparsing the short
                    // date in the current culture. They then add the days and subtract one minute,
                    // so DAILY at 14:30 expires at 23:59 the same day, and "7d" expires at 23:59
                    // six days later.
                    dtTime = DateTime.Parse(dtTime.ToShortDateString());
                    dtTime = dtTime.AddDays(num);
                    dtTime = dtTime.AddMinutes(-1.0);
                    break;
                case "h":
                    dtTime = dtTime.AddHours(num);
                    break;
                case "m":
                    dtTime = dtTime.AddMinutes(num);
                    break;
            }
            return dtTime;
        }
        /// <summary>
        /// Iterator Reset
        /// </summary>
        public void ResetFeatureIterator()
        {
            _lm.ResetFeatureIterator();
        }
        /// <summary>
        /// Iterator Next
        /// </summary>
        public Features NextFeature()
        {
            return _lm.NextFeature();
        }
        /// <summary>
        /// Accessor
        /// </summary>
        public short GetNumberOfUserLicense(DG.LM.Features feature)
        {
            return _lm.GetUsers(feature);
        }
        /// <summary>
        /// Accessor
        /// </summary>
        public bool Expires()
        {
            return _lm.Expires;
        }
        /// <summary>
        /// Accessor
        /// </summary>
        public string LicenseVersion()
        {
            return _lm.LicenseVersion;
        }
        /// <summary>
        /// Geter for Feature String
        /// <param name="feature">feature to get string for</param>
        /// </summary>
        public string GetFeatureData(Features feature)
        {
            return _lm.GetFeatureData(feature);
        }
        /// <summary>
        /// Mutator
        /// </summary>
        public void RejectExAndSubFeatures(Features feature)
        {
            _lm.RejectExAndSubFeatures(feature);
        }
        #endregion
        /// <summary>
        /// Verify this client can run on this server with this license as far as versions are concerend
        /// </summary>
        private bool CheckVersion()
        {
            // Major version decides first, then minor; with a license of 5.2, client 5.3 fails
            // while 4.9 and 5.2 pass.
            if (_iClientMajor > _lm.Major)
            {
                return false;
            }
            if (_iClientMajor < _lm.Major)
            {
                return true;
            }
            if (_iClientMinor > _lm.Minor)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read server database data about this machine and all the 'machine identities' within it
        /// </summary>
        private void ReloadServerData()
        {
            // If ReloadID throws, the flag stays true, so the next lookup tries again.
            ReloadServerName();
            ReloadID();
            _bServerChanged = false;
        }

        /// <summary>
        /// Read server database name
        /// </summary>
        private void ReloadServerName()
        {
            Results rs = null;
            try
            {
                SQLString s = new SQLString();
                // On a failed query or an exception the name becomes "NONE", which then takes part
                // in the server identity.
                s.Append("SELECT svr=SERVERPROPERTY('MachineName')");
                if (Connection.ExecuteSQLStringWithRs(s, out rs))
                {
                    _ServerName = rs.FieldValueString("Svr").ToUpper();
                }
                else
                {
                    _ServerName = "NONE";
                }
                Connection.CloseResults(rs);
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.GetServerName().  " + ex.Message);
                _ServerName = "NONE";
            }
        }
        /// <summary>
        /// Mutator
        /// </summary>
        private void ReloadID()
        {
            SQLString s = new SQLString();
            s.Reset();
            // Returns one row for this server, combining the server names, a text made from the
            // CLR build version and database creation dates, and CoSystem's ServerVersion registry
            // value; only srv and sysSchemaVersion are used below.
            s.Append(@"
SELECT 
      SERVERPROPERTY('MachineName') AS host,
      @@SERVERNAME AS srv,
      SERVERPROPERTY('ProductVersion') AS sqlVersion, 
      CONVERT(VARCHAR,SERVERPROPERTY('BuildCLRVersion')) +
      RIGHT('00000000' + LTRIM(STR(CONVERT(INT,CONVERT(BINARY(8), md.crdate)) % 99999999)),8) + 
      LTRIM(STR(CONVERT(INT,CONVERT(BINARY(8), d.crdate)) % 99999999)) AS sysSchemaVersion,
      SERVERPROPERTY('Edition') AS sqlEdition,      
	  SERVERPROPERTY('EngineEdition') AS sqlEngine,
	  v.Value AS coVersion
FROM
      master.dbo.SysDatabases AS d,
    master.dbo.SysDatabases AS md,
      CoSystem.dbo.SysRegValues v
WHERE d.name = 'CoSystem' 
      AND md.name = 'Master'
      AND v.Name = 'ServerVersion'
");
            Results rs;
            // An empty result leads to the else branch, which closes the results and throws.
            Connection.ExecuteSQLStringWithRs(s, out rs);
            if (rs.HasMoreRecords())
            {
                _ID = 0;
                string sysSchemaVersion = rs.FieldValueString("sysSchemaVersion");
                // Reversing, cutting at the first dot and reversing back keeps only the text after
                // the last dot; text without a dot makes Substring throw.
                sysSchemaVersion = Reverse(sysSchemaVersion);
                sysSchemaVersion = sysSchemaVersion.Substring(0,sysSchemaVersion.IndexOf("."));
                sysSchemaVersion = Reverse(sysSchemaVersion);
                int iSysSchema = 0;
                // The first eight characters must exist; if they do not parse, TryParse leaves 0.
                // The largest eight-digit value, 99999999, times 19 is 1899999981, which still
                // fits in an int.
                int.TryParse(sysSchemaVersion.Substring(0, 8), out iSysSchema);
                iSysSchema *= 19;
                string sSrv = rs.FieldValueString("srv");
                if (sSrv.Length > 0)
                {
                    // Character codes of the first, last and middle characters of @@SERVERNAME are
                    // ORed in, the last shifted by one bit and the middle by two.
                    iSysSchema |= sSrv[0];
                    iSysSchema |= sSrv[sSrv.Length - 1] * 2;
                    iSysSchema |= sSrv[sSrv.Length / 2] * 4;
                }
                this._ID = iSysSchema;
            }
            else
            {
                Connection.CloseResults(rs);
                LogMessage("Can't resolve system ID.");
                throw new Exception("Can't resolve system ID.");
            }
            Connection.CloseResults(rs);
        }
        /// <summary>
        /// Get the server name
        /// </summary>
        /// <returns></returns>
        private string GetServerName()
        {
            // The cached name is reused until the server-changed flag is set or the name is empty.
            if (!_bServerChanged && _ServerName.Length > 0)
            {
                return _ServerName;
            }
            ReloadServerData();
            return _ServerName;
        }
        /// <summary>
        /// Local ID getter
        /// </summary>
        private int GetID()
        {
            // A zero ID counts as not loaded, so an ID that really computes to 0 triggers a reload
            // on every call.
            if (!_bServerChanged && _ID > 0)
            {
                return _ID;
            }
            ReloadServerData();
            return _ID;
        }

        /// <summary>
        /// Load the license key from storage
        /// </summary>
        public string LoadKeyStringFromStorage()
        {
            Results rs = null;
            string sRet = "";
            try
            {
                SQLString s = new SQLString();
                // Reads the Value column of the first row of the key table; an empty string is
                // returned if the query fails.
                s.Append("SELECT [Value] FROM CoSystem..LMLC");
                if (Connection.ExecuteSQLStringWithRs(s, out rs))
                {
                    sRet = (string)rs.FieldValue("Value");
                }
                Connection.CloseResults(rs);
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.LoadKeyFromStorage().  " + ex.Message);
                // Storage errors are logged and rethrown to the caller.
                throw ex;
            }
            return sRet;
        }

        /// <summary>
        /// Emplement the key in our storage
        /// </summary>
        private bool SaveKeyToStorage(string sKey)
        {
            try
            {
                SQLStatement oState = new SQLStatement("CoSystem..LMLC");
                // Every existing row is deleted before the insert, so the table holds a single
                // key.
                Connection.ExecuteStatementIgnoreWhere(oState, SQLStatement.StatementType.Delete);
                oState.addString("Value", sKey);
                Connection.ExecuteStatement(oState, SQLStatement.StatementType.Insert, false);
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.SaveKeyToStorage().  " + ex.Message);
                // Failures are logged and reported as false; SaveKey then restores the previous
                // license object.
                return false;
            }
            return true;
        }

        /// <summary>
        /// SQL Server returns current time to me (as accurately as I can make it)
        /// I use this to compare to our license expiration time (for example).
        /// This saves me from models of both machines being not 'in phase' with each other.
        /// </summary>
        public DateTime CurrentTime()
        {
            DateTime dtNow = DateTime.Now;
            Results rs = null;
            try
            {
                // The offset is refreshed after five minutes or when the SQL server key changes.
                // Between refreshes the server time is local time minus the offset: local 10:00:30
                // against server 10:00:00 gives 30 seconds, so local 10:03:30 later reads as
                // 10:03:00.
                if (DateTime.Now.Subtract(_dtCachedOffsetGrab).TotalMinutes > 5 || this._sCachedOffsetServer != this._sSqlServerKey)
                {
                    SQLString strSQL;
                    strSQL = new SQLString();
                    strSQL.Append("SELECT GetDate() AS [CurrentTime] ");
                    if (Connection.ExecuteSQLStringWithRs(strSQL, out rs))
                    {
                        // If the query fails, the local time is returned and the cache is left
                        // unchanged, so the next call tries again.
                        dtNow = rs.FieldValueDateTime("CurrentTime");
                        _tsCachedOffset = DateTime.Now.Subtract(dtNow);
                        _dtCachedOffsetGrab = DateTime.Now;
                        _sCachedOffsetServer = this._sSqlServerKey;
                    }
                    Connection.CloseResults(rs);
                }
                else
                {
                    // not actual fetch
                    dtNow = DateTime.Now.Subtract(_tsCachedOffset);        
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.CurrentTime().  " + ex.Message);
                throw ex;
            }
            return dtNow;
        }
        /// <summary>
        /// Local function to find hash given some variables [for licensing]
        /// </summary>
        internal int GetHash(string sUniqueID, string sUserID, int feature, int iUserLock, int iYears, int iMonths, int iDays, int iHours, int iMinutes)
        {
            // Precedence applies % only to the day, so only iDays is reduced modulo 179. The user
            // ID adds only its length, which is why the uppercased and original IDs hash the same.
            int iAns = sUserID.Length - iUserLock + feature + iYears + iMonths + iDays % 179 + iMinutes;
            for (int i = 0; i <= sUniqueID.Length - 1; i++)
            {
                // Each machine-ID character adds its code, its index and the hour; for "AB" at
                // hour 3 that is (65+0+3)+(66+1+3)=138.
                iAns += Convert.ToInt32(sUniqueID[i] + i + iHours);
            }
            return iAns * 17;
        }
        /// <summary>
        /// Get an 'ID' string based upon our server local ID. This should be a unique per-server number in conjunction with the license we're utilizing
        /// </summary>
        public string GetServerIdent()
        {
            // Rebuilt after five minutes or when the SQL server key changes; otherwise the cached
            // string is returned.
            if (DateTime.Now.Subtract(this._dtCachedIdentGrab).TotalMinutes > 5 || this._sCachedIdentServer != this._sSqlServerKey)
            {
                // TimeSpan! If more than this amount of time passes, we need to refetch!
                string sSvr = "";
                int iID = 0;
                try
                {
                    sSvr = this.GetServerName();
                    iID = this.GetID();

                    // Format is name, "-000", then the ID, which is exactly the layout CompareID
                    // takes apart.
                    _sCachedIdent = sSvr + "-000" + iID.ToString();   
                    _dtCachedIdentGrab = DateTime.Now;
                    _sCachedIdentServer = _sSqlServerKey;
                }
                catch (Exception ex)
                {
                    LogMessage("Exception occurred in LMH.GetServerIdent().  " + ex.Message);
                    // On failure the grab time is not updated, so the next call retries.
                    _sCachedIdent = "ERR_NO_SERVER";
                }
            }
            return _sCachedIdent;
        }
        /// <summary>
        /// Get the company 'code' from the currently loaded license, returns blank if one couldn't be loaded
        /// </summary>
        public string GetCompany()
        {
            string sRet = "";
            try
            {
                // The LoadKey result is ignored; Company is read from whatever license is
                // currently loaded.
                LoadKey(false, "");
                sRet = _lm.Company;
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.GetCompany().  " + ex.Message);
                sRet = "ERR_NO_SERVER";
            }
            return sRet;
        }

        /// <summary>
        /// Accessor
        /// </summary>
        public void SetClientVersion(int iMajor, int iMinor)
        {
            // Only used when a LoadKey caller asks for client-version validation.
            _iClientMajor = iMajor;
            _iClientMinor = iMinor;
        }

        /// <summary>
        /// Accessor. This sort of forces a 'reload'
        /// </summary>
        public bool SaveKey(string sKey)
        {
            if (sKey.Length > 0)
            {
                // Holds the current license object so it can be restored if the new key fails to
                // load, validate or save.
                var lNew = _lm;
                _lm = new LM.LM();
                if (_lm.LoadKey(sKey))
                {
                    // The new key is checked for expiry and server identity only; client version
                    // is not checked here.
                    if (Validate(false))
                    {
                        _sKey = sKey;
                        if (SaveKeyToStorage(sKey))
                        {
                            // Rows that break the new key's limits are pruned right after it is
                            // stored.
                            DenyUnAuthorized();
                            return true;
                        }
                    }

                }
                _lm = lNew;
            }
            // An empty key is rejected without touching the loaded license.
            return false;
        }
        /// <summary>
        /// Read the actual data into our license manager
        /// </summary>
        public bool LoadKey(bool bValidateClientVersion)
        {
            // Passing an empty key means: use the cached key if possible, otherwise read it from
            // storage.
            return LoadKey(bValidateClientVersion,"");
        }
        /// <summary>
        /// Read the actual data into our license manager
        /// </summary>
        public bool LoadKey(bool bValidateClientVersion, string sKey)
        {
            if (sKey.Length == 0)
            {
                // Fast path: with a cached key and no server change, only Validate runs, without
                // rereading storage.
                if (!_bServerChanged && _sKey.Length > 0)
                {
                    // when we check out the state, this MAY take a while, so to save cpu 
                    // we just utilize cached key from '_sKey'
                    if (Validate(bValidateClientVersion))
                    {
                        return true;
                    }
                }
                else
                {
                    // Server data is reloaded first so Validate compares against the current
                    // server identity.
                    ReloadServerData();
                    sKey = LoadKeyStringFromStorage();
                    if (_lm.LoadKey(sKey, true) && Validate(bValidateClientVersion))
                    {
                        _sKey = sKey;
                        return true;
                    }
                }
            }
            else
            {
                // An explicit key that differs from the cached one is loaded and, if valid,
                // becomes the cached key; the same key is only revalidated.
                if (_sKey != sKey)
                {
                    if (_lm.LoadKey(sKey, true) && Validate(bValidateClientVersion))
                    {
                        _sKey = sKey;
                        return true;
                    }
                }
                else
                {
                    if (Validate(bValidateClientVersion))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Get a string that describes all current sessions based upon user and location (duplicate logins)
        /// </summary>
        public string GetSessionList(Features feature, string IPAddress, string sUser)
        {
            string str = "";
            Results rs = null;
            try
            {
                SQLString strSQL = new SQLString();
                // Returns every table row for this feature, IP and user, whether active or
                // expired.
                strSQL.Append("SELECT LeaseID,CreateTime,UserID, CompanyID, LastUpdate FROM CoSystem..LMLS WHERE Feature = [@Feature] AND IP = [@IP] AND UserID = [@UserID] ");
                strSQL.addInt("@Feature", (int)feature);
                strSQL.addString("@IP", IPAddress);
                strSQL.addString("@UserID", sUser);

                if (Connection.ExecuteSQLStringWithRs(strSQL, out rs))
                {
                    while (rs.HasMoreRecords())
                    {
                        // Each row is written as
                        // LeaseID||UserID||CreateTime||CompanyID||LastUpdate followed by "::"; no
                        // rows gives an empty string.
                        str = str +
                            rs.FieldValue("LeaseID") + "||" +
                            rs.FieldValue("UserID") + "||" +
                            rs.FieldValue("CreateTime") + "||" +
                            rs.FieldValue("CompanyID") + "||" +
                            rs.FieldValue("LastUpdate") + "::";
                        rs.MoveNext();
                    }
                }
                Connection.CloseResults(rs);
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.GetSessionList().  " + ex.Message);
                throw ex;
            }
            return str;
        }
        /// <summary>
        /// Remove check-outs whose lease no longer exists
        /// </summary>
        public void CleanCheckOuts()
        {
            try
            {
                // Runs only when a SQL server has been configured, and removes check-outs whose
                // LeaseID is no longer in the lease table.
                if (_sSqlServer != "")
                {
                    SQLString oSt = new SQLString();
                    oSt.Append("DELETE FROM CoSystem..CoCheckOuts WHERE LEASEID NOT IN (SELECT LeaseID FROM CoSystem..LMLS)");
                    Connection.ExecuteSQLString(oSt);
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.CleanCheckOuts().  " + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Get the 'license type' for this license's feature in question
        /// </summary>
        /// <returns></returns>
        public LicenseTypes GetLicenseType(Features feature)
        {
            LicenseTypes ans = default(LicenseTypes);
            try
            {
                // Revalidates the key, usually through the cached fast path, before asking for the
                // type; the LoadKey result is ignored.
                LoadKey(false, "");
                ans = this._lm.GetLicenseType(feature);
            }
            catch (Exception ex)
            {
                LogMessage("Exception occurred in LMH.GetLicenseType().  " + ex.Message);
                // Any exception yields the enum's default value, which callers then compare
                // against CONCURRENT and USER.
                ans = default(LicenseTypes);
            }
            return ans;
        }
        #endregion
    }
}
