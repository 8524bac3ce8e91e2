using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace IXREMEX.Portal.Tests
{
    public class PortalTests : IClassFixture<PortalFixture>
    {
        // Mono's SqlClient message when no SQL Server answers on 127.0.0.1.
        private const string NoSqlServer = "Snix_Connect";

        private readonly PortalFixture _portal;

        public PortalTests(PortalFixture portal)
        {
            _portal = portal;
        }

        [Fact]
        public async Task Login_renders_and_its_post_reaches_the_database_through_AuthenticationManager()
        {
            string page = await _portal.Client.GetStringAsync("Account/Login");
            Assert.Contains("<form action=\"/Account/Login", page);
            Assert.Contains("name=\"Password\"", page);

            var post = await _portal.Client.PostAsync("Account/Login", new FormUrlEncodedContent(new Dictionary<string, string> { { "UserName", "bob" }, { "Password", "secret" } }));
            Assert.Equal(HttpStatusCode.OK, post.StatusCode);
            Assert.Contains(NoSqlServer, await post.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task Anonymous_users_go_to_Login_and_may_see_UnlicensedUser()
        {
            var denied = await _portal.Client.GetAsync("Account/AccessDenied");
            Assert.Equal(HttpStatusCode.Redirect, denied.StatusCode);
            Assert.Equal("/Account/Login?returnUrl=%2FAccount%2FAccessDenied", denied.Headers.Location.OriginalString);

            Assert.Contains("<h2>Unlicensed user</h2>", await _portal.Client.GetStringAsync("Account/UnlicensedUser"));
        }

        [Fact]
        public async Task A_signed_in_user_other_than_admin_is_refused_by_the_licence_check()
        {
            var response = await _portal.Client.SendAsync(_portal.SignedIn("bob", "Account/AccessDenied"));
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/Account/UnlicensedUser", response.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task Admin_sees_AccessDenied_and_data_pages_stop_at_the_database_connection()
        {
            var denied = await _portal.Client.SendAsync(_portal.SignedIn("admin", "Account/AccessDenied"));
            Assert.Equal(HttpStatusCode.OK, denied.StatusCode);
            Assert.Contains("<h2>Access denied</h2>", await denied.Content.ReadAsStringAsync());

            var group = await _portal.Client.SendAsync(_portal.SignedIn("admin", "Groups/Details/1"));
            string body = await group.Content.ReadAsStringAsync();
            Assert.Equal(HttpStatusCode.InternalServerError, group.StatusCode);
            Assert.Contains(NoSqlServer, body);
            Assert.Contains("IXREMEX.UI.Controllers.GroupsController.Details", body);

            var calls = await _portal.Client.GetAsync("api/calls");
            body = await calls.Content.ReadAsStringAsync();
            Assert.Equal(HttpStatusCode.InternalServerError, calls.StatusCode);
            Assert.Contains(NoSqlServer, body);
            Assert.Contains("IXREMEX.UI.Controllers.API.CallsController.Get", body);
        }

        [Fact]
        public void The_portal_Entities_context_turns_a_query_with_an_Include_into_SQL_without_a_server()
        {
            string sql = _portal.RunWithSite("EntitiesQuery.cs");
            Assert.Contains("FROM  [dbo].[SCTechnicians] AS [Extent1]", sql);
            Assert.Contains("JOIN [dbo].[SHAgents] AS [Extent2] ON [Extent2].[AgentID] = [Extent1].[TechnicianID]", sql);
        }

        [Fact]
        public async Task Home_sends_admin_to_Administration_Index_which_checks_the_database_version()
        {
            var home = await _portal.Client.SendAsync(_portal.SignedIn("admin", "Home/Index"));
            Assert.Equal("/Administration", home.Headers.Location.OriginalString);

            var page = await _portal.Client.SendAsync(_portal.SignedIn("admin", "Administration/Index"));
            string body = await page.Content.ReadAsStringAsync();
            Assert.Equal(HttpStatusCode.InternalServerError, page.StatusCode);
            Assert.Contains(NoSqlServer, body);
            Assert.Contains("IXREMEX.UI.Controllers.AdministrationController.Index", body);
        }
    }
}
