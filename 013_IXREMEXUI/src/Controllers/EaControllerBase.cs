/*
 * Base controller that gives each controller instance its own Entities context, built from
 * ConnectionSettings.ConnectionString and disposed together with the controller.
 */
using System.Web;
using System.Web.Mvc;
using IXREMEX.Core;
using IXREMEX.UI.Models.Api;
using System.Data.Entity.Validation;

namespace IXREMEX.UI.Controllers
{
    public class EaControllerBase : Controller
    {
        protected Entities db = new Entities(ConnectionSettings.ConnectionString);

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }
    }
}
