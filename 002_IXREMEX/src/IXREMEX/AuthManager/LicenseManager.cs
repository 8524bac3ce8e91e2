/*
 * Wraps the RT.LM.LicenseManager calls for this product's license feature in static methods.
 * EnsureInitialize stores the server, database, login and product version in static properties
 * shared by the whole class, so it must run first, and a later call replaces the settings for
 * every caller. Each public method opens the library connection with those settings, makes its
 * calls and closes the connection in finally. ValidateLicense turns any failure into false; the
 * other methods let exceptions propagate.
 */
using System;
using System.Linq;
using System.Collections.Generic;



namespace IXREMEX.AuthManager
{
	public static class LicenseManager
	{
		private static string Server { get; set; }
		private static string Database { get; set; }
		private static string DbUser { get; set; }
		private static string DbPassword { get; set; }
		private static string ProductVersion { get; set; }

		public static void EnsureInitialize(string server, string database, string dbuser, string dbpassword, string sProductVersion)
		{
			Server = server;
			Database = database;
			DbUser = dbuser;
			DbPassword = dbpassword;
			ProductVersion = sProductVersion;
		}

		/// <summary>
		/// Open failures are swallowed here, so errors show up only in the library calls that
		/// follow.
		/// </summary>
		private static void OpenConnection()
		{
			try
			{
				RT.LM.LicenseManager.OpenConnection(Server, Database, DbUser, DbPassword, "Remote Service Manager");
			}
			catch (Exception) { }
		}

		private static void CloseConnection()
		{
			RT.LM.LicenseManager.CloseConnection();
		}

		public static bool ValidateLicense(string username)
		{
			// ADMIN in any casing is accepted without checking a lease.
			if (username.ToUpper() == "ADMIN")
				return true;

			bool blResults = false;

			try
			{
				OpenConnection();
				// The lease key is "IXREMEX-" plus the decimal GetHashCode of the upper-cased
				// name, which can be negative, and the upper-cased database is passed twice. If
				// EnsureInitialize has not run, Database is null and the resulting exception
				// yields false.
				blResults = RT.LM.LicenseManager.ValidateLease(username.ToUpper(), RT.LM.Feature.IXREMEX, "IXREMEX-" + username.ToUpper().GetHashCode().ToString(), Database.ToUpper(), Database.ToUpper(), "IXREMEX");
			}
			catch (Exception) { blResults = false; }
			finally { CloseConnection();  }

			return blResults;
		}

		private static IEnumerable<string> NamedUsers { get { return RT.LM.LicenseManager.GetNamedUsers(RT.LM.Feature.IXREMEX); } }
		private static IEnumerable<IxremexLicenseLease> PooledUsers
		{
			get
			{
				// GetFeatureUsage is called when the property is read, but the ordering by issue
				// time and the mapping to leases run only when the result is enumerated.
				return RT.LM.LicenseManager
					.GetFeatureUsage(RT.LM.Feature.IXREMEX)
					.OrderBy(x => x.IssueTime)
					.Select(x => new IxremexLicenseLease()
					{
						User = x.UserID,
						Database = x.CompanyID,
						Issued = x.IssueTime,
						Expires = x.ExpirationTime
					});
			}
		}

		/// <summary>
		/// Named users plus pooled feature users.
		/// </summary>
		private static int LicenseCount { get { return RT.LM.LicenseManager.GetNamedUsers(RT.LM.Feature.IXREMEX).Count + RT.LM.LicenseManager.FeatureUsers(RT.LM.Feature.IXREMEX); } }


		private static bool KeyIsLoaded { get { return RT.LM.LicenseManager.ValidKeyIsLoaded; } }
		private static string CustomerNumber { get { return RT.LM.LicenseManager.CustomerNumber; } }
		/// <summary>
		/// Dashes go in from the highest index down so earlier positions do not shift: a
		/// 25-character key becomes five groups of five. A non-blank key shorter than 20 characters
		/// makes Insert throw.
		/// </summary>
		private static string ProductKey { get { return string.IsNullOrWhiteSpace(RT.LM.LicenseManager.ProductKey) ? "" : RT.LM.LicenseManager.ProductKey.Insert(20, "-").Insert(15, "-").Insert(10, "-").Insert(5, "-"); } }
		private static DateTime Expiration { get { return RT.LM.LicenseManager.FeatureExpirationDate(RT.LM.Feature.IXREMEX); } }

		public static Dictionary<string, object> GetServerInfo()
		{
			Dictionary<string, object> d = new Dictionary<string, object>();

			try
			{
				OpenConnection();

				d.Add("number", CustomerNumber);
				d.Add("key", ProductKey);
				d.Add("expiration", Expiration);
				d.Add("usercount", LicenseCount);
				d.Add("namedusers", NamedUsers);
				// PooledUsers is stored unevaluated, so its ordering and mapping run when the
				// caller enumerates it, after CloseConnection.
				d.Add("pooledusers", PooledUsers);
			}
			finally
			{
				CloseConnection();
			}

			return d;
		}

		public static void ActivateServer(string customerNumber, string productKey)
		{
			try
			{
				OpenConnection();
				// Dashes from the display format are stripped before activation.
				RT.LM.LicenseManager.ActivateServer(customerNumber, productKey.Replace("-", ""));

				RT.LM.LicenseManager.SendMessage("Server activated from IXREMEX [" + ProductVersion + "]");
				// A license is acquired right after activation, and the message logs the named
				// users joined by '|' and the pooled user count.
				RT.LM.LicenseManager.AcquireLicense();
				RT.LM.LicenseManager.SendMessage("License aquired from IXREMEX [" + ProductVersion + "]: " + "(NamedUsers=" + string.Join("|", RT.LM.LicenseManager.GetNamedUsers(RT.LM.Feature.IXREMEX)) + ") " + "(PoolUsers=" + RT.LM.LicenseManager.FeatureUsers(RT.LM.Feature.IXREMEX) + ")");
			}
			finally
			{
				CloseConnection();
			}
		}

		public static void AcquireLicense()
		{
			try
			{
				OpenConnection();
				RT.LM.LicenseManager.AcquireLicense();
				RT.LM.LicenseManager.SendMessage("License aquired from IXREMEX [" + ProductVersion + "]: " + "(NamedUsers=" + string.Join("|", RT.LM.LicenseManager.GetNamedUsers(RT.LM.Feature.IXREMEX)) + ") " + "(PoolUsers=" + RT.LM.LicenseManager.FeatureUsers(RT.LM.Feature.IXREMEX) + ")");
			}
			finally
			{
				CloseConnection();
			}
		}

		public static Dictionary<string, string> DeactivateServer()
		{
			try
			{
				OpenConnection();
				// The customer number is read before deactivation.
				Dictionary<string, string> results = new Dictionary<string, string>() { { "number", RT.LM.LicenseManager.CustomerNumber} };

				string key = RT.LM.LicenseManager.DeactivateServer();
				// The returned key gets the same five-group dashes as ProductKey; a blank key is
				// returned unchanged.
				if (string.IsNullOrWhiteSpace(key) == false)
					key = key.Insert(20, "-").Insert(15, "-").Insert(10, "-").Insert(5, "-");

				results.Add("key", key);
				return results;
			}
			finally
			{
				CloseConnection();
			}

		}
	}
}
