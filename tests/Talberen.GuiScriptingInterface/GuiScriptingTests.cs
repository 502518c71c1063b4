/*
 * Drives a helper process through GuiScriptingChannel and a WCF duplex TCP channel. Each test
 * connects, calls the service and asserts on what a RunStatus object collected from the callbacks
 * the service sends back. A class fixture stops the helper once the class is done, and each test
 * instance aborts its own channel factory. RunStatus can end a run from the client side by setting
 * Close on a status message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using Xunit;

namespace Talberen.GuiScriptingInterface.Tests
{
    // The helper is started through GuiScriptingChannel, as the add-in does, and stopped when the class is done.
    public sealed class HelperFixture : IDisposable
    {
        /// <summary>
        /// xUnit creates a class fixture once per class, so this runs a single time after every
        /// test in GuiScriptingTests.
        /// </summary>
        public void Dispose() { GuiScriptingChannel.StopLicServer(); }
    }

    /// <summary>
    /// Without a synchronization context and with Multiple concurrency, callbacks can arrive while
    /// the test thread is still blocked in its outgoing call such as RunTxr.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RunStatus : IGuiScriptingRunstatusCallback
    {
        public readonly List<string> Messages = new List<string>();
        public DataTable ConnectLog;
        public bool WorkbookClosed;
        /// <summary>
        /// At int.MaxValue the message count never reaches the limit, so Close stays false.
        /// </summary>
        public int StopAfter = int.MaxValue;

        public void OnCallbackNotify(ref NotifyMessage msg) { }
        public void UpdateStatusMsg(ref UpdateStatusMessage message)
        {
            Messages.Add(message.Message);
            // With StopAfter 1, the first message makes Count 1, so Close is true and the service
            // is expected to report 1 of 3 records.
            message.Close = Messages.Count >= StopAfter;
        }
        public void CloseWorkBookAddin64bitGuiScripting() { WorkbookClosed = true; }
        public void SendConnectLog64bitGuiScripting(DataTable objtable) { ConnectLog = objtable; }
        public void SendLogForXmlForms(string strXmlDocument) { }
    }

    public class GuiScriptingTests : IClassFixture<HelperFixture>, IDisposable
    {
        readonly RunStatus status = new RunStatus();
        DuplexChannelFactory<IGuiScript64bitService> factory;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test's factory is torn down here.
        /// </summary>
        public void Dispose() { factory.Abort(); }

        IGuiScript64bitService Connect()
        {
            GuiScriptingChannel.StartguiScriptingServer();
            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            // The InstanceContext routes all callbacks on this channel to this test's RunStatus.
            factory = new DuplexChannelFactory<IGuiScript64bitService>(new InstanceContext(status), binding, "net.tcp://127.0.0.1:8736/GuiScriptingServer");
            // This loop waits for the helper to start listening, trying up to 40 times at 250 ms
            // apart, which is about 10 seconds. The filter lets the 40th failure escape to the
            // test.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    IGuiScript64bitService service = factory.CreateChannel();
                    service.Ping();
                    return service;
                }
                catch (Exception) when (attempt < 40)
                {
                    Thread.Sleep(250);
                }
            }
        }

        // Every run is an evaluation run with a limit of 3 records: no licence is made here.
        static ServiceRunOptions Run(string commands)
        {
            return new ServiceRunOptions { TxrCommandlist = commands, StrConnectString = "ASHOST=appserver;CLIENT=800", BlnLicEval = true, IntMaxNumberOfRecords = 3 };
        }

        [Fact]
        public void StartFindsOrLaunchesOneHelperAndStopEndsIt()
        {
            Connect().Ping();
            // A second start while a helper is running must reuse it, which the single-process
            // assertion checks.
            GuiScriptingChannel.StartguiScriptingServer();
            Assert.Single(Process.GetProcessesByName("GuiScriptingServer"));
            GuiScriptingChannel.StopLicServer();
            Assert.Empty(Process.GetProcessesByName("GuiScriptingServer"));
        }

        [Fact]
        public void RecordReturnsTheRecordTableOfTheTransaction()
        {
            RecordingResult result = Connect().Record(new RecordingParameters { StrTcode = "VA01", StrLocale = "EN" }, "app");
            Assert.Equal(0, result.ErrNum);
            Assert.Equal("VA01", result.RecordTable.TableName);
            Assert.Equal("/nVA01", result.RecordTable.Rows[0]["Value"]);
        }

        [Fact]
        public void RunReportsEachRecordTheConnectLogAndClosesTheWorkbook()
        {
            IGuiScript64bitService service = Connect();
            service.RunTxr(Run("cmd one\ncmd two"), "app");
            // The two newline-separated commands yield one message per record, followed by a
            // summary.
            Assert.Equal(new[] { "Record 1 of 2: cmd one", "Record 2 of 2: cmd two", "Run complete. 2 of 2 records processed." }, status.Messages);
            Assert.Equal("appserver", status.ConnectLog.Rows[0]["Value"]);
            Assert.True(status.WorkbookClosed);
            Assert.Equal(1, service.CloseGuiChanel("app"));
        }

        [Fact]
        public void ClientStopsTheRunThroughTheStatusMessage()
        {
            status.StopAfter = 1;
            Connect().RunTxr(Run("a\nb\nc"), "app");
            Assert.Equal("Run stopped by the client. 1 of 3 records processed.", status.Messages[status.Messages.Count - 1]);
        }

        [Fact]
        public void EvaluationRunStopsAtTheRecordLimit()
        {
            Connect().RunTxr(Run("a\nb\nc\nd"), "app");
            Assert.Equal(4, status.Messages.Count);
            // The limit is 3 and there are four commands, so three record messages come first and
            // the limit notice is the fourth, at index 3.
            Assert.Equal("Evaluation version: the run stops at 3 records. 3 of 4 records processed.", status.Messages[3]);
        }
    }
}
