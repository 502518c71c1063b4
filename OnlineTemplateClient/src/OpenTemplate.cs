/*
 * Dialog that offers a saved template's script. The constructor stores the product and writes the
 * message. The FileName setter rewrites that message and also sets the folder the file browser
 * starts in. The CollateralId setter enables the online button only for a positive id. Each of the
 * two script buttons fills ScriptData and then sets DialogResult to OK, which closes the dialog
 * when it is shown modally. Close is the cancel button, so Escape also closes the dialog and
 * leaves ScriptData empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OnlineTemplateClient.Resource;

namespace OnlineTemplateClient
{
    /// <summary>
    /// Shown after a spreadsheet template is saved: the user takes the template's own online
    /// script (its collateral, when it has one) or a script file of the product from disk, and
    /// the text is handed back in ScriptData. Closing it leaves ScriptData empty.
    /// </summary>
    public class OpenTemplate : Form
    {
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Button OnlineScriptButton;
        private System.Windows.Forms.Button BrowseScriptButton;
        private System.Windows.Forms.Button CloseButton;

        WinOnlineTemplateService.CommonenumProductId menuProductId;
        string mstrFileName = string.Empty;
        /// <summary>
        /// With 0 the online button stays disabled, as the designer sets it, until CollateralId is
        /// assigned a positive value.
        /// </summary>
        int mintCollateralId = 0;

        public OpenTemplate(WinOnlineTemplateService.CommonenumProductId penuProductId)
        {
            InitializeComponent();
            menuProductId = penuProductId;
            ScriptData = string.Empty;
            ShowMessage();
        }

        /// <summary>
        /// The saved workbook.
        /// </summary>
        public string FileName
        {
            set { mstrFileName = value; ShowMessage(); }
        }

        /// <summary>
        /// The collateral that holds the template's own script; 0 when it has none.
        /// </summary>
        public int CollateralId
        {
            // Only an id above 0 enables the button, so both 0 and negative ids leave it disabled.
            set { mintCollateralId = value; OnlineScriptButton.Enabled = value > 0; }
        }

        /// <summary>
        /// The text of the chosen script; empty when none was chosen.
        /// </summary>
        public string ScriptData { get; private set; }

        void ShowMessage()
        {
            // The product name is upper-cased; for example, Query gives "Open a QUERY script with
            // it?".
            MessageLabel.Text = "The template was saved as " + mstrFileName + "." + Environment.NewLine + Environment.NewLine
                + "Open a " + menuProductId.ToString().ToUpper() + " script with it?";
        }

        private void OnlineScriptButton_Click(object sender, EventArgs e)
        {
            TemplateInfo lobjTemplateInfo = new TemplateInfo(menuProductId);
            // A null result means the service call failed, and ErrorMessage holds the exception
            // text, which the message box then shows.
            byte[] lbytScript = lobjTemplateInfo.DownloadCollateralFile(mintCollateralId);
            if (lbytScript == null)
            {
                MessageBox.Show(OnlineTemplateClientResources.IDM_NoScriptFound + Environment.NewLine + lobjTemplateInfo.ErrorMessage,
                    OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // StreamReader detects a byte order mark and otherwise decodes as UTF-8; disposing the
            // reader also disposes the MemoryStream.
            using (StreamReader lobjReader = new StreamReader(new MemoryStream(lbytScript)))
            {
                ScriptData = lobjReader.ReadToEnd();
            }
            // Set only after ScriptData is filled, so an owner reading the dialog result always
            // finds the text.
            this.DialogResult = DialogResult.OK;
        }

        private void BrowseScriptButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog lobjOpenFileDialog = new OpenFileDialog())
            {
                // The browser starts in the saved workbook's folder, so FileName should be set
                // before the dialog is shown.
                lobjOpenFileDialog.InitialDirectory = Path.GetDirectoryName(mstrFileName);
                if (lobjOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ScriptData = File.ReadAllText(lobjOpenFileDialog.FileName);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.OnlineScriptButton = new System.Windows.Forms.Button();
            this.BrowseScriptButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(10, 10);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(400, 75);
            // 
            // OnlineScriptButton
            // 
            this.OnlineScriptButton.Enabled = false;
            this.OnlineScriptButton.Location = new System.Drawing.Point(10, 95);
            this.OnlineScriptButton.Name = "OnlineScriptButton";
            this.OnlineScriptButton.Size = new System.Drawing.Size(130, 25);
            this.OnlineScriptButton.Text = "Template script";
            this.OnlineScriptButton.UseVisualStyleBackColor = true;
            this.OnlineScriptButton.Click += new System.EventHandler(this.OnlineScriptButton_Click);
            // 
            // BrowseScriptButton
            // 
            this.BrowseScriptButton.Location = new System.Drawing.Point(145, 95);
            this.BrowseScriptButton.Name = "BrowseScriptButton";
            this.BrowseScriptButton.Size = new System.Drawing.Size(130, 25);
            this.BrowseScriptButton.Text = "Script file...";
            this.BrowseScriptButton.UseVisualStyleBackColor = true;
            this.BrowseScriptButton.Click += new System.EventHandler(this.BrowseScriptButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(335, 95);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 25);
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // OpenTemplate
            // 
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(420, 130);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.OnlineScriptButton);
            this.Controls.Add(this.BrowseScriptButton);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open template";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
