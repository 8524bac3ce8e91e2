/*
 * Runs checks against the live portal with no SQL Server present, sharing one PortalFixture. Each
 * test tells where a request stops by its status, its redirect target, or the stack trace text in
 * the error page or in a helper program's output. The tests depend on nothing answering as SQL
 * Server on 127.0.0.1.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace IXREMEX.Portal.Tests
{
    /// <summary>
    /// IClassFixture gives every test here the same PortalFixture, so the portal starts only once.
    /// </summary>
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
        public async Task Every_MVC_action_writes_its_usage_row_first_so_Login_stops_at_the_database_connection()
        {
            var login = await _portal.Client.GetAsync("Account/Login");
            string body = await login.Content.ReadAsStringAsync();
            // The 500 page holds the SqlClient connect error and a UsageHistoryFilter frame, so
            // the failing step is the filter's database write, not the action.
            Assert.Equal(HttpStatusCode.InternalServerError, login.StatusCode);
            Assert.Contains(NoSqlServer, body);
            Assert.Contains("IXREMEX.UI.UsageHistoryFilter.", body);
        }

        [Fact]
        public async Task The_licence_check_redirects_before_the_usage_row_is_written()
        {
            var denied = await _portal.Client.GetAsync("Account/AccessDenied");
            Assert.Equal(HttpStatusCode.Redirect, denied.StatusCode);
            // An anonymous request goes to Login with the path as returnUrl, and a signed-in user
            // goes to UnlicensedUser. Neither reaches the database write.
            Assert.Equal("/Account/Login?returnUrl=%2FAccount%2FAccessDenied", denied.Headers.Location.OriginalString);

            var response = await _portal.Client.SendAsync(_portal.SignedIn("bob", "Account/AccessDenied"));
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/Account/UnlicensedUser", response.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task Admin_pages_stop_at_the_usage_row_while_the_API_reaches_the_database()
        {
            var group = await _portal.Client.SendAsync(_portal.SignedIn("admin", "Groups/Details/1"));
            string body = await group.Content.ReadAsStringAsync();
            Assert.Equal(HttpStatusCode.InternalServerError, group.StatusCode);
            Assert.Contains(NoSqlServer, body);
            Assert.Contains("IXREMEX.UI.UsageHistoryFilter.", body);
            // No GroupsController frame shows that the controller never ran.
            Assert.DoesNotContain("GroupsController", body);

            var calls = await _portal.Client.GetAsync("api/calls");
            body = await calls.Content.ReadAsStringAsync();
            // The API route answers 500 with only a JSON string body, unlike the MVC error page
            // above.
            Assert.Equal(HttpStatusCode.InternalServerError, calls.StatusCode);
            // CallsController.Get's own answer when its query fails: a plain message, no exception details
            Assert.Equal("\"An internal error occurred.\"", body);
        }

        [Fact]
        public void The_portal_Entities_context_turns_a_query_with_an_Include_into_SQL_without_a_server()
        {
            string sql = _portal.RunWithSite("EntitiesQuery.cs");
            // Only the SQL text is checked: the mapped table names and the join condition.
            Assert.Contains("FROM  [dbo].[SCTechnicians] AS [Extent1]", sql);
            Assert.Contains("JOIN [dbo].[SHAgents] AS [Extent2] ON [Extent2].[AgentID] = [Extent1].[TechnicianID]", sql);
        }

        [Fact]
        public void Administration_Index_runs_its_version_check_as_far_as_the_SQL_Server_connection()
        {
            string error = _portal.RunWithSite("AdministrationIndex.cs");
            // The printed exception must have passed through CheckCompatibility and
            // AdministrationController.Index.
            Assert.Contains(NoSqlServer, error);
            Assert.Contains("ApplicationCompliance.ApplicationVersionCheck.CheckCompatibility", error);
            Assert.Contains("IXREMEX.UI.Controllers.AdministrationController.Index", error);
        }

        [Fact]
        public void Sign_in_on_a_day_first_machine_checks_the_password_as_far_as_the_SQL_Server_connection()
        {
            string error = _portal.RunWithSite("ValidatePassword.cs");
            Assert.Contains(NoSqlServer, error);
            Assert.Contains("ApplicationCompliance.ApplicationVersionCheck.CheckCompatibility", error);
        }
    }
}
