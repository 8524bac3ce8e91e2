using System;
using DG.DB;
using Utils;

namespace DG.Utils
{
	public class DGProtectedDataValue
	{
		public enum enmCategory
		{
			OTHER
		}
	}

	/// <summary>
	/// Checks a value against the one kept protected in the database. For the OTHER category that
	/// is a user's password in CoUsers, kept as Crypt.Tools.SimpleCrypt of the password keyed by
	/// the upper-cased key under the row's EncType. Runs on the open DG.DB Connection.
	/// </summary>
	public class DGProtectedData
	{
		public enum RequestContext
		{
			other
		}

		public static readonly DGProtectedData Instance = new DGProtectedData();

		public bool TestValue(RequestContext context, string name, DGProtectedDataValue.enmCategory category, string key, string value)
		{
			SQLString sql = new SQLString("SELECT Password, EncType FROM CoUsers WHERE UserID = [@UserID]");
			sql.addString("@UserID", name);
			Results rs = null;

			try
			{
				if (Connection.ExecuteSQLStringWithRs(sql, out rs) == false)
					return false;

				string stored = rs.FieldValueString("Password");
				return stored == Crypt.Tools.SimpleCrypt(rs.FieldValueInt(1), value, key.ToUpper(), true);
			}
			finally
			{
				Connection.CloseResults(rs);
			}
		}
	}
}
