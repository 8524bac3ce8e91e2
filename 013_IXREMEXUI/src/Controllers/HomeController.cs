using System;
using System.Web;
using System.Web.Mvc;

namespace IXREMEX.UI.Controllers
{
	public class HomeController : Controller
	{
		// Redirect to the appropriate landing page based on the authenticated status
		// of the user and whether or not they are an admin or ordinary user
		[AllowAnonymous]
		public ActionResult Index()
		{
			// Defaults to the login page, which is where unauthenticated users end up.
			string controller = "Account";
			string action = "Login";

			if (User.Identity.IsAuthenticated)
			{
				// Administrator landing page
				if (User.Identity.Name.Equals("admin", StringComparison.InvariantCultureIgnoreCase))
				{
					controller = "Administration";
					action = "Index";
				}
				else // General User landing page
				{
					controller = "Angular";
					action = "AppRoot";
				}
			}

			return RedirectToAction(action, controller);
		}
	}
}
