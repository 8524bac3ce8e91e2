/*
 * Checks a user's password against CoUsers in SQL Server and stores new encrypted passwords there,
 * while AssemblyResolver hooks an AsMgr into an AppDomain once. AuthenticationManager keeps the
 * server, database and login from its constructor. ValidatePassword first asks
 * ApplicationVersionCheck whether this assembly's version is compatible and then runs
 * _ValidatePassword_161; ChangePassword skips that check and runs _ValidatePassword_161, then
 * _ChangePassword_161. Validation goes through the shared static Connection, which it opens or
 * switches to this database and always closes, whereas the update opens its own SqlConnection.
 * Outcomes reach callers as false or as the three exception types below.
 */
using System;
using System.Data.SqlClient;
using DG.Utils;
using DG.DB;
using DG.DB.Utils;
using ApplicationCompliance;
using IXREMEX.AuthManager;
using Utils;

namespace IXREMEX.AuthManager
{
	public static class AssemblyResolver
	{
		private static readonly object lockObj = new object();
		private static AsMgr _manager;

		/// <summary>
		/// Only the first call hooks a domain; any later call, even with a different domain,
		/// returns without doing anything.
		/// </summary>
		public static void Hook(AppDomain domain)
		{
			// The lock makes concurrent first calls create and hook just one manager.
			lock (lockObj)
			{
				if (_manager == null)
				{
					_manager = new AsMgr();
					_manager.Hook(domain);
				}
			}
		}
	}

	public partial class AuthenticationManager
	{
		private const string CONNECTION_STRING = "data source=[@SQLServer];initial catalog=[@Database];user id=[@Username];password=[@Password];App=Remote Service Manager";

		string _EaVersion { get; set; }

		string _SQLServer { get; set; }
		string _Database { get; set; }
		string _Username { get; set; }
		string _Password { get; set; }
		/// <summary>
		/// Rebuilt on every read by substituting the four values stored by the constructor into
		/// CONNECTION_STRING.
		/// </summary>
		string _ConnectionString
		{
			get
			{
				return CONNECTION_STRING
					.Replace("[@SQLServer]", _SQLServer)
					.Replace("[@Database]", _Database)
					.Replace("[@Username]", _Username)
					.Replace("[@Password]", _Password);
			}
		}

		public AuthenticationManager(string sqlserver, string database, string username, string password)
		{
			_SQLServer = sqlserver;
			_Database = database;
			_Username = username;
			_Password = password;
		}

		public void ValidateEaVersion()
		{
			ApplicationVersionCheck avc = new ApplicationCompliance.ApplicationVersionCheck();

			string passwd = _Password;
			string pvc = avc.GetConnectionString(_SQLServer, _Database, _Username, passwd, "Remote Service Manager");
			Version ixremexVersion = new Version(AssemblyInfo.AssemblyVersion_Major, AssemblyInfo.AssemblyVersion_Minor);

			if (avc.CheckCompatibility(ApplicationVersionCheck.AppNames.RemoteServiceManager, ixremexVersion, pvc).IsCompatible == false)
				throw new EaVersionInvalidException();
		}


		public bool ValidatePassword(string user, string password)
		{
			// The version check runs first, so an incompatible version throws
			// EaVersionInvalidException rather than returning false.
			ValidateEaVersion();
			return _ValidatePassword_161(user, password);
		}

		public void ChangePassword(string user, string oldPassword, string newPassword)
		{
			// An expired old password makes validation throw PasswordExpiredException, which
			// passes through here as well, so the update is not reached.
			if (_ValidatePassword_161(user, oldPassword) == false)
				throw new PasswordInvalidException();

			_ChangePassword_161(user, newPassword);
		}

		/// <summary>
		/// Uses its own SqlConnection, not the shared Connection that validation uses.
		/// </summary>
		private void _ChangePassword_161(string user, string newPassword)
		{
			using (SqlConnection conn = new SqlConnection(_ConnectionString))
			{
				conn.Open();

				using (SqlCommand cmd = new SqlCommand())
				{
					cmd.Connection = conn;
					cmd.CommandText =
					@"
UPDATE CoUsers
SET Password = @CryptPassword,
    EncType = @EncType
WHERE UserID = @UserID";

					// Encoding type 1 with the upper-cased user ID as key, so the stored value is
					// Base64; EncType records that format next to it.
					string password = Crypt.Tools.SimpleCrypt(1, newPassword, user.ToUpper(), true);

					SqlParameter paramUser = new SqlParameter() { ParameterName = "UserID", Value = user };
					SqlParameter paramPassword = new SqlParameter() { ParameterName = "CryptPassword", Value = password };
					SqlParameter paramEncType = new SqlParameter() { ParameterName = "EncType", Value = Crypt.Tools.CurrentEncType };
					cmd.Parameters.Add(paramUser);
					cmd.Parameters.Add(paramPassword);
					cmd.Parameters.Add(paramEncType);

					cmd.ExecuteNonQuery();
				}
			}
		}
		
