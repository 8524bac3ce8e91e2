using System;
using System.Collections.Generic;
using System.Net;
using System.Security.AccessControl;
using System.Security.Principal;

using DG.Utils;
using DG.DB;
using DG.LM;
using DG.Exceptions;
using DG.Utils.Net;

namespace DG.Utils.Net.DGServer
{
	/// <summary>
	/// Front that forwards each call to the LMLS of the server last set by SetClientSqlServerInfo;
	/// state for every server seen stays in the dictionary until the process ends.
	/// </summary>
	public class LMH 
	{	
		/// <summary>
		/// Keyed by lower-cased server name; entries are added but never removed.
		/// </summary>
		private Dictionary<string, LMLS> _oLMLS = new Dictionary<string, LMLS>();

		/// <summary>
		/// Creates the per-server state on first access for the current key, so any call made
		/// before SetClientSqlServerInfo throws instead of creating an entry under an empty key.
		/// </summary>
		private LMLS GetLMLS
		{
			get
			{
				if (string.IsNullOrEmpty(_sServerWrapperKeyName))
				{
					throw new AssertionFailedException("Invalid code path.  Server information not initialized.");
				}
				if (!_oLMLS.ContainsKey(_sServerWrapperKeyName))
				{
					_oLMLS.Add(_sServerWrapperKeyName, new LMLS(this));
				}
				return _oLMLS[_sServerWrapperKeyName];
			}
		}

		internal void LogMessage(string sMsg)
		{
			// Handlers are optional; with none attached, messages are dropped.
			if (OnLogEvent != null) OnLogEvent(sMsg);
		}

        public delegate void LogEventHandler(string sMsg);
        public event LogEventHandler OnLogEvent;

		private string _sServerWrapperKeyName = "";

        /// <summary>
        /// Create an instance of LMH.  Only a single instance should exist per application.
        /// </summary>
        public LMH(LogEventHandler loghandler)
        {
            // The handler passed here is added to the event; null adds nothing and leaves logging
            // silent.
            OnLogEvent += loghandler;
        }
            
		#region External
        /// <summary>
        /// Sets the in-memory Sql server information for this instance.
        /// </summary>
        /// <param name="sAppName">This will tag in SQL Profiler.</param>
        public void SetClientSqlServerInfo(string sSqlServer, string sUser,
			string sPassword, string sAppName)
		{
			_sServerWrapperKeyName = GetWrapperKeyName(sSqlServer, sUser, sPassword, sAppName);

			LMLS lms = GetLMLS;
			// Compared before the key is overwritten; an LMLS created just now by GetLMLS has not
			// had its key set yet, so a first connection to a server always counts as changed and
			// loads.
			lms._bServerChanged = lms._sSqlServerKey != _sServerWrapperKeyName;
			lms._sSqlServerKey = _sServerWrapperKeyName;
			lms._sSqlServer = sSqlServer;
			lms._sUser = sUser;
			lms._sPassword = sPassword;
			lms._sAppName = sAppName;
			// Credentials are stored on every call, but Load runs only when the server key
			// differs, so switching user on the same server keeps the state already loaded.
			if (lms._bServerChanged)
			{
				lms.Load();
				lms._bServerChanged = false;
			}
		}

		private string GetWrapperKeyName(string sSQLServerName, string sUser, string sPassword, string sAppName)
		{
			// The key ignores every argument: it is the lower-cased @@SERVERNAME of whatever
			// Connection currently points at, so two logins to the same server share one LMLS
			// entry.
			return Connection.GetSingleDBValueString("SELECT @@SERVERNAME").ToLower();
		}

		public void SetClientVersion(int iMajor, int iMinor)
		{
			GetLMLS.SetClientVersion(iMajor, iMinor);
		}

		public string GetServerIdent()
		{
			return GetLMLS.GetServerIdent();
		}

		public string LoadKeyStringFromStorage()
		{
			return GetLMLS.LoadKeyStringFromStorage();
		}

		public bool LoadKey(bool bValidateClientVersion)
		{
			return GetLMLS.LoadKey(bValidateClientVersion);
		}

		/// <summary>
		/// Loads the key specified by the user.
		/// </summary>
		/// <param name="sKey">Licensing key.</param>
		/// <returns>True if successful.</returns>
		public bool LoadKey(bool bValidateClientVersion, string sKey)
		{
			return GetLMLS.LoadKey(bValidateClientVersion, sKey);
		}

		/// <summary>
		/// Save the key.
		/// </summary>
		/// <param name="sKey">The key to save.</param>
		public bool SaveKey(string sKey)
		{
			return GetLMLS.SaveKey(sKey);
		}

		/// <summary>
		/// Resets the feature iterator.
		/// </summary>
		public void ResetFeatureIterator()
		{
			GetLMLS.ResetFeatureIterator();
		}

		/// <summary>
		/// Retrieve the next available feature in the key's list.
		/// </summary>
		public Features NextFeature()
		{
			return GetLMLS.NextFeature();
		}

		public string GetCompany()
		{
			return GetLMLS.GetCompany();
		}

		/// <summary>
		/// Get the number of user connections allowed.
		/// </summary>
		/// <param name="feature">The feature to query.</param>
		public int GetNumberOfUserLicense(Features feature)
		{
			return GetLMLS.GetNumberOfUserLicense(feature);
		}

