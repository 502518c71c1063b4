// Example host of the online template controls (OnlineTemplateClient): one window with the
// template browser of a product and the direct templates, as a calling program shows them. Where
// the program would open a script, it shows what the control handed over.
// Start: TemplatesExample.exe [Transaction|Query] [data folder]; the service address is in App.config.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using OnlineTemplateClient;
using OnlineTemplateClient.WinOnlineTemplateService;

namespace TemplatesExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            CommonenumProductId product = args.Length > 0 ? (CommonenumProductId)Enum.Parse(typeof(CommonenumProductId), args[0], true) : CommonenumProductId.Transaction;
            string dataFolder = args.Length > 1 ? args[1] : Path.GetTempPath();
            Application.EnableVisualStyles();

            Form form = new Form { Text = "Online templates - " + product, Width = 820, Height = 520 };
            StatusStrip status = new StatusStrip();
            ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
            status.Items.Add(statusLabel);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };

            TemplatesUserControl templates = new TemplatesUserControl(product, dataFolder, form.BackColor) { Dock = DockStyle.Fill };
            templates.UpdateMessageStatus += message => statusLabel.Text = message;
            templates.OpenScript += (script, dataFile) =>
                MessageBox.Show(form, "Script:" + Environment.NewLine + script + Environment.NewLine + "Data file: " + dataFile, "OpenScript (" + product + ")");
            templates.ChangeState += () => form.Close();
            TabPage templatesPage = new TabPage("Templates");
            templatesPage.Controls.Add(templates);

            BapiTemplateControl direct = new BapiTemplateControl(dataFolder) { Dock = DockStyle.Fill };
            direct.UpdateMessageStatus += message => statusLabel.Text = message;
            direct.OpenScript += (data, location) =>
                MessageBox.Show(form, location + " direct template, " + data.Length + " bytes:" + Environment.NewLine + Encoding.UTF8.GetString(data), "OpenScript (Direct)");
            TabPage directPage = new TabPage("Direct templates");
            directPage.Controls.Add(direct);
            direct.SetState();

            tabs.TabPages.Add(templatesPage);
            tabs.TabPages.Add(directPage);
            form.Controls.Add(tabs);
            form.Controls.Add(status);
            Application.Run(form);
        }
    }
}
