/*
 * Hosts the user controls in a shown form and drives them through the signed-in controller against
 * the store's sample data. It covers task paging, the empty task list, the status panel of an
 * opened query script, the cached-upload list and the user badge. Constructing
 * CentralControllerTests provides the single sign-in. Hosted switches to a Windows Forms
 * synchronization context and the query product for the body, then restores both, so the other
 * tests keep the transaction product. Field and Raise reach private members through reflection,
 * and Until pumps messages so that background fetches and their callbacks complete on the test
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Talberen.Central.Client.Tests;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.UserControls;
using Talberen.Client.Central.Utilities;
using Xunit;

namespace Talberen.Client.Central.Tests.Controls
{
    /// <summary>007's user controls hosted in a shown window, against the sample store's query script, tasks and workflow.</summary>
    [Collection("Central store")]
    public class ControlsTests
    {
        /// <summary>
        /// The store's root folder, used to edit sample data and check uploaded files on disk.
        /// </summary>
        readonly CentralStore store;

        public ControlsTests(CentralStore store)
        {
            this.store = store;
            new CentralControllerTests(); // signs the controller in once, as alice
        }

        /// <summary>
        /// Looks up a private field declared on the control's own runtime type; GetField does not
        /// find private fields declared only on a base type.
        /// </summary>
        static T Field<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        /// <summary>
        /// Calls a protected On… method declared on the given type, such as Control.OnClick, to
        /// simulate a user event.
        /// </summary>
        static void Raise(object target, Type type, string method, EventArgs e)
        {
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }

        static void Until(Func<bool> done)
        {
            // Polls up to 400 times, 50 ms apart, which is about 20 seconds. It gives up without
            // failing, leaving the caller's asserts to report the problem.
            for (int i = 0; i < 400 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            // Handles the messages queued by the last pass.
            Application.DoEvents();
        }

        /// <summary>Shows the control in a window, with the window system's context as in the host, while body runs.</summary>
        static void Hosted<T>(Func<T> create, Action<T> body, string product = "QUERYSHUTTLE", EnuCallingApp app = EnuCallingApp.querySHUTTLE) where T : Control
        {
            // The caller's context, restored in finally.
            var context = SynchronizationContext.Current;
            // Work that posts back through this context runs when Until pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            CentralController.Instance.SetProductInfo(product, app, "1.0");
            try
            {
                // Disposing the form at the end closes it and disposes the hosted control with it.
                using (var form = new Form { ClientSize = new System.Drawing.Size(860, 300) })
                {
                    T control = create();
                    form.Controls.Add(control);
                    form.Show();
                    body(control);
                }
            }
            finally
            {
                // Back to the product the sign-in used, so tests outside this class still see it.
                CentralController.Instance.SetProductInfo("TRANSACTIONSHUTTLE", EnuCallingApp.transactionSHUTTLE, "1.0");
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>Starts a fetch and waits until the list is filled and the progress image hidden.</summary>
        static void Load(UcTaskList tasks, Action start)
        {
            // The wait ends at exactly one TasksRefreshed with the progress panel hidden; a second
            // refresh would run the wait to its timeout.
            int refreshed = 0;
            EventHandler count = (s, e) => refreshed++;
            tasks.TasksRefreshed += count;
            start();
            Until(() => refreshed == 1 && !Field<Panel>(tasks, "ProgressPanel").Visible);
            // Unsubscribed so that the next Load counts from zero.
            tasks.TasksRefreshed -= count;
        }

        static string[] Titles(UcTaskList tasks)
        {
            return tasks.dgvTasks.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Title"].Value.ToString()).ToArray();
        }

        [Fact]
        public void Task_list_shows_the_product_s_tasks_a_page_at_a_time()
        {
            Hosted(() => new UcTaskList(), tasks =>
            {
                Load(tasks, tasks.RefreshTaskList);
                // One page holds five tasks; the sixth appears on the next page.
                Assert.Equal(new[] { "Review Materials.qsq", "Approve Materials.qsq", "Review Stock.qsq", "Approve Stock.qsq", "Review Vendors.qsq" }, Titles(tasks));
                var next = Field<PictureBox>(tasks, "NextButton");
                Assert.True(next.Enabled);
                // PictureBox has no PerformClick, so the click goes through Control.OnClick.
                Load(tasks, () => Raise(next, typeof(Control), "OnClick", EventArgs.Empty));
                Assert.Equal(new[] { "Approve Vendors.qsq" }, Titles(tasks));
                // Next is disabled on the last page.
                Assert.False(next.Enabled);
                Assert.False(Field<Label>(tasks, "lblNoItems_Tasks").Visible);
            });
        }

        [Fact]
        public void Task_list_of_a_product_without_tasks_says_so()
        {
            // A task without a file is not the product's
            string central = Path.Combine(store.Root, "sites", "central", "_central.xml");
            // The original text, written back in finally.
            string sample = File.ReadAllText(central);
            XElement data = XElement.Parse(sample);
            data.Add(new XElement("Task", new XAttribute("Id", "12"), new XAttribute("Product", "TRANSACTION"), new XAttribute("AssignedTo", "TALBEREN\\alice"), new XAttribute("Title", "Call back")));
            data.Save(central);
            try
            {
                Hosted(() => new UcTaskList(), tasks =>
                {
                    Load(tasks, tasks.RefreshTaskList);
                    // The grid is still bound when no task matches; it just has no rows.
                    Assert.NotNull(tasks.dgvTasks.DataSource);
                    Assert.Equal(0, tasks.RowCount);
                    Assert.True(Field<Label>(tasks, "lblNoItems_Tasks").Visible);
                }, "TRANSACTIONSHUTTLE", EnuCallingApp.transactionSHUTTLE);
            }
            finally
            {
                // Restores the sample data even if an assertion failed.
                File.WriteAllText(central, sample);
            }
        }

        [Fact]
        public void Status_panel_shows_the_open_script_its_task_and_workflow()
        {
            var script = new QueryFileDoc11();
            // Opened before hosting so that the panel's query structure refers to a loaded script.
            script.Open(new Dictionary<string, object> { { "FILEURL", CentralStore.Site + "/QueryFiles/Materials.qsq" } });
            Hosted(() => new UcES_Tx { CallingApp = EnuCallingApp.querySHUTTLE, RalnedorStructureQs = new CentralQueryStructure { QueryFileDoc = script } }, panel =>
            {
                panel.FillData_Qs();
                Until(() => !Field<Panel>(panel, "ProgressPanel").Visible);
                Assert.Equal("Medium", Field<LinkLabel>(panel, "lnklblImpactlvlValue_QS").Text);
                Assert.Equal("Waiting for approval", Field<LinkLabel>(panel, "llblStatusValue").Text);
                Assert.True(Field<LinkLabel>(panel, "llblStatusValue").Enabled); // the workflow history
                Assert.True(Field<LinkLabel>(panel, "llblWorkFlowTask").Visible); // its first task
                // The link targets the workflow's task item on the site.
                Assert.Equal("http://127.0.0.1:8731/sites/central/Lists/Tasks/4", Field<string>(panel, "mstrLinkURL"));
                // A second fill must keep the script combo box at the same width.
                int width = Field<ComboBox>(panel, "cboMultipleTxr").Width;
                panel.FillData_Qs();
                Assert.Equal(width, Field<ComboBox>(panel, "cboMultipleTxr").Width);
            });
        }

        [Fact]
        public void Cached_files_of_the_user_and_site_are_listed_and_resubmitted()
        {
            // A unique name keeps this entry apart from cache entries and server files left by
            // earlier runs.
            string name = "cached-" + Guid.NewGuid().ToString("N") + ".xlsx", local = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(local, "run");
            string cacheFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalbeRen", "ShuttleCentralFiles_CachedFileDetails.Xml");
            // Starting without a cache file, the control shows its empty label.
            if (File.Exists(cacheFile)) File.Delete(cacheFile);
            Hosted(() => new UcSyncFiles(), files =>
            {
                Assert.True(Field<Label>(files, "lblNoItems_Tasks").Visible);
                var cache = new CachedDataFileUpload { LocalDataFileName = local, FileDestination = CentralStore.Site + "/DataFiles/" + name, ContentTypeName = "DataFileDoc" };
                // Records the entry in FileDocument, whose last FILEDETAIL is this one.
                cache.WriteXml();
                // The same file cached by another user and on another site
                XElement mine = cache.FileDocument.Root.Elements("FILEDETAIL").Last(), bob = new XElement(mine), finance = new XElement(mine);
                bob.Element("USER").Value = "TALBEREN\\bob";
                finance.Element("SITE").Value = CentralStore.Site + "/finance/";
                cache.FileDocument.Root.Add(bob, finance);
                cache.FileDocument.Save(cacheFile);
                // The reader's Refresh lists what was cached since the load and hides the label
                typeof(UcSyncFiles).GetMethod("cachedFileList_Refresh", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(files, null);
                Func<DataGridViewRow[]> rows = () => files.dgvTasks.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells[0].Value == name).ToArray();
                // Only the current user's copy on this site is listed.
                Assert.Single(rows());
                Assert.False(Field<Label>(files, "lblNoItems_Tasks").Visible);
                // Reloading does not duplicate the row.
                files.LoadFiles();
                Assert.Single(rows());
                Assert.Equal(4, files.dgvTasks.Columns.Count);
                // A click on column 2 of the row resubmits the file; Until then waits for the row
                // to leave the list.
                Raise(files.dgvTasks, typeof(DataGridView), "OnCellClick", new DataGridViewCellEventArgs(2, rows()[0].Index));
                Until(() => rows().Length == 0);
                Assert.Empty(rows());
                // The resubmitted file now sits in the library folder under the store's root.
                Assert.True(File.Exists(Path.Combine(store.Root, "sites", "central", "DataFiles", name)));
            });
        }

        [Fact]
        public void User_badge_shows_the_user_and_raises_change_user_and_site()
        {
            Hosted(() => new UcSignInAsDiffUser(), badge =>
            {
                var raised = new List<object>();
                // The sender, not the event data, is what the badge uses to say which change was
                // asked for.
                badge.RefreshTask += (s, e) => raised.Add(s);
                Assert.Equal("Welcome TALBEREN\\alice", Field<LinkLabel>(badge, "llnkSPUserName").Text);
                Field<ToolStripMenuItem>(badge, "tstpSigninAsDiffUser").PerformClick();
                Field<ToolStripMenuItem>(badge, "tStpSignInToDiffSite").PerformClick();
                // Order follows the clicks: change user first, then change site.
                Assert.Equal(new object[] { "ChangeUser", "ChangeSite" }, raised);
            });
        }
    }
}
