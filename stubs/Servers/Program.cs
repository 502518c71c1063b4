// Stand-in servers: one console program that hosts, on 127.0.0.1 only, plain BasicHttpBinding
// services in place of the Central document server, the publishing/run server and the online
// template server, so that the parts' own clients can run on this machine.
using System;

namespace Servers
{
    public static partial class Program
    {
        public static void Main(string[] args)
        {
            StartCentral(args);
            StartPublishing(args);
            StartTemplates(args);
            Console.WriteLine("Stand-in servers are running. Press Enter to stop.");
            if (Console.In.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        // Each host lives in its own file; a host whose file is absent is not started.
        static partial void StartCentral(string[] args);
        static partial void StartPublishing(string[] args);
        static partial void StartTemplates(string[] args);
    }
}
