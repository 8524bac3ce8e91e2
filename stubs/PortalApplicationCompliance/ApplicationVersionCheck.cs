// Stand-in for ApplicationCompliance, the vendor library that tells whether an application's
// version fits the e-automate database it connects to. Written from AuthenticationManager's calls:
// it reads the database's version from CoRegValues (Name 'Version', an assumption: the real
// library's source of the version is not in this repo) and finds the application compatible when
// major and minor versions are equal.
using System;
using System.Data.SqlClient;

namespace ApplicationCompliance
{
	public class ApplicationVersionCheck
	{
		public enum AppNames
		{
			RemoteServiceManager
		}

		public class CompatibilityResult
		{
			public Version DatabaseVersion { get; set; }
			public bool IsCompatible { get; set; }
		}

		public string GetConnectionString(string server, string database, string user, string password, string appName)
		{
			SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
			csb.DataSource = server;
			csb.InitialCatalog = database;
			csb.UserID = user;
			csb.Password = password;
			csb.ApplicationName = appName;
			return csb.ConnectionString;
		}

		public CompatibilityResult CheckCompatibility(AppNames app, Version appVersion, string connectionString)
		{
			using (SqlConnection conn = new SqlConnection(connectionString))
			using (SqlCommand cmd = new SqlCommand("SELECT Value FROM CoRegValues WHERE Name = @Name", conn))
			{
				cmd.Parameters.AddWithValue("@Name", "Version");
				conn.Open();
				Version dbVersion;
				Version.TryParse(Convert.ToString(cmd.ExecuteScalar()), out dbVersion);
				return new CompatibilityResult
				{
					DatabaseVersion = dbVersion,
					IsCompatible = dbVersion != null && dbVersion.Major == appVersion.Major && dbVersion.Minor == appVersion.Minor
				};
			}
		}
	}
}
