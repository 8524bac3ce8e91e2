// Run under Mono with the portal's assemblies and web.config: prints the SQL that the portal's
// Entities context makes of a query with an Include, as Global.asax sets EF up, without a server.
using System;
using System.Data.Objects;
using System.Linq;
using IXREMEX.Core;

class EntitiesQuery
{
    static void Main()
    {
        IXREMEX.UI.EntityResources.Register();
        using (var db = new Entities())
            Console.Write(((ObjectQuery)db.Technicians.Include("Agent").Where(t => t.TechnicianID == 1)).ToTraceString());
    }
}
