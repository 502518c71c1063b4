// Stand-in for the GUI scripting helper (GuiScriptingServer.exe) that GuiScriptingChannel starts:
// it hosts IGuiScript64bitService on net.tcp at 127.0.0.1 (named pipes don't run on Mono).
// There is no GUI scripting engine here: Record answers with the first step of a recording,
// RunTxr walks the commands it is given and reports them through the callbacks, and the
// licence fields of ServiceRunOptions are honoured (an evaluation run stops at the record limit).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.ServiceModel;
using Talberen.GuiScriptingInterface;

namespace GuiScriptingServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The address: first argument, else GuiScriptingAddress in the config file beside this program
            // (bundled by mkbundle, the program is its own main module; run by mono, it is the assembly).
            string exe = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            if (!exe.EndsWith(".exe"))
                exe = typeof(Program).Assembly.Location;
            var map = new ExeConfigurationFileMap { ExeConfigFilename = exe + ".config" };
            var setting = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings["GuiScriptingAddress"];
            string address = args.Length > 0 ? args[0] : setting != null ? setting.Value : "net.tcp://127.0.0.1:8736/GuiScriptingServer";

            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var host = new ServiceHost(typeof(GuiScriptService));
            host.AddServiceEndpoint(typeof(IGuiScript64bitService), binding, address);
            host.Open();
            Console.WriteLine("GUI scripting stand-in listening at " + address);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class GuiScriptService : IGuiScript64bitService
    {
        // Applications (by their guid) that have used the GUI channel and not closed it.
        readonly HashSet<string> openChannels = new HashSet<string>();

        public void Ping()
        {
        }

        public RecordingResult Record(RecordingParameters objRecordParams, string strAppGuid)
        {
            if (string.IsNullOrEmpty(objRecordParams.StrTcode))
                return new RecordingResult { ErrNum = 1, ShortErrDesc = "No transaction code", DetailErrDesc = "Record needs a transaction code to start." };
            openChannels.Add(strAppGuid);
            // The recording opens the transaction from the command field of the main window.
            var table = new DataTable(objRecordParams.StrTcode);
            table.Columns.Add("Step", typeof(int));
            table.Columns.Add("Field", typeof(string));
            table.Columns.Add("Value", typeof(string));
            table.Rows.Add(1, "wnd[0]/tbar[0]/okcd", "/n" + objRecordParams.StrTcode);
            return new RecordingResult { Result = table.Rows.Count, RecordTable = table };
        }

        public void RunTxr(ServiceRunOptions objRunOptions, string strAppGuid)
        {
            openChannels.Add(strAppGuid);
            var callback = OperationContext.Current.GetCallbackChannel<IGuiScriptingRunstatusCallback>();
            string commands = objRunOptions.TxrCommandlist;
            if (string.IsNullOrEmpty(commands) && File.Exists(objRunOptions.StrTxrFileName))
                commands = File.ReadAllText(objRunOptions.StrTxrFileName);
            string[] records = (commands ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            var log = new DataTable("ConnectLog");
            log.Columns.Add("Name", typeof(string));
            log.Columns.Add("Value", typeof(string));
            foreach (string part in (objRunOptions.StrConnectString ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                log.Rows.Add(eq < 0 ? part : part.Substring(0, eq), eq < 0 ? "" : part.Substring(eq + 1));
            }
            callback.SendConnectLog64bitGuiScripting(log);

            int done = 0;
            string end = null;
            foreach (string record in records)
            {
                if (objRunOptions.BlnLicEval && done >= objRunOptions.IntMaxNumberOfRecords)
                {
                    end = "Evaluation version: the run stops at " + objRunOptions.IntMaxNumberOfRecords + " records.";
                    break;
                }
                var message = new UpdateStatusMessage { Message = "Record " + (done + 1) + " of " + records.Length + ": " + record };
                callback.UpdateStatusMsg(ref message);
                done++;
                if (message.Close)
                {
                    end = "Run stopped by the client.";
                    break;
                }
            }
            var last = new UpdateStatusMessage { Message = (end ?? "Run complete.") + " " + done + " of " + records.Length + " records processed." };
            callback.UpdateStatusMsg(ref last);
            callback.CloseWorkBookAddin64bitGuiScripting();
        }

        public int CloseGuiChanel(string strAppGuid)
        {
            return openChannels.Remove(strAppGuid) ? 1 : 0;
        }
    }
}
