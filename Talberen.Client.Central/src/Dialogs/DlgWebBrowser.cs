using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// Shows a Central web page (workflow task, history, supporting documents, user settings) in a
    /// dialog. Where no browser engine is at hand (Mono), it shows the page's address instead.
    /// RefreshPanel is set when the user closes the page with OK, i.e. after acting on it.
    /// </summary>
    public class DlgWebBrowser : Form
    {
        private Control pageView;
        private Button btnOk;
        private Button btnCancel;

        public DlgWebBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Address of the page to show
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// True when the panel showing the document must be refreshed after the page closed
        /// </summary>
        public bool RefreshPanel { get; private set; }

        /// <summary>
        /// True when the page asked to close the document
        /// </summary>
        public bool CloseFile { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (pageView is WebBrowser)
                ((WebBrowser)pageView).Navigate(Url);
            else
                pageView.Text = Url;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            RefreshPanel = DialogResult == DialogResult.OK;
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            if (Type.GetType("Mono.Runtime") == null)
                this.pageView = new WebBrowser();
            else
                this.pageView = new TextBox { ReadOnly = true, Multiline = true };
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.pageView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pageView.Location = new Point(0, 0);
            this.pageView.Size = new Size(800, 560);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(632, 568);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(713, 568);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pageView);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "DlgWebBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
