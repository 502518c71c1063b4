using System.Collections.Generic;
using Talberen.Client.Central;
using Talberen.Client.Central.Components;

namespace CentralExample
{
    // The calling program's sign-in, shared by the example's commands: registers the product and
    // logs in on the Central stand-in. args: [command] [siteUrl] [domain\user] [password]
    static class SignIn
    {
        public static CentralController Run(string[] args)
        {
            string site = args.Length > 1 ? args[1] : "http://127.0.0.1:8731/sites/central";
            string user = args.Length > 2 ? args[2] : "TALBEREN\\alice";
            string password = args.Length > 3 ? args[3] : "secret";
            var central = CentralController.Instance;
            central.SetProductInfo("TRANSACTIONSHUTTLE", EnuCallingApp.transactionSHUTTLE, "1.0");
            central.Login(new Dictionary<string, object>
            {
                { "EnterpriseLicType", "CENTRALONPREMISE" }, { "CentralURL", site }, { "Credentials", "Network" },
                { "UserName", user.Split('\\')[1] }, { "Password", password }, { "Domain", user.Split('\\')[0] }
            }, false);
            central.GetUserRolesDefaultsAndTasks();
            return central;
        }
    }
}
