// Example of the Central controller and documents (007): does the calling program's part against
// the stand-in servers: registers the product, signs in, loads roles, defaults and libraries
// (with the progress dialog), then runs the controller's and the documents' jobs and prints what
// the server holds afterwards.
// Usage: CentralExample [siteUrl] [domain\user] [password]
using System;
using System.Collections.Generic;
using System.IO;
using Talberen.Client.Central;
using Talberen.Client.Central.Components;

namespace CentralExample
{
    static class Program
    {
        static void Show(string job, Func<object> run)
        {
            try
            {
                Console.WriteLine(job + ": " + run());
            }
            catch (Exception ex)
            {
                Console.WriteLine(job + ": FAILED " + ex.GetType().Name + ": " + ex.Message + (ex.InnerException != null ? " <- " + ex.InnerException.Message : ""));
            }
        }

        [STAThread]
        static int Main(string[] args)
        {
            string site = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/sites/central";
            string user = args.Length > 1 ? args[1] : "TALBEREN\\alice";
            string password = args.Length > 2 ? args[2] : "secret";
            var central = CentralController.Instance;
            var conn = new Dictionary<string, object>
            {
                { "EnterpriseLicType", "CENTRALONPREMISE" }, { "CentralURL", site }, { "Credentials", "Network" },
                { "UserName", user.Split('\\')[1] }, { "Password", password }, { "Domain", user.Split('\\')[0] }
            };
            Show("SetProductInfo", () => { central.SetProductInfo("TRANSACTIONSHUTTLE", EnuCallingApp.transactionSHUTTLE, "1.0"); return central.CallingProductInfo.ProductName + " " + central.CallingProductInfo.ProductId; });
            Show("Login", () => { central.Login(conn, false); return central.LoggedIn + " at " + central.SiteURL + " (" + central.AuthenticationType + ")"; });
            Show("GetUserRolesDefaultsAndTasks", () => { central.GetUserRolesDefaultsAndTasks(); return "runner " + Roles.CurrentUersRoles.Runner + ", data files default " + central.UserDefaultsInstance.DataFilesPath.Path; });
            Show("LogOut", () => { central.LogOut(); return central.LoggedIn; });
            return 0;
        }
    }
}
