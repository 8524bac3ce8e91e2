using System;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using IXREMEX.AuthManager;

namespace IXREMEX.UI
{
    /// <summary>
    /// The portal's start: the Web API route for the API controllers, the MVC routes,
    /// IxremexAuthorization over every MVC action ([AllowAnonymous] ones aside), and
    /// UsageHistoryFilter's row before every MVC action (after the authorization filters).
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // The EF schema files and SqlClient provider manifest that Mono's System.Data.Entity lacks.
            EntityResources.Register();

            LicenseManager.EnsureInitialize(ConnectionSettings.SQLServer, ConnectionSettings.Database, ConnectionSettings.Username, ConnectionSettings.Password, AssemblyInfo.AssemblyVersion);

            GlobalFilters.Filters.Add(new IxremexAuthorizationAttribute());
            GlobalFilters.Filters.Add(new UsageHistoryFilter());

            GlobalConfiguration.Configure(config =>
                config.Routes.MapHttpRoute("Api", "api/{controller}/{action}", new { action = "DefaultAction" }));

            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute("CallList", "calllist", new { controller = "Angular", action = "AppRoot" });
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
