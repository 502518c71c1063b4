/*
 * Tests the client controller for a document server. It signs the controller in once, then checks
 * opening, drafts, zip uploads, uploads after a run, site configuration, user defaults, library
 * paths, name checks and granted actions. The controller singleton and the static work folder are
 * shared by every test in the class. Other classes in the same collection share them too. The
 * constructor's lock and its LoggedIn check make every later instance reuse the first sign-in.
 * Local writes files into the work folder, PublishedDataFile uploads one as a data file, and
 * Answering closes the message boxes that validators raise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Talberen.Central.Client.Tests;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Utilities;
using Xunit;

namespace Talberen.Client.Central.Tests
{
    /// <summary>The controller signed in once, as alice, against the Central stand-in of the "Central store" fixture.</summary>
    [Collection("Central store")]
    public class CentralControllerTests
    {
        /// <summary>
        /// Ends in a slash so that library URLs are built by appending names; for example, Site +
        /// "DataFiles" is the path the library tests expect.
        /// </summary>
        const string Site = CentralStore.Site + "/";
        static readonly object sync = new object();
        /// <summary>
        /// One temporary folder per process, named with a dashless GUID. It serves both for local
        /// files and as the drafts folder, and nothing here deletes it.
        /// </summary>
        static readonly string work = Path.Combine(Path.GetTempPath(), "central-007-" + Guid.NewGuid().ToString("N"));

        public CentralControllerTests()
        {
            // xUnit constructs a new instance for each test, and ControlsTests constructs one as
            // well. The lock serializes these constructors so that only the first one to find the
            // controller signed out runs Login.
            lock (sync)
            {
                var central = CentralController.Instance;
                // Created before the LoggedIn check, so the folder exists whichever instance comes
                // first.
                Directory.CreateDirectory(work);
                // Later instances keep the first sign-in and its drafts folder.
                if (central.LoggedIn) return;
                // The progress dialog is closed through the window system's context, as in the host.
                SynchronizationContext.SetSynchronizationContext(null);
                // Set before Login so the sign-in runs as this product; the login test then
                // expects the product name "TRANSACTION".
                central.SetProductInfo("TRANSACTIONSHUTTLE", EnuCallingApp.transactionSHUTTLE, "1.0");
                // The settings Login reads: an on-premise license type, the site, network
                // credentials, user, password and domain.
                central.Login(new Dictionary<string, object> { { "EnterpriseLicType", "CENTRALONPREMISE" }, { "CentralURL", CentralStore.Site },
                    { "Credentials", "Network" }, { "UserName", "alice" }, { "Password", "pw" }, { "Domain", "TALBEREN" } }, false);
                // Loads the roles, default paths and tasks that the tests below read from Roles
                // and UserDefaultsInstance.
                central.GetUserRolesDefaultsAndTasks();
                // DownloadFileToDraftsFolder writes into this folder.
                DocLib.InitializeCurrentInstanceDraft(work);
            }
        }

        /// <summary>
        /// Overwrites any earlier file of that name and returns its full path, so a test that
        /// reuses a name replaces the content.
        /// </summary>
        static string Local(string name, string text)
        {
            string path = Path.Combine(work, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Reads from the stream's current position to its end and leaves the stream open.
        /// </summary>
        static string Read(Stream stream) { return new StreamReader(stream).ReadToEnd(); }

        /// <summary>
        /// Uploads a local file to the DataFiles library, with the name as title, "c1" as comments
        /// and a fixed script path. For example, "open.xlsx" becomes Site + "DataFiles/open.xlsx".
        /// </summary>
        static TxDataFileDoc PublishedDataFile(string name, string text)
        {
            var doc = new TxDataFileDoc { FileName = Local(name, text), FileDestination = Site + "DataFiles/" + name, Title = name, Comments = "c1", ShuttleFilePath = Site + "ShuttleFiles/a.TxR" };
            doc.UploadDoconOffice365();
            return doc;
        }

        /// <summary>Runs a check that answers with a message box, closing every box it shows.</summary>
        static T Answering<T>(Func<T> check)
        {
            // A Windows Forms timer ticks only while messages are pumped, which a modal message
            // box does. Each 100 ms tick closes every open form, so the box returns and check can
            // finish.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // ToList copies OpenForms first, because closing a form removes it from that
                // collection during enumeration.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                timer.Start();
                // The using disposes the timer once check returns, so nothing closes windows after
                // that.
                return check();
            }
        }

        [Fact]
        public void Login_loads_product_roles_defaults_libraries_and_the_last_logon()
        {
            var central = CentralController.Instance;
            // No test signs in by itself; this relies on the constructor's sign-in.
            Assert.True(central.LoggedIn);
            Assert.Equal("TRANSACTION", central.CallingProductInfo.ProductName);
            Assert.Equal(Site, central.SiteURL);
            Assert.True(Roles.CurrentUersRoles.Runner);
            Assert.StartsWith(Site + "DataFiles", central.UserDefaultsInstance.DataFilesPath.Path);
            // A URL inside a known library resolves to a non-empty parent library id.
            Assert.NotEqual("", UtilityFunctions.GetParentDocLibId(Site + "DataFiles/x.xlsx"));
            // The last logon is kept in a local XML store looked up by user name; Rows[0] is the
            // first match.
            DataRow logon = new UserShuttleXml().GetShuttleUserWithDomainName("alice").Rows[0];
            // SpUserName carries the domain prefix and WindowUserName does not; the site is stored
            // without its trailing slash.
            Assert.Equal(new object[] { "alice", "TALBEREN\\alice", CentralStore.Site }, new[] { logon["WindowUserName"], logon["SpUserName"], logon["SpSiteUrl"] });
            // An unknown user yields null, not an empty table.
            Assert.Null(new UserShuttleXml().GetShuttleUserWithDomainName("bob"));
        }

        [Fact]
        public void Published_documents_open_with_their_server_metadata()
        {
            var dataFile = PublishedDataFile("open.xlsx", "data");
            Assert.Equal("c1", CentralController.Instance.GetDocumentPropertiesByKey(dataFile.FileDestination, "Comments"));
            var opened = new TxDataFileDoc();
            // Open fills this dictionary as well as the document; afterwards it holds "DataStream"
            // with the file's content.
            var props = new Dictionary<string, object> { { "DataFileURL", dataFile.FileDestination } };
            opened.Open(props);
            // Comments and ShuttleFilePath come from the metadata written by the upload, not from
            // the local file.
            Assert.Equal(new[] { "c1", dataFile.ShuttleFilePath }, new[] { opened.Comments, opened.ShuttleFilePath });
            Assert.Equal("data", Read((Stream)props["DataStream"]));

            var template = new TxTemplateDoc { FileName = Local("open.xltx", "tpl"), FileDestination = Site + "Data Templates/open.xltx", Title = "T", ShuttleFilePath = "s" };
            template.UploadDoconOffice365();
            var openedTemplate = new TxTemplateDoc();
            openedTemplate.Open(new Dictionary<string, object> { { "DataTemplateURL", template.FileDestination } });
            Assert.Equal(new[] { "T", "s" }, new[] { openedTemplate.Title, openedTemplate.ShuttleFilePath });
            // A URL with no document behind it raises BubbleUiException11.
            Assert.Throws<BubbleUiException11>(() => new TxTemplateDoc().Open(new Dictionary<string, object> { { "DataTemplateURL", Site + "Data Templates/missing.xltx" } }));

            // The list file is a DataTable written as XML, naming each script and its server path.
            string list = Local("open.TxR(multi)", "");
            // WriteSchema keeps the column definitions so the table reads back with its names.
            new DataTable("Files") { Columns = { "FileName", "FilePath" }, Rows = { { "open.TxR", Site + "ShuttleFiles/open.TxR" } } }.WriteXml(list, XmlWriteMode.WriteSchema);
            new MultiplralneDorFileDoc { FileName = list, FileDestination = Site + "MultiplralneDorFiles/open.TxR(multi)" }.UploadDoconOffice365();
            // The list is uploaded first, so MetaInfoFilePath names an existing document when the
            // script is published.
            new ShuttleFileDoc { FileName = Local("open.TxR", "script"), FileDestination = Site + "ShuttleFiles/open.TxR", Title = "S", AutoPost = true, DataSourceName = "XMLForms", MetaInfoFilePath = Site + "MultiplralneDorFiles/open.TxR(multi)" }.UploadDoconOffice365();
            var script = new ShuttleFileDoc();
            script.Open(new Dictionary<string, object> { { "FILEURL", Site + "ShuttleFiles/open.TxR" } });
            // SystemPost was never set and reads false. IsMultiple is expected true for a script
            // that has a MetaInfoFilePath, and DtMetaInfo holds the list's rows.
            Assert.Equal(new object[] { "S", true, false, "XMLForms", true }, new object[] { script.Title, script.AutoPost, script.SystemPost, script.DataSourceName, script.IsMultiple });
            Assert.Equal(Site + "ShuttleFiles/open.TxR", script.DtMetaInfo.Rows[0]["FilePath"]);
        }

        [Fact]
        public void Drafts_hold_downloaded_server_files_and_go_with_the_instance()
        {
            var dataFile = PublishedDataFile("draft.xlsx", "draft content");
            // Returns the local path of a copy downloaded under the drafts folder set in the
            // constructor.
            Assert.Equal("draft content", File.ReadAllText(DocLib.DownloadFileToDraftsFolder(dataFile.FileDestination)));
            // Returns a stream over the same server file.
            Assert.Equal("draft content", Read(DocLib.GetFileForMultipleScrips(dataFile.FileDestination)));
        }

        [Fact]
        public void Zip_upload_holds_the_metadata_table_and_each_file_under_its_encoded_destination()
        {
            // Never uploaded on its own; it reaches the server only inside the archive.
            var dataFile = new TxDataFileDoc { FileName = Local("zip.xlsx", "zipped"), FileDestination = Site + "DataFiles/zip.xlsx", Title = "Z" };
            var supporting = new SupportingDoc();
            string note = Local("note.txt", "note");
            // Keyed by local path; FileId is the value that appears in the metadata table.
            supporting.SupportingDocumentsPath.Add(note, new FileIdDetails { FilePath = note, FileId = "n1" });
            // Maps destination URL to local path, for example Site + "SupportingFiles/note.txt" to
            // note; the data file is added in the same shape.
            Hashtable files = supporting.GetFilesPath(false);
            files.Add(dataFile.FileDestination, dataFile.FileName);
            var context = CentralController.Instance.objContext;
            // Lists file names in the zip library. Comparing the lists before and after finds the
            // one new archive, whatever other tests left there.
            Func<IEnumerable<string>> zips = () => context.GetItems(new Uri(Site + "CENTRALZipFiles")).ItemList.Select(i => i.Properties["ows_FileRef"].ToString().Split('/').Last()).ToList();
            var before = zips();
            var zip = new CentralZipDoc();
            // The test calls Open, CreateXMLForUpload, ZipFiles and UploadDoc in this order.
            zip.Open(null);
            zip.CreateXMLForUpload(new List<Document> { supporting, dataFile });
            zip.ZipFiles(files);
            zip.UploadDoc();

            // Single throws if the upload added no archive or more than one.
            var archive = new ZipFile(context.GetDocument(new Uri(Site + "CENTRALZipFiles/" + zips().Except(before).Single())).FileStream);
            // Each entry is named by the Base64 of its destination URL's UTF-8 bytes.
            Func<string, string> encoded = url => Convert.ToBase64String(Encoding.UTF8.GetBytes(url));
            // Both sides are sorted, since the order of entries in the archive is not asserted.
            Assert.Equal(new[] { "XML.XML", encoded(dataFile.FileDestination), encoded(Site + "SupportingFiles/note.txt") }.OrderBy(n => n),
                archive.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            var meta = new DataSet();
            meta.ReadXml(archive.GetInputStream(archive.GetEntry("XML.XML")));
            // The data file's row is reached by table position rather than by name.
            Assert.Equal(new object[] { Site + "SupportingFiles/note.txt", "n1", dataFile.FileDestination },
                new[] { meta.Tables["SupportingFiles"].Rows[0]["Url"], meta.Tables["SupportingFiles"].Rows[0]["FileId"], meta.Tables[1].Rows[0]["Url"] });
            Assert.Equal("zipped", Read(archive.GetInputStream(archive.GetEntry(encoded(dataFile.FileDestination)))));
        }

        [Fact]
        public void Upload_after_run_saves_a_new_version_and_caches_what_the_server_refuses()
        {
            var dataFile = PublishedDataFile("run.xlsx", "before");
            // The version before the run, compared after the upload.
            string version = CentralController.Instance.GetDocumentPropertiesByKey(dataFile.FileDestination, "_UIVersionString");
            // Uses FileLocalPath rather than FileName and targets the already published
            // destination. The server then records the signed-in user as Runner.
            new TxDataFileDoc { FileLocalPath = Local("run-after.xlsx", "after"), FileDestination = dataFile.FileDestination, Title = "R", Comments = "ran" }.UploadDocAfterRun();
            Assert.Equal("after", Read(CentralController.Instance.objContext.GetDocument(new Uri(dataFile.FileDestination)).FileStream));
            Assert.Equal("ran", CentralController.Instance.GetDocumentPropertiesByKey(dataFile.FileDestination, "Comments"));
            Assert.Equal("TALBEREN\\alice", CentralController.Instance.GetDocumentPropertiesByKey(dataFile.FileDestination, "Runner"));
            // A changed version string shows that the upload saved a new version.
            Assert.NotEqual(version, CentralController.Instance.GetDocumentPropertiesByKey(dataFile.FileDestination, "_UIVersionString"));

            string lost = Local("lost.xlsx", "lost");
            // The upload to a missing library throws and leaves an entry in the local cache.
            Assert.ThrowsAny<Exception>(() => new TxDataFileDoc { FileLocalPath = lost, FileDestination = Site + "NoSuchLibrary/lost.xlsx", Comments = "kept" }.UploadDocAfterRun());
            var cache = new CachedDataFileUpload();
            cache.ReadXml();
            // Found by local path, because other tests add cache entries. Single throws if that
            // path was cached twice.
            var entry = cache.FileDocument.Root.Elements("FILEDETAIL").Single(x => x.Element("LOCALDATAFILENAME").Value == lost);
            Assert.Equal(new[] { "TALBEREN\\alice", Site, "kept" }, new[] { entry.Element("USER").Value, entry.Element("SITE").Value, entry.Element("COMMENTS").Value });
        }

        [Fact]
        public void Direct_uploads_to_a_library_the_server_lacks_report_the_failure()
        {
            string file = Local("lacks.txt", "x"), lost = Site + "NoSuchLibrary/";
            // Each of these uploads raises BubbleUiException11; the template upload below only
            // asserts that some exception is thrown.
            Assert.Throws<BubbleUiException11>(() => new MultipleQueryFileDoc { FileName = file, UploadSourcePath = file, FileDestination = lost + "a.qsq" }.UploadDoconOffice365());
            Assert.Throws<BubbleUiException11>(() => new MultiplralneDorFileDoc { FileName = file, FileDestination = lost + "a.TxR(multi)" }.UploadDoconOffice365());
            Assert.Throws<BubbleUiException11>(() => new QsTemplateDoc11 { FileName = file, FileDestination = lost + "a.qst" }.UploadDoconOffice365());
            Assert.Throws<BubbleUiException11>(() => new TxDataFileDoc { FileName = file, FileDestination = lost + "a.xlsx" }.UploadDoconOffice365());
            Assert.ThrowsAny<Exception>(() => new TxTemplateDoc { FileName = file, FileDestination = lost + "a.xltx", Title = "T" }.UploadDoconOffice365());
            // Uploads each row from LocalPath to ServerPath.
            var inputs = new QsInputFileDocs11 { ServerFilePaths = new DataTable { Columns = { "LocalPath", "ServerPath" } } };
            inputs.ServerFilePaths.Rows.Add(file, lost + "a.txt");
            Assert.Throws<BubbleUiException11>(() => inputs.UploadDoconOffice365());
        }

        [Fact]
        public void Site_configuration_gives_features_preferences_and_the_learning_site()
        {
            Assert.NotNull(new CentralControlledFeatures().GetFeature("IDDD_BackupSAPData"));
            // A feature missing from the site configuration gives null.
            Assert.Null(new CentralControlledFeatures().GetFeature("IDDD_RunNotPosted"));
            Assert.Equal("Background", SitePreference.GetPreference("RunMode"));
            // A preference with no value reads as an empty string.
            Assert.Equal("", SitePreference.GetPreference("GenRunTransactionScriptswitherrors"));
            // The learning-site URL is derived from the CentralURL setting.
            Assert.StartsWith("http://", CentralController.Instance.GetLMSUrl(new Dictionary<string, object> { { "CentralURL", CentralStore.Site } }));
        }

        [Fact]
        public void User_defaults_saved_on_the_server_come_back_at_the_next_load()
        {
            var defaults = CentralController.Instance.UserDefaultsInstance;
            var folder = new DocLib(Site + "DataFiles/2026");
            // Fills the folder's library details under the given title before it is saved.
            folder.Populate("Data Files");
            defaults.DataFilesPath = folder;
            // Saves to the server. A fresh UserDefaults loads from there, and the ShuttleFiles
            // default keeps its library root. The login test checks DataFilesPath with StartsWith,
            // so it still holds after this change to the shared defaults.
            defaults.SaveDefaultPathsToRalneDor();
            var loaded = new UserDefaults();
            Assert.Equal(Site + "DataFiles/2026", loaded.DataFilesPath.Path);
            Assert.Equal(Site + "ShuttleFiles", loaded.ShuttleFilesPath.Path);
        }

        /// <summary>
        /// Template maps to the DataFiles library. Path has no trailing slash, while
        /// GetDocumentLibPaths adds one.
        /// </summary>
        [Theory]
        [InlineData(DocLib.EnuFileType.ShuttleFile, "ShuttleFiles", "TRANSACTION Scripts")]
        [InlineData(DocLib.EnuFileType.Template, "DataFiles", "Data Files")]
        [InlineData(DocLib.EnuFileType.QueryFile, "QueryFiles", "QUERY scripts")]
        [InlineData(DocLib.EnuFileType.QueryDataFile, "QueryDataFiles", "QUERY Data Files")]
        [InlineData(DocLib.EnuFileType.WorkflowPackages, "SolutionPackages", "Solution Packages")]
        public void Each_file_type_has_its_library(DocLib.EnuFileType type, string path, string title)
        {
            var library = new DocLib(type);
            Assert.Equal(new[] { Site + path, title }, new[] { library.Path, library.Title });
            Assert.Equal(Site + path + "/", DocLib.GetDocumentLibPaths(type));
        }

        [Fact]
        public void File_and_sheet_names_are_checked_before_publishing()
        {
            // A valid name returns true without a box. Invalid ones show a box, so they run under
            // Answering.
            Assert.True(UtilityFunctions.ValidateFileName("Orders 2026.xlsx"));
            Assert.False(Answering(() => UtilityFunctions.ValidateFileName("a..b.xlsx")));
            Assert.False(Answering(() => UtilityFunctions.ValidateFileName("a#b.xlsx")));
            Assert.True(UtilityFunctions.ValidateSheetName("Sheet1"));
            // 32 characters, one more than the 31 that Excel allows in a sheet name.
            Assert.False(Answering(() => UtilityFunctions.ValidateSheetName(new string('s', 32))));
            Assert.False(Answering(() => UtilityFunctions.ValidateSheetName("a:b")));
            // Adds one to the major part and keeps the minor: "V1.5" gives "V2.5", and a bare "2"
            // is read as 2.0 and gives "V3.0".
            Assert.Equal("V2.5", UtilityFunctions.IncrementVersion("V1.5"));
            Assert.Equal("V3.0", UtilityFunctions.IncrementVersion("2"));
        }

        /// <summary>
        /// A runnable script that requires a runner allows only Run; a runnable one without that
        /// requirement allows only Submit; a script that is not runnable allows neither.
        /// </summary>
        [Theory]
        [InlineData(true, true, false, true)]
        [InlineData(true, false, true, false)]
        [InlineData(false, false, false, false)]
        public void A_local_data_file_may_be_submitted_or_run_as_its_script_allows(bool runable, bool runnerRequired, bool run, bool submit)
        {
            // A local path, not a site URL.
            var dataFile = new TxDataFileDoc { FileName = "C:\\data\\local.xlsx", FilePath = "C:\\data\\local.xlsx" };
            dataFile.GetGrantedAction(new ShuttleFileDoc { Runable = runable, RunnerRequired = runnerRequired });
            Assert.Equal(new[] { run, submit }, new[] { dataFile.FileActions.Run, dataFile.FileActions.Submit });
        }

        [Fact]
        public void A_script_is_submitted_until_runnable_and_revised_after_by_its_creator()
        {
            // A script on the site, created by the signed-in user.
            var script = new ShuttleFileDoc { FileName = Site + "ShuttleFiles/a.TxR", CreatedBy = "TALBEREN\\alice" };
            script.GetGrantedAction(new TxDataFileDoc());
            // Not yet runnable, so only Submit is granted.
            Assert.Equal(new[] { false, true, false }, new[] { script.FileActions.Run, script.FileActions.Submit, script.FileActions.Revise });
            script.Runable = true;
            script.GetGrantedAction(new TxDataFileDoc());
            // Once runnable, the creator may Run and Revise but no longer Submit.
            Assert.Equal(new[] { true, false, true }, new[] { script.FileActions.Run, script.FileActions.Submit, script.FileActions.Revise });
            script.CreatedBy = "TALBEREN\\bob";
            // For another creator and a null data file, nothing is granted.
            script.GetGrantedAction(null);
            Assert.Equal(new[] { false, false, false }, new[] { script.FileActions.Run, script.FileActions.Submit, script.FileActions.Revise });
        }
    }
}
