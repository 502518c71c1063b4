/*
 * Lays out a 260 by 80 white box with the loading image docked in the top 40 pixels and the
 * message label filling the rest, with no control box and a wait cursor; after construction only
 * the message text changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// Modal "please wait" box shown while a background worker runs; the caller closes it when the
    /// work completes. The message may be set from the worker thread.
    /// </summary>
    public class BackGroundProgressDlg : Form
    {
        private PictureBox pctLoading;
        private Label lblMessage;

        public BackGroundProgressDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text shown under the loading image
        /// </summary>
        public string StrTextMessage
        {
            get { return lblMessage.Text; }
            set
            {
                // Invoke runs the assignment on the thread that owns the label and blocks the
                // calling worker until the text is set.
                if (lblMessage.InvokeRequired)
                    lblMessage.Invoke(new Action(() => lblMessage.Text = value));
                else
                    lblMessage.Text = value;
            }
        }

        private void InitializeComponent()
        {
            this.pctLoading = new PictureBox();
            this.lblMessage = new Label();
            this.SuspendLayout();
            this.pctLoading.BackgroundImage = Properties.Resources.loading_transparent;
            this.pctLoading.BackgroundImageLayout = ImageLayout.Center;
            this.pctLoading.Dock = DockStyle.Top;
            this.pctLoading.Size = new Size(260, 40);
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.White;
            this.ClientSize = new Size(260, 80);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pctLoading);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "BackGroundProgressDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);
        }
    }
}
