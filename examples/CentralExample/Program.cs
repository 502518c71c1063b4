// Example of the Central controller and documents (007): does the calling program's part against
// the stand-in servers: registers the product, signs in, loads roles, defaults and libraries
// (with the progress dialog), puts documents on the server through their own uploads, then runs
// the controller's and the documents' jobs and prints what the server holds afterwards.
// Usage: CentralExample [siteUrl] [domain\user] [password]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Talberen.Client.Central;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Utilities;

namespace CentralExample
{
    /// <summary>
    /// Main runs every step through Show, so a failing step is printed and the next one still runs.
    /// All steps share the controller singleton and the work folder, and later steps read back what
    /// earlier uploads put on the server, so the order of the steps matters.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Runs one step and prints its result after the step name. Any exception is caught and
        /// printed instead, so no single step can end Main. A null result prints as an empty text.
        /// </summary>
        static void Show(string job, Func<object> run)
        {
            try
            {
                Console.WriteLine(job + ": " + run());
            }
            catch (Exception ex)
            {
                // Only the first inner exception's message is added; deeper inner exceptions are
                // not shown.
                Console.WriteLine(job + ": FAILED " + ex.GetType().Name + ": " + ex.Message + (ex.InnerException != null ? " <- " + ex.InnerException.Message : ""));
            }
        }

        /// <summary>
        /// The main thread runs in a single-threaded apartment, which the Windows Forms control
        /// created by the installed context expects.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Turning this off keeps Windows Forms from replacing the context set on the next line
            // with its own when a control is first created.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The context is installed before any command runs, so the subcommands and every step
            // below use it.
            SynchronizationContext.SetSynchronizationContext(new WindowOrWorkerContext());
            // The first argument selects a command. The commands read the site from index 1,
            // whereas the default path below reads it from index 0.
            if (args.Length > 0 && args[0] == "controls") return ControlsCommand.Run(args);
            if (args.Length > 0 && args[0] == "dialogs") return DialogsCommand.Run(args);
            if (args.Length > 0 && args[0] == "wizards") return WizardsCommand.Run(args);
            // Any argument that is missing falls back to its default.
            string site = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/sites/central";
            string user = args.Length > 1 ? args[1] : "TALBEREN\\alice";
            string password = args.Length > 2 ? args[2] : "secret";
            var central = CentralController.Instance;
            // The user argument needs a backslash: the Split gives the domain at index 0 and the
            // user name at index 1. Without a backslash the index 1 lookup throws here, outside
            // Show, before any step runs. The dictionary is used again by GetLMSUrl near the end.
            var conn = new Dictionary<string, object>
            {
                { "EnterpriseLicType", "CENTRALONPREMISE" }, { "CentralURL", site }, { "Credentials", "Network" },
                { "UserName", user.Split('\\')[1] }, { "Password", password }, { "Domain", user.Split('\\')[0] }
            };
            // The product is registered before Login, as the sign-in in SignIn.Run does too.
            Show("SetProductInfo", () => { central.SetProductInfo("TRANSACTIONSHUTTLE", EnuCallingApp.transactionSHUTTLE, "1.0"); return central.CallingProductInfo.ProductName + " " + central.CallingProductInfo.ProductId; });
            Show("Login", () => { central.Login(conn, false); return central.LoggedIn + " at " + central.SiteURL + " (" + central.AuthenticationType + ")"; });
            // The roles and the data files default printed here are read after the call has loaded
            // them.
            Show("GetUserRolesDefaultsAndTasks", () => { central.GetUserRolesDefaultsAndTasks(); return "runner " + Roles.CurrentUersRoles.Runner + ", data files default " + central.UserDefaultsInstance.DataFilesPath.Path; });
            // The folder is reused across runs, and the local helper overwrites its files each
            // time.
            string work = Path.Combine(Path.GetTempPath(), "CentralExample");
            Directory.CreateDirectory(work);
            Func<string, string, string> local = (name, text) => { string path = Path.Combine(work, name); File.WriteAllText(path, text); return path; };
            // Builds server URLs from central.SiteURL, which Login sets, so it is only called
            // after Login.
            Func<string, string> server = x => UtilityFunctions.CombineUrl(central.SiteURL, x);
            Func<string, string, string> prop = (url, key) => central.GetDocumentPropertiesByKey(url, key);
            // DownloadFileToDraftsFolder and the data dictionary step later rely on this draft
            // folder.
            Show("InitializeCurrentInstanceDraft", () => { DocLib.InitializeCurrentInstanceDraft(work); return DocLib.InstanceDraftFolderPath; });

