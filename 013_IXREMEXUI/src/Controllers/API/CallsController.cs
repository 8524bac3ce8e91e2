/*
 * Exposes two Web API actions that run stored procedures through the database context inherited
 * from EaApiControllerBase. Get loads call headers for the signed-in user, filtered by a status
 * list. PostStoreGeocode saves a latitude and longitude against an address. In both actions, any
 * failure becomes an HTTP 500 response whose body is a JSON-encoded generic message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using IXREMEX.UI.Models.Api;

namespace IXREMEX.UI.Controllers.API {
    public class CallsController : EaApiControllerBase {
        [ActionName("DefaultAction")]
        public IEnumerable<CallHeader> Get(string status = "D,S,P,H") {
             try
            {
                var parameters = new [] {
                    new SqlParameter() { ParameterName = "User", Value = User.Identity.Name },
                    new SqlParameter {ParameterName = "StatusFilter", Value = status}
                };
                // ToList reads every row here, inside the try, so a read failure is caught below
                // and EnsureDateTimeKind can run on each header before it is returned.
                var result = db.ExecuteStoreQuery<CallHeader>("EXEC ixremex.Calls_LoadForUser @User = @User, @StatusFilter = @StatusFilter", parameters).ToList();
                result.ForEach(x => x.EnsureDateTimeKind());
                return result;
            }
            catch (Exception ex)
            {
                // Any failure becomes a 500 whose body is a generic error message.
                throw new HttpResponseException(new HttpResponseMessage { StatusCode = HttpStatusCode.InternalServerError, Content = new StringContent(JsonConvert.SerializeObject("An internal error occurred.")) });
            }
        }

        [ActionName("StoreGeocode")]
        public void PostStoreGeocode(CallHeader call) {
            // If either coordinate is null, the action returns without touching the database and
            // without an error.
            if (call.Lat != null && call.Lng != null) {
                try {
                    // Null address parts are sent as empty strings, while Lat and Lng are sent as
                    // given.
                    var parameters = new[] {
                        new SqlParameter { ParameterName = "Address", Value = call.Address ?? ""},
                        new SqlParameter { ParameterName = "City", Value = call.City ?? ""},
                        new SqlParameter { ParameterName = "State", Value = call.State ?? ""},
                        new SqlParameter { ParameterName = "Zipcode", Value = call.Zip ?? ""},
                        new SqlParameter { ParameterName = "Country", Value = call.Country ?? ""},
                        new SqlParameter { ParameterName = "Lat", Value = call.Lat },
                        new SqlParameter { ParameterName = "Lng", Value = call.Lng }
                    };
                    db.ExecuteStoreCommand(
                        "EXEC ixremex.SaveLatLngForAddress @Address = @Address, @City = @City, @State = @State, @Zipcode = @Zipcode, @Country = @Country, @Lat = @Lat, @Lng = @Lng",
                        parameters);
                }
                catch (Exception ex) {
                    throw new HttpResponseException(new HttpResponseMessage { StatusCode = HttpStatusCode.InternalServerError, Content = new StringContent(JsonConvert.SerializeObject("An internal error occurred.")) });
                }
            }
        }
    }
}
