/*
 * Fixed dialog with a read-only, multi-line text box that scrolls vertically. Its OK button is
 * also the accept button, so Enter closes the dialog with DialogResult.OK.
 */
using System.Windows.Forms;

namespace OnlineTemplateClient
{
    /// <summary>
    /// Shows the full description of a template, which the property pane cuts short.
    /// </summary>
    public class TemplateDescriptionDialog : Form
    {
        private System.Windows.Forms.TextBox DescriptionTextBox;
        private System.Windows.Forms.Button OkButton;

        public TemplateDescriptionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The description shown.
        /// </summary>
        public string Description
        {
            // Write-only; it can only be set once the constructor has created the text box.
            set { DescriptionTextBox.Text = value; }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.DescriptionTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DescriptionTextBox
            // 
            this.DescriptionTextBox.Location = new System.Drawing.Point(10, 10);
            this.DescriptionTextBox.Multiline = true;
            this.DescriptionTextBox.Name = "DescriptionTextBox";
            this.DescriptionTextBox.ReadOnly = true;
            this.DescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DescriptionTextBox.Size = new System.Drawing.Size(360, 150);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(295, 170);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // TemplateDescriptionDialog
            // 
            this.AcceptButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(380, 203);
            this.Controls.Add(this.DescriptionTextBox);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateDescriptionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Description";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
