// Run under Mono beside a .exe.config holding the portal's machineKey: prints the forms
// authentication ticket of the user named, as the portal's own sign-in would issue it.
using System;
using System.Web.Security;

class FormsTicket
{
    static void Main(string[] args)
    {
        Console.Write(FormsAuthentication.Encrypt(new FormsAuthenticationTicket(args[0], false, 30)));
    }
}
