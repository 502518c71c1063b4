namespace OnlineTemplateClient
{
    partial class TemplatesUserControl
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplatesUserControl));
            this.ProgressBarTimer = new System.Windows.Forms.Timer(this.components);
            this.TemplateControlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new OnlineTemplateClient.ExtendedComponent.ExtTableLayoutPanel();
            this.TemplateLabel = new System.Windows.Forms.Label();
            this.CategoryLabel = new System.Windows.Forms.Label();
            this.PropertiesLabel = new System.Windows.Forms.Label();
            this.TemplatePanel = new OnlineTemplateClient.ExtendedComponent.NonFlickerPanel();
            this.TemplateTypeCombo = new System.Windows.Forms.ComboBox();
            this.OnlineTemplateLabel = new System.Windows.Forms.Label();
            this.CategoryListView = new OnlineTemplateClient.ExtendedComponent.NonFlickerListView();
            this.TemplatesListView = new OnlineTemplateClient.ExtendedComponent.NonFlickerListView();
            this.nonFlickerPanel1 = new OnlineTemplateClient.ExtendedComponent.NonFlickerPanel();
            this.ColateralGroupBox = new System.Windows.Forms.GroupBox();
            this.LinkLabel3 = new System.Windows.Forms.LinkLabel();
            this.LinkLabel2 = new System.Windows.Forms.LinkLabel();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.DownloadTimeLabel = new System.Windows.Forms.Label();
            this.SeparaterPanel = new OnlineTemplateClient.ExtendedComponent.NonFlickerPanel();
            this.ExitButton = new System.Windows.Forms.Button();
            this.CreateButton = new System.Windows.Forms.Button();
            this.DateLabel = new System.Windows.Forms.Label();
            this.DatePropertyLabel = new System.Windows.Forms.Label();
            this.AuthorLabel = new System.Windows.Forms.Label();
            this.AuthorPropertyLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.CategoryPropertyLabel = new System.Windows.Forms.Label();
            this.SizePropertyLabel = new System.Windows.Forms.Label();
            this.TemplateSizeLabel = new System.Windows.Forms.Label();
            this.DescriptionPropertyLabel = new System.Windows.Forms.Label();
            this.TitlePropertyLabel = new System.Windows.Forms.Label();
            this.GroupLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.TemplatePanel.SuspendLayout();
            this.nonFlickerPanel1.SuspendLayout();
            this.ColateralGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProgressBarTimer
            // 
            this.ProgressBarTimer.Interval = 1;
            this.ProgressBarTimer.Tick += new System.EventHandler(this.ProgressBarTimer_Tick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.TemplateLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CategoryLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.PropertiesLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.TemplatePanel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CategoryListView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TemplatesListView, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.nonFlickerPanel1, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // TemplateLabel
            // 
            resources.ApplyResources(this.TemplateLabel, "TemplateLabel");
            this.TemplateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(62)))), ((int)(((byte)(143)))));
            this.TemplateLabel.Name = "TemplateLabel";
            // 
            // CategoryLabel
            // 
            resources.ApplyResources(this.CategoryLabel, "CategoryLabel");
            this.CategoryLabel.Name = "CategoryLabel";
            // 
            // PropertiesLabel
            // 
            resources.ApplyResources(this.PropertiesLabel, "PropertiesLabel");
            this.PropertiesLabel.Name = "PropertiesLabel";
            // 
            // TemplatePanel
            // 
            this.TemplatePanel.Controls.Add(this.TemplateTypeCombo);
            this.TemplatePanel.Controls.Add(this.OnlineTemplateLabel);
            resources.ApplyResources(this.TemplatePanel, "TemplatePanel");
            this.TemplatePanel.Name = "TemplatePanel";
            // 
            // TemplateTypeCombo
            // 
            resources.ApplyResources(this.TemplateTypeCombo, "TemplateTypeCombo");
            this.TemplateTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TemplateTypeCombo.FormattingEnabled = true;
            this.TemplateTypeCombo.Name = "TemplateTypeCombo";
            this.TemplateTypeCombo.SelectedIndexChanged += new System.EventHandler(this.TemplateTypeCombo_SelectedIndexChanged);
            // 
            // OnlineTemplateLabel
            // 
            resources.ApplyResources(this.OnlineTemplateLabel, "OnlineTemplateLabel");
            this.OnlineTemplateLabel.Name = "OnlineTemplateLabel";
            // 
            // CategoryListView
            // 
            this.CategoryListView.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CategoryListView, "CategoryListView");
            this.CategoryListView.MultiSelect = false;
            this.CategoryListView.Name = "CategoryListView";
            this.CategoryListView.OwnerDraw = true;
            this.CategoryListView.TileSize = new System.Drawing.Size(168, 20);
            this.CategoryListView.UseCompatibleStateImageBehavior = false;
            this.CategoryListView.View = System.Windows.Forms.View.Tile;
            this.CategoryListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.CategoryListView_DrawItem);
            this.CategoryListView.SelectedIndexChanged += new System.EventHandler(this.CategoryListView_SelectedIndexChanged);
            // 
            // TemplatesListView
            // 
            this.TemplatesListView.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.TemplatesListView, "TemplatesListView");
            this.TemplatesListView.HideSelection = false;
            this.TemplatesListView.MultiSelect = false;
            this.TemplatesListView.Name = "TemplatesListView";
            this.TemplatesListView.ShowGroups = false;
            this.TemplatesListView.ShowItemToolTips = true;
            this.TemplatesListView.UseCompatibleStateImageBehavior = false;
            this.TemplatesListView.View = System.Windows.Forms.View.List;
            this.TemplatesListView.SelectedIndexChanged += new System.EventHandler(this.TemplatesListView_SelectedIndexChanged);
            this.TemplatesListView.DoubleClick += new System.EventHandler(this.TemplatesListView_DoubleClick);
            this.TemplatesListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TemplatesListView_KeyPress);
            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.Controls.Add(this.ColateralGroupBox);
            this.nonFlickerPanel1.Controls.Add(this.DownloadTimeLabel);
            this.nonFlickerPanel1.Controls.Add(this.SeparaterPanel);
            this.nonFlickerPanel1.Controls.Add(this.ExitButton);
            this.nonFlickerPanel1.Controls.Add(this.CreateButton);
            this.nonFlickerPanel1.Controls.Add(this.DateLabel);
            this.nonFlickerPanel1.Controls.Add(this.DatePropertyLabel);
            this.nonFlickerPanel1.Controls.Add(this.AuthorLabel);
            this.nonFlickerPanel1.Controls.Add(this.AuthorPropertyLabel);
            this.nonFlickerPanel1.Controls.Add(this.DescriptionLabel);
            this.nonFlickerPanel1.Controls.Add(this.TitleLabel);
            this.nonFlickerPanel1.Controls.Add(this.CategoryPropertyLabel);
            this.nonFlickerPanel1.Controls.Add(this.SizePropertyLabel);
            this.nonFlickerPanel1.Controls.Add(this.TemplateSizeLabel);
            this.nonFlickerPanel1.Controls.Add(this.DescriptionPropertyLabel);
            this.nonFlickerPanel1.Controls.Add(this.TitlePropertyLabel);
            this.nonFlickerPanel1.Controls.Add(this.GroupLabel);
            resources.ApplyResources(this.nonFlickerPanel1, "nonFlickerPanel1");
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            // 
            // ColateralGroupBox
            // 
            resources.ApplyResources(this.ColateralGroupBox, "ColateralGroupBox");
            this.ColateralGroupBox.Controls.Add(this.LinkLabel3);
            this.ColateralGroupBox.Controls.Add(this.LinkLabel2);
            this.ColateralGroupBox.Controls.Add(this.LinkLabel1);
            this.ColateralGroupBox.Name = "ColateralGroupBox";
            this.ColateralGroupBox.TabStop = false;
            // 
            // LinkLabel3
            // 
            resources.ApplyResources(this.LinkLabel3, "LinkLabel3");
            this.LinkLabel3.Name = "LinkLabel3";
            this.LinkLabel3.TabStop = true;
            this.LinkLabel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LinkLabel1_MouseClick);
            // 
            // LinkLabel2
            // 
            resources.ApplyResources(this.LinkLabel2, "LinkLabel2");
            this.LinkLabel2.Name = "LinkLabel2";
            this.LinkLabel2.TabStop = true;
            this.LinkLabel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LinkLabel1_MouseClick);
            // 
            // LinkLabel1
            // 
            resources.ApplyResources(this.LinkLabel1, "LinkLabel1");
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LinkLabel1_MouseClick);
            // 
            // DownloadTimeLabel
            // 
            resources.ApplyResources(this.DownloadTimeLabel, "DownloadTimeLabel");
            this.DownloadTimeLabel.Name = "DownloadTimeLabel";
            // 
            // SeparaterPanel
            // 
            resources.ApplyResources(this.SeparaterPanel, "SeparaterPanel");
            this.SeparaterPanel.BackColor = System.Drawing.Color.DarkGray;
            this.SeparaterPanel.Name = "SeparaterPanel";
            // 
            // ExitButton
            // 
            this.ExitButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExitButton.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ExitButton, "ExitButton");
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // CreateButton
            // 
            this.CreateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CreateButton.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.CreateButton, "CreateButton");
            this.CreateButton.Name = "CreateButton";
            this.CreateButton.UseVisualStyleBackColor = true;
            this.CreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // DateLabel
            // 
            resources.ApplyResources(this.DateLabel, "DateLabel");
            this.DateLabel.ForeColor = System.Drawing.Color.Black;
            this.DateLabel.Name = "DateLabel";
            // 
            // DatePropertyLabel
            // 
            this.DatePropertyLabel.AutoEllipsis = true;
            resources.ApplyResources(this.DatePropertyLabel, "DatePropertyLabel");
            this.DatePropertyLabel.ForeColor = System.Drawing.Color.Black;
            this.DatePropertyLabel.Name = "DatePropertyLabel";
            // 
            // AuthorLabel
            // 
            resources.ApplyResources(this.AuthorLabel, "AuthorLabel");
            this.AuthorLabel.ForeColor = System.Drawing.Color.Black;
            this.AuthorLabel.Name = "AuthorLabel";
            // 
            // AuthorPropertyLabel
            // 
            this.AuthorPropertyLabel.AutoEllipsis = true;
            this.AuthorPropertyLabel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.AuthorPropertyLabel, "AuthorPropertyLabel");
            this.AuthorPropertyLabel.Name = "AuthorPropertyLabel";
            // 
            // DescriptionLabel
            // 
            resources.ApplyResources(this.DescriptionLabel, "DescriptionLabel");
            this.DescriptionLabel.ForeColor = System.Drawing.Color.Black;
            this.DescriptionLabel.Name = "DescriptionLabel";
            // 
            // TitleLabel
            // 
            resources.ApplyResources(this.TitleLabel, "TitleLabel");
            this.TitleLabel.ForeColor = System.Drawing.Color.Black;
            this.TitleLabel.Name = "TitleLabel";
            // 
            // CategoryPropertyLabel
            // 
            resources.ApplyResources(this.CategoryPropertyLabel, "CategoryPropertyLabel");
            this.CategoryPropertyLabel.ForeColor = System.Drawing.Color.Black;
            this.CategoryPropertyLabel.Name = "CategoryPropertyLabel";
            // 
            // SizePropertyLabel
            // 
            this.SizePropertyLabel.AutoEllipsis = true;
            this.SizePropertyLabel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.SizePropertyLabel, "SizePropertyLabel");
            this.SizePropertyLabel.Name = "SizePropertyLabel";
            // 
            // TemplateSizeLabel
            // 
            resources.ApplyResources(this.TemplateSizeLabel, "TemplateSizeLabel");
            this.TemplateSizeLabel.ForeColor = System.Drawing.Color.Black;
            this.TemplateSizeLabel.Name = "TemplateSizeLabel";
            // 
            // DescriptionPropertyLabel
            // 
            this.DescriptionPropertyLabel.AutoEllipsis = true;
            this.DescriptionPropertyLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DescriptionPropertyLabel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.DescriptionPropertyLabel, "DescriptionPropertyLabel");
            this.DescriptionPropertyLabel.Name = "DescriptionPropertyLabel";
            this.DescriptionPropertyLabel.Click += new System.EventHandler(this.DescriptionPropertyLabel_Click);
            // 
            // TitlePropertyLabel
            // 
            this.TitlePropertyLabel.AutoEllipsis = true;
            this.TitlePropertyLabel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.TitlePropertyLabel, "TitlePropertyLabel");
            this.TitlePropertyLabel.Name = "TitlePropertyLabel";
            // 
            // GroupLabel
            // 
            this.GroupLabel.AutoEllipsis = true;
            resources.ApplyResources(this.GroupLabel, "GroupLabel");
            this.GroupLabel.ForeColor = System.Drawing.Color.Black;
            this.GroupLabel.Name = "GroupLabel";
            // 
            // TemplatesUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::OnlineTemplateClient.Properties.Resources.panel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(778, 400);
            this.Name = "TemplatesUserControl";
            this.Load += new System.EventHandler(this.TemplatesUserControl_Load);
            this.Resize += new System.EventHandler(this.TemplatesUserControl_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.TemplatePanel.ResumeLayout(false);
            this.TemplatePanel.PerformLayout();
            this.nonFlickerPanel1.ResumeLayout(false);
            this.nonFlickerPanel1.PerformLayout();
            this.ColateralGroupBox.ResumeLayout(false);
            this.ColateralGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OnlineTemplateClient.ExtendedComponent.ExtTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label TemplateLabel;
        private System.Windows.Forms.Label CategoryLabel;
        private System.Windows.Forms.Label PropertiesLabel;
        private OnlineTemplateClient.ExtendedComponent.NonFlickerPanel TemplatePanel;
        private System.Windows.Forms.ComboBox TemplateTypeCombo;
        private System.Windows.Forms.Label OnlineTemplateLabel;
        private OnlineTemplateClient.ExtendedComponent.NonFlickerListView CategoryListView;
        private OnlineTemplateClient.ExtendedComponent.NonFlickerListView TemplatesListView;
        private OnlineTemplateClient.ExtendedComponent.NonFlickerPanel nonFlickerPanel1;
        private System.Windows.Forms.Label AuthorLabel;
        private System.Windows.Forms.Label AuthorPropertyLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label CategoryPropertyLabel;
        private System.Windows.Forms.Label SizePropertyLabel;
        private System.Windows.Forms.Label TemplateSizeLabel;
        private System.Windows.Forms.Label DescriptionPropertyLabel;
        private System.Windows.Forms.Label TitlePropertyLabel;
        private System.Windows.Forms.Label GroupLabel;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label DatePropertyLabel;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button CreateButton;
        private OnlineTemplateClient.ExtendedComponent.NonFlickerPanel SeparaterPanel;
        private System.Windows.Forms.Label DownloadTimeLabel;
        private System.Windows.Forms.Timer ProgressBarTimer;
        private System.Windows.Forms.ToolTip TemplateControlToolTip;
        private System.Windows.Forms.GroupBox ColateralGroupBox;
        private System.Windows.Forms.LinkLabel LinkLabel3;
        private System.Windows.Forms.LinkLabel LinkLabel2;
        private System.Windows.Forms.LinkLabel LinkLabel1;
    }
}
