// Stand-in for RT.LM, the client of the licence server that 002's LicenseManager talks to. The
// licence server cannot be had here, so this client holds no key and refuses every lease:
// ValidateLease is always false, no users or features are licensed, and activation is refused.
using System;
using System.Collections.Generic;

namespace RT.LM
{
	public enum Feature
	{
		IXREMEX
	}

	public class FeatureUsage
	{
		public string UserID { get; set; }
		public string CompanyID { get; set; }
		public DateTime IssueTime { get; set; }
		public DateTime ExpirationTime { get; set; }
	}

	public static class LicenseManager
	{
		public static bool ValidKeyIsLoaded { get { return false; } }
		public static string CustomerNumber { get { return ""; } }
		public static string ProductKey { get { return ""; } }

		public static void OpenConnection(string server, string database, string user, string password, string appName)
		{
		}

		public static void CloseConnection()
		{
		}

		public static bool ValidateLease(string userID, Feature feature, string uniqueID, string companyID, string database, string product)
		{
			return false;
		}

		public static List<string> GetNamedUsers(Feature feature) { return new List<string>(); }

		public static IEnumerable<FeatureUsage> GetFeatureUsage(Feature feature) { return new FeatureUsage[0]; }

		public static int FeatureUsers(Feature feature) { return 0; }

		public static DateTime FeatureExpirationDate(Feature feature) { return DateTime.MinValue; }

		public static void ActivateServer(string customerNumber, string productKey)
		{
			throw new InvalidOperationException("No licence server is reachable: activation refused.");
		}

		public static void AcquireLicense()
		{
			throw new InvalidOperationException("No licence server is reachable: no licence acquired.");
		}

		public static string DeactivateServer() { return ""; }

		public static void SendMessage(string message) { }
	}
}
