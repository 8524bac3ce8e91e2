// Run under Mono with the portal's assemblies and web.config: Administration/Index's own code, which the
// served page does not reach here (UsageHistoryFilter's insert stops it first); prints what it ends with.
using System;
using IXREMEX.UI.Controllers;

class AdministrationIndex
{
    static void Main()
    {
        try
        {
            new AdministrationController().Index();
        }
        catch (Exception e)
        {
            Console.Write(e);
        }
    }
}
