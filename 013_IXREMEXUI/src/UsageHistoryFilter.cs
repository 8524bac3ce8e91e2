/*
 * Action filter that logs each request to a UsageHistory table on the logging connection before
 * the action runs. It records the user, UTC time, HTTP method and raw URL, and then forwards to
 * the base filter's overridable OnActionExecuting.
 */
using System;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.Mvc;

namespace IXREMEX.UI
{
    public class UsageHistoryFilter : ActionFilterAttribute, IActionFilter
    {
        /// <summary>
        /// The explicit interface implementation is what MVC calls. The public virtual
        /// OnActionExecuting is reached only through the forwarding call at the end.
        /// </summary>
        void IActionFilter.OnActionExecuting(ActionExecutingContext filterContext)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionSettings.LogConnectionString))
            {

                conn.Open();

                using (var sql = new SqlCommand())
                {

                    sql.Connection = conn;
                    sql.CommandText = "INSERT INTO UsageHistory (ApplicationID,UserID,RequestDate,RequestType,RequestData) VALUES (@ApplicationID,@UserID,@RequestDate,@RequestType,@RequestData)";
                    SqlParameter paramAppID = new SqlParameter { ParameterName = "ApplicationID", Value = 1 };
                    SqlParameter paramUser = new SqlParameter { ParameterName = "UserID", Value = filterContext.HttpContext.User.Identity.Name };
                    // Converting the local time to UTC gives the same time base across servers.
                    SqlParameter paramDate = new SqlParameter { ParameterName = "RequestDate", Value = DateTime.Now.ToUniversalTime() };
                    SqlParameter paramData = new SqlParameter { ParameterName = "RequestData", Value = filterContext.HttpContext.Request.RawUrl };
					SqlParameter paramType = new SqlParameter { ParameterName = "RequestType", Value = filterContext.HttpContext.Request.RequestType };

                    sql.Parameters.Add(paramAppID);
                    sql.Parameters.Add(paramUser);
                    sql.Parameters.Add(paramDate);
                    sql.Parameters.Add(paramData);
					sql.Parameters.Add(paramType);

                    // If opening the connection or running the insert throws, the exception
                    // propagates, the forwarding call is skipped, and the request fails before the
                    // action runs.
                    sql.ExecuteNonQuery();

                    // Call OnActionExecuting
                    OnActionExecuting(filterContext);
                }
            }
        }
    }
}
