/*
 * Signs in through SignIn.Run, then prepares a temp working folder and puts sample data files on
 * the server before any dialog opens. Each dialog then runs through Show, so a failure or a cancel
 * prints one line and the next job still starts. The order matters at the end: LaunchSubSites logs
 * out and signs in again, and the final LogOut ends whichever session is current at that point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Talberen.Client.Central;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.UserControls;
using Talberen.Client.Central.Utilities;

namespace CentralExample
{
    // The "dialogs" command: opens 007's dialogs from where a calling program opens them, after
    // signing in and putting a few data files on the server; the user clicks through each modal
    // dialog and the command prints what it gave back.
    // Usage: CentralExample dialogs [siteUrl] [domain\user] [password]
    static class DialogsCommand
    {
        /// <summary>
        /// Prints the job's result, or on an exception its type, its message and, after " &lt;- ",
        /// the message of the inner exception (one level only), so a wrapped server error stays
        /// visible.
        /// </summary>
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

        public static int Run(string[] args)
        {
            var central = SignIn.Run(args);
            // The working folder under the temp path; CreateDirectory does nothing if it already
            // exists.
            string site = central.SiteURL, work = Path.Combine(Path.GetTempPath(), "CentralExample");
            Directory.CreateDirectory(work);
            // Called with the working folder before any DocLib or TxDataFileDoc is used below.
            DocLib.InitializeCurrentInstanceDraft(work);
            // Writes a file whose content is its own name, overwriting any earlier one, and
            // returns its full path.
            Func<string, string> local = name => { string path = Path.Combine(work, name); File.WriteAllText(path, name); return path; };
            // Path.GetFileName drops the subfolder only for the local copy, so "2026/March.xlsx"
            // is written locally as March.xlsx but uploaded into a DataFiles subfolder. These
            // uploads run outside Show, so a failing one ends the command with the exception.
            foreach (string name in new[] { "Budget.xlsx", "Orders.xlsx", "Stock.xlsx", "Notes.txt", "2026/March.xlsx" })
                new TxDataFileDoc { FileName = local(Path.GetFileName(name)), FileDestination = UtilityFunctions.CombineUrl(site, "DataFiles/" + name), Title = name, ShuttleFilePath = UtilityFunctions.CombineUrl(site, "ShuttleFiles/Orders.TxR") }.UploadDoconOffice365();
            Console.WriteLine("Data files on the server: Budget, Orders, Stock (.xlsx), Notes.txt, 2026/March.xlsx");

            Show("DocLib.ShowOpenFileDialog (open a data file)", () =>
            {
                var lib = new DocLib();
                string url = lib.ShowOpenFileDialog((int)DocLib.EnuFileType.DataFile, ".xlsx,.xls");
                return url + " in library " + lib.Title + " (" + lib.Path + ")";
            });
            Show("DocLib.OpenFileDialog (open a file of a folder)", () =>
            {
                var picked = new DocLib().OpenFileDialog((int)DocLib.EnuFileType.DataFile, ".xlsx", null);
                // A null result means the dialog was cancelled; otherwise each returned key and
                // value is printed.
                return picked == null ? "cancelled" : string.Join(", ", picked.Select(p => p.Key + "=" + p.Value));
            });
            Show("UtilityFunctions.SelectFromDocLibrary (pick a folder)", () =>
            {
                // Both strings start empty and are passed by ref, so the call writes the chosen
                // folder and its id into them.
                string path = string.Empty, id = string.Empty;
                UtilityFunctions.SelectFromDocLibrary(DocLib.EnuFileType.DataFile, true, true, ref path, new DocLib(), ref id);
                return path + " id " + id;
            });
            Show("TxDataFileDoc.TrackFile (save to Central)", () =>
            {
                var doc = new TxDataFileDoc { FileName = local("Forecast.xlsx") };
                bool saved = doc.TrackFile();
                // FileDestination and the server-side title are read only when TrackFile returns
                // true; on false only "saved False" prints.
                return "saved " + saved + (saved ? ": " + doc.FileDestination + ", title on the server " + central.GetDocumentPropertiesByKey(doc.FileDestination, "Title") : "");
            });
            Show("DlgSystemUsageLevelSettings (from the query panel's usage link)", () =>
            {
                // The settings the usage-level dialog can change live on this query object, so
                // they are read back from it after the host window closes.
                var query = new QueryFileDoc11 { FileName = local("Stock.qsq"), QueryTemplatePath = "Stock.qst", SystemUsageLevel = Document.EnuQuerySystemUsageLevel.Medium };
                var panel = new UcES_Tx { CallingApp = EnuCallingApp.querySHUTTLE, RalnedorStructureQs = new CentralQueryStructure { QueryFileDoc = query } };
                using (var host = new Form { Text = "Query panel", ClientSize = new System.Drawing.Size(460, 150) })
                {
                    host.Controls.Add(panel);
                    // The button's DialogResult of OK closes the modal host window when clicked.
                    host.Controls.Add(new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom });
                    panel.FillData_Qs();
                    host.ShowDialog();
                }
                return "usage level " + query.SystemUsageLevel + ", rows " + query.MaxResultRows + ", time out " + query.TimeOut;
            });
            Show("DlgRalneDorInfo (message with the user profile link)", () =>
            {
                var info = new DlgRalneDorInfo(EnuCallingApp.transactionSHUTTLE) { Message = "The data file is saved on the Central site." };
                return info.ShowDialog();
            });
            Show("LaunchAttachmentLink", () => { central.LaunchAttachmentLink(UtilityFunctions.CombineUrl(site, "_layouts/Talberen.Central/SupportingDocs.aspx?ItemId=1")); return "closed"; });
            Show("UtilityFunctions.ShowError", () => { UtilityFunctions.ShowError("The server refused the file.", null); return "closed"; });
            // Last, as the user badge's "ChangeSite" does in the host: log out, pick a site, sign in there.
            Show("LaunchSubSites (pick a site)", () =>
            {
                bool cancelled;
                // The user is split on the backslash: the name comes after it, the domain before.
                // A user with no backslash makes Split('\\')[1] throw, and Show prints the job as
                // failed.
                var conn = new Dictionary<string, object> { { "Credentials", "Network" }, { "UserName", (args.Length > 2 ? args[2] : "TALBEREN\\alice").Split('\\')[1] }, { "Password", args.Length > 3 ? args[3] : "secret" }, { "Domain", (args.Length > 2 ? args[2] : "TALBEREN\\alice").Split('\\')[0] } };
                central.LogOut();
                // One site entry, with any trailing slash trimmed from the URL.
                bool loggedIn = central.LaunchSubSites(conn, new[] { "<Site><Urls>" + site.TrimEnd('/') + "</Urls><AuthMode>ONPREMISEWSP</AuthMode></Site>" }, out cancelled);
                if (!loggedIn) return "logged in False, cancelled " + cancelled;
                // Loads the user's defaults, so UserDefaultsInstance.DataFilesPath can be read on
                // the next line.
                central.GetUserRolesDefaultsAndTasks();
                return "logged in at " + central.SiteURL + ", data files default " + central.UserDefaultsInstance.DataFilesPath.Path;
            });
            // Runs whatever the jobs did, since Show catches their exceptions, and ends the
            // current session.
            central.LogOut();
            return 0;
        }
    }
}
