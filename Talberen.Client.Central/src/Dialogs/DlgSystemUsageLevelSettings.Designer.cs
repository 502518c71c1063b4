namespace Talberen.Client.Central.Dialogs
{
    internal partial class DlgSystemUsageLevelSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblSystemUsageLevel;
        private System.Windows.Forms.Label lblSystemUsageLevelValue;
        private System.Windows.Forms.Label lblMaxNoOfRecords;
        private System.Windows.Forms.Label lblMaxNoOfRecordsValue;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.Label lblTimeOutValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSystemUsageLevelSettings));
            this.btnOK = new System.Windows.Forms.Button();
            this.lblSystemUsageLevel = new System.Windows.Forms.Label();
            this.lblSystemUsageLevelValue = new System.Windows.Forms.Label();
            this.lblMaxNoOfRecords = new System.Windows.Forms.Label();
            this.lblMaxNoOfRecordsValue = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.lblTimeOutValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // lblSystemUsageLevel
            // 
            resources.ApplyResources(this.lblSystemUsageLevel, "lblSystemUsageLevel");
            this.lblSystemUsageLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemUsageLevel.Name = "lblSystemUsageLevel";
            // 
            // lblSystemUsageLevelValue
            // 
            resources.ApplyResources(this.lblSystemUsageLevelValue, "lblSystemUsageLevelValue");
            this.lblSystemUsageLevelValue.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemUsageLevelValue.Name = "lblSystemUsageLevelValue";
            // 
            // lblMaxNoOfRecords
            // 
            resources.ApplyResources(this.lblMaxNoOfRecords, "lblMaxNoOfRecords");
            this.lblMaxNoOfRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxNoOfRecords.Name = "lblMaxNoOfRecords";
            // 
            // lblMaxNoOfRecordsValue
            // 
            resources.ApplyResources(this.lblMaxNoOfRecordsValue, "lblMaxNoOfRecordsValue");
            this.lblMaxNoOfRecordsValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxNoOfRecordsValue.Name = "lblMaxNoOfRecordsValue";
            // 
            // lblTimeOut
            // 
            resources.ApplyResources(this.lblTimeOut, "lblTimeOut");
            this.lblTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeOut.Name = "lblTimeOut";
            // 
            // lblTimeOutValue
            // 
            resources.ApplyResources(this.lblTimeOutValue, "lblTimeOutValue");
            this.lblTimeOutValue.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeOutValue.Name = "lblTimeOutValue";
            // 
            // DlgSystemUsageLevelSettings
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Talberen.Client.Central.Properties.Resources.dialog_Panel;
            this.Controls.Add(this.lblMaxNoOfRecordsValue);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.lblTimeOutValue);
            this.Controls.Add(this.lblMaxNoOfRecords);
            this.Controls.Add(this.lblSystemUsageLevelValue);
            this.Controls.Add(this.lblSystemUsageLevel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSystemUsageLevelSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DlgSystemUsageLevelSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
