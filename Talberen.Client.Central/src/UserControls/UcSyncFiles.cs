/*
 * Lists the locally cached data files that belong to the current user and site, and submits a
 * chosen file when its icon is clicked. The Load event, or LoadFiles, creates a
 * CachedDataFileUpload, subscribes to its Refresh event, builds the four grid columns and fills
 * the rows. Filling re-reads the cache XML, keeps the FILEDETAIL entries whose USER and SITE match
 * the current login, and writes the file name, destination, submit icon and hidden full path into
 * each row. Clicking an enabled submit icon disables the row and hands the row's hidden path to
 * UploadCachedFile. The columns must exist before the rows are filled, because the cells are
 * written by position 0 to 3.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.UserControls
{
    /// <summary>
    /// Class represents the user control which lists the locally cached data files
    /// of the current user and site, and lets each file be submitted to Central.
    /// </summary>
    public class UcSyncFiles : UserControl
    {
        /// <summary>
        /// Replaced on each load; the handler attached to an earlier instance stays subscribed to
        /// that instance.
        /// </summary>
        CachedDataFileUpload cachedFileList;
        public System.Windows.Forms.DataGridView dgvTasks;
        private System.Windows.Forms.Label lblNoItems_Tasks;
        private System.Windows.Forms.PictureBox picRefresh;
        private string _fileLink = String.Empty;
        private int _rowCount = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Loaded once for the type, so every cell that is set to it holds the same Bitmap
        /// instance.
        /// </summary>
        private static readonly Bitmap DisabledIcon = Properties.Resources.icon_webservice_disable;
        private static readonly log4net.ILog ObjLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public UcSyncFiles()
        {
            try
            {
                ObjLog.Debug("CENTRAL: Constructor Started");
                InitializeComponent();
                ObjLog.Debug("CENTRAL: Constructor Success");
            }
            catch (Exception eX)
            {
                ObjLog.Error("CENTRAL: " + eX.Message, eX);
                // Unlike the load path, a construction failure is rethrown wrapped, so the host
                // cannot get a half-built control.
                throw new Utilities.BubbleUiException11(eX.Message, eX);
            }
        }

        /// <summary>
        /// Runs the same path as the Load event, so each call makes a new cache reader and adds a
        /// further Refresh subscription.
        /// </summary>
        public void LoadFiles()
        {
            UcSyncFiles_Load(null, null);
        }

        private void UcSyncFiles_Load(object sender, EventArgs e)
        {
            try
            {
                // A new reader is made on each load before it is subscribed, so Refresh always
                // reaches FillCachedFileList through the current reader.
                cachedFileList = new CachedDataFileUpload();
                cachedFileList.Refresh += new CachedDataFileUpload.RefreshGrid(this.cachedFileList_Refresh);
                // The columns come before the rows, because FillCachedFileList writes cells 0 to 3
                // by index.
                AddColumns();
                FillCachedFileList();
            }
            catch (Exception eX)
            {
                ObjLog.Error("CENTRAL :" + eX.Message, eX);
            }
        }

        private void FillCachedFileList()
        {
            // The XML is read again on every fill, so a Refresh shows the cache as it is now on
            // disk.
            cachedFileList.ReadXml();
            XDocument UploadCacheDocument = cachedFileList.FileDocument;

            // Uses the full stored login name, not the shortened form the welcome link shows.
            String currentUserName = CentralController.Instance.objLoginDetails.UserName;
            String currentSiteUrl = CentralController.Instance.SiteURL;

            // The rows are cleared first so a refresh replaces the list rather than adding to it.
            dgvTasks.Rows.Clear();
            int iTaskListCount = 0;
            if (cachedFileList.FileDocument != null)
            {
                // USER and SITE are compared without regard to case or culture, so a site address
                // whose letters differ only in case still matches.
                var DataFilesQuery =
                            from fileDetail in UploadCacheDocument.Root.Elements("FILEDETAIL")
                            where
                                 fileDetail.Element("USER").Value.Equals(currentUserName, StringComparison.InvariantCultureIgnoreCase) &&
                                fileDetail.Element("SITE").Value.Equals(currentSiteUrl, StringComparison.InvariantCultureIgnoreCase)
                            select fileDetail;

                if (DataFilesQuery != null && DataFilesQuery.Count() > 0)
                {
                    var dfiles = DataFilesQuery.ToList();
                    String FileName = string.Empty;

                    foreach (XElement item in dfiles)
                    {
                        FileName = item.Element("LOCALDATAFILENAME").Value;
                        
                        // Rows.Add returns the index of the new row, which the next lines use to
                        // fill its cells.
                        iTaskListCount = dgvTasks.Rows.Add();
                        // Column 0 shows only the file name, for example "a.xml" from
                        // "C:\cache\a.xml", while column 3 keeps the full path for the upload.
                        dgvTasks.Rows[iTaskListCount].Cells[0].Value = Path.GetFileName(FileName);
                        dgvTasks.Rows[iTaskListCount].Cells[1].Value = item.Element("FILEDESTINATION").Value;
                        dgvTasks.Rows[iTaskListCount].Cells[3].Value = FileName;

                        if (cachedFileList.ScheduledTasks != null && cachedFileList.ScheduledTasks.Count > 0)
                        {
                            // A file that is already a key in ScheduledTasks gets the disabled
                            // icon and cannot be submitted again. When ScheduledTasks is null or
                            // empty, the cell is left without a value and shows the column's
                            // default icon.
                            dgvTasks.Rows[iTaskListCount].Cells[2].Value = (cachedFileList.ScheduledTasks.ContainsKey(FileName)) ? DisabledIcon : Properties.Resources.icon_webservice;
                        }
                    }
                }
            }
            _rowCount = dgvTasks.Rows.Count;

            // The label shows only while the grid is empty, also after a Refresh.
            lblNoItems_Tasks.Visible = dgvTasks.Rows.Count == 0;
            if (dgvTasks.Rows.Count == 0)
            {
                // Brought to the front so the grid, which was added after it, does not cover the
                // message.
                lblNoItems_Tasks.BringToFront();
            }
        }

        private void AddColumns()
        {
            // The columns are cleared so that repeated loads do not add another four columns each
            // time.
            dgvTasks.Columns.Clear();
            dgvTasks.Columns.Add(new DataGridViewColumn(new DataGridViewTextBoxCell()));
            dgvTasks.Columns.Add(new DataGridViewColumn(new DataGridViewTextBoxCell()));
            // The false argument means the cell values are treated as images rather than icons,
            // and the Image given here is shown in any cell whose value was never set.
            DataGridViewImageColumn imgColumn = new DataGridViewImageColumn(false) { Image = Properties.Resources.icon_webservice };
            dgvTasks.Columns.Add(imgColumn);
            dgvTasks.Columns.Add(new DataGridViewColumn(new DataGridViewTextBoxCell()));
            dgvTasks.ColumnHeadersDefaultCellStyle = GetFileHeaderCellStyle();
            dgvTasks.RowsDefaultCellStyle = GetFileCellStyle();
            dgvTasks.EnableHeadersVisualStyles = false;
            dgvTasks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTasks.RowHeadersVisible = false;

            // Column 3 only carries the full path for the upload and is never shown.
            dgvTasks.Columns[3].Visible = false;
            lblNoItems_Tasks.Visible = false;

            SetSyncFileGridColName();
            SetSyncFileGridColHeaderText();

            dgvTasks.Columns[0].Width = 100;
            dgvTasks.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvTasks.Columns[2].Width = 50;
            dgvTasks.AllowUserToResizeColumns = false;
        }

        /// <summary>
        /// Raised by the reader, for example after an upload; it rebuilds the rows but not the
        /// columns.
        /// </summary>
        void cachedFileList_Refresh()
        {
            FillCachedFileList();
        }

        private DataGridViewCellStyle GetFileHeaderCellStyle()
        {
            ObjLog.Debug("CENTRAL: Get FileHeader CellStyle Started");
            // Font size 11 is in pixels, not points, so it does not change with the display's
            // point scaling.
            Font font = new Font("Tahoma", (float)11, FontStyle.Bold, GraphicsUnit.Pixel);
            DataGridViewCellStyle headerstyle = new DataGridViewCellStyle();
            headerstyle.BackColor = Color.FromArgb(211, 218, 237);
            // The selection colours match the normal ones, so a header never looks selected.
            headerstyle.SelectionBackColor = Color.FromArgb(211, 218, 237);
            headerstyle.Font = font;
            headerstyle.ForeColor = Color.FromArgb(102, 102, 102);
            headerstyle.SelectionForeColor = Color.FromArgb(102, 102, 102);
            ObjLog.Debug("CENTRAL: Get FileHeader CellStyle Success");  
            return headerstyle;
        }

        private DataGridViewCellStyle GetFileCellStyle()
        {
            ObjLog.Debug("CENTRAL: Get File CellStyle Started");
            Font font = new Font("Tahoma", (float)11, FontStyle.Regular, GraphicsUnit.Pixel);
            DataGridViewCellStyle rowstyle = new DataGridViewCellStyle();
            rowstyle.BackColor = Color.FromArgb(255, 255, 255);
            // Selected rows get a different background, while the text colour stays the same as in
            // unselected rows.
            rowstyle.SelectionBackColor = Color.FromArgb(246, 207, 133);
            rowstyle.Font = font;
            rowstyle.ForeColor = Color.FromArgb(102, 102, 102);
            rowstyle.SelectionForeColor = Color.FromArgb(102, 102, 102);
            ObjLog.Debug("CENTRAL: Get File CellStyle Success");  
            return rowstyle;
        }

        /// <summary>
        /// This function Set the names to Task grid columns.
        /// </summary>
        private void SetSyncFileGridColName()
        {
            ObjLog.Debug("CENTRAL: Set Tasks Grid Column Name Started");

            // Set Name To Grid Columns
            dgvTasks.Columns[0].Name = "Data file name";
            // These names label the columns inside the grid; the visible header text comes from
            // the resources and is set separately.
            dgvTasks.Columns[1].Name = "Central site address";
            dgvTasks.Columns[2].Name = "Submit";

            ObjLog.Debug("CENTRAL: Set Tasks Grid Column Name Success");
        }

        /// <summary>
        /// This function Set the Header text to Task grid columns.
        /// </summary>
        private void SetSyncFileGridColHeaderText()
        {
            ObjLog.Debug("CENTRAL: Set Tasks Grid columns header text Started");

            // Set column header text for grid columns
            dgvTasks.Columns[0].HeaderText = CentralResource.IDG_SynchFile;
            dgvTasks.Columns[1].HeaderText = CentralResource.IDG_SynchSite;
            dgvTasks.Columns[2].HeaderText = CentralResource.IDG_SynchSubmit;

            ObjLog.Debug("CENTRAL: Set Tasks Grid columns header text Success");
        }

        private void dgvTasks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            String filePath = String.Empty;
            try
            {      
                // A row index of -1 is the header row, so clicks on headers are ignored.
                if (e.RowIndex > -1)
                {
                    // Only the submit column reacts; clicks on other cells do nothing.
                    if (e.ColumnIndex == 2)
                    {
                        DataGridViewImageCell imgCell = dgvTasks.Rows[e.RowIndex].Cells[2] as DataGridViewImageCell;
                        // Compares by reference against the one disabled image that the cells get.
                        if (imgCell.Value != DisabledIcon)
                        {
                            // The icon is switched before the upload starts, so a second click on
                            // the same row finds the disabled image and is ignored.
                            imgCell.Value = DisabledIcon;
                            if (imgCell != null)
                            {
                                filePath = dgvTasks.Rows[e.RowIndex].Cells[3].Value.ToString();
                                dgvTasks.Rows[e.RowIndex].Cells[2].ReadOnly = true;
                                dgvTasks.Rows[e.RowIndex].ReadOnly = true;
                                // Uploads the full path from the hidden column; if the upload
                                // throws, the row stays disabled and the error is only logged.
                                cachedFileList.UploadCachedFile(filePath);
                            }
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                ObjLog.Error(eX);
            }
        }

        // Changes made to support Resize Event for User Control (Ref Bug 6037).
        #region Resize Event

        private void UcTaskList_Resize(object sender, System.EventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL: Task list resize event. Started");
                // Centres the label horizontally and keeps its height: a 400-pixel control and a
                // 120-pixel label give x = 200 - 60 = 140.
                lblNoItems_Tasks.Location = new Point(this.Size.Width / 2 - lblNoItems_Tasks.Size.Width / 2, lblNoItems_Tasks.Location.Y);

                ObjLog.Debug("CENTRAL: Task list resize event. Success");
            }
            catch (Exception eX)
            {
                ObjLog.Error("CENTRAL :" + eX.Message, eX);
                MessageBox.Show(eX.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Resize Event

        /// <summary>
        /// Disposes the designer container, if there is one, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are read-only and cannot be added, deleted or resized by the user; CellClick, Load
        /// and Resize are wired here, so loading happens on the first Load as well as through
        /// LoadFiles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSyncFiles));
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvTasks = new System.Windows.Forms.DataGridView();
            this.lblNoItems_Tasks = new System.Windows.Forms.Label();
            this.picRefresh = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            this.dgvTasks.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvTasks, "dgvTasks");
            this.dgvTasks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTasks.BackgroundColor = System.Drawing.Color.White;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.DefaultCellStyle = defaultCellStyle;
            this.dgvTasks.GridColor = System.Drawing.Color.FromArgb(211, 218, 237);
            this.dgvTasks.Name = "dgvTasks";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvTasks.RowTemplate.Height = 20;
            this.dgvTasks.RowTemplate.ReadOnly = true;
            this.dgvTasks.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTasks_CellClick);
            // 
            // lblNoItems_Tasks
            // 
            resources.ApplyResources(this.lblNoItems_Tasks, "lblNoItems_Tasks");
            this.lblNoItems_Tasks.Name = "lblNoItems_Tasks";
            // 
            // picRefresh
            // 
            resources.ApplyResources(this.picRefresh, "picRefresh");
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.TabStop = false;
            // 
            // UcSyncFiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNoItems_Tasks);
            this.Controls.Add(this.dgvTasks);
            this.Name = "UcSyncFiles";
            this.Load += new System.EventHandler(this.UcSyncFiles_Load);
            this.Resize += new System.EventHandler(this.UcTaskList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
