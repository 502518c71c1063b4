/*
 * Defines the WCF data contracts exchanged with a separate GuiScriptingServer process, plus a
 * static helper that starts or stops that process. Each contract class only holds auto-properties,
 * and every property is marked DataMember so it is serialized. RecordingParameters and
 * RecordingResult are the argument and reply of Record, ServiceRunOptions is the argument of
 * RunTxr, and ShuttleException is its declared fault. StartguiScriptingServer launches the server
 * executable only when no live process of that name is found, and StopLicServer kills the first
 * one found and waits for it to end.
 */
using System;
using System.Data;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Security.Principal;
using System.Runtime.Serialization;



namespace Talberen.GuiScriptingInterface
{

    //Following Data contracts added as part of WCF migration
    #region Data Contracts

    [DataContract]
    public class UpdateStatusMessage
    {
        [DataMember()]
        public string Message
        {
            get;set;
        }

        [DataMember()]
        public bool Close
        {
            get; set;
        }
    }

    /// <summary>
    /// Declared as the FaultContract of RunTxr, so failures there reach the client as typed fault
    /// detail holding a message and stack trace rather than as a .NET exception object.
    /// </summary>
    [DataContract()]
    public class ShuttleException
    {
        [DataMember()]
        public string Message
        {
            get;
            set;
        }
        [DataMember()]
        public string StackTrace
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Passed by ref to the OnCallbackNotify callback, which is two-way, so values the client sets
    /// on it are sent back to the server.
    /// </summary>
    [DataContract]
    public class NotifyMessage
    {
        [DataMember()]
        public bool Notify
        {
            get;
            set;
        }

        [DataMember()]
        public bool Close
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Reply of Record, returning an error code, short and detailed descriptions, an integer result
    /// and the recorded rows.
    /// </summary>
    [DataContract()]
    public class RecordingResult
    {
        [DataMember()]
        public short ErrNum
        {
            get;
            set;
        }

        [DataMember()]
        public string ShortErrDesc
        {
            get;
            set;
        }

        [DataMember()]
        public string DetailErrDesc
        {
            get;
            set;
        }

        [DataMember()]
        public int Result
        {
            get;
            set;
        }

        /// <summary>
        /// The recorded rows travel as a whole DataTable, so its schema and data are serialized
        /// along with the result.
        /// </summary>
        [DataMember()]
        public DataTable RecordTable
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Argument of RunTxr, which also takes an application GUID string; it bundles file,
    /// connection, culture, debug, licensing, output and credential settings for one run.
    /// </summary>
    [DataContract()]
    public class ServiceRunOptions
    {
        [DataMember()]
        public string StrTxrFileName
        {
            get;
            set;
        }

        [DataMember()]
        public string TxrCommandlist
        {
            get;
            set;
        }
        [DataMember()]
        public string StrConnectString
        {
            get;
            set;
        }
        [DataMember()]
        public string StrCurCulture
        {
            get;
            set;
        }
        [DataMember()]
        public bool BlnDebugFlag
        {
            get;
            set;
        }
        [DataMember()]
        public int IntRunOption
        {
            get;
            set;
        }
        [DataMember()]
        public char CharDebugType
        {
            get;
            set;
        }
        [DataMember()]
        public bool BlnLicEval
        {
            get;
            set;
        }
        [DataMember()]
        public int IntMaxNumberOfRecords
        {
            get;
            set;
        }
        [DataMember()]
        public bool BlnLicSecure
        {
            get;
            set;
        }
        [DataMember()]
        public string StrAppVersion
        {
            get;
            set;
        }
        [DataMember()]
        public string StrAppName
        {
            get;
            set;
        }
        [DataMember()]
        public byte ByteAppEdition
        {
            get;
            set;
        }
        [DataMember()]
        public string GoogleDocUserName
        {
            get;
            set;
        }
        [DataMember()]
        public string GoogleDocPassword
        {
            get;
            set;
        }
        [DataMember()]
        public string AccessDb
        {
            get;
            set;
        }
        [DataMember()]
        public string StrRalnedorConnstring
        {
            get;
            set;
        }

        [DataMember()]
        public string StrCallingAppNameforRalnedor
        {
            get;
            set;
        }

