/*
 * Opens the Central dialogs through the methods that show them and works them from a window timer,
 * as a user would. Drive runs each step on the topmost visible form of a given name, and Get and
 * Call reach private controls and handlers by reflection. The constructor signs the controller in
 * and installs WindowOrWorkerContext in place of the automatic Windows Forms context. Under a
 * static lock, it also writes five files with their item XML into the store's
 * RunCompletedDataFiles folder, once per process. Dispose puts back the earlier context and
 * AutoInstall. Tests that open a second dialog from the first nest a Drive inside a step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Talberen.Central.Client.Tests;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.UserControls;
using Talberen.Client.Central.Utilities;
using Xunit;

namespace Talberen.Client.Central.Tests.Dialogs
{
    /// <summary>
    /// The Central dialogs opened from their callers and driven as a user would, against the
    /// stand-ins of the "Central store" fixture, on a library the other tests leave alone.
    /// </summary>
    [Collection("Central store")]
    public class DialogsTests : IDisposable
    {
        /// <summary>
        /// Site ends with a slash, so expected URLs are plain concatenations: Lib + "b.xlsx" is the
        /// URL the open dialog must return for b.xlsx.
        /// </summary>
        const string Site = CentralStore.Site + "/", Lib = Site + "RunCompletedDataFiles/";
        /// <summary>
        /// Static, because xUnit builds a new instance for each test; the flag and its lock keep
        /// the library files from being written more than once.
        /// </summary>
        static readonly object sync = new object();
        static bool uploaded;
        readonly CentralStore store;
        /// <summary>
        /// Captured by the field initializer, which runs before the constructor installs
        /// WindowOrWorkerContext, so Dispose can restore the context the test started with.
        /// </summary>
        readonly SynchronizationContext previous = SynchronizationContext.Current;

        /// <summary>
        /// Under Mono a WCF call made on the window thread deadlocks under the window system's
        /// synchronization context (the call's own I/O continuations are posted to the blocked
        /// thread): this one posts to the window thread and runs on a worker what that thread
        /// doesn't take within 100 ms.
        /// </summary>
        class WindowOrWorkerContext : SynchronizationContext
        {
            /// <summary>
            /// A hidden control whose handle, created in the constructor, ties BeginInvoke and
            /// Invoke to the thread that built the context, the test's own window thread.
            /// </summary>
            readonly Control window = new Control();

            public WindowOrWorkerContext() { window.CreateControl(); }

            public override void Post(SendOrPostCallback d, object state)
            {
                // The flag makes the callback run once only: Interlocked.Exchange lets only the
                // first of the window thread and the pool worker through.
                int taken = 0;
                Action run = () => { if (Interlocked.Exchange(ref taken, 1) == 0) d(state); };
                window.BeginInvoke(run);
                // The worker waits 100 ms first, so a free window thread normally wins and the
                // worker's call does nothing.
                ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(100); run(); });
            }

            /// <summary>
            /// Send has no worker fallback: it blocks until the window thread runs the callback.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state) { window.Invoke(d, state); }
        }

        public DialogsTests(CentralStore store)
        {
            this.store = store;
            // Built only for its constructor, which does the sign-in.
            new CentralControllerTests(); // signs the controller in once
            // Without this, creating controls would replace the context set on the next line with
            // a WindowsFormsSynchronizationContext.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new WindowOrWorkerContext());
            lock (sync)
            {
                // Returning inside the lock still releases it; later instances skip the writes.
                if (uploaded) return;
                // The library's files, written into the store as the server keeps them.
                foreach (string name in new[] { "a.xlsx", "b.xlsx", "c.xlsx", "d.txt", "sub/e.xlsx" })
                {
                    // The path mirrors the library URL under the store's root. "sub/e.xlsx"
                    // creates a sub folder, which is why "sub" appears in the listings while
                    // e.xlsx does not.
                    string path = Path.Combine(store.Root, "sites", "central", "RunCompletedDataFiles", name);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, name);
                    // Each file gets item XML beside it with its name as Title and a new FileId,
                    // which the search test reads back.
                    File.WriteAllText(path + ".item.xml", "<Item Version=\"1.0\"><Field Name=\"Title\">" + name + "</Field><Field Name=\"FileId\">" + Guid.NewGuid() + "</Field></Item>");
                }
                uploaded = true;
            }
        }

        public void Dispose()
        {
            WindowsFormsSynchronizationContext.AutoInstall = true;
            SynchronizationContext.SetSynchronizationContext(previous);
        }

        static T Get<T>(object owner, string field)
        {
            // GetField with these flags finds only fields declared on the runtime type itself; a
            // missing name makes GetValue throw a NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Call(object owner, string method, params object[] args)
        {
            // Exceptions raised by the handler reach the caller wrapped in a
            // TargetInvocationException.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        static string[] Names(Form dialog)
        {
            // Item texts in display order, so SequenceEqual checks order as well as content.
            return Get<ListView>(dialog, "lvwFiles").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Runs the caller, which shows the form of the given name modally, and meanwhile the steps on
        /// that form, one a tick of a window timer; a step that returns false runs again on the
        /// next tick. A failing step, or none done within 30 s, closes the form and fails the test.
        /// </summary>
        static void Drive(string form, Action caller, params Func<Form, bool>[] steps)
        {
            // Shared with the Tick handler: next is the index of the step to run, ticks counts the
            // ticks on which a step ran, and busy blocks re-entry.
            Exception failure = null;
            int next = 0, ticks = 0;
            bool busy = false;
            // At 150 ms a tick, the limit of 200 ticks below comes to 30 s.
            using (var timer = new System.Windows.Forms.Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    // LastOrDefault takes the most recently opened visible form of that name, so a
                    // form still being built, or one already closed, is skipped.
                    var shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == form && f.Visible);
                    // A step that opens another modal dialog pumps messages inside this handler,
                    // and this timer keeps ticking meanwhile; busy stops those ticks from starting
                    // the next step early. Ticks with no form shown return before counting, so
                    // waiting for the form has no limit.
                    if (busy || next == steps.Length || shown == null) return;
                    busy = true;
                    try
                    {
                        if (++ticks > 200) throw new TimeoutException("step " + next);
                        if (steps[next](shown)) next++;
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        // Setting next to the end stops all further steps, and closing the form
                        // lets the modal caller return.
                        next = steps.Length;
                        shown.Close();
                    }
                    busy = false;
                };
                timer.Start();
                // The caller's modal loop runs on this thread, and that loop dispatches the
                // timer's ticks; the timer is disposed only after the caller returns.
                caller();
            }
            // The step's exception becomes the inner exception, and the form's name is added to
            // the message.
            if (failure != null) throw new Exception(form + ": " + failure.Message, failure);
        }

        static bool Open(Form dialog)
        {
            Get<Button>(dialog, "btnOpen").PerformClick();
            // Returns true so that a step can end with it.
            return true;
        }

        [Fact]
        public void Open_file_dialog_pages_sorts_and_filters_the_library_and_returns_the_picked_file()
        {
            var lib = new DocLib();
            string url = null;
            // Page one lists the folder "sub" first, then a.xlsx and b.xlsx; d.txt fails the .xlsx
            // filter. Next shows c.xlsx alone, with Next disabled and Previous enabled. After a
            // click on the first column, c.xlsx is expected before b.xlsx. Selecting the second
            // item then opens b.xlsx.
            Drive("DlgOpenFromWeb11", () => url = lib.ShowOpenFileDialog((int)DocLib.EnuFileType.ArchiveFile, ".xlsx"),
                f => Names(f).SequenceEqual(new[] { "sub", "a.xlsx", "b.xlsx" }),
                f => { Call(f, "pBoxNext_Click", null, EventArgs.Empty); return true; },
                f => Names(f).SequenceEqual(new[] { "c.xlsx" }) && !Get<PictureBox>(f, "pBoxNext").Enabled && Get<PictureBox>(f, "pBoxPrevious").Enabled,
                f => { Call(f, "lvwFiles_ColumnClick", null, new ColumnClickEventArgs(0)); return true; },
                f => Names(f).SequenceEqual(new[] { "c.xlsx", "b.xlsx" }),
                f => { Get<ListView>(f, "lvwFiles").Items[1].Selected = true; return Open(f); });
            Assert.Equal(Lib + "b.xlsx", url);
            Assert.Equal("Completed Data Files", lib.Title);
        }

        [Fact]
        public void Search_lists_matching_files_of_the_whole_folder_and_the_file_opens_with_its_ids()
        {
            Dictionary<string, object> picked = null;
            DataRow folder = null;
            object text = null;
            // Kept so the finally block can restore the process-wide setting for the other tests.
            bool checks = Control.CheckForIllegalCrossThreadCalls;
            // The fetch runs on a pool thread, which must leave the windows to the window thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // The first step points the selected "Look in" row's Text at a library that does
                // not exist. Searching "c*" there must close the progress dialog and leave the
                // earlier listing. The original Text is then restored, and the same search lists
                // only c.xlsx.
                Drive("DlgOpenFromWeb11", () => picked = new DocLib().OpenFileDialog((int)DocLib.EnuFileType.ArchiveFile, ".xlsx", null),
                    // A folder that can't be fetched: the progress dialog closes and the list stays
                    f => { folder = ((DataRowView)Get<ComboBox>(f, "cboLookin").SelectedItem).Row; text = folder["Text"]; folder["Text"] = Site + "NoSuchLibrary"; return true; },
                    f => { Get<TextBox>(f, "txtSearchBox").Text = "c*"; Call(f, "pctBox_SearchFile_Click", null, EventArgs.Empty); return true; },
                    f => !Application.OpenForms.Cast<Form>().Any(p => p.Name == "ProgressDialogWithCancel") && Names(f).Length > 0,
                    f => { folder["Text"] = text; Call(f, "pctBox_SearchFile_Click", null, EventArgs.Empty); return true; },
                    f => Names(f).SequenceEqual(new[] { "c.xlsx" }),
                    f => { Get<ListView>(f, "lvwFiles").Items[0].Selected = true; return Open(f); });
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = checks;
            }
            // The dictionary carries the URL, the FileId from the item XML and the library id,
            // compared here with values fetched independently.
            Assert.Equal(Lib + "c.xlsx", picked["FILEURL"]);
            Assert.Equal(CentralController.Instance.GetDocumentPropertiesByKey(Lib + "c.xlsx", "FileId"), picked["FILEID"]);
            Assert.Equal(UtilityFunctions.GetParentDocLibId(Lib + "c.xlsx"), picked["PARENTGUID"]);
        }

        [Fact]
        public void Folder_selection_lists_folders_only_and_returns_the_folder_with_the_library_id()
        {
            string path = null, id = null;
            var lib = new DocLib();
            // With folders only, "sub" is the sole entry. Open with nothing selected returns the
            // library itself, whose id must match the one found from a file inside it.
            Drive("DlgOpenFromWeb11", () => UtilityFunctions.SelectFromDocLibrary(DocLib.EnuFileType.ArchiveFile, true, true, ref path, lib, ref id),
                f => Names(f).SequenceEqual(new[] { "sub" }) && Open(f));
            Assert.Equal(Lib, path);
            Assert.Equal(UtilityFunctions.GetParentDocLibId(Lib + "a.xlsx"), id);
        }

        [Fact]
        public void Filter_by_extensions_ends_each_entry_with_a_comma_and_takes_query_links_for_query_files()
        {
            // Each entry gets a trailing comma, ".txr,.xls" becoming ".txr,.xls,".
            Assert.Equal(".txr,.xls,", new DlgOpenFromWeb11(1) { FilterByExtensions = ".txr,.xls" }.FilterByExtensions);
            // With 64 passed to the constructor, ".qsq" also brings in ".qsq(link)".
            Assert.Equal(".qsq,.qsq(link),", new DlgOpenFromWeb11(64) { FilterByExtensions = ".qsq" }.FilterByExtensions);
        }

        [Fact]
        public void Column_sorter_compares_dates_as_dates_text_without_case_and_nothing_until_ordered()
        {
            // As plain text the fourth-column values sort the other way, since "1" comes before
            // "2"; only a date comparison puts older first.
            var older = new ListViewItem(new[] { "b", "", "", "2/1/2026" });
            var newer = new ListViewItem(new[] { "A", "", "", "10/1/2026" });
            var sorter = new Talberen.Client.Central.Dialogs.ListViewColumnSorter { SortColumn = 3 };
            // With no Order set, the sorter reports the items equal.
            Assert.Equal(0, sorter.Compare(older, newer));
            sorter.Order = SortOrder.Ascending;
            Assert.True(sorter.Compare(older, newer) < 0);
            sorter.SortColumn = 0;
            // On the first column "b" is compared with "A" and comes after it.
            Assert.True(sorter.Compare(older, newer) > 0);
            sorter.Order = SortOrder.Descending;
            // Descending flips the sign of the same comparison.
            Assert.True(sorter.Compare(older, newer) < 0);
        }

        [Fact]
        public void Track_file_saves_the_local_data_file_in_the_default_data_library()
        {
            // A unique name per run, so an earlier run's file can't clash.
            string local = Path.Combine(Path.GetTempPath(), "tracked-" + Guid.NewGuid().ToString("N") + ".xlsx");
            File.WriteAllText(local, "tracked");
            var doc = new TxDataFileDoc { FileName = local };
            bool saved = false;
            string library = CentralController.Instance.UserDefaultsInstance.DataFilesPath.Path;
            // The first step clicks Browse and closes the picker it opens, which cancels the
            // choice. The second step names the file "tracked" and presses OK.
            Drive("DlgSaveToRalnedor", () => saved = doc.TrackFile(),
                f => { Drive("DlgOpenFromWeb11", () => Call(f, "PicBrowseArchiveDest_Click", null, EventArgs.Empty), p => { p.Close(); return true; }); return true; },
                f => { Get<TextBox>(f, "txtFileName").Text = "tracked"; Get<Button>(f, "btnOK").PerformClick(); return true; });
            Assert.True(saved);
            // After the cancelled browse the document still targets the default data library read
            // before the dialog opened.
            Assert.Equal(library, doc.ParentLib.Path); // the cancelled picker kept the default library
            Assert.Equal(Site + "DataFiles/tracked.xlsx", doc.FileDestination);
            // The upload lands under the store root at sites/central/DataFiles, with the local
            // file's content.
            Assert.Equal("tracked", File.ReadAllText(Path.Combine(store.Root, "sites", "central", "DataFiles", "tracked.xlsx")));
            Assert.Equal("tracked", CentralController.Instance.GetDocumentPropertiesByKey(doc.FileDestination, "Title"));
        }

        [Fact]
        public void Change_of_site_lists_sub_sites_and_signs_in_to_the_picked_one()
        {
            var central = CentralController.Instance;
            bool cancelled = true, loggedIn = false;
            // Network credentials that LaunchSubSites receives for signing in to the picked site.
            var conn = new Dictionary<string, object> { { "Credentials", "Network" }, { "UserName", "alice" }, { "Password", "pw" }, { "Domain", "TALBEREN" } };
            central.LogOut(); // as the host does on the user badge's "ChangeSite"
            try
            {
                // A single on-premises site given as site XML; the dialog's tree is to show its
                // sub sites under the first node.
                Drive("CentralSubsitesDialog", () => loggedIn = central.LaunchSubSites(conn, new[] { "<Site><Urls>" + CentralStore.Site + "</Urls><AuthMode>ONPREMISEWSP</AuthMode></Site>" }, out cancelled),
                    f =>
                    {
                        var tree = Get<TreeView>(f, "CentralSitesTreeView");
                        tree.Nodes[0].Expand();
                        // Expanding the node must reveal exactly one child, the finance sub site.
                        Assert.Equal(new[] { Site + "finance" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        Get<Button>(f, "OkButton").PerformClick();
                        return true;
                    });
                Assert.True(loggedIn);
                Assert.False(cancelled);
                // After the switch, the default data library resolves under the finance site.
                Assert.Equal(Site + "finance/DataFiles", new DocLib(DocLib.EnuFileType.DataFile).Path);
            }
            finally
            {
                central.LogOut();
                // Built again for its constructor, which signs in to the top site.
                new CentralControllerTests(); // back on the top site for the other tests
            }
        }

        [Fact]
        public void Usage_link_of_the_query_panel_shows_the_script_settings()
        {
            // Only SystemUsageLevel and TimeOut are set; the expected "No Limit" comes from
            // leaving the record limit unset.
            var query = new QueryFileDoc11 { SystemUsageLevel = Document.EnuQuerySystemUsageLevel.High, TimeOut = 300 };
            var panel = new UcES_Tx { RalnedorStructureQs = new CentralQueryStructure { QueryFileDoc = query } };
            string[] shown = null;
            // The handler ignores its sender and arguments, so nulls are passed.
            Drive("DlgSystemUsageLevelSettings", () => Call(panel, "LnklblImpactlvlValue_QS_LinkClicked", null, null),
                f => { shown = new[] { "lblSystemUsageLevelValue", "lblMaxNoOfRecordsValue", "lblTimeOutValue" }.Select(l => Get<Label>(f, l).Text).ToArray(); f.Close(); return true; });
            Assert.Equal(new[] { "High", "No Limit", "300" }, shown);
        }

        [Fact]
        public void Info_message_opens_the_user_profile_page()
        {
            var info = new DlgRalneDorInfo(EnuCallingApp.transactionSHUTTLE) { Message = "Saved." };
            string message = null, page = null;
            Drive("dlgRalneDorInfo", () => info.ShowDialog(),
                f =>
                {
                    message = Get<Label>(f, "lblMessage").Text;
                    // A nested Drive for the browser opened by the profile link; the outer step
                    // waits inside it until the browser is closed.
                    Drive("DlgWebBrowser", () => Call(f, "LlblUserProfile_LinkClicked", null, null), b => { page = ((DlgWebBrowser)b).Url; b.Close(); return true; });
                    Get<Button>(f, "btnOk").PerformClick();
                    return true;
                });
            Assert.Equal("Saved.", message);
            // The profile page is the site's MySettings.aspx with a trailing "?" and no query.
            Assert.Equal(Site + "_layouts/Talberen.Central/MySettings.aspx?", page);
        }

        [Fact]
        public void Attachment_link_opens_as_a_dialog_page_and_errors_show_their_message()
        {
            string page = null, error = null;
            Drive("DlgWebBrowser", () => CentralController.Instance.LaunchAttachmentLink(Site + "Docs.aspx?Id=1"), b => { page = ((DlgWebBrowser)b).Url; b.Close(); return true; });
            Drive("DlgralneDorError", () => UtilityFunctions.ShowError("Refused.", null), f => { error = Get<Label>(f, "lblMessage").Text; f.Close(); return true; });
            // The attachment URL already has a query, so the dialog flag is added with "&".
            Assert.Equal(Site + "Docs.aspx?Id=1&IsDlg=1", page);
            Assert.Equal("Refused.", error);
        }

        [Fact]
        public void Progress_dialog_reports_cancel_and_stays_open()
        {
            using (var progress = new ProgressDialogWithCancel())
            {
                int cancels = 0;
                progress.DialogCanceled += (s, e) => cancels++;
                progress.Show();
                // The cancel handler is expected to raise DialogCanceled once and leave the form
                // open; the using block disposes it.
                Call(progress, "btnCancel_Click", null, EventArgs.Empty);
                Assert.Equal(1, cancels);
                Assert.True(progress.Visible);
            }
        }
    }
}
