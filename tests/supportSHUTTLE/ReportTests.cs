/*
 * Runs the support report generator in process through ParseConfig.Parse, with Common.XmlFilePath
 * pointing at a config folder. The report XML it writes under the user's documents folder is then
 * checked. RunReport prepends the stubs/Explorer folder, found by walking up from the output
 * folder, to PATH and resets ErrorObject. A background thread closes the Success or Error box each
 * run ends with and records its title, and the newest report is loaded and deleted. Other tests
 * create and remove current-user registry keys to check MyRegistry and Addin, and one starts the
 * program under mono to read back its command-line parameters.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace supportSHUTTLE.Tests
{
    // One class, so that the tests that share the registry keys and the report folder run one at a time.
    public class ReportTests
    {
        /// <summary>
        /// Both paths are opened under HKEY_CURRENT_USER, so the tests need no machine-wide rights.
        /// </summary>
        const string AddIns = @"SOFTWARE\Microsoft\Office\Excel\AddIns\";
        const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        // The test output folder holds the shipped supportconfig.xml, .xsd, .xsl and .css.
        static readonly string Shipped = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Environment.SpecialFolder.Personal resolves to HOME under Mono, which is why the
        /// command-line test sets HOME to reach its own report folder.
        /// </summary>
        static readonly string ReportFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TalbeRen", "SupportInfo");

        [Fact]
        public void ReportHoldsEveryShippedCategoryWithThisMachinesValues()
        {
            // A throwaway install folder with one file, which the report must list as the
            // product's file.
            string installFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(Path.Combine(installFolder, "TxShuttle.ini"), "x");
            // An Uninstall entry for TxShuttle; version 2.5.1 is expected in both appversioninfo
            // and productvinfo.
            using (RegistryKey product = Registry.CurrentUser.CreateSubKey(Uninstall + "TxShuttle"))
            {
                product.SetValue("DisplayName", "TxShuttle");
                product.SetValue("DisplayVersion", "2.5.1");
                product.SetValue("InstallLocation", installFolder);
            }
            try
            {
                // Runs with the shipped folder, which RunReport leaves in place.
                XElement report = RunReport(Shipped).Root;

                string[] categories = XDocument.Load(Path.Combine(Shipped, "supportconfig.xml")).Root.Elements().Select(e => e.Name.LocalName).ToArray();
                // The report holds headerdata, then each category in config order, then
                // footerdata.
                Assert.Equal(new[] { "headerdata" }.Concat(categories).Concat(new[] { "footerdata" }), report.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("supportSHUTTLE", (string)report.Element("headerdata").Element("Header"));
                Assert.StartsWith("COPYRIGHT", (string)report.Element("footerdata").Element("CopyRight"));
                Assert.Equal("2.5.1", (string)report.Element("appversioninfo").Elements("Application").Single(a => (string)a.Element("Name") == "TxShuttle").Element("Value"));
                XElement txShuttle = report.Element("productvinfo").Element("Product");
                Assert.Equal("2.5.1", (string)txShuttle.Element("Value"));
                Assert.Equal("TxShuttle.ini", (string)txShuttle.Element("FileInfo").Element("Name"));
                Assert.Equal(Environment.UserName, (string)report.Element("user").Element("info").Element("Value"));
                Assert.True(File.Exists(Path.Combine(ReportFolder, "supportshuttle.xsl")) && File.Exists(Path.Combine(ReportFolder, "supportshuttle.css")));
            }
            finally
            {
                // In finally, so the registration and folder go even when an assertion fails.
                Registry.CurrentUser.DeleteSubKeyTree(Uninstall + "TxShuttle");
                Directory.Delete(installFolder, true);
            }
        }

        [Fact]
        public void CategoriesMustStartWithAppVersionInfoAndBeKnown()
        {
            // Any other category first closes the report's root: nothing after the header is written.
            XElement report = RunReport(WriteConfig("<envsettings><item read='true'>regional</item></envsettings><appversioninfo><item read='true'>sapserver</item></appversioninfo>"), "Error").Root;
            // Only the header survives.
            Assert.Equal(new[] { "headerdata" }, report.Elements().Select(e => e.Name.LocalName));

            // An unknown category ends the report where it stands.
            report = RunReport(WriteConfig("<appversioninfo><item read='true'>sapserver</item></appversioninfo><printers><item read='true'>default</item></printers><user><item read='true' /></user>"), "Error").Root;
            Assert.Equal(new[] { "headerdata", "appversioninfo" }, report.Elements().Select(e => e.Name.LocalName));
            // The sapserver item is still written before the unknown category stops the run.
            Assert.Equal("Disconnected, User not logged on.", (string)report.Element("appversioninfo").Element("Application").Element("Value"));
        }

        [Fact]
        public void SchemaErrorEndsTheReport()
        {
            // read='yes' breaks the shipped schema in the user category: the report keeps an empty
            // user element, drops everything after it, and ErrorObject carries the message.
            XElement report = RunReport(WriteConfig("<appversioninfo><item read='true'>sapserver</item></appversioninfo><user><item read='yes' /></user><assemblies><item read='true'>x</item></assemblies>"), "Error").Root;
            Assert.Equal(new[] { "headerdata", "appversioninfo", "user" }, report.Elements().Select(e => e.Name.LocalName));
            Assert.Empty(report.Element("user").Elements());
            Assert.Contains("XML file is not in consistent state.", ErrorObject.Message);
        }

        [Fact]
        public void RegistryKeyLookup()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\supportSHUTTLE.Tests"))
            {
                // Written as a string, so the lookup returns the text "3".
                key.SetValue("LogLevel", "3");
            }
            try
            {
                Assert.Equal("3", MyRegistry.GetKeyValue(@"HKEY_CURRENT_USER\Software\supportSHUTTLE.Tests\LogLevel"));
                // A missing value and a missing key give the same text, and an unknown hive gives
                // "Error Description".
                Assert.Equal("Registry key does not exist.", MyRegistry.GetKeyValue(@"HKEY_CURRENT_USER\Software\supportSHUTTLE.Tests\LogFile"));
                Assert.Equal("Registry key does not exist.", MyRegistry.GetKeyValue(@"HKEY_CURRENT_USER\Software\supportSHUTTLE.Tests.None\LogLevel"));
                Assert.Equal("Error Description", MyRegistry.GetKeyValue(@"HKEY_NOWHERE\Software\supportSHUTTLE.Tests\LogLevel"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\supportSHUTTLE.Tests");
            }
        }

        [Fact]
        public void AddinStatusFromLoadBehavior()
        {
            // LoadBehavior 3 reads as ENABLED; the 2 set on the next line reads as DISABLED.
            Registry.CurrentUser.CreateSubKey(AddIns + "TxRunner.AddinModule").SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
            // The query add-in is missing; its older registration is read instead.
            Registry.CurrentUser.CreateSubKey(AddIns + "Talberen.Athena.AthenaRunnerAddIn.Connect").SetValue("LoadBehavior", 2, RegistryValueKind.DWord);
            try
            {
                Assert.Equal("ENABLED", Addin.CheckXLAddinStatus(Addin.AddinType.RUNNER_For_TRANSACTION));
                Assert.Equal("DISABLED", Addin.CheckXLAddinStatus(Addin.AddinType.RUNNER_For_QUERY));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(AddIns + "TxRunner.AddinModule");
                Registry.CurrentUser.DeleteSubKeyTree(AddIns + "Talberen.Athena.AthenaRunnerAddIn.Connect");
            }
            // Once its key is deleted, the add-in reads as not installed.
            Assert.Equal("Not Installed", Addin.CheckXLAddinStatus(Addin.AddinType.RUNNER_For_TRANSACTION));
        }

        [Fact]
        public void CommandLineParametersAreReported()
        {
            // The parameters come from the process's own command line, so the program runs as a user
            // starts it, from a copy beside its own config and with its own home folder for the report.
            string folder = WriteConfig("<appversioninfo /><cmdparams><item read='true' /></cmdparams>");
            foreach (string file in new[] { "supportSHUTTLE.exe", "MSScriptControl.dll" })
            {
                File.Copy(Path.Combine(Shipped, file), Path.Combine(folder, file));
            }
            // Session{user:alice;client:100} is expected to come back as header Session with two
            // name and value pairs.
            ProcessStartInfo start = new ProcessStartInfo("mono", "supportSHUTTLE.exe \"Session{user:alice;client:100}\"") { WorkingDirectory = folder, UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = folder;
            // MONO_IOMAP=all lets Mono resolve file paths regardless of case and separator.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                XDocument report = null;
                // Polls up to 600 times at 100 ms, about 60 s. A missing folder or a report still
                // being written throws, and the loop tries again.
                for (int i = 0; i < 600 && report == null; i++)
                {
                    Thread.Sleep(100);
                    try
                    {
                        report = XDocument.Load(Directory.GetFiles(Path.Combine(folder, "TalbeRen", "SupportInfo"), "*.xml").Single());
                    }
                    catch (Exception)
                    {
                    }
                }
                // The report is complete before the message box shows; the box is not waited for.
                program.Kill();
                // Waiting for exit before deleting keeps the folder from being removed while the
                // program still has files in it.
                program.WaitForExit();
                Directory.Delete(folder, true);

                XElement param = report.Root.Element("cmdparams").Element("Param");
                Assert.Equal("Session", (string)param.Element("Header"));
                Assert.Equal(new[] { "user=alice", "client=100" }, param.Elements("Data").Select(d => (string)d.Element("Name") + "=" + (string)d.Element("Value")));
            }
        }

        // A folder with a config of the given categories and the shipped schema.
        static string WriteConfig(string categories)
        {
            // A fresh folder per call, which RunReport deletes after the run.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(Path.Combine(folder, "supportconfig.xml"), "<supportshuttle>" + categories + "</supportshuttle>");
            File.Copy(Path.Combine(Shipped, "supportconfig.xsd"), Path.Combine(folder, "supportconfig.xsd"));
            return folder;
        }

        /// <summary>
        /// Written by the closer thread and read after Parse returns.
        /// </summary>
        static string shownBox;

        // Runs the report job as Program.Main does, with the Explorer stand-in on PATH, closes the
        // message box it ends with as a user would, checks its title, and returns (and removes) the report.
        static XDocument RunReport(string configFolder, string box = "Success")
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder one parent at a time until a stubs/Explorer folder
            // is found.
            while (!Directory.Exists(Path.Combine(root, "stubs", "Explorer")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "Explorer") + Path.PathSeparator + path);
            // Common.XmlFilePath and ErrorObject are static, so each run resets them.
            Common.XmlFilePath = configFolder;
            ErrorObject.Number = 0;
            ErrorObject.Message = string.Empty;
            shownBox = null;
            // A background thread, so it never keeps the test process alive.
            Thread closer = new Thread(CloseMessageBox) { IsBackground = true };
            closer.Start();
            try
            {
                new ParseConfig().Parse();
                // Parse returns only after the closer has closed the box, so shownBox is already
                // set.
                Assert.Equal(box, shownBox);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                if (configFolder != Shipped)
                {
                    Directory.Delete(configFolder, true);
                }
            }
            // The newest matching report by write time is taken as this run's output.
            FileInfo report = new DirectoryInfo(ReportFolder).GetFiles("supportSHUTTLE_*.xml").OrderBy(f => f.LastWriteTimeUtc).Last();
            XDocument document = XDocument.Load(report.FullName);
            report.Delete();
            return document;
        }

        static void CloseMessageBox()
        {
            while (true)
            {
                Thread.Sleep(100);
                try
                {
                    // OpenForms is read from this thread while the window thread changes it, so
                    // enumeration can throw InvalidOperationException; the catch below tries again
                    // on the next pass.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Success" || f.Text == "Error");
                    if (box != null)
                    {
                        shownBox = box.Text;
                        // BeginInvoke runs Close on the thread that owns the box.
                        box.BeginInvoke(new MethodInvoker(box.Close));
                        return;
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}
