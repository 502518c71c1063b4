/*
 * Lists the cells of a grid row as name/value pairs in a two-column list and reports whether the
 * user pressed Open.
 */
using System.Drawing;
using System.Windows.Forms;
using Talberen.Client.Central.Resources;

namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// Read-only view of one task row of the task list, with a button to open the task's file.
    /// </summary>
    public class DlgTaskDetails : Form
    {
        private ListView lvwDetails;
        private Button btnOpen;
        private Button btnClose;

        public DlgTaskDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the user chose to open the task's file
        /// </summary>
        public bool OpenSelectedFile { get; private set; }

        /// <summary>
        /// Shows every cell of the row under its column's header and waits for the user.
        /// </summary>
        public void ViewTaskDetail(DataGridViewRow pobjTaskRow, Form pobjOwner)
        {
            // Cleared first so that a reused dialog shows only the new row.
            lvwDetails.Items.Clear();
            foreach (DataGridViewCell cell in pobjTaskRow.Cells)
                lvwDetails.Items.Add(new ListViewItem(new[] { cell.OwningColumn.Name, (cell.Value ?? string.Empty).ToString() }));
            // Open, or Enter, returns OK; Close or Escape returns Cancel.
            OpenSelectedFile = ShowDialog(pobjOwner) == DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lvwDetails = new ListView();
            this.btnOpen = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lvwDetails.Columns.Add(string.Empty, 120);
            this.lvwDetails.Columns.Add(string.Empty, 300);
            this.lvwDetails.HeaderStyle = ColumnHeaderStyle.None;
            this.lvwDetails.Location = new Point(12, 12);
            this.lvwDetails.Size = new Size(436, 200);
            this.lvwDetails.View = View.Details;
            this.btnOpen.DialogResult = DialogResult.OK;
            this.btnOpen.Location = new Point(292, 222);
            this.btnOpen.Size = new Size(75, 23);
            this.btnOpen.Text = CentralResource.IDC_Open;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(373, 222);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            this.AcceptButton = this.btnOpen;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(460, 257);
            this.Controls.Add(this.lvwDetails);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTaskDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Task details";
            this.ResumeLayout(false);
        }
    }
}
