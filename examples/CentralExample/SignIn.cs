using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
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

    /// <summary>
    /// Under Mono a WCF call made on the window thread deadlocks under the window system's
    /// synchronization context: the call's own I/O continuations are posted to the blocked
    /// thread. Every command installs this context: it posts to the window thread as that one
    /// does, and runs what the window thread doesn't take within 100 ms on a worker.
    /// </summary>
    class WindowOrWorkerContext : SynchronizationContext
    {
        readonly Control window = new Control();

        public WindowOrWorkerContext() { window.CreateControl(); }

        public override void Post(SendOrPostCallback d, object state)
        {
            int taken = 0;
            Action run = () => { if (Interlocked.Exchange(ref taken, 1) == 0) d(state); };
            window.BeginInvoke(run);
            ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(100); run(); });
        }

        public override void Send(SendOrPostCallback d, object state) { window.Invoke(d, state); }

        public override SynchronizationContext CreateCopy() { return this; }
    }
}
