/*
 * Fixed-size white window with a wait cursor, no control box and no taskbar entry. Its bar uses
 * the marquee style, which animates without a value, so the bar shows activity rather than how
 * much has been downloaded.
 */
using System.Windows.Forms;

namespace OnlineTemplateClient
{
    /// <summary>
    /// Small borderless box with a running progress bar, shown modeless while a control waits for
    /// the template service. It has no cancel; the owner closes it when the call returns.
    /// </summary>
    public class DownloadProgressDialog : Form
    {
        private System.Windows.Forms.Label WaitLabel;
        private System.Windows.Forms.ProgressBar DownloadProgressBar;

        public DownloadProgressDialog()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.WaitLabel = new System.Windows.Forms.Label();
            this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // WaitLabel
            // 
            this.WaitLabel.Location = new System.Drawing.Point(10, 10);
            this.WaitLabel.Name = "WaitLabel";
            this.WaitLabel.Size = new System.Drawing.Size(220, 20);
            this.WaitLabel.Text = "Downloading, please wait...";
            // 
            // DownloadProgressBar
            // 
            this.DownloadProgressBar.Location = new System.Drawing.Point(10, 35);
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            this.DownloadProgressBar.Size = new System.Drawing.Size(220, 18);
            this.DownloadProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // DownloadProgressDialog
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 65);
            this.Controls.Add(this.WaitLabel);
            this.Controls.Add(this.DownloadProgressBar);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "DownloadProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
