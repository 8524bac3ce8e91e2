using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using IXREMEX.AuthManager;

namespace IXREMEX.UI
{
    /// <summary>
    /// Lets a request through when its user is signed in, holds a licence (LicenseManager) and, if
    /// Roles are named, is in one of them. Otherwise it sends an anonymous user to Account/Login, an
    /// unlicensed one to Account/UnlicensedUser and one lacking the role to Account/AccessDenied.
    /// </summary>
    public class IxremexAuthorizationAttribute : AuthorizeAttribute
    {
        private const string UnlicensedKey = "IxremexAuthorization.Unlicensed";

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            if (!httpContext.User.Identity.IsAuthenticated)
                return false;

            if (!LicenseManager.ValidateLicense(httpContext.User.Identity.Name))
            {
                httpContext.Items[UnlicensedKey] = true;
                return false;
            }

            return base.AuthorizeCore(httpContext);
        }

        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {
            HttpContextBase httpContext = filterContext.HttpContext;
            var route = new RouteValueDictionary { { "controller", "Account" } };

            if (!httpContext.User.Identity.IsAuthenticated)
            {
                route["action"] = "Login";
                route["returnUrl"] = httpContext.Request.RawUrl;
            }
            else if (httpContext.Items.Contains(UnlicensedKey))
                route["action"] = "UnlicensedUser";
            else
                route["action"] = "AccessDenied";

            filterContext.Result = new RedirectToRouteResult(route);
        }
    }
}
