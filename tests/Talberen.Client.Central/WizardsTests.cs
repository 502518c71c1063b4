/*
 * Drives the two publish wizards as a user would. A document's Publish shows a modal wizard, and
 * Drive's timers on the same thread fill fields, press buttons and close message boxes while
 * Publish blocks. Host answers the callbacks each document raises through NotifyAction and records
 * every action in asked, so tests can assert their order; descriptionExists and embeddingFails
 * change its answers. Results are read back from the newest archive in the zip library (LastZip),
 * its XML.XML metadata (Meta) and its Base64-named entries (Entry). Sign-in repeats the one in
 * CentralControllerTests, here under a lock on the controller type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Talberen.Central.Client.Tests;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.Utilities;
using Xunit;

namespace Talberen.Client.Central.Tests.Wizards
{
    /// <summary>The two publish wizards, opened by their documents' Publish and driven as a user would, on the on-premise sign-in of the "Central store".</summary>
    [Collection("Central store")]
    public class WizardsTests
    {
        const string Site = CentralStore.Site + "/";
        /// <summary>
        /// One temporary folder per process, for local files and as the drafts folder.
        /// </summary>
        static readonly string work = Path.Combine(Path.GetTempPath(), "wizards-007-" + Guid.NewGuid().ToString("N"));
        readonly CentralStore store;
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with an empty list and
        /// both switches false.
        /// </summary>
        readonly List<Document.EnuAction> asked = new List<Document.EnuAction>();
        bool descriptionExists, embeddingFails;

        public WizardsTests(CentralStore store)
        {
            this.store = store;
            // Cleared for every instance, outside the lock and before the LoggedIn check.
            SynchronizationContext.SetSynchronizationContext(null);
            lock (typeof(CentralController))
            {
                var central = CentralController.Instance;
                Directory.CreateDirectory(work);
                if (central.LoggedIn) return;
                central.SetProductInfo("TRANSACTIONSHUTTLE", EnuCallingApp.transactionSHUTTLE, "1.0");
                central.Login(new Dictionary<string, object> { { "EnterpriseLicType", "CENTRALONPREMISE" }, { "CentralURL", CentralStore.Site },
                    { "Credentials", "Network" }, { "UserName", "alice" }, { "Password", "pw" }, { "Domain", "TALBEREN" } }, false);
                central.GetUserRolesDefaultsAndTasks();
                DocLib.InitializeCurrentInstanceDraft(work);
            }
        }

        static string Local(string name, string text)
        {
            string path = Path.Combine(work, name);
            File.WriteAllText(path, text);
            return path;
        }

        static T Field<T>(Form wizard, string name)
        {
            return (T)wizard.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
        }

        /// <summary>
        /// Searches all nested controls; Single throws if the name is missing or not unique.
        /// </summary>
        static Control Find(Form wizard, string name) { return wizard.Controls.Find(name, true).Single(); }

        static void Click(Form wizard, string button) { ((Button)Find(wizard, button)).PerformClick(); }

        /// <summary>Runs the document's Publish; one timer does the next step on the shown wizard each tick (closing it after the last),
        /// another closes the message boxes that the steps raise (a question closed counts as yes). Returns how many there were.</summary>
        static int Drive<T>(Action publish, params Action<T>[] steps) where T : Form
        {
            // busy guards against re-entry. A step that raises a modal box pumps messages, and the
            // stepper could then tick again inside that step.
            int next = 0, boxes = 0;
            bool busy = false;
            using (var stepper = new System.Windows.Forms.Timer { Interval = 300 })
            using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // Matches only the message box form by type name, so the wizard itself is never
                // closed here.
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => { boxes++; f.Close(); });
                stepper.Tick += (s, e) =>
                {
                    // Picks the first visible wizard of type T; ticks before Publish shows one do
                    // nothing.
                    T wizard = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (busy || wizard == null) return;
                    busy = true;
                    // Each step runs once, in order. With three steps, three ticks run them, and
                    // the fourth closes the wizard so that Publish returns.
                    if (next < steps.Length) steps[next++](wizard); else wizard.Close();
                    busy = false;
                };
                stepper.Start();
                closer.Start();
                // Publish blocks in the wizard's modal loop, and that loop pumps both timers'
                // messages.
                publish();
            }
            // Counts every box closed during the whole publish, from all steps.
            return boxes;
        }

        // The spreadsheet add-in's answers to the wizards' host callbacks
        void Host(object sender, NotifyActionEventArgs e)
        {
            // The action being asked for arrives as the sender.
            asked.Add((Document.EnuAction)sender);
            // Reuses the first row if the caller supplied one, otherwise adds a row; the columns
            // set below must already exist in OutTable.
            DataRow row = e.OutTable.Rows.Count > 0 ? e.OutTable.Rows[0] : e.OutTable.Rows.Add();
            // An empty Exception signals success; only PublishToDataFile sets a message, and only
            // when embeddingFails is set.
            row["Exception"] = "";
            switch ((Document.EnuAction)sender)
            {
                case Document.EnuAction.CloseWorkBook: row["RunReason"] = "month end"; break;
                case Document.EnuAction.CheckDescExists: row["ReturnValue"] = descriptionExists; break;
                case Document.EnuAction.PublishToDataFile: if (embeddingFails) row["Exception"] = "The template is open."; break;
                case Document.EnuAction.ReadQueryFileInfo:
                    row["QueryFileName"] = e.Args.Rows[0]["QueryFileName"];
                    row["QueryFileDescription"] = "Stock by plant";
                    row["ResultWriterType"] = "Excel";
                    row["ResultWriterPath"] = Local("Stock.xlsx", "template");
                    // The list of input files ends with a semicolon.
                    row["InputFilesList"] = Local("Plants.txt", "1000") + ";";
                    row["TablesUsed"] = "MARA";
                    row["LinkedQueryFile"] = "";
                    break;
                case Document.EnuAction.MakeInputFileChanges:
                    // The changed script embeds the server path from Args, so the archived script
                    // shows where the input file was published.
                    row["UploadSourcePath"] = Local("Stock published.qsq", "select from " + e.Args.Rows[0]["ServerPath"]);
                    row["LocalQueryPath"] = e.Args.Rows[0]["LocalPath"];
                    break;
            }
        }

        ZipFile LastZip()
        {
            var context = CentralController.Instance.objContext;
            // The greatest file name is taken as the newest archive.
            string name = Directory.GetFiles(Path.Combine(store.Root, "sites", "central", "CENTRALZipFiles"), "*.zip").Max(f => Path.GetFileName(f));
            return new ZipFile(context.GetDocument(new Uri(Site + "CENTRALZipFiles/" + name)).FileStream);
        }

        static DataSet Meta(ZipFile zip)
        {
            var meta = new DataSet();
            meta.ReadXml(zip.GetInputStream(zip.GetEntry("XML.XML")));
            return meta;
        }

        /// <summary>
        /// The same naming as in CentralControllerTests: Base64 of the URL's UTF-8 bytes.
        /// </summary>
        static string Entry(string url) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(url)); }

        TxDataFileDoc DataFile(string name)
        {
            string path = Local(name, "orders");
            // FileDescription becomes the Description in the metadata; Host answers the wizard's
            // callbacks.
            return new TxDataFileDoc { FileName = path, FilePath = path, FileDescription = "Orders of the month", NotifyAction = Host };
        }

        [Fact]
        public void Data_file_wizard_zips_the_file_its_supporting_document_and_their_metadata()
        {
            var doc = DataFile("Orders.xlsx");
            string note = Local("note.txt", "note");
            Drive<DlgDataFilePublishWizard>(() => doc.Publish(),
                w => { ((TextBox)Find(w, "txtFileName")).Text = "Orders March"; Click(w, "btnNext_DataInfo"); },
                w =>
                {
                    // what Add new... leaves after its file dialog
                    Field<SupportingDoc>(w, "mobjSupportinDocs").SupportingDocumentsPath.Add(note, new FileIdDetails { FilePath = note, FileId = "n1" });
                    Field<List<FileIdDetails>>(w, "malstSupportingDocuments").Add(new FileIdDetails { FilePath = note, FileId = "n1" });
                    Click(w, "btnNext_SuppDoc");
                },
                w => Click(w, "btnSubmit"));

            // Publishing a data file asked for one callback only, which supplied the run reason.
            Assert.Equal("CloseWorkBook", string.Join(",", asked));
            // The destination is built from the typed name plus the local file's extension.
            Assert.Equal(Site + "DataFiles/Orders March.xlsx", doc.FileDestination);
            ZipFile zip = LastZip();
            Assert.Equal(new[] { "XML.XML", Entry(doc.FileDestination), Entry(Site + "SupportingFiles/note.txt") }.OrderBy(n => n), zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            DataRow row = Meta(zip).Tables["DataFiles"].Rows[0];
            // The supporting list holds file ids, each followed by a semicolon.
            Assert.Equal(new object[] { "Orders March", "Orders of the month", "month end", "n1;" }, new[] { row["Title"], row["Description"], row["RunReason"], row["SupportingDocumentsList"] });
            Assert.StartsWith(Site + "_layouts/Talberen.Central/SupportingDocs.aspx?ListID=", row["SupportingDocuments"].ToString());
            // Publish opened the published file again from the server
            Assert.Equal(CentralController.Instance.GetDocumentPropertiesByKey(doc.FileDestination, "_UIVersionString"), doc.Version);
        }

        [Fact]
        public void Query_file_wizard_zips_the_script_as_the_host_changed_it_with_its_input_file_template_and_metadata()
        {
            string script = Local("Stock.qsq", "select");
            var doc = new QueryFileDoc11 { FileName = script, FilePath = script, LocalPath = script, NotifyAction = Host };
            Document.EnuStepToDoAfterPublish step = Document.EnuStepToDoAfterPublish.None;
            // SelectedIndex 2 is stored as "High" in the metadata.
            int boxes = Drive<DlgQueryFilePublishWizard>(() => step = doc.Publish(),
                w => { Find(w, "txtDescription").Text = "stock of each plant"; ((ComboBox)Find(w, "cboSystemUsageLevels")).SelectedIndex = 2; Click(w, "btnNext_ShuttleInfo"); },
                w => Click(w, "btnNext_InputDocs"),
                w => { Find(w, "txtDataTempDesc").Text = "stock sheet"; Click(w, "btnNext_DataSheetInfo"); },
                w =>
                {
                    // an existing document picked without a file id is listed by its path
                    Field<List<FileIdDetails>>(w, "malstSupportingDocuments").Add(new FileIdDetails { FilePath = Site + "SupportingFiles/guide.pdf", FileId = "" });
                    Click(w, "btnNext_SuppDoc");
                },
                w => Click(w, "btnSubmit"));

            Assert.Equal(1, boxes);
            // The order the query wizard asks in: read the script, check the description, embed
            // the template, change the input paths.
            Assert.Equal("ReadQueryFileInfo,CheckDescExists,PublishToDataFile,MakeInputFileChanges", string.Join(",", asked));
            // Input files go under the script's name and version folder.
            string input = Site + "QueryInputFiles/Stock/V1.0/Plants.txt";
            ZipFile zip = LastZip();
            Assert.Equal(new[] { "XML.XML", Entry(Site + "QueryFiles/Stock.qsq"), Entry(Site + "QueryTemplates/Stock.xlsx"), Entry(input) }.OrderBy(n => n), zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            // The archive holds the script as Host changed it, not the local file's content.
            Assert.Equal("select from " + input, new StreamReader(zip.GetInputStream(zip.GetEntry(Entry(Site + "QueryFiles/Stock.qsq")))).ReadToEnd());
            DataRow row = Meta(zip).Tables["QueryFiles_Stock"].Rows[0];
            // A document picked without a file id is listed by its URL.
            Assert.Equal(new object[] { "Stock", "stock of each plant", "High", Site + "QueryTemplates/Stock.xlsx", Site + "QueryInputFiles/Stock/V1.0", Site + "SupportingFiles/guide.pdf;" },
                new[] { row["Title"], row["Description"], row["SystemUsageLevel"], row["QueryTemplatePath"], row["InputFilesFolderPath"], row["SupportingDocumentsList"] });
            Assert.Equal(Document.EnuStepToDoAfterPublish.OpenFileFromServer, step);
        }

        [Fact]
        public void Query_file_wizard_keeps_the_file_local_when_the_template_is_not_embedded()
        {
            // Host now reports an error when asked to embed the template.
            embeddingFails = true;
            string script = Local("Embed.qsq", "select");
            Document.EnuStepToDoAfterPublish step = Document.EnuStepToDoAfterPublish.None;
            Drive<DlgQueryFilePublishWizard>(() => step = new QueryFileDoc11 { FileName = script, FilePath = script, LocalPath = script, NotifyAction = Host }.Publish(),
                w => Click(w, "btnNext_ShuttleInfo"), w => Click(w, "btnNext_InputDocs"),
                w => { Find(w, "txtDataTempDesc").Text = "embed"; Click(w, "btnNext_DataSheetInfo"); },
                w => Click(w, "btnNext_SuppDoc"), w => Click(w, "btnSubmit"));
            // After the embedding fails, no input paths are rewritten.
            Assert.DoesNotContain(Document.EnuAction.MakeInputFileChanges, asked);
            Assert.Equal(Document.EnuStepToDoAfterPublish.KeepLocalFileOpen, step);
        }

        [Fact]
        public void A_new_version_of_ones_own_file_gets_the_next_version_number()
        {
            var existing = DataFile("Versioned.xlsx");
            existing.FileDestination = Site + "DataFiles/Versioned.xlsx";
            // Publishes a file of the same name as the same user, so the wizard's publish becomes
            // a new version.
            existing.UploadDoconOffice365();
            string version = CentralController.Instance.GetDocumentPropertiesByKey(existing.FileDestination, "_UIVersionString");
            var doc = DataFile("Versioned.xlsx");
            string published = null;
            int boxes = Drive<DlgDataFilePublishWizard>(() => doc.Publish(), w => Click(w, "btnNext_DataInfo"), w => Click(w, "btnNext_SuppDoc"),
                w => { Click(w, "btnSubmit"); published = w.DataFileVersion; });
            Assert.Equal(2, boxes);
            // The published version is the server's version before, raised by IncrementVersion.
            Assert.Equal(UtilityFunctions.IncrementVersion(version), published);
        }

        [Fact]
        public void Bad_names_others_files_and_known_descriptions_stop_the_wizards()
        {
            // The item.xml next to the file names another user as creator, so the signed-in user
            // may not replace it.
            string other = Path.Combine(store.Root, "sites", "central", "DataFiles", "Theirs.xlsx");
            File.WriteAllText(other, "bob's");
            File.WriteAllText(other + ".item.xml", "<Item Version=\"1.0\"><Field Name=\"Created_x0020_By\">TALBEREN\\bob</Field><Field Name=\"Title\">Theirs</Field></Item>");
            // A double dot, a '#' and the title of someone else's file.
            foreach (string name in new[] { "Orders..xlsx", "Orders#1", "Theirs" })
            {
                bool stayed = false;
                Drive<DlgDataFilePublishWizard>(() => DataFile("Mine.xlsx").Publish(),
                    w => { ((TextBox)Find(w, "txtFileName")).Text = name; Click(w, "btnNext_DataInfo"); },
                    w => stayed = Find(w, "pnlShuttleInfo").Visible);
                Assert.True(stayed, name);
            }

            // Host now says the template description already exists.
            descriptionExists = true;
            string script = Local("Known.qsq", "select");
            bool stopped = false;
            Drive<DlgQueryFilePublishWizard>(() => new QueryFileDoc11 { FileName = script, FilePath = script, NotifyAction = Host }.Publish(),
                w => Click(w, "btnNext_ShuttleInfo"), w => Click(w, "btnNext_InputDocs"),
                w => { Find(w, "txtDataTempDesc").Text = "known"; Click(w, "btnNext_DataSheetInfo"); },
                w => stopped = Find(w, "pnlDataSheetInfo").Visible);
            Assert.True(stopped);
            // Stopping at the description check means the template is never embedded.
            Assert.DoesNotContain(Document.EnuAction.PublishToDataFile, asked);
        }
    }
}
