/*
 * One pooled license lease as LicenseManager lists it: holder, database, issue and expiry times.
 */
using System;

namespace IXREMEX.AuthManager
{
	public class IxremexLicenseLease
	{
		public string User { get; set; }
		public string Database { get; set; }
		public DateTime Issued { get; set; }
		public DateTime Expires { get; set; }
	}
}
