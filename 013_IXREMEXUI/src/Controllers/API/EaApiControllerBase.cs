/*
 * Base controller that gives each API controller its own database context and disposes of it along
 * with the controller.
 */
using System.Data.Objects;
using System.Web.Http;
using IXREMEX.Core;
using Utils;

namespace IXREMEX.UI.Controllers.API
{
    public class EaApiControllerBase : ApiController
    {
        protected Entities db = new Entities(ConnectionSettings.ConnectionString);

        /// <summary>
        /// The context is disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