		/// <summary>
		/// Get the license type of the requested feature
		/// </summary>
		public LicenseTypes GetLicenseType(Features feature)
		{
			return GetLMLS.GetLicenseType(feature);
		}

		/// <summary>
		/// Get the feature's data buffer.
		/// </summary>
		public string GetFeatureData(Features feature)
		{
			return GetLMLS.GetFeatureData(feature);
		}

		public void RejectExAndSubFeatures(Features feature)
		{
			GetLMLS.RejectExAndSubFeatures(feature);
		}

		/// <summary>
		/// Returns expire date for the key.
		/// </summary>
		public DateTime ExpDate()
		{
			return GetLMLS.ExpDate();
		}

		public DateTime CurrentTime()
		{
			return GetLMLS.CurrentTime();
		}

		public bool Expires()
		{
			return GetLMLS.Expires();
		}

		public string LicenseVersion()
		{
			return GetLMLS.LicenseVersion();
		}

		public int GetUserConnections(string sUserID, string sIPAddress, Features feature)
		{
			return GetLMLS.GetUserConnections(sUserID, sIPAddress, feature);
		}

		public int GetCurrentUsers(Features feature)
		{
			return GetLMLS.GetCurrentUsers(feature);
		}

		/// <summary>
		/// Returns list of users currently using a given feature
		/// </summary>
		public string GetSessionList(Features feature, string IPAddress, string sUser)
		{
			return GetLMLS.GetSessionList(feature, IPAddress, sUser);
		}

		public int LeaseID()
		{
			return GetLMLS.LeaseID();
		}

		public bool IssueSiteLicense(DG.LM.Features feature)
		{
			return GetLMLS.IssueSiteLicense(feature);
		}


		public bool IssueLease(string sUniqueID, string sUserID, string sIPAddress,
			Features feature, string sCompanyID, out int iSessionHash, out string sMsg, out int iErrCode)
		{
			return GetLMLS.IssueLease(sUniqueID, sUserID, sIPAddress, feature, sCompanyID, out iSessionHash, out sMsg, out iErrCode);
		}

		/// <summary>
		/// Request a lease.
		/// </summary>
		/// <param name="sUniqueID">A unique key that identifies the feature requested.</param>
		/// <param name="sUserID">The user requesting the license.</param>
		/// <param name="sIPAddress">The IP address of the client requesting the license.</param>
		/// <param name="feature">The feature requested.</param>
		/// <returns>True if the license is successfully served.</returns>
		public bool IssueLease(string sUniqueID, string sUserID, string sIPAddress, string sClientRef,
			Features feature, string sCompanyID, out int iSessionHash, out string sMsg, out int iErrCode)
		{
			return GetLMLS.IssueLease(sUniqueID, sUserID, sIPAddress, sClientRef, feature, sCompanyID, out iSessionHash, out sMsg, out iErrCode);
		}


		public bool UpdateLease(string sUniqueID, string sUserID, Features feature, string sIPAddress)
		{
			return GetLMLS.UpdateLease(sUniqueID, sUserID, feature, sIPAddress);
		}



		public bool ControlLease(int iLeaseID, string sUniqueID, string sCompany, Features feature, out int iSessionHash)
		{
			return GetLMLS.ControlLease(iLeaseID, sUniqueID, sCompany, feature, out iSessionHash);
		}

		/// <summary>
		/// Free a served lease.
		/// </summary>
		/// <param name="sUniqueID">Unique key associated with the session (usually the connection).</param>
		/// <param name="sUserID">User ID currently using the feature.</param>
		/// <param name="feature">Desired feature.</param>
		public bool FreeLease(string sUniqueID, string sUserID, Features feature)
		{
			return GetLMLS.FreeLease(sUniqueID, sUserID, feature);
		}


		public void TerminateLease(int iLevel, string sVictim, string sPassword, int iFeatureID)
		{
			GetLMLS.TerminateLease(iLevel, sVictim, sPassword, iFeatureID);
		}

		/// <summary>
		/// Clean up and write out the state of every server.
		/// </summary>
		public void Flush()
		{
			// Covers every server seen, not only the current one; Cleanup runs before DumpAll so
			// the state written out has already been cleaned.
			foreach (KeyValuePair<string, LMLS> lms in _oLMLS)
			{
				lms.Value.Cleanup();
				lms.Value.DumpAll();
			}
		}

		/// <summary>
		/// Unlike Flush, this acts only on the current server and writes nothing out.
		/// </summary>
		public void Cleanup()
		{
			GetLMLS.Cleanup();
		}

		public void CleanCheckOuts()
		{
			GetLMLS.CleanCheckOuts();
		}
		#endregion
	}

	/// <summary>
	/// One lease record held by LMLS; fields are set directly and nothing here checks that
	/// ExpireTime follows CreateTime.
	/// </summary>
	internal class LMLSRow
	{
		public int LeaseID;
		public int LeaseType;
		public int Feature;
		public System.DateTime CreateTime;
		public System.DateTime ExpireTime;
		public System.DateTime LastUpdate;
		public string IP;
		public string ClientRef;
		public string UniqueID;
		public string UserID;
		public int TimeStamp;
		public string CompanyID;
		public bool Active;
		public bool UserLock;

		public LMLSRow()
		{
		}
	}
}