            // The documents go to the server the way the cloud sign-in publishes them, one upload each.
            var template = new TxTemplateDoc { FileName = local("Orders.xltx", "orders template"), FileDestination = server("Data Templates/Orders.xltx"), Title = "Orders template", ShuttleFilePath = server("ShuttleFiles/Orders.TxR") };
            // The data file and the template name the same ShuttleFilePath, which is also the
            // script's FileDestination below.
            var dataFile = new TxDataFileDoc { FileName = local("Orders.xlsx", "orders, first run"), FileDestination = server("DataFiles/Orders.xlsx"), Title = "Orders", ShuttleFilePath = server("ShuttleFiles/Orders.TxR"), Comments = "month end" };
            var queryTemplate = new QsTemplateDoc11 { FileName = local("Stock.qst", "stock template"), FileDestination = server("QueryTemplates/Stock.qst") };
            // First creates an empty file so that its path is known. The next line then replaces
            // the contents.
            var multiple = local("Orders.TxR(multi)", "");
            // Writes, with its schema, a "Files" table holding one row: the script's name and its
            // server URL. The Open ShuttleFileDoc step reads this back through DtMetaInfo and
            // prints the FileName column.
            new DataTable("Files") { Columns = { "FileName", "FilePath" }, Rows = { { "Orders.TxR", server("ShuttleFiles/Orders.TxR") } } }.WriteXml(multiple, XmlWriteMode.WriteSchema);
            var multiDoc = new MultiplralneDorFileDoc { FileName = multiple, FileDestination = server("MultiplralneDorFiles/Orders.TxR(multi)"), Title = "Orders scripts" };
            // The script's MetaInfoFilePath points at the destination of the multiple-script
            // document.
            var script = new ShuttleFileDoc { FileName = local("Orders.TxR", "orders script"), FileDestination = server("ShuttleFiles/Orders.TxR"), Title = "Orders script", AutoPost = true, MetaInfoFilePath = multiDoc.FileDestination };
            // multiDoc is uploaded before the script that refers to it. Each upload is checked by
            // reading its Title back from the server.
            foreach (Document doc in new Document[] { template, dataFile, queryTemplate, multiDoc, script })
                Show("UploadDoconOffice365 " + doc.GetType().Name, () => { doc.UploadDoconOffice365(); return doc.FileDestination + " title " + prop(doc.FileDestination, "Title"); });
            Show("QueryInputFiles upload", () =>
            {
                // The table's LocalPath and ServerPath columns are the same ones the Open
                // QsInputFileDocs11 step prints.
                var inputs = new QsInputFileDocs11 { ServerFilePaths = new DataTable { Columns = { "LocalPath", "ServerPath" } } };
                inputs.ServerFilePaths.Rows.Add(local("Plants.txt", "1000 2000"), server("QueryInputFiles/Stock/Plants.txt"));
                inputs.UploadDoconOffice365();
                return server("QueryInputFiles/Stock/Plants.txt") + " title " + prop(server("QueryInputFiles/Stock/Plants.txt"), "Title");
            });

