// Example host of the GUI scripting contract (006): starts the helper through GuiScriptingChannel,
// records a transaction, runs a command list in evaluation mode and shows each callback, then closes
// the channel and stops the helper. Usage: GuiScriptingExample.exe [tcode] [record limit]
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Talberen.GuiScriptingInterface;

namespace GuiScriptingExample
{
    /// <summary>
    /// The order is fixed: start the helper, connect, record, run the list, close the session,
    /// close the factory, and stop the helper.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string tcode = args.Length > 0 ? args[0] : "VA01";
            // A record limit that is not a number makes int.Parse throw before the helper starts.
            int limit = args.Length > 1 ? int.Parse(args[1]) : 3;
            // The same guid is passed to Record, RunTxr and CloseGuiChanel, so all three calls
            // refer to one session.
            string guid = Guid.NewGuid().ToString();

            GuiScriptingChannel.StartguiScriptingServer();

            // The InstanceContext wraps RunStatus, so the callbacks the helper raises during
            // Record and RunTxr print through it. The address comes from the config file's
            // appSettings, with a default used when that key is missing.
            var factory = new DuplexChannelFactory<IGuiScript64bitService>(new InstanceContext(new RunStatus()), Binding(),
                ConfigurationManager.AppSettings["GuiScriptingAddress"] ?? "net.tcp://127.0.0.1:8736/GuiScriptingServer");
            IGuiScript64bitService service = Connect(factory);
            Console.WriteLine("Ping: answered");
            Console.WriteLine("Helper processes named GuiScriptingServer: " + Process.GetProcessesByName("GuiScriptingServer").Length);

            RecordingResult recording = service.Record(new RecordingParameters { StrTcode = tcode, StrLocale = "EN", Connstring = "ASHOST=appserver;SYSNR=00;CLIENT=800" }, guid);
            Console.WriteLine("Record " + tcode + ": ErrNum " + recording.ErrNum + " " + recording.ShortErrDesc + ", Result " + recording.Result);
            Show(recording.RecordTable);

            // The command list has five lines, numbered 1001 to 1005. With the default tcode the
            // first line reads "VA01 document 1001".
            service.RunTxr(new ServiceRunOptions
            {
                TxrCommandlist = string.Join("\n", Enumerable.Range(1001, 5).Select(n => tcode + " document " + n)),
                StrConnectString = "ASHOST=appserver;SYSNR=00;CLIENT=800",
                BlnLicEval = true,
                IntMaxNumberOfRecords = limit
            }, guid);

            Console.WriteLine("CloseGuiChanel: " + service.CloseGuiChanel(guid));
            // Closing the factory closes its channel (IClientChannel.Close of a net.tcp duplex session times out on Mono).
            factory.Close();
            // The helper is stopped only after the factory, and with it the channel, is closed.
            // The count printed next shows whether the process remains.
            GuiScriptingChannel.StopLicServer();
            Console.WriteLine("Helper processes named GuiScriptingServer after StopLicServer: " + Process.GetProcessesByName("GuiScriptingServer").Length);
        }

        public static NetTcpBinding Binding()
        {
            // Security is off, and the message size limit is raised to the largest int so that
            // large tables such as RecordTable fit in one message.
            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            // Long strings are limited separately by the reader quotas, so that limit is raised as
            // well.
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            return binding;
        }

        // The helper's endpoint is ready a moment after its start: Ping until it answers.
        public static IGuiScript64bitService Connect(DuplexChannelFactory<IGuiScript64bitService> factory)
        {
            // There are at most 40 attempts, 250 ms apart, so about ten seconds in all. On the
            // 40th attempt the filter is false, and the exception goes out to Main.
            for (int attempt = 1; ; attempt++)
            {
                IGuiScript64bitService service = null;
                try
                {
                    service = factory.CreateChannel();
                    service.Ping();
                    return service;
                }
                catch (Exception e) when (attempt < 40 && (e is CommunicationException || e is System.Net.Sockets.SocketException))
                {
                    // A channel whose call failed is aborted before the next attempt creates a
                    // fresh one.
                    if (service != null)
                        ((IClientChannel)service).Abort();
                    Thread.Sleep(250);
                }
            }
        }

        static void Show(DataTable table)
        {
            Console.WriteLine("  table " + table.TableName);
            foreach (DataRow row in table.Rows)
                Console.WriteLine("    " + string.Join(" | ", row.ItemArray));
        }

        /// <summary>
        /// Callbacks are not marshalled to a synchronization context and may run at the same time
        /// as each other. This lets them arrive while Main is blocked in a service call.
        /// </summary>
        [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
        class RunStatus : IGuiScriptingRunstatusCallback
        {
            public void OnCallbackNotify(ref NotifyMessage msg) { Console.WriteLine("Callback OnCallbackNotify: Notify " + msg.Notify); }
            public void UpdateStatusMsg(ref UpdateStatusMessage message) { Console.WriteLine("Callback UpdateStatusMsg: " + message.Message); }
            public void CloseWorkBookAddin64bitGuiScripting() { Console.WriteLine("Callback CloseWorkBookAddin64bitGuiScripting"); }
            public void SendLogForXmlForms(string strXmlDocument) { Console.WriteLine("Callback SendLogForXmlForms: " + strXmlDocument); }
            public void SendConnectLog64bitGuiScripting(DataTable objtable)
            {
                Console.WriteLine("Callback SendConnectLog64bitGuiScripting:");
                Show(objtable);
            }
        }
    }
}
