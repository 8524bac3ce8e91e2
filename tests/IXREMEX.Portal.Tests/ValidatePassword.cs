// Run under Mono with the portal's assemblies and web.config, on a machine whose dates put the day first: the
// sign-in's password check (Account/Login, which the served page does not reach here); prints what it ends with.
using System;
using System.Globalization;
using System.Threading;
using IXREMEX.AuthManager;
using IXREMEX.UI;

class ValidatePassword
{
    static void Main()
    {
        Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
        try
        {
            new AuthenticationManager(ConnectionSettings.SQLServer, ConnectionSettings.Database, ConnectionSettings.Username, ConnectionSettings.Password)
                .ValidatePassword("admin", "secret");
        }
        catch (Exception e)
        {
            Console.Write(e);
        }
    }
}
