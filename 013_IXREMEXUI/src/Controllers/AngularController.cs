/*
 * Serves the single-page app shell and its HTML fragments. AppRoot collects absolute base URLs, a
 * help link and the current user's name and role flags into a dictionary, then renders the "index"
 * view with that dictionary as its model. GetTemplate maps a requested template file name to a
 * partial view of the same name without its extension.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace IXREMEX.UI.Controllers
{
    public class AngularController : Controller
    {
        public ActionResult AppRoot()
        {
            Dictionary<string, object> viewData = new Dictionary<string, object>();

            // Scheme, host and port from the current request plus the application's virtual root,
            // so links stay absolute when the app runs under a sub-path.
            viewData.Add("siteRoot", System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + Url.Content("~"));
            viewData.Add("angularRoot", System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + Url.Content("~/calllist/#"));
            // The HelpUrl app setting is a format string that receives the major version as {0}
            // and the minor version as {1}.
            viewData.Add("helpUrl", string.Format(System.Configuration.ConfigurationManager.AppSettings["HelpUrl"], AssemblyInfo.AssemblyVersion_Major, AssemblyInfo.AssemblyVersion_Minor));

            viewData.Add("User", User.Identity.Name);
            viewData.Add("IsUser", User.IsInRole("User"));
            viewData.Add("CanSearchCustomers", User.IsInRole("Search_Customer"));
            viewData.Add("CanSearchEntities", User.IsInRole("Search_EquipmentItem"));
            // Unlike the other flags, this one is not tied to a role and is true for every user.
            viewData.Add("CanSearchTechnicians", true);
            viewData.Add("CanAdminister", User.IsInRole("Administration"));
            viewData.Add("CanAdministerGroups", User.IsInRole("Administration_Groups"));

            return View("index", viewData);
        }

        public PartialViewResult GetTemplate(string template)
        {
            // Every ".html" in the name is removed, so "calls/list.html" becomes "calls/list"; a
            // null template throws NullReferenceException.
            var templateName = template.Replace(".html", "");

            return PartialView(templateName);
        }
    }
}