		private bool _ValidatePassword_161(string user, string password)
		{
			bool blResults = false;
			bool bExpired = false;

			try
			{
				// An already open shared connection is reused and only switched to this database.
				if (Connection.IsOpen())
					Connection.ChangeDatabase(this._Database);
				else
					Connection.OpenConnection(_SQLServer, _Database, _Username, _Password, "Remote Service Manager");

				SQLString sql = new SQLString();
				Results rs = null;

				try
				{
					// PasswordExpired is 1 when a change is required or the expiration date is
					// past; a NULL date counts as 9999-12-31 and never expires. Rows come back
					// only for active users with an active SHAgents row or an ID matching 'admin'.
					sql.Append(
@"
SELECT u.Password,
    u.EncType,
    CAST(CASE WHEN ISNULL(u.RequireLoginPasswordChange, 0) = 1 THEN 1 
              WHEN ISNULL(u.PasswordExpirationDate, '9999-12-31') < GETDATE() THEN 1
              ELSE 0 END AS BIT) [PasswordExpired]
FROM CoUsers u
    LEFT JOIN SHAgents a ON u.UserID = a.UserID
WHERE u.Active = 1 AND (a.Active = 1 OR u.UserID LIKE 'admin')
    AND u.UserID = [@UserID]");

					sql.addString("@UserID", user);

					// A false result from the query is handled like a wrong password and ends in a
					// false return.
					if (Connection.ExecuteSQLStringWithRs(sql, out rs) == false)
						throw new PasswordInvalidException();

					bExpired = rs.FieldValueBool("PasswordExpired");
				}
				finally
				{
					Connection.CloseResults(rs);
				}

				// The password itself is tested by DGProtectedData.TestValue; a mismatch also
				// gives false.
				if (DGProtectedData.Instance.TestValue(DGProtectedData.RequestContext.other, user, DGProtectedDataValue.enmCategory.OTHER, user, password) == false)
					throw new PasswordInvalidException();

				// Expiry is reported only after the password is proven correct, so a wrong
				// password on an expired account still returns false.
				if (bExpired)
					throw new PasswordExpiredException();

				//reset our pwd failure count...
				sql.Reset();
				sql.Append("UPDATE ProtectedDataFailures SET EnabledAfter = GETDATE(), FailCount = 0 WHERE Name = [@UserID] AND Context = 'other'");
				sql.addString("@UserID", user);

				Connection.ExecuteSQLString(sql);

				blResults = true;
			}
			catch (PasswordInvalidException) { }
			finally
			{
				// CloseConnection is called even when the connection was already open on entry.
				Connection.CloseConnection();
			}

			return blResults;
		}
	}

	/// <summary>
	/// Thrown by validation when the password is correct but a change is required or it has
	/// expired.
	/// </summary>
	public class PasswordExpiredException : Exception
	{
		public PasswordExpiredException() { }

		public PasswordExpiredException(string message) : base(message) { }

		public PasswordExpiredException(string message, Exception innerException) : base(message, innerException) { }

		public PasswordExpiredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

	}

	/// <summary>
	/// Thrown by ValidateEaVersion when the compatibility check fails.
	/// </summary>
	public class EaVersionInvalidException : Exception
	{
		public EaVersionInvalidException() { }

		public EaVersionInvalidException(string message) : base(message) { }

		public EaVersionInvalidException(string message, Exception innerException) : base(message, innerException) { }

		public EaVersionInvalidException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

	}

	/// <summary>
	/// Inside validation this signals a failed lookup or password and is caught and turned into
	/// false; ChangePassword throws it to its callers.
	/// </summary>
	public class PasswordInvalidException : Exception
	{
		public PasswordInvalidException() { }

		public PasswordInvalidException(string message) : base(message) { }

		public PasswordInvalidException(string message, Exception innerException) : base(message, innerException) { }

		public PasswordInvalidException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

	}
}
