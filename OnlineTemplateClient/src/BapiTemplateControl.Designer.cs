namespace OnlineTemplateClient
{
    partial class BapiTemplateControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BapiTemplateControl));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.Label();
            this.linkLabel3 = new System.Windows.Forms.Label();
            this.BapiOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.propertiesArrow = new System.Windows.Forms.PictureBox();
            this.labelArrow2 = new System.Windows.Forms.PictureBox();
            this.labelArrow3 = new System.Windows.Forms.PictureBox();
            this.labelArrow = new System.Windows.Forms.PictureBox();
            this.TableLayOutPanelforTemplate = new OnlineTemplateClient.ExtendedComponent.ExtTableLayoutPanel();
            this.BapiTemplateLabel = new System.Windows.Forms.Label();
            this.BapiTemplateDetailGrid = new System.Windows.Forms.DataGridView();
            this.RefreshPicture = new System.Windows.Forms.PictureBox();
            this.Open = new System.Windows.Forms.Button();
            this.ControlPanel = new System.Windows.Forms.Panel();
            this.BapiTemplateTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LocalTemplateLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelArrow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelArrow)).BeginInit();
            this.TableLayOutPanelforTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BapiTemplateDetailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshPicture)).BeginInit();
            this.ControlPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Name = "linkLabel2";
            // 
            // linkLabel3
            // 
            resources.ApplyResources(this.linkLabel3, "linkLabel3");
            this.linkLabel3.Name = "linkLabel3";
            // 
            // BapiOpenFileDialog
            // 
            this.BapiOpenFileDialog.FileName = "openFileDialog1";
            // 
            // propertiesArrow
            // 
            resources.ApplyResources(this.propertiesArrow, "propertiesArrow");
            this.propertiesArrow.Name = "propertiesArrow";
            this.propertiesArrow.TabStop = false;
            // 
            // labelArrow2
            // 
            resources.ApplyResources(this.labelArrow2, "labelArrow2");
            this.labelArrow2.Name = "labelArrow2";
            this.labelArrow2.TabStop = false;
            // 
            // labelArrow3
            // 
            resources.ApplyResources(this.labelArrow3, "labelArrow3");
            this.labelArrow3.Name = "labelArrow3";
            this.labelArrow3.TabStop = false;
            // 
            // labelArrow
            // 
            resources.ApplyResources(this.labelArrow, "labelArrow");
            this.labelArrow.Name = "labelArrow";
            this.labelArrow.TabStop = false;
            // 
            // TableLayOutPanelforTemplate
            // 
            this.TableLayOutPanelforTemplate.BackColor = System.Drawing.Color.Transparent;
            this.TableLayOutPanelforTemplate.BackgroundImage = global::OnlineTemplateClient.Properties.Resources.panel;
            resources.ApplyResources(this.TableLayOutPanelforTemplate, "TableLayOutPanelforTemplate");
            this.TableLayOutPanelforTemplate.Controls.Add(this.BapiTemplateLabel, 2, 1);
            this.TableLayOutPanelforTemplate.Controls.Add(this.BapiTemplateDetailGrid, 1, 3);
            this.TableLayOutPanelforTemplate.Controls.Add(this.RefreshPicture, 4, 1);
            this.TableLayOutPanelforTemplate.Controls.Add(this.Open, 2, 6);
            this.TableLayOutPanelforTemplate.Controls.Add(this.ControlPanel, 2, 5);
            this.TableLayOutPanelforTemplate.Controls.Add(this.panel1, 1, 5);
            this.TableLayOutPanelforTemplate.Name = "TableLayOutPanelforTemplate";
            // 
            // BapiTemplateLabel
            // 
            resources.ApplyResources(this.BapiTemplateLabel, "BapiTemplateLabel");
            this.TableLayOutPanelforTemplate.SetColumnSpan(this.BapiTemplateLabel, 2);
            this.BapiTemplateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(62)))), ((int)(((byte)(143)))));
            this.BapiTemplateLabel.Name = "BapiTemplateLabel";
            // 
            // BapiTemplateDetailGrid
            // 
            this.BapiTemplateDetailGrid.AllowUserToAddRows = false;
            this.BapiTemplateDetailGrid.AllowUserToDeleteRows = false;
            this.BapiTemplateDetailGrid.AllowUserToResizeRows = false;
            this.BapiTemplateDetailGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.BapiTemplateDetailGrid.BackgroundColor = System.Drawing.Color.White;
            this.BapiTemplateDetailGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BapiTemplateDetailGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            resources.ApplyResources(this.BapiTemplateDetailGrid, "BapiTemplateDetailGrid");
            this.BapiTemplateDetailGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.TableLayOutPanelforTemplate.SetColumnSpan(this.BapiTemplateDetailGrid, 4);
            this.BapiTemplateDetailGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BapiTemplateDetailGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(218)))), ((int)(((byte)(237)))));
            this.BapiTemplateDetailGrid.MultiSelect = false;
            this.BapiTemplateDetailGrid.Name = "BapiTemplateDetailGrid";
            this.BapiTemplateDetailGrid.ReadOnly = true;
            this.BapiTemplateDetailGrid.RowHeadersVisible = false;
            this.BapiTemplateDetailGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.BapiTemplateDetailGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BapiTemplateDetailGrid_CellDoubleClick);
            this.BapiTemplateDetailGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BapiTemplateDetailGrid_KeyDown);
            this.BapiTemplateDetailGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BapiTemplateDetailGrid_KeyPress);
            // 
            // RefreshPicture
            // 
            resources.ApplyResources(this.RefreshPicture, "RefreshPicture");
            this.RefreshPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RefreshPicture.Image = global::OnlineTemplateClient.Properties.Resources.Icon_Refresh;
            this.RefreshPicture.Name = "RefreshPicture";
            this.TableLayOutPanelforTemplate.SetRowSpan(this.RefreshPicture, 2);
            this.RefreshPicture.TabStop = false;
            this.RefreshPicture.Click += new System.EventHandler(this.RefreshPicture_Click);
            // 
            // Open
            // 
            resources.ApplyResources(this.Open, "Open");
            this.Open.Name = "Open";
            this.Open.UseVisualStyleBackColor = true;
            this.Open.Click += new System.EventHandler(this.Open_Click);
            // 
            // ControlPanel
            // 
            this.TableLayOutPanelforTemplate.SetColumnSpan(this.ControlPanel, 2);
            this.ControlPanel.Controls.Add(this.BapiTemplateTextBox);
            this.ControlPanel.Controls.Add(this.BrowseButton);
            resources.ApplyResources(this.ControlPanel, "ControlPanel");
            this.ControlPanel.Name = "ControlPanel";
            // 
            // BapiTemplateTextBox
            // 
            resources.ApplyResources(this.BapiTemplateTextBox, "BapiTemplateTextBox");
            this.BapiTemplateTextBox.Name = "BapiTemplateTextBox";
            // 
            // BrowseButton
            // 
            resources.ApplyResources(this.BrowseButton, "BrowseButton");
            this.BrowseButton.FlatAppearance.BorderSize = 0;
            this.BrowseButton.Image = global::OnlineTemplateClient.Properties.Resources.icon_browse;
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LocalTemplateLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // LocalTemplateLabel
            // 
            resources.ApplyResources(this.LocalTemplateLabel, "LocalTemplateLabel");
            this.LocalTemplateLabel.Name = "LocalTemplateLabel";
            // 
            // BapiTemplateControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.TableLayOutPanelforTemplate);
            this.Name = "BapiTemplateControl";
            ((System.ComponentModel.ISupportInitialize)(this.propertiesArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelArrow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelArrow)).EndInit();
            this.TableLayOutPanelforTemplate.ResumeLayout(false);
            this.TableLayOutPanelforTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BapiTemplateDetailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshPicture)).EndInit();
            this.ControlPanel.ResumeLayout(false);
            this.ControlPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox propertiesArrow;
        private System.Windows.Forms.PictureBox labelArrow;
        private System.Windows.Forms.Label linkLabel2;
        private System.Windows.Forms.PictureBox labelArrow2;
        private System.Windows.Forms.Label linkLabel3;
        private System.Windows.Forms.PictureBox labelArrow3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private OnlineTemplateClient.ExtendedComponent.ExtTableLayoutPanel TableLayOutPanelforTemplate;
        private System.Windows.Forms.Label BapiTemplateLabel;
        private System.Windows.Forms.Label LocalTemplateLabel;
        private System.Windows.Forms.TextBox BapiTemplateTextBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Button Open;
        private System.Windows.Forms.OpenFileDialog BapiOpenFileDialog;
        private System.Windows.Forms.DataGridView BapiTemplateDetailGrid;
        private System.Windows.Forms.PictureBox RefreshPicture;
        private System.Windows.Forms.Panel ControlPanel;
        private System.Windows.Forms.Panel panel1;
    }
}