        [DataMember()]
        public bool BlnSavetoCentral
        {
            get;
            set;
        }


        [DataMember()]
        public string RangeArray
        {
            get;
            set;
        }

        [DataMember()]
        public bool BlnDebugPromptEach
        {
            get;
            set;
        }

        [DataMember()]
        public bool BlnDebugExitOnfirst
        {
            get;
            set;
        }

        [DataMember()]
        public string StrEmailAddress
        {
            get;
            set;
        }

        [DataMember()]
        public string XmlDataSource
        {
            get;
            set;
        }
        [DataMember()]
        public bool isWebServiceCall
        {
            get;
            set;
        }
        [DataMember()]
        public string strHttpCentralPath
        {
            get;
            set;
        }
        [DataMember()]
        public Dictionary<string, object> Central11LoginCreds
        {
            get;
            set;
        }

       
    }

    /// <summary>
    /// Argument of Record, sent together with an application GUID string.
    /// </summary>
    [DataContract()]
    public class RecordingParameters
    {
        [DataMember()]
        public string Connstring
        {
            get;
            set;
        }

        [DataMember()]
        public string StrTcode
        {
            get;
            set;
        }

        [DataMember()]
        public string StrLocale
        {
            get;
            set;
        }
    }

    #endregion

    #region GuiScriptingChannel interface

    //This class is used to start the main wcf listner process for 32 bit sap gui scripting calls
    public class GuiScriptingChannel
    {
        public static void StartguiScriptingServer()
        {
            // Starts as false so that a failed lookup below still leads to a start attempt.
            bool blnIsRunning = false;

            try
            {
                Process[] processes;
                // Matches by process name without the .exe extension, so any process with that
                // name counts, wherever it was launched from.
                processes = Process.GetProcessesByName("GuiScriptingServer");
                if (processes.Length > 0)
                {
                    // Only the first match is checked; if reading HasExited throws, the catch
                    // below treats the server as not running.
                    if (!processes[0].HasExited)
                    {
                        blnIsRunning = true;
                    }
                }
            }

            catch
            {
                blnIsRunning = false;
            }

            if (!blnIsRunning)
            {
                try
                {
                    // The server executable is expected in a GuiScripting64Bit subfolder beside
                    // this assembly, e.g. assembly folder D gives
                    // D\GuiScripting64Bit\GuiScriptingServer.exe.
                    FileInfo fileInfo = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

                    var dirPath = fileInfo.DirectoryName;

                    var strExepath = dirPath + @"\GuiScripting64Bit\GuiScriptingServer.exe";

                    System.Diagnostics.Process process = new System.Diagnostics.Process();

                    process.StartInfo.FileName = strExepath;
                    // CreateNoWindow takes effect only when UseShellExecute is false, which keeps
                    // the server from opening a console window.
                    process.StartInfo.UseShellExecute = false;

                    process.StartInfo.CreateNoWindow = true;

                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    // Major version 6 and above is Windows Vista and later, where the process
                    // token's administrator role can be checked.
                    if (System.Environment.OSVersion.Version.Major >= 6)
                    {
                        WindowsIdentity identity = WindowsIdentity.GetCurrent();
                        WindowsPrincipal principal = new WindowsPrincipal(identity);
                        if (principal.IsInRole(WindowsBuiltInRole.Administrator))
                        {

                            process.StartInfo.Verb = "runas";

                        }
                    }

                    // Any failure here, such as a missing executable, is swallowed, so the caller
                    // gets no sign that the server did not start.
                    process.Start();

                }

                catch
                {
                }

            }
        }

        /// <summary>
        /// Kills only the first process named GuiScriptingServer, and any exception from the lookup
        /// or the kill is swallowed.
        /// </summary>
        public static void StopLicServer()
        {

            try
            {
                Process[] processes;
                processes = Process.GetProcessesByName("GuiScriptingServer");

                if (processes.Length > 0)
                {
                    processes[0].Kill();

                    // Kill returns before the process has ended, so this loop polls HasExited
                    // without sleeping until termination completes, keeping the method from
                    // returning while the process is still alive.
                    while (processes[0].HasExited == false)
                    {
                    }
                }
            }

            catch
            {

            }
        }

    }


    #endregion

}