            // Shows the "month end" comment and the version as they stand before UploadDocAfterRun
            // re-uploads the same destination.
            Show("GetDocumentPropertiesByKey", () => "Comments=" + prop(dataFile.FileDestination, "Comments") + ", version " + prop(dataFile.FileDestination, "_UIVersionString"));
            Show("GetMultiplralneDorFilePath", () => central.GetMultiplralneDorFilePath(multiDoc.FileDestination));
            Show("DownloadFileToDraftsFolder", () => { string path = DocLib.DownloadFileToDraftsFolder(dataFile.FileDestination); return path + ": " + File.ReadAllText(path); });
            // Reads the whole stream returned for the template's URL as text.
            Show("GetFileForMultipleScrips", () => new StreamReader(DocLib.GetFileForMultipleScrips(template.FileDestination)).ReadToEnd());

            // Open takes its URL from the dictionary it is given. The result reports whether Open
            // added a "DataStream" entry to that same dictionary, which WizardsCommand reads the
            // data from.
            Show("Open TxDataFileDoc", () => { var doc = new TxDataFileDoc(); var props = new Dictionary<string, object> { { "DataFileURL", dataFile.FileDestination } }; doc.Open(props); return doc.Title + ", comments " + doc.Comments + ", shuttle " + doc.ShuttleFilePath + ", stream " + props.ContainsKey("DataStream"); });
            // GetGrantedAction is given the data file before FileActions.Submit is read.
            Show("Open ShuttleFileDoc", () => { var doc = new ShuttleFileDoc(); doc.Open(new Dictionary<string, object> { { "FILEURL", script.FileDestination } }); doc.GetGrantedAction(dataFile); return doc.Title + ", auto post " + doc.AutoPost + ", scripts of its multiple script: " + string.Join(", ", doc.DtMetaInfo.Rows.Cast<DataRow>().Select(r => r["FileName"])) + ", may submit " + doc.FileActions.Submit; });
            // The template is opened with the key "DataTemplateURL", whereas the other document
            // types here use "FILEURL".
            Show("Open TxTemplateDoc", () => { var doc = new TxTemplateDoc(); var props = new Dictionary<string, object> { { "DataTemplateURL", template.FileDestination } }; doc.Open(props); return doc.Title + ", version " + doc.Version + ", shuttle " + doc.ShuttleFilePath; });
            Show("Open QsTemplateDoc11", () => { var doc = new QsTemplateDoc11(); doc.Open(new Dictionary<string, object> { { "FILEURL", queryTemplate.FileDestination } }); return doc.FileName + ", created by " + doc.CreatedBy + ", version " + doc.Version; });
            Show("Open QsDataFileDoc11", () => { var doc = new QsDataFileDoc11(); doc.Open(new Dictionary<string, object> { { "FILEURL", dataFile.FileDestination } }); return doc.FileName + ", title " + doc.Title; });
            // Given the input folder URL rather than a file, and prints each row as server path to
            // local path.
            Show("Open QsInputFileDocs11", () => { var doc = new QsInputFileDocs11(); doc.Open(new Dictionary<string, object> { { "FILEURL", server("QueryInputFiles/Stock") } }); return string.Join(", ", doc.ServerFilePaths.Rows.Cast<DataRow>().Select(r => r["ServerPath"] + " -> " + r["LocalPath"])); });
            Show("QsDataDictionaryDoc11", () =>
            {
                // The dictionary file is written into the draft folder under the same Name as the
                // document, before that document is uploaded.
                File.WriteAllText(DocLib.InstanceDraftFolderPath + "Stock.dd", "<dictionary/>");
                var dictionary = new QsDataDictionaryDoc11 { Name = "Stock.dd", SAPSystemID = "PRD", SAPClient = "100" };
                dictionary.UploadDoconOffice365();
                // This second instance is given only the Name. The concatenation runs left to
                // right, so SAPSystemID is read only after GetLatestVersionFromServer and
                // GetNextUploadVersion have run.
                var latest = new QsDataDictionaryDoc11 { Name = "Stock.dd" };
                return "server version " + latest.GetLatestVersionFromServer() + ", next " + latest.GetNextUploadVersion() + ", system " + latest.SAPSystemID + ", newer than local " + latest.DownloadLatest() + ", zip upload " + latest.UploadDataDictionary();
            });

