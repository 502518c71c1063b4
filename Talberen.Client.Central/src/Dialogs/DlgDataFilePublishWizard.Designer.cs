namespace Talberen.Client.Central.Dialogs
{
    partial class DlgDataFilePublishWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDataFilePublishWizard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlShuttleInfo = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lblFileExtension = new System.Windows.Forms.Label();
            this.btnPrevious_ShuttleInfo = new System.Windows.Forms.Button();
            this.picBrowsralneDorDest = new System.Windows.Forms.PictureBox();
            this.lblralneDorDest = new System.Windows.Forms.Label();
            this.txtralneDorDest = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnNext_DataInfo = new System.Windows.Forms.Button();
            this.lblShuttleInfo = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.pnlSummary = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lbtnSummSuppDocInfo = new System.Windows.Forms.LinkLabel();
            this.lbtnSummDataInfo = new System.Windows.Forms.LinkLabel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.panel5 = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.grpSummSuppDoc = new System.Windows.Forms.GroupBox();
            this.lblSummSuppDoc = new System.Windows.Forms.Label();
            this.lblSummSuppDocValue = new System.Windows.Forms.Label();
            this.panel3 = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.grpSummData = new System.Windows.Forms.GroupBox();
            this.lblSummFileNameData = new System.Windows.Forms.Label();
            this.lblSummFileNameDataValue = new System.Windows.Forms.Label();
            this.lblSummDataDest = new System.Windows.Forms.Label();
            this.lblSummDataDestValue = new System.Windows.Forms.Label();
            this.lblSummaryTitle = new System.Windows.Forms.Label();
            this.pnlTabs = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.panel4 = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lblTab_SuppDocInfo = new System.Windows.Forms.Label();
            this.lblTab_Summary = new System.Windows.Forms.Label();
            this.PicTabSummary = new System.Windows.Forms.PictureBox();
            this.picTabSuppDocInfo = new System.Windows.Forms.PictureBox();
            this.lblTab_DataInfo = new System.Windows.Forms.Label();
            this.picTabDataInfo = new System.Windows.Forms.PictureBox();
            this.pnlSuppDocInfo = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lblSupportingDocs = new System.Windows.Forms.Label();
            this.lblSuppDocList = new System.Windows.Forms.Label();
            this.btnPrevious_SuppDocInfo = new System.Windows.Forms.Button();
            this.dgvSuppDocs = new System.Windows.Forms.DataGridView();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnAddExisting = new System.Windows.Forms.Button();
            this.btnNext_SuppDoc = new System.Windows.Forms.Button();
            this.lblSuppDocInfo = new System.Windows.Forms.Label();
            this.lblSuppDocs = new System.Windows.Forms.Label();
            this.pnlShuttleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowsralneDorDest)).BeginInit();
            this.pnlSummary.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grpSummSuppDoc.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpSummData.SuspendLayout();
            this.pnlTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicTabSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabSuppDocInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabDataInfo)).BeginInit();
            this.pnlSuppDocInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlShuttleInfo
            // 
            this.pnlShuttleInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlShuttleInfo, "pnlShuttleInfo");
            this.pnlShuttleInfo.Controls.Add(this.lblFileExtension);
            this.pnlShuttleInfo.Controls.Add(this.btnPrevious_ShuttleInfo);
            this.pnlShuttleInfo.Controls.Add(this.picBrowsralneDorDest);
            this.pnlShuttleInfo.Controls.Add(this.lblralneDorDest);
            this.pnlShuttleInfo.Controls.Add(this.txtralneDorDest);
            this.pnlShuttleInfo.Controls.Add(this.txtFileName);
            this.pnlShuttleInfo.Controls.Add(this.btnNext_DataInfo);
            this.pnlShuttleInfo.Controls.Add(this.lblShuttleInfo);
            this.pnlShuttleInfo.Controls.Add(this.lblFileName);
            this.pnlShuttleInfo.Controls.Add(this.lblDescription);
            this.pnlShuttleInfo.Controls.Add(this.txtDescription);
            this.pnlShuttleInfo.Name = "pnlShuttleInfo";
            // 
            // lblFileExtension
            // 
            resources.ApplyResources(this.lblFileExtension, "lblFileExtension");
            this.lblFileExtension.Name = "lblFileExtension";
            // 
            // btnPrevious_ShuttleInfo
            // 
            resources.ApplyResources(this.btnPrevious_ShuttleInfo, "btnPrevious_ShuttleInfo");
            this.btnPrevious_ShuttleInfo.Name = "btnPrevious_ShuttleInfo";
            this.btnPrevious_ShuttleInfo.UseVisualStyleBackColor = true;
            // 
            // picBrowsralneDorDest
            // 
            this.picBrowsralneDorDest.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picBrowsralneDorDest, "picBrowsralneDorDest");
            this.picBrowsralneDorDest.Name = "picBrowsralneDorDest";
            this.picBrowsralneDorDest.TabStop = false;
            this.picBrowsralneDorDest.Click += new System.EventHandler(this.PicBrowsralneDorDest_Click);
            // 
            // lblralneDorDest
            // 
            resources.ApplyResources(this.lblralneDorDest, "lblralneDorDest");
            this.lblralneDorDest.BackColor = System.Drawing.Color.Transparent;
            this.lblralneDorDest.Name = "lblralneDorDest";
            // 
            // txtralneDorDest
            // 
            this.txtralneDorDest.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtralneDorDest, "txtralneDorDest");
            this.txtralneDorDest.Name = "txtralneDorDest";
            this.txtralneDorDest.ReadOnly = true;
            this.txtralneDorDest.TextChanged += new System.EventHandler(this.EnableDisableNext_ShuttleInfoButton);
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.TextChanged += new System.EventHandler(this.EnableDisableNext_ShuttleInfoButton);
            // 
            // btnNext_DataInfo
            // 
            resources.ApplyResources(this.btnNext_DataInfo, "btnNext_DataInfo");
            this.btnNext_DataInfo.Name = "btnNext_DataInfo";
            this.btnNext_DataInfo.UseVisualStyleBackColor = true;
            this.btnNext_DataInfo.Click += new System.EventHandler(this.BtnNext_DataInfo_Click);
            // 
            // lblShuttleInfo
            // 
            resources.ApplyResources(this.lblShuttleInfo, "lblShuttleInfo");
            this.lblShuttleInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblShuttleInfo.Name = "lblShuttleInfo";
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.Name = "lblFileName";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // pnlSummary
            // 
            this.pnlSummary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlSummary, "pnlSummary");
            this.pnlSummary.Controls.Add(this.lbtnSummSuppDocInfo);
            this.pnlSummary.Controls.Add(this.lbtnSummDataInfo);
            this.pnlSummary.Controls.Add(this.btnSubmit);
            this.pnlSummary.Controls.Add(this.panel5);
            this.pnlSummary.Controls.Add(this.panel3);
            this.pnlSummary.Controls.Add(this.lblSummaryTitle);
            this.pnlSummary.Name = "pnlSummary";
            // 
            // lbtnSummSuppDocInfo
            // 
            resources.ApplyResources(this.lbtnSummSuppDocInfo, "lbtnSummSuppDocInfo");
            this.lbtnSummSuppDocInfo.Name = "lbtnSummSuppDocInfo";
            this.lbtnSummSuppDocInfo.TabStop = true;
            this.lbtnSummSuppDocInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LbtnSummSuppDocInfo_LinkClicked);
            // 
            // lbtnSummDataInfo
            // 
            resources.ApplyResources(this.lbtnSummDataInfo, "lbtnSummDataInfo");
            this.lbtnSummDataInfo.Name = "lbtnSummDataInfo";
            this.lbtnSummDataInfo.TabStop = true;
            this.lbtnSummDataInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LbtnSummDataInfo_LinkClicked);
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.BtnPublish_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grpSummSuppDoc);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // grpSummSuppDoc
            // 
            this.grpSummSuppDoc.Controls.Add(this.lblSummSuppDoc);
            this.grpSummSuppDoc.Controls.Add(this.lblSummSuppDocValue);
            resources.ApplyResources(this.grpSummSuppDoc, "grpSummSuppDoc");
            this.grpSummSuppDoc.Name = "grpSummSuppDoc";
            this.grpSummSuppDoc.TabStop = false;
            // 
            // lblSummSuppDoc
            // 
            resources.ApplyResources(this.lblSummSuppDoc, "lblSummSuppDoc");
            this.lblSummSuppDoc.BackColor = System.Drawing.Color.Transparent;
            this.lblSummSuppDoc.Name = "lblSummSuppDoc";
            // 
            // lblSummSuppDocValue
            // 
            resources.ApplyResources(this.lblSummSuppDocValue, "lblSummSuppDocValue");
            this.lblSummSuppDocValue.Name = "lblSummSuppDocValue";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grpSummData);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // grpSummData
            // 
            this.grpSummData.Controls.Add(this.lblSummFileNameData);
            this.grpSummData.Controls.Add(this.lblSummFileNameDataValue);
            this.grpSummData.Controls.Add(this.lblSummDataDest);
            this.grpSummData.Controls.Add(this.lblSummDataDestValue);
            resources.ApplyResources(this.grpSummData, "grpSummData");
            this.grpSummData.Name = "grpSummData";
            this.grpSummData.TabStop = false;
            // 
            // lblSummFileNameData
            // 
            resources.ApplyResources(this.lblSummFileNameData, "lblSummFileNameData");
            this.lblSummFileNameData.BackColor = System.Drawing.Color.Transparent;
            this.lblSummFileNameData.Name = "lblSummFileNameData";
            // 
            // lblSummFileNameDataValue
            // 
            resources.ApplyResources(this.lblSummFileNameDataValue, "lblSummFileNameDataValue");
            this.lblSummFileNameDataValue.Name = "lblSummFileNameDataValue";
            // 
            // lblSummDataDest
            // 
            resources.ApplyResources(this.lblSummDataDest, "lblSummDataDest");
            this.lblSummDataDest.BackColor = System.Drawing.Color.Transparent;
            this.lblSummDataDest.Name = "lblSummDataDest";
            // 
            // lblSummDataDestValue
            // 
            resources.ApplyResources(this.lblSummDataDestValue, "lblSummDataDestValue");
            this.lblSummDataDestValue.Name = "lblSummDataDestValue";
            // 
            // lblSummaryTitle
            // 
            resources.ApplyResources(this.lblSummaryTitle, "lblSummaryTitle");
            this.lblSummaryTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSummaryTitle.Name = "lblSummaryTitle";
            // 
            // pnlTabs
            // 
            this.pnlTabs.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlTabs, "pnlTabs");
            this.pnlTabs.Controls.Add(this.panel4);
            this.pnlTabs.Controls.Add(this.lblTab_SuppDocInfo);
            this.pnlTabs.Controls.Add(this.lblTab_Summary);
            this.pnlTabs.Controls.Add(this.PicTabSummary);
            this.pnlTabs.Controls.Add(this.picTabSuppDocInfo);
            this.pnlTabs.Controls.Add(this.lblTab_DataInfo);
            this.pnlTabs.Controls.Add(this.picTabDataInfo);
            this.pnlTabs.Name = "pnlTabs";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblTab_SuppDocInfo
            // 
            resources.ApplyResources(this.lblTab_SuppDocInfo, "lblTab_SuppDocInfo");
            this.lblTab_SuppDocInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTab_SuppDocInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTab_SuppDocInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTab_SuppDocInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTab_SuppDocInfo.Name = "lblTab_SuppDocInfo";
            this.lblTab_SuppDocInfo.Click += new System.EventHandler(this.PicTabSuppDocInfo_Click);
            // 
            // lblTab_Summary
            // 
            resources.ApplyResources(this.lblTab_Summary, "lblTab_Summary");
            this.lblTab_Summary.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTab_Summary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTab_Summary.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTab_Summary.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTab_Summary.Name = "lblTab_Summary";
            this.lblTab_Summary.Click += new System.EventHandler(this.PicTabSummary_Click);
            // 
            // PicTabSummary
            // 
            this.PicTabSummary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PicTabSummary, "PicTabSummary");
            this.PicTabSummary.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.PicTabSummary.Name = "PicTabSummary";
            this.PicTabSummary.TabStop = false;
            this.PicTabSummary.Click += new System.EventHandler(this.PicTabSummary_Click);
            // 
            // picTabSuppDocInfo
            // 
            this.picTabSuppDocInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picTabSuppDocInfo, "picTabSuppDocInfo");
            this.picTabSuppDocInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picTabSuppDocInfo.Name = "picTabSuppDocInfo";
            this.picTabSuppDocInfo.TabStop = false;
            this.picTabSuppDocInfo.Click += new System.EventHandler(this.PicTabSuppDocInfo_Click);
            // 
            // lblTab_DataInfo
            // 
            resources.ApplyResources(this.lblTab_DataInfo, "lblTab_DataInfo");
            this.lblTab_DataInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTab_DataInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTab_DataInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTab_DataInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTab_DataInfo.Name = "lblTab_DataInfo";
            this.lblTab_DataInfo.Click += new System.EventHandler(this.PicTabDataInfo_Click);
            // 
            // picTabDataInfo
            // 
            this.picTabDataInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picTabDataInfo, "picTabDataInfo");
            this.picTabDataInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picTabDataInfo.Name = "picTabDataInfo";
            this.picTabDataInfo.TabStop = false;
            this.picTabDataInfo.Click += new System.EventHandler(this.PicTabDataInfo_Click);
            // 
            // pnlSuppDocInfo
            // 
            this.pnlSuppDocInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlSuppDocInfo, "pnlSuppDocInfo");
            this.pnlSuppDocInfo.Controls.Add(this.lblSupportingDocs);
            this.pnlSuppDocInfo.Controls.Add(this.lblSuppDocList);
            this.pnlSuppDocInfo.Controls.Add(this.btnPrevious_SuppDocInfo);
            this.pnlSuppDocInfo.Controls.Add(this.dgvSuppDocs);
            this.pnlSuppDocInfo.Controls.Add(this.btnAddNew);
            this.pnlSuppDocInfo.Controls.Add(this.btnAddExisting);
            this.pnlSuppDocInfo.Controls.Add(this.btnNext_SuppDoc);
            this.pnlSuppDocInfo.Controls.Add(this.lblSuppDocInfo);
            this.pnlSuppDocInfo.Controls.Add(this.lblSuppDocs);
            this.pnlSuppDocInfo.Name = "pnlSuppDocInfo";
            // 
            // lblSupportingDocs
            // 
            resources.ApplyResources(this.lblSupportingDocs, "lblSupportingDocs");
            this.lblSupportingDocs.Name = "lblSupportingDocs";
            // 
            // lblSuppDocList
            // 
            resources.ApplyResources(this.lblSuppDocList, "lblSuppDocList");
            this.lblSuppDocList.Name = "lblSuppDocList";
            // 
            // btnPrevious_SuppDocInfo
            // 
            resources.ApplyResources(this.btnPrevious_SuppDocInfo, "btnPrevious_SuppDocInfo");
            this.btnPrevious_SuppDocInfo.Name = "btnPrevious_SuppDocInfo";
            this.btnPrevious_SuppDocInfo.UseVisualStyleBackColor = true;
            this.btnPrevious_SuppDocInfo.Click += new System.EventHandler(this.BtnPrevious_SuppDocInfo_Click);
            // 
            // dgvSuppDocs
            // 
            this.dgvSuppDocs.AllowUserToAddRows = false;
            this.dgvSuppDocs.AllowUserToDeleteRows = false;
            this.dgvSuppDocs.AllowUserToResizeRows = false;
            this.dgvSuppDocs.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvSuppDocs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSuppDocs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSuppDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSuppDocs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dgvSuppDocs, "dgvSuppDocs");
            this.dgvSuppDocs.Name = "dgvSuppDocs";
            this.dgvSuppDocs.RowHeadersVisible = false;
            // 
            // btnAddNew
            // 
            resources.ApplyResources(this.btnAddNew, "btnAddNew");
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.BtnAddNew_Click);
            // 
            // btnAddExisting
            // 
            resources.ApplyResources(this.btnAddExisting, "btnAddExisting");
            this.btnAddExisting.Name = "btnAddExisting";
            this.btnAddExisting.UseVisualStyleBackColor = true;
            this.btnAddExisting.Click += new System.EventHandler(this.BtnAddExisting_Click);
            // 
            // btnNext_SuppDoc
            // 
            resources.ApplyResources(this.btnNext_SuppDoc, "btnNext_SuppDoc");
            this.btnNext_SuppDoc.Name = "btnNext_SuppDoc";
            this.btnNext_SuppDoc.UseVisualStyleBackColor = true;
            this.btnNext_SuppDoc.Click += new System.EventHandler(this.BtnNext_SuppDoc_Click);
            // 
            // lblSuppDocInfo
            // 
            resources.ApplyResources(this.lblSuppDocInfo, "lblSuppDocInfo");
            this.lblSuppDocInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppDocInfo.Name = "lblSuppDocInfo";
            // 
            // lblSuppDocs
            // 
            resources.ApplyResources(this.lblSuppDocs, "lblSuppDocs");
            this.lblSuppDocs.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppDocs.Name = "lblSuppDocs";
            // 
            // DlgDataFilePublishWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::Talberen.Client.Central.Properties.Resources.bg_ShuttleFilepublish;
            this.Controls.Add(this.pnlSuppDocInfo);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlShuttleInfo);
            this.Controls.Add(this.pnlTabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDataFilePublishWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DlgPublishWizard_Load);
            this.pnlShuttleInfo.ResumeLayout(false);
            this.pnlShuttleInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowsralneDorDest)).EndInit();
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.grpSummSuppDoc.ResumeLayout(false);
            this.grpSummSuppDoc.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.grpSummData.ResumeLayout(false);
            this.grpSummData.PerformLayout();
            this.pnlTabs.ResumeLayout(false);
            this.pnlTabs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicTabSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabSuppDocInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabDataInfo)).EndInit();
            this.pnlSuppDocInfo.ResumeLayout(false);
            this.pnlSuppDocInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppDocs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblShuttleInfo;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnNext_DataInfo;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlShuttleInfo;
        private System.Windows.Forms.Label lblralneDorDest;
        private System.Windows.Forms.TextBox txtralneDorDest;
        private System.Windows.Forms.PictureBox picBrowsralneDorDest;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlSuppDocInfo;
        private System.Windows.Forms.Button btnNext_SuppDoc;
        private System.Windows.Forms.Label lblSuppDocInfo;
        private System.Windows.Forms.Label lblSuppDocs;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnAddExisting;
        private System.Windows.Forms.DataGridView dgvSuppDocs;
        private System.Windows.Forms.Button btnPrevious_SuppDocInfo;
        private System.Windows.Forms.Label lblSuppDocList;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlTabs;
        private System.Windows.Forms.Label lblTab_DataInfo;
        private System.Windows.Forms.PictureBox picTabDataInfo;
        private System.Windows.Forms.PictureBox picTabSuppDocInfo;
        private System.Windows.Forms.PictureBox PicTabSummary;
        private System.Windows.Forms.Label lblTab_SuppDocInfo;
        private System.Windows.Forms.Label lblTab_Summary;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlSummary;
        private System.Windows.Forms.Label lblSummaryTitle;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel panel4;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel panel3;
        private System.Windows.Forms.Label lblSummFileNameData;
        private System.Windows.Forms.Label lblSummDataDest;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel panel5;
        private System.Windows.Forms.Label lblSummSuppDoc;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.LinkLabel lbtnSummSuppDocInfo;
        private System.Windows.Forms.LinkLabel lbtnSummDataInfo;
        private System.Windows.Forms.Label lblSummSuppDocValue;
        private System.Windows.Forms.Label lblSummDataDestValue;
        private System.Windows.Forms.Label lblSummFileNameDataValue;
        private System.Windows.Forms.GroupBox grpSummSuppDoc;
        private System.Windows.Forms.GroupBox grpSummData;
        private System.Windows.Forms.Label lblSupportingDocs;
        private System.Windows.Forms.Button btnPrevious_ShuttleInfo;
        private System.Windows.Forms.Label lblFileExtension;
    }
}
