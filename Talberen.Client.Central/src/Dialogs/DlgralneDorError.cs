/*
 * Fixed-size message box whose text comes from the constructor; OK, or Enter, closes it with
 * DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;
using Talberen.Client.Central.Resources;

namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// Error box of the ralneDor dialogs: the message and an OK button.
    /// </summary>
    public class DlgralneDorError : Form
    {
        private Label lblMessage;
        private Button btnOk;

        public DlgralneDorError(string pstrMessage)
        {
            InitializeComponent();
            lblMessage.Text = pstrMessage;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(336, 70);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(273, 90);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(360, 125);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgralneDorError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = CentralResource.IDC_RalneDorError;
            this.ResumeLayout(false);
        }
    }
}