            Show("CentralZipDoc upload", () =>
            {
                // Lists the file names in CENTRALZipFiles as the last segment of each item's
                // ows_FileRef.
                Func<List<string>> zips = () => central.objContext.GetItems(new Uri(server("CENTRALZipFiles"))).ItemList.Select(i => i.Properties["ows_FileRef"].ToString().Split('/').Last()).ToList();
                // The snapshot taken before the upload lets the step find the one zip that it
                // adds.
                var before = zips();
                var zip = new CentralZipDoc();
                // Opened with no properties before the XML and the zip are built.
                zip.Open(null);
                zip.CreateXMLForUpload(new List<Document> { dataFile, template });
                // Each key is a server destination and each value is the local file going with it.
                zip.ZipFiles(new Hashtable { { dataFile.FileDestination, dataFile.FileName }, { template.FileDestination, template.FileName } });
                zip.UploadDoc();
                // Single throws when no new zip appears or when more than one appears, and Show
                // reports that as a failure.
                string added = zips().Except(before).Single();
                var entries = new ZipFile(central.objContext.GetDocument(new Uri(server("CENTRALZipFiles/" + added))).FileStream).Cast<ZipEntry>().Select(e => e.Name);
                return "CENTRALZipFiles/" + added + " holds " + string.Join(", ", entries);
            });

            Show("UploadDocAfterRun", () =>
            {
                // Sets FileLocalPath, not FileName, and aims at the data file's destination, so it
                // replaces that server file with new content and the comment "run done".
                var run = new TxDataFileDoc { FileLocalPath = local("Orders-run.xlsx", "orders, after the run"), FileDestination = dataFile.FileDestination, Title = "Orders", Comments = "run done" };
                run.UploadDocAfterRun();
                // The content, comments and version read here can be compared with the
                // GetDocumentPropertiesByKey step above.
                return "server file: " + new StreamReader(central.objContext.GetDocument(new Uri(dataFile.FileDestination)).FileStream).ReadToEnd() + ", comments " + prop(dataFile.FileDestination, "Comments") + ", version " + prop(dataFile.FileDestination, "_UIVersionString");
            });
            Show("UploadDocAfterRun to a library the server lacks", () =>
            {
                var run = new TxDataFileDoc { FileLocalPath = local("Lost.xlsx", "lost"), FileDestination = server("NoSuchLibrary/Lost.xlsx"), Title = "Lost" };
                // The failure is caught inside the step so that the step still goes on to read the
                // cache.
                try { run.UploadDocAfterRun(); } catch (Exception ex) { Console.WriteLine("  upload failed: " + ex.Message); }
                var cache = new CachedDataFileUpload();
                cache.ReadXml();
                // Keeps only the FILEDETAIL entries whose SITE equals the current site URL. An
                // entry missing one of the three child elements makes the step throw.
                return "cached: " + string.Join(", ", cache.FileDocument.Root.Elements("FILEDETAIL").Where(x => x.Element("SITE").Value == central.SiteURL).Select(x => x.Element("LOCALDATAFILENAME").Value + " -> " + x.Element("FILEDESTINATION").Value));
            });

            Show("CentralControlledFeatures", () => new CentralControlledFeatures().GetFeature("IDDD_BackupSAPData"));
            // Passes the same connection dictionary that Login used.
            Show("GetLMSUrl", () => central.GetLMSUrl(conn));
            Show("DeleteCurrentInstanceDraft", () => { DocLib.DeleteCurrentInstanceDraft(); return Directory.Exists(DocLib.InstanceDraftFolderPath) ? "still there" : "deleted"; });
            // LogOut runs last because every earlier step needs the session.
            Show("LogOut", () => { central.LogOut(); return central.LoggedIn; });
            // Returns 0 even when steps failed, since Show catches their exceptions.
            return 0;
        }
    }
}
