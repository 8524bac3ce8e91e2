using System;
using System.Collections.Generic;
using System.Web.Mvc;
using ApplicationCompliance;
using IXREMEX.AuthManager;
using IXREMEX.UI.Models.Administration;

namespace IXREMEX.UI.Controllers
{
	/// <summary>
	/// The administrator's landing page (Home and Account/Login send ADMIN here): the portal's
	/// version, its database and the licence.
	/// </summary>
	public class AdministrationController : Controller
	{
		public ActionResult Index()
		{
			Dictionary<string, object> license = LicenseManager.GetServerInfo();
			ViewBag.ServerInfo = new ServerInfo
			{
				CustomerNumber = (string)license["number"],
				ProductKey = (string)license["key"],
				Expiration = (DateTime)license["expiration"],
				UserCount = (int)license["usercount"],
				NamedUsers = (IEnumerable<string>)license["namedusers"],
				PooledUsers = (IEnumerable<IxremexLicenseLease>)license["pooledusers"]
			};

			// The same check as at sign-in: the database's version against the portal's major.minor.
			ApplicationVersionCheck avc = new ApplicationVersionCheck();
			string pvc = avc.GetConnectionString(ConnectionSettings.SQLServer, ConnectionSettings.Database, ConnectionSettings.Username, ConnectionSettings.Password, "Remote Service Manager");
			var compatibility = avc.CheckCompatibility(ApplicationVersionCheck.AppNames.RemoteServiceManager,
				new Version(AssemblyInfo.AssemblyVersion_Major, AssemblyInfo.AssemblyVersion_Minor), pvc);

			var model = new GeneralInfo
			{
				IxremexVersion = AssemblyInfo.AssemblyVersion,
				SQLServerName = ConnectionSettings.SQLServer,
				DatabaseName = ConnectionSettings.Database,
				// The licence leases name the company by its database (LicenseManager.ValidateLease).
				CompanyName = ConnectionSettings.Database.ToUpper(),
				DbVersion = Convert.ToString(compatibility.DatabaseVersion),
				UpdateRequired = !compatibility.IsCompatible
			};

			return View(model);
		}
	}
}
