/*
 * Drives the two template controls inside a real, shown form against a local template service. A
 * class fixture copies a sample template folder to a unique temp path, adds a zero-byte direct
 * template and hosts the service over that copy. The tests reach the controls' private fields and
 * handlers by reflection and pump Windows messages until asynchronous loads finish. They then
 * compare what the controls open with the files in the copied folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using OnlineTemplateClient.WinOnlineTemplateService;
using Servers;
using Xunit;

namespace OnlineTemplateClient.Tests
{
    /// <summary>
    /// The stand-in template service, at the address the client's setting names, over a copy of the sample
    /// folder of stubs/Servers with an empty direct template added.
    /// </summary>
    public class TemplateServer : IDisposable
    {
        /// <summary>
        /// Static, so tests can build expected file paths without a fixture instance; the GUID
        /// gives each run its own folder.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "templates-" + Guid.NewGuid().ToString("N"));
        readonly ServiceHost host;

        public TemplateServer()
        {
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the sample folder, so subfolders such as
                // Finance, collateral and direct reappear under Folder.
                string copy = Folder + file.Substring(sample.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // This zero-byte direct template shows up as the second grid row after a refresh, and
            // the refusal test relies on it.
            File.WriteAllBytes(Path.Combine(Folder, "direct", "Empty.wbd"), new byte[0]);
            host = TemplateHost.Start(Folder, TemplateHost.Address);
        }

        public void Dispose()
        {
            // The host is closed first, while the files it serves still exist, and then the whole
            // copy is removed.
            host.Close();
            Directory.Delete(Folder, true);
        }
    }

    public class TemplateControlsTests : IClassFixture<TemplateServer>
    {
        static T Get<T>(object control, string field)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null, and
            // the call then fails with a NullReferenceException.
            return (T)control.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        static void Call(object control, string method, params object[] args)
        {
            // Invokes a private instance method, such as an event handler, with the sender and
            // event arguments given.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
        }

        static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Processes pending messages so that asynchronous results can reach the UI, giving up
            // after 20 seconds; the final assert turns a timeout into a test failure rather than a
            // hang.
            while (!done() && watch.ElapsedMilliseconds < 20000)
                Application.DoEvents();
            Assert.True(done());
        }

        static Form Host(Control control)
        {
            // The control fills an 820 by 480 form, and showing the form gives the control a
            // window handle and its children real sizes.
            Form form = new Form { Width = 820, Height = 480 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        static string[] Items(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }

        /// <summary>Shows a Transaction template browser and waits until the first category is listed.</summary>
        static TemplatesUserControl Browser(out Form form, out string[] opened)
        {
            // The handler writes into this array after Browser returns; handing out the same array
            // lets the test read what OpenScript passed later.
            string[] received = new string[2];
            TemplatesUserControl control = new TemplatesUserControl(CommonenumProductId.Transaction, Path.GetTempPath(), System.Drawing.Color.White);
            control.OpenScript += (script, dataFile) => { received[0] = script; received[1] = dataFile; };
            form = Host(control);
            opened = received;
            // The first category's templates arrive through the service, so messages are pumped
            // until the template list is no longer empty.
            PumpUntil(() => Get<ListView>(control, "TemplatesListView").Items.Count > 0);
            return control;
        }

        static void Select(TemplatesUserControl control, string list, string text)
        {
            ListView view = Get<ListView>(control, list);
            // First throws if no item has the text; the message pump after selecting lets the
            // selection-changed handlers fill the property labels.
            view.Items.Cast<ListViewItem>().First(item => item.Text == text).Selected = true;
            Application.DoEvents();
        }

        [Fact]
        public void BrowseShowsPropertiesAndOpensAScriptTemplate()
        {
            Form form;
            string[] opened;
            TemplatesUserControl control = Browser(out form, out opened);
            using (form)
            {
                Assert.Equal(new[] { "Finance", "Sales" }, Items(Get<ListView>(control, "CategoryListView")));
                Select(control, "TemplatesListView", "Post invoice.txr");
                Assert.Equal("Post a vendor invoice", Get<Label>(control, "TitlePropertyLabel").Text);
                Assert.Equal("Finance", Get<Label>(control, "GroupLabel").Text);

                // Create opens the selected script: its text must equal the file under Finance,
                // and the data-file argument must be empty.
                Get<Button>(control, "CreateButton").PerformClick();

                Assert.Equal(File.ReadAllText(Path.Combine(TemplateServer.Folder, "Finance", "Post invoice.txr")), opened[0]);
                Assert.Equal(string.Empty, opened[1]);
            }
        }

        [Fact]
        public void TypeAndCategoryFilterTheTemplates()
        {
            Form form;
            string[] opened;
            TemplatesUserControl control = Browser(out form, out opened);
            using (form)
            {
                ListView templates = Get<ListView>(control, "TemplatesListView");
                ComboBox type = Get<ComboBox>(control, "TemplateTypeCombo");
                // The service leaves out other products' scripts (Vendors.qsq is a Query script).
                Assert.Equal(new[] { "Post invoice.txr", "Vendor list.xlsx" }, Items(templates));
                // Index 0 keeps only the .txr script and index 1 only the .xlsx file; under index
                // 1 the Sales category shows nothing, and index 2 there shows Create order.txr.
                type.SelectedIndex = 0;
                Assert.Equal(new[] { "Post invoice.txr" }, Items(templates));
                type.SelectedIndex = 1;
                Assert.Equal(new[] { "Vendor list.xlsx" }, Items(templates));
                Select(control, "CategoryListView", "Sales");
                Assert.Empty(Items(templates));
                type.SelectedIndex = 2;
                Assert.Equal(new[] { "Create order.txr" }, Items(templates));
            }
        }

        [Fact]
        public void CollateralLinksListAndAScriptLinkOpens()
        {
            Form form;
            string[] opened;
            TemplatesUserControl control = Browser(out form, out opened);
            using (form)
            {
                Select(control, "TemplatesListView", "Vendor list.xlsx");
                LinkLabel script = Get<LinkLabel>(control, "LinkLabel1");
                Assert.Equal("Vendor list query", script.Text);
                Assert.Equal("About this template", Get<LinkLabel>(control, "LinkLabel2").Text);
                // This template has two links, so the third label stays hidden.
                Assert.False(Get<LinkLabel>(control, "LinkLabel3").Visible);

                // Calls the click handler directly with a single left click; the script link must
                // pass the collateral query file's text.
                Call(control, "LinkLabel1_MouseClick", script, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                Assert.Equal(File.ReadAllText(Path.Combine(TemplateServer.Folder, "collateral", "Vendor list.qsq")), opened[0]);
            }
        }

        [Fact]
        public void DirectTemplatesListAfterRefreshAndOpenOnlineAndLocal()
        {
            // Both the online open and the local open below are compared with this file's bytes.
            string wbd = Path.Combine(TemplateServer.Folder, "direct", "Customer list.wbd");
            var opened = new System.Collections.Generic.List<Tuple<byte[], BapiTemplateControl.DirectFileLocation>>();
            BapiTemplateControl control = new BapiTemplateControl(Path.GetTempPath());
            control.OpenScript += (data, location) => opened.Add(Tuple.Create(data, location));
            using (Host(control))
            {
                DataGridView grid = Get<DataGridView>(control, "BapiTemplateDetailGrid");
                // The grid stays empty until the refresh handler fills it; column 0 holds the file
                // name and column 2 the function name.
                Assert.Equal(0, grid.Rows.Count);
                Call(control, "RefreshPicture_Click", null, EventArgs.Empty);
                Assert.Equal("Customer list.wbd", grid[0, 0].Value);
                Assert.Equal("BAPI_CUSTOMER_GETLIST", grid[2, 0].Value);

                grid.Rows[0].Selected = true;
                // Double-clicking the selected row opens the template from the service, then Open
                // with a path in the text box opens it from disk, so the locations arrive as
                // Online, then Local.
                Call(control, "BapiTemplateDetailGrid_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                Get<TextBox>(control, "BapiTemplateTextBox").Text = wbd;
                Get<Button>(control, "Open").PerformClick();

                Assert.Equal("Online Local", string.Join(" ", opened.Select(o => o.Item2)));
                Assert.All(opened, o => Assert.Equal(File.ReadAllBytes(wbd), o.Item1));
            }
        }

        [Fact]
        public void EmptyWrongOrMissingDirectTemplatesAreRefused()
        {
            string empty = Path.Combine(TemplateServer.Folder, "direct", "Empty.wbd");
            string wrong = Path.Combine(TemplateServer.Folder, "Finance", "Post invoice.txr");
            int opened = 0;
            // Holds the caption of each message box the timer closes, in order.
            var boxes = new System.Collections.Generic.List<string>();
            BapiTemplateControl control = new BapiTemplateControl(Path.GetTempPath());
            control.OpenScript += (data, location) => opened++;
            using (Host(control))
            using (Timer closer = new Timer { Interval = 50 })
            {
                // Mono shows a message box as a form of its own: note its caption and close it.
                closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                    .ForEach(box => { boxes.Add(box.Text); box.Close(); });
                // The timer is started before any handler call because a message box blocks its
                // caller until the timer closes it.
                closer.Start();
                DataGridView grid = Get<DataGridView>(control, "BapiTemplateDetailGrid");
                Call(control, "RefreshPicture_Click", null, EventArgs.Empty);
                // Row 1 is the zero-byte Empty.wbd, after Customer list.wbd in row 0.
                grid.Rows[1].Selected = true;
                Assert.Equal("Empty.wbd", grid[0, 1].Value);
                Call(control, "BapiTemplateDetailGrid_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 1));
                // Four refusals are expected: the empty file by double-click and again by path, a
                // .txr file in place of a direct template, and a path that does not exist. Each
                // shows an Error box, and none raises OpenScript.
                foreach (string file in new[] { empty, wrong, empty + ".missing.wbd" })
                {
                    Get<TextBox>(control, "BapiTemplateTextBox").Text = file;
                    Get<Button>(control, "Open").PerformClick();
                }
            }
            Assert.Equal(0, opened);
            Assert.Equal(new[] { "Error", "Error", "Error", "Error" }, boxes);
        }

        [Fact]
        public void DownloadOfAMissingTemplateGivesNullAndTheReason()
        {
            // No template has id 999, so both downloads give null, and the error message names the
            // id.
            TemplateInfo info = new TemplateInfo(CommonenumProductId.Direct);
            Assert.Null(info.DownloadTemplateFile(999));
            Assert.Contains("999", info.ErrorMessage);
            Assert.Null(info.DownloadCollateralFile(999));
        }
    }
}
