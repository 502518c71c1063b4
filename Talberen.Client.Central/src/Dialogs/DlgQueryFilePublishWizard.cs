/*
 * Runs a five-panel wizard that collects a query document's name, destination, description and
 * usage level, its input files, an optional Excel data template and supporting documents, then
 * shows a summary. Most step changes hide every panel, reset the tab strip and highlight one tab;
 * forward tab clicks rerun earlier validators, whose dirty flags skip repeated server lookups. On
 * load FillData reads the file's info through a document action and decides whether it is linked,
 * has input files or can carry a template. Publishing fills the document objects in a fixed order
 * and hands them to the upload step on a background worker behind a progress dialog.
 */
namespace Talberen.Client.Central.Dialogs
{
    using ExtendedControls;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Talberen.Central.Client.Helpers;
    using Talberen.Central.Client.Common;
    using Talberen.Client.Central.Components;
    using Talberen.Client.Central.Resources;
    using Talberen.Client.Central.Utilities;
    using log4net;
    /// <summary>
    /// Wizard to publish a query file and its related documents.
    /// </summary>
    public class DlgQueryFilePublishWizard : System.Windows.Forms.Form
    {
        #region Private Member variable

        /// <summary>
        /// To declare Instance of BackGroundProgressDlg
        /// </summary>
        private BackGroundProgressDlg objPublishInProgress;

        private System.Windows.Forms.Label lblStepShuttleInfo;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnNext_ShuttleInfo;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlShuttleInfo;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlDataSheetInfo;
        private System.Windows.Forms.Label lblralneDorDest;
        /// <summary>
        /// Read-only in the designer, so its text comes only from the user-defaults path set in
        /// FillData or from the library picker; any change that alters it raises TextChanged and
        /// marks the first panel dirty.
        /// </summary>
        private System.Windows.Forms.TextBox txtralneDorDest;
        /// <summary>
        /// Read-only; holds the full local path of the chosen template, not just a name.
        /// BtnPublish_Click copies from this path, and the extension label is derived from it on
        /// every text change.
        /// </summary>
        private System.Windows.Forms.TextBox txtDataTempName;
        private System.Windows.Forms.Button btnNext_DataSheetInfo;
        private System.Windows.Forms.Label lblStepDataSheetInfo;
        private System.Windows.Forms.Label lblDataTempName;
        private System.Windows.Forms.Label lblDataTempDesc;
        private System.Windows.Forms.TextBox txtDataTempDesc;
        private System.Windows.Forms.Label lblralneDorDataDest;
        /// <summary>
        /// Read-only destination folder for the template, filled from the user defaults in FillData
        /// or by the library picker; the template's server path is this folder combined with the
        /// title and extension.
        /// </summary>
        private System.Windows.Forms.TextBox txtDataTempDest;
        private System.Windows.Forms.PictureBox picBrowsralneDorDest;
        private System.Windows.Forms.PictureBox picBrowseDataTemp;
        private System.Windows.Forms.PictureBox picBrowseDataDest;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlSuppDocInfo;
        private System.Windows.Forms.Button btnNext_SuppDoc;
        private System.Windows.Forms.Label lblStepSuppDocInfo;
        private System.Windows.Forms.Label lblSuppDocs;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnAddExisting;
        /// <summary>
        /// Read-only list of the supporting documents; it is cleared and rebuilt from
        /// malstSupportingDocuments each time documents are added, so it never holds rows the list
        /// does not have.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSuppDocs;
        private System.Windows.Forms.Button btnPrevious_SuppDocInfo;
        private System.Windows.Forms.Button btnPrevious_DataSheetInfo;
        private System.Windows.Forms.TextBox txtDataTempTitle;
        private System.Windows.Forms.Label lblDataTempTitle;
        private System.Windows.Forms.Label lblSuppDocList;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlTabs;
        private System.Windows.Forms.Label lblTab_ShuttleInfo;
        private System.Windows.Forms.PictureBox picTabShuttleInfo;
        private System.Windows.Forms.PictureBox picTabDataTemp;
        private System.Windows.Forms.PictureBox picTabSuppDocInfo;
        private System.Windows.Forms.PictureBox picTabSummary;
        private System.Windows.Forms.Label lblTab_DataTempInfo;
        private System.Windows.Forms.Label lblTab_SuppDocInfo;
        private System.Windows.Forms.Label lblTab_Summary;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlSummary;
        private System.Windows.Forms.Label lblSummaryTitle;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel panel4;
        private System.Windows.Forms.Label lblSummFileNameData;
        private System.Windows.Forms.Label lblSummDataDest;
        private System.Windows.Forms.Label lblSummShutDest;
        private System.Windows.Forms.Label lblSummFileNamralneDor;
        private System.Windows.Forms.Label lblSummSuppDoc;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.LinkLabel lbtnSummSuppDocInfo;
        private System.Windows.Forms.LinkLabel lbtnSummDataInfo;
        private System.Windows.Forms.LinkLabel lbtnSummShuttleInfo;
        private System.Windows.Forms.Label lblSummSuppDocValue;
        private System.Windows.Forms.Label lblSummDataDestValue;
        private System.Windows.Forms.Label lblSummShutDestValue;
        private System.Windows.Forms.Label lblSummFileNamralneDorValue;
        private System.Windows.Forms.Label lblSummFileNameDataValue;
        private System.Windows.Forms.GroupBox grpSummShuttle;
        private System.Windows.Forms.GroupBox grpSummSuppDoc;
        private System.Windows.Forms.GroupBox grpSummData;
        /// <summary>
        /// Shows either the "no supporting documents" text set on load or the running count after
        /// an add; FillSummaryData copies this label's text, so the summary shows whatever it last
        /// displayed.
        /// </summary>
        private System.Windows.Forms.Label lblSupportingDocs;
        private System.Windows.Forms.Button btnPrevious_ShuttleInfo;
        /// <summary>
        /// Holds the extension appended to the typed file name everywhere a destination path is
        /// built. FillData sets it from the local file, or to ".qsq(link)" for a linked file, so it
        /// is part of every server name.
        /// </summary>
        private System.Windows.Forms.Label lblFileExtension;
        /// <summary>
        /// Tracks the extension of the picked template file and is appended to the template title
        /// when building its server name and the local draft copy.
        /// </summary>
        private System.Windows.Forms.Label lblDataTempExtension;
        /// <summary>
        /// Status line that shows a "verifying" message while a Next handler validates and is
        /// cleared afterwards.
        /// </summary>
        private System.Windows.Forms.Label lblToolStrip;
        /// <summary>
        /// Bound to a one-column table of level names read from site configuration; the selected
        /// name is parsed into the document's usage level enum when the documents are populated.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSystemUsageLevels;
        private System.Windows.Forms.Label lblSystemUsageLevel;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlInputFiles;
        private System.Windows.Forms.Button btnPrev_InputDocs;
        /// <summary>
        /// Lists input files of the query, one row per file; the visible name is editable, the
        /// tooltip keeps the full local path and a hidden column keeps the owning query file name.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvInputFiles;
        private System.Windows.Forms.Button btnNext_InputDocs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTab_InputFilesInfo;
        private System.Windows.Forms.PictureBox picTabInputFiles;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Drives mblnContainsTemplate through its CheckedChanged handler; FillData may uncheck and
        /// lock it for non-Excel result writers or force it on when a template is required.
        /// </summary>
        private System.Windows.Forms.CheckBox chkContainsTemplate;
        private System.Windows.Forms.LinkLabel lbtnSummInputInfo;
        private System.Windows.Forms.GroupBox grpSummInputFiles;
        private System.Windows.Forms.Label lblSummInputDocs;
        private System.Windows.Forms.Label lblSummInputDocsValue;
        /// <summary>
        /// Shown only for linked files; each row describes one linked query file, with hidden
        /// columns carrying tables, input files, link name, description and a per-row id used at
        /// publish time.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvMultipleQuery;
        /// <summary>
        /// Lists the linked query files by name in the same order as the info table rows, so its
        /// selected index doubles as the row index into dtblFileInfo.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMultipleQuery;

        /// <summary>
        /// Constructor
        /// </summary>
        public DlgQueryFilePublishWizard(Document pobjDocument)
        {
            objLog.Debug("Client CENTRAL: Constructor: Started ");
            try
            {
                // Must run first, because every statement after it reads or writes designer
                // controls that do not exist until this call creates them.
                InitializeComponent();
                // The cast throws if the document is not a QueryFileDoc11; the catch then shows
                // the message but still creates the form.
                mobjQueryFileDoc = (QueryFileDoc11)pobjDocument;
                // Companion documents are created empty here and filled only at publish time;
                // their parent library values are read earlier by the browse handlers.
                mobjQsTemplateDoc = new QsTemplateDoc11();
                mobjQsInputFileDocs = new QsInputFileDocs11();
                mobjSupportinDocs = new SupportingDoc();
                mobjMetainfoQueryFileDoc = new MetainfoQueryFileDoc();

                // Headers must be set before the grid columns are created, since the columns take
                // their header text from them.
                InitColumnHeaders();
                CreateColumnsForSuppDocs();
                CreateColumnsForInputFiles();
                //Shuttle Info Panel
                pnlShuttleInfo.Visible = true;
            }
            catch (System.Exception ex)
            {
                // The error is logged and shown, and construction continues, so the caller still
                // receives a form object.
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            // Logged on both the normal and the failure path, since the catch above does not
            // return.
            objLog.Debug("Client CENTRAL: Constructor: Success ");
        }

        /// <summary>
        /// To Create grid columns
        /// </summary>
        private void CreateColumnsForSuppDocs()
        {
            objLog.Debug("Client CENTRAL: Create Columns For SuppDocs Started ");
            // The first argument is the internal column key that every cell lookup in this class
            // uses, while the second is the localized header text from _columnHeaders.
            this.dgvSuppDocs.Columns.Add("File Name", _columnHeaders.FileName);
            this.dgvSuppDocs.Columns.Add("Type", _columnHeaders.Type);
            this.dgvSuppDocs.Columns["File Name"].DefaultCellStyle = GetCellStyle("File Name");
            this.dgvSuppDocs.Columns["Type"].DefaultCellStyle = GetCellStyle("Type");
            this.dgvSuppDocs.Columns["File Name"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSuppDocs.Columns["Type"].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Widths are fractions of the grid width at creation time; a 500 pixel wide grid gives
            // 300 pixels for the name and 200 for the type.
            this.dgvSuppDocs.Columns["File Name"].Width = (int)(this.dgvSuppDocs.Width * 0.6);
            this.dgvSuppDocs.Columns["Type"].Width = (int)(this.dgvSuppDocs.Width * 0.4);
            objLog.Debug("Client CENTRAL: Create Columns For SuppDocs Success ");
        }

        // To Create grid columns
        private void CreateColumnsForInputFiles()
        {
            objLog.Debug("Client CENTRAL: Create Columns For Input files Started ");
            // The name column is created explicitly as a text box column so its cells can be
            // edited, which is how the user renames input files before publishing.
            DataGridViewTextBoxColumn objTextBoxColumn = new DataGridViewTextBoxColumn();
            objTextBoxColumn.HeaderText = _columnHeaders.FileName;
            objTextBoxColumn.Name = "File Name";
            dgvInputFiles.Columns.Add(objTextBoxColumn);

            dgvInputFiles.Columns.Add("Type", _columnHeaders.Type);
            // Hidden column that stores the query file each input file belongs to;
            // PopulateInputFilesDoc copies it into the QueryFileName field of every server path
            // row.
            dgvInputFiles.Columns.Add("Query File Name", "Query File Name");
            this.dgvInputFiles.Columns["Query File Name"].Visible = false;
            this.dgvInputFiles.Columns["File Name"].DefaultCellStyle = GetCellStyle("File Name");
            this.dgvInputFiles.Columns["Type"].DefaultCellStyle = GetCellStyle("Type");
            this.dgvInputFiles.Columns["File Name"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvInputFiles.Columns["Type"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvInputFiles.Columns["File Name"].Width = (int)(this.dgvInputFiles.Width * 0.6);
            // Same scheme as the supporting documents grid; a 500 pixel grid gives 300 and 195
            // pixels, since 0.39 of 500 truncates to 195.
            this.dgvInputFiles.Columns["Type"].Width = (int)(this.dgvInputFiles.Width * 0.39);
            this.dgvInputFiles.Columns["Type"].ReadOnly = true;
            // With EditOnEnter a click on a name cell starts editing at once, which the only
            // editable column here, the name, relies on.
            this.dgvInputFiles.EditMode = DataGridViewEditMode.EditOnEnter;
            objLog.Debug("Client CENTRAL: Create Columns For Input files Success ");
        }

        /// <summary>
        /// To Init Column Headers
        /// </summary>
        private void InitColumnHeaders()
        {
            // Every header is a localized resource string, while the column keys used for cell
            // access stay fixed literals, so translation never breaks lookups.
            _columnHeaders.FileName = CentralResource.IDG_FileName;
            _columnHeaders.Type = CentralResource.IDG_Type;
            _columnHeaders.TablesUsed = CentralResource.IDG_TablesUsed;
            _columnHeaders.InputFiles = CentralResource.IDG_InputFiles;
            // Both the InputFiles and LinkedFileName headers take the same resource string.
            _columnHeaders.LinkedFileName = CentralResource.IDG_InputFiles;
            _columnHeaders.Description = CentralResource.IDG_MultiTxRDescription;

        }
        #endregion Private Member variable

        #region Public Methods

        /// <summary>
        /// To Access the Query file version
        /// </summary>
        public string QueryFileVersion
        {
            // Returns the field that ValidateQueryInfo replaces when the user accepts a new
            // version; BtnPublish_Click copies this value into the query document before any paths
            // are built.
            get
            {
                return _queryFileVersion;
            }
            set
            {
                // A value set here before publishing is used unless a later validation that finds
                // an existing file replaces it.
                _queryFileVersion = value;
            }
        }


        /// <summary>
        ///To Access the Data Template version
        /// </summary>
        public string DataTemplateVersion
        {
            // Returns the field that ValidateDataTemplateInfo replaces when a new template version
            // is accepted.
            get
            {
                return _dataTemplateVersion;
            }
            set
            {
                // Setting it before publishing changes the version given to the template document
                // and, through it, to the query and meta-info documents.
                _dataTemplateVersion = value;
            }
        }
        #endregion Public Methods

        #region Events

        /// <summary>
        /// Event fired on load of this form  
        /// 1. Set initial values for all controls.
        /// </summary>
        private void DlgPublishWizard_Load(object sender, EventArgs e)
        {
            objLog.Debug("Client CENTRAL: DlgPublishWizard Load Started");
            try
            {
                // FillData runs before the tabs are reset because it may clear
                // mblnContainsInputFiles, and SetBackgroundImageOfTabs reads that flag to grey out
                // the input files tab.
                FillData();
                SetBackgroundImageOfTabs();
                lblTab_ShuttleInfo.ForeColor = SystemColors.ControlText;
                // The summary later copies this label, so until a supporting document is added it
                // reports that there are none.
                lblSupportingDocs.Text = CentralResource.IDM_NoSuppDocs;
                // Marks the first tab as current after the reset above removed every tab image.
                picTabShuttleInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                this.Text = CentralResource.IDC_QueryInfoScreen;
            }
            catch (System.Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("Client CENTRAL: DlgPublishWizard Load Success");
        }

        /// <summary>
        /// To set background image on form.
        /// </summary>
        private void SetBackgroundImageOfTabs()
        {
            objLog.Debug("Client CENTRAL: Set Background Image Of Tabs Started ");
            // Clears every tab image so that the caller can set exactly one, which is how the
            // current step is shown.
            picTabShuttleInfo.BackgroundImage = null;
            picTabDataTemp.BackgroundImage = null;
            picTabSuppDocInfo.BackgroundImage = null;
            picTabSummary.BackgroundImage = null;
            picTabInputFiles.BackgroundImage = null;

            // All step labels return to normal text color; only the input files label depends on
            // the flag below.
            lblTab_ShuttleInfo.ForeColor = SystemColors.ControlText;
            lblTab_DataTempInfo.ForeColor = SystemColors.ControlText;
            lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
            lblTab_Summary.ForeColor = SystemColors.ControlText;
            // initially set disabled color for input files tab
            if (mblnContainsInputFiles)
            {
                //Input Files Panel
                lblTab_InputFilesInfo.ForeColor = SystemColors.ControlText;
            }
            else
            {
                //Input Files Panel
                lblTab_InputFilesInfo.ForeColor = SystemColors.GrayText;
            }
            objLog.Debug("Client CENTRAL: Set Background Image Of Tabs Success");

        }

        /// <summary>
        /// To Bind input Files grid
        /// </summary>
        /// <param name="pstrInputFiles">pstrInputFiles : Input Files</param>
        private void BindInputFiles(string pstrInputFiles, string strQueryFileName)
        {
            objLog.Debug("Client CENTRAL: Bind Input Files Started Parameter pstrInputFiles :" + pstrInputFiles);
            // Clearing first means a switch to another linked file replaces the rows instead of
            // appending to them.
            this.dgvInputFiles.Rows.Clear();
            // An empty list leaves the grid empty; a null list would throw on Length, which
            // callers avoid by passing trimmed strings.
            if (pstrInputFiles.Length > 0)
            {
                // The list is expected to end with a trailing separator, so the last character is
                // dropped before splitting on ';'. For "a.xlsx;b.csv;" this gives two entries;
                // without a trailing ';' the last real character would be lost.
                pstrInputFiles = pstrInputFiles.Substring(0, pstrInputFiles.Length - 1);
                string[] arrInputFiles = pstrInputFiles.Split(';');
                string strFileName = string.Empty;
                string strFileType = string.Empty;
                int intRowCount = 0;

                foreach (String strFile in arrInputFiles)
                {
                    // The index of the next row is read before the add, so the cell writes below
                    // target the row just created.
                    intRowCount = this.dgvInputFiles.Rows.Count;

                    // For a path such as C:\data\sales.xlsx the name becomes "sales" and the type
                    // ".xlsx"; only the name is shown for editing.
                    strFileName = Path.GetFileNameWithoutExtension(strFile);
                    strFileType = Path.GetExtension(strFile);

                    // A listed input file that is missing locally shows an error and closes the
                    // dialog, but the loop keeps running, so a later missing file raises a second
                    // message.
                    if (File.Exists(strFile))
                    {
                        dgvInputFiles.Rows.Add();
                        // The trimmed name is what the user edits, while the tooltip keeps the
                        // full local path, which PopulateInputFilesDoc reads back as the file to
                        // upload.
                        dgvInputFiles.Rows[intRowCount].Cells["File Name"].Value = strFileName.Trim();
                        dgvInputFiles.Rows[intRowCount].Cells["File Name"].ToolTipText = strFile.Trim();
                        dgvInputFiles.Rows[intRowCount].Cells["Type"].Value = strFileType;
                        // Every row gets the same owning query file name passed in by the caller.
                        dgvInputFiles.Rows[intRowCount].Cells["Query File Name"].Value = strQueryFileName;
                    }
                    else
                    {
                        // The resource message is formatted with the full path that was not found
                        // on disk.
                        string strMessage = string.Format(CentralResource.IDM_InpuFileNotFound, strFile);
                        MessageBox.Show(strMessage, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                    }
                }
            }
            objLog.Debug("Client CENTRAL: Bind Input Files Success");
        }

        /// <summary>
        /// Event fired on click of Publish Destination Browse button. 
        /// 1. Launch Explorere page.
        /// </summary>
        private void PicBrowsralneDorDest_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: Pic Browse Shuttle Destination Click Started");
                // The wait cursor covers the library picker call, which can be slow.
                this.Cursor = Cursors.WaitCursor;
                string pstrFolderName = string.Empty;
                string strSiteURL = string.Empty;
                // The picker writes the chosen folder into pstrFolderName by reference, starting
                // from the query document's parent library; a blank result leaves the destination
                // unchanged.
                UtilityFunctions.SelectFromDocLibrary(DocLib.EnuFileType.QueryFile, true, true, ref pstrFolderName, mobjQueryFileDoc.ParentLib, ref strSiteURL);
                    if (pstrFolderName.Trim().Length > 0)
                    {
                        // A changed value raises TextChanged on the destination box, which marks
                        // the first panel dirty so the next validation queries the server again.
                        this.txtralneDorDest.Text = pstrFolderName;
                    }
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: Pic Browse Shuttle Destination Click Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                // The action-failed resource text is shown ahead of the exception message.
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on click of Next button of shuttle info pannel. 
        /// 1. show data source info doc.
        /// 2. disable prev and next button of shuttle info panel.
        /// </summary>
        private void BtnNext_ShuttleInfo_Click(object sender, System.EventArgs e)
        {
            objLog.Debug("Client CENTRAL: BtnNext ShuttleInfo Click Started");
            this.Cursor = Cursors.WaitCursor;
            // Shown while the server checks in ValidateQueryInfo run, and cleared after the try
            // block whatever its result.
            lblToolStrip.Text = CentralResource.IDM_QueryVerifying;

            try
            {
                // Trimming before validation means the name checked on the server and later
                // published has no surrounding spaces.
                txtFileName.Text = txtFileName.Text.Trim();
                if (ValidateQueryInfo())
                {
                    objLog.Debug("Client CENTRAL: ValidateQueryInfo true ");
                    // All panels are hidden and the tabs reset before one panel and tab are turned
                    // on, so only one step is visible.
                    MakeAllPanelInvisible();
                    SetBackgroundImageOfTabs();

                    // The next step depends on whether input files were found on load: with them
                    // the input files panel follows, without them the template panel.
                    if (mblnContainsInputFiles)
                    {
                        objLog.Debug("Client CENTRAL: Contains Input Files ");
                        lblTab_InputFilesInfo.ForeColor = SystemColors.ControlText;
                        picTabInputFiles.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                        pnlInputFiles.Visible = true;
                        this.Text = CentralResource.IDC_InputFilesScreen;
                    }
                    else
                    {
                        lblTab_DataTempInfo.ForeColor = SystemColors.ControlText;
                        picTabDataTemp.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                        pnlDataSheetInfo.Visible = true;
                        this.Text = CentralResource.IDC_QueryTempScreen;
                    }
                }
            }
            catch (System.Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(ex.Message);
            }
            // Reset on success, on a failed validation and after an error alike, since these lines
            // sit after the try block.
            lblToolStrip.Text = string.Empty;
            this.Cursor = Cursors.Arrow;
            objLog.Debug("Client CENTRAL: BtnNext ShuttleInfo Click Success");
        }

        /// <summary>
        /// Make all panels invisible
        /// </summary>
        private void MakeAllPanelInvisible()
        {
            objLog.Debug("Client CENTRAL: Make All Panel Invisible Started ");
            // Every one of the five step panels is hidden; callers then make exactly one visible.
            pnlShuttleInfo.Visible = false;
            pnlDataSheetInfo.Visible = false;
            pnlSuppDocInfo.Visible = false;
            pnlSummary.Visible = false;
            pnlInputFiles.Visible = false;
            objLog.Debug("Client CENTRAL: Make All Panel Invisible Success ");
        }

        /// <summary>
        /// To check if query file information is valid and ready to submit
        /// </summary>
        private bool ValidateQueryInfo()
        {
            objLog.Debug("Client CENTRAL: Validate Query Info Started ");
            // Holds the existing server item for the target path, if any.
            IItem item = null;
            // The dirty flag, set by any text change on this panel, skips the server round trip
            // when nothing changed since the last successful check.
            if (mblnQueryFilePanelDirty)
            {
                
                // Any blank field returns false with no message; the Next button normally prevents
                // this case, but tab clicks call this method directly.
                if (txtralneDorDest.Text.Trim().Length > 0 && txtFileName.Text.Trim().Length > 0 && txtDescription.Text.Trim().Length > 0)
                {
                    // Built before the linked-files check so the same destination is used for the
                    // existence lookup below; for a linked file the extension label reads
                    // ".qsq(link)".
                    string previewFilePath = UtilityFunctions.CombineUrl(txtralneDorDest.Text, txtFileName.Text + lblFileExtension.Text);

                    // if multiple query files to be compiled, then validate each file name
                    if (mblnIsLinked)
                    {
                        objLog.Debug("Client CENTRAL: multiple shuttle files are selected or it is linked file ");
                        //validate to multiple files to submit
                        if (!ValidateMultipleFiles())
                        {
                            return false;
                        }
                    }                    
                    // This is the name without extension, so the character rules apply only to
                    // what the user typed.
                    string fileName = txtFileName.Text;
                    // ValidateFileName shows its own message when the name is rejected, so this
                    // method returns without another one.
                    bool fileValidStatus = ValidateFileName(fileName);
                    if (fileValidStatus)
                    {
                        Dictionary<string, object> dictObj = null;
                        try
                        {
                            // A null item means no document exists at the destination, so the new
                            // name is accepted and the version stays as it was.
                            item = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(previewFilePath));
                            if (item != null)
                            {
                                dictObj = item.Properties;
                                // The variable holds the creator value read from the item
                                // properties, with escape sequences removed, and is compared with
                                // the login name below.
                                string FilePath = UtilityFunctions.RemoveEscSeqs(dictObj["Created_x0020_By"].ToString());
                                // Checked on the same destination path that was looked up above.
                                bool blnWorkflowInProgress = CentralController.Instance.CentralContext.CheckWorkFlowInProgress(previewFilePath);
                                string actualUserName = CentralController.Instance.objLoginDetails.UserName;
                                // Replacing an existing file is offered only when the current
                                // user's name begins the Created By value and no workflow is
                                // running on it; otherwise the user must rename.
                                if ((FilePath.IndexOf(actualUserName, StringComparison.OrdinalIgnoreCase) == 0) && !blnWorkflowInProgress)
                                {
                                    objLog.Debug("Client CENTRAL: current user on currently open file is Creator and workflow is complete for that file ");
                                    // Yes keeps the name and publishes a new version; No returns
                                    // false and leaves the panel dirty, so the next attempt asks
                                    // again.
                                    DialogResult dRes = MessageBox.Show(CentralResource.IDM_FileAlreadyExists + Environment.NewLine + Environment.NewLine + CentralResource.IDM_CreateNewVersion, CentralResource.IDC_ralneDor, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dRes == DialogResult.No)
                                    {
                                        objLog.Debug("Client CENTRAL: do not create version");
                                        return false;
                                    }
                                    objLog.Debug("Client CENTRAL: create version");
                                    // The current version string of the existing item is the input
                                    // to the increment.
                                    string versionString = dictObj["_UIVersionString"].ToString();
                                    // Example: an existing "V1.0" becomes whatever
                                    // IncrementVersion returns; the result is kept for the query
                                    // document and for the input-files folder path.
                                    versionString = UtilityFunctions.IncrementVersion(versionString);
                                    _queryFileVersion = versionString;
                                }
                                else
                                {
                                    objLog.Debug("Client CENTRAL:can not submit same file name. change name");
                                    MessageBox.Show(CentralResource.IDM_Error + CentralResource.IDM_CannotSubmitSameFile + "\n " + CentralResource.IDM_ChangeFileName, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                            // Cleared only on success, so a failed or cancelled check reruns the
                            // server lookup on the next tab change.
                            mblnQueryFilePanelDirty = false;
                            // Returning true lets the caller move on to the next panel.
                            return true;
                        }
                        catch (BubbleUiException11 ex)
                        {
                            // This exception type carries a message meant for the user, so it is
                            // shown as is.
                            objLog.Error("Client CENTRAL :" + ex.Message, ex);
                            MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        catch (BusinessException be)
                        {
                            // A business error shows only the generic resource message; the
                            // details go to the log.
                            objLog.Error("Client CENTRAL :" + be.Message, be);
                            MessageBox.Show(CentralResource.IDM_Central_Generic, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        catch (System.Exception ex)
                        {
                            // Any other failure, such as a malformed destination URL passed to
                            // Uri, shows the exception text with a hint to change the name.
                            objLog.Error("Client CENTRAL :" + ex.Message, ex);
                            objLog.Debug("Client CENTRAL : Validate Query Info Success .Return false ");
                            MessageBox.Show(CentralResource.IDM_Error + ex.Message + "\n " + CentralResource.IDM_ChangeFileName, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        objLog.Debug("Client CENTRAL: File name not valid");
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // A panel that has not changed since its last successful check is valid without
                // any server call.
                objLog.Debug("Client CENTRAL: Validate Query Info Success ");
                return true;
            }
        }

        /// <summary>
        /// check if specified file exist 
        /// </summary>
        private bool ValidateXMLFileName()
        {
            objLog.Debug("Client CENTRAL: Validate XML FileName started.");
            string fileName = txtFileName.Text;
            string previewFilePath = UtilityFunctions.CombineUrl(txtralneDorDest.Text, txtFileName.Text + lblFileExtension.Text);
            string joinString = string.Empty;
            joinString = "_link";
            string linkedFileDestination = UtilityFunctions.CombineUrl(applicationURL, "/MultipleQueryFiles/");
            linkedFileDestination = linkedFileDestination + txtFileName.Text + joinString;
            bool fileValidStatus = ValidateFileName(fileName);
            if (fileValidStatus)
            {
                objLog.Debug("Client CENTRAL: File name valid ");
                Dictionary<string, object> dictObj = null;
                try
                {
                    IItem item = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(previewFilePath));
                    if (item != null)
                    {
                        dictObj = item.Properties;
                        MessageBox.Show(CentralResource.IDM_FileAlreadyExists + "\n" + CentralResource.IDM_ChangeFileName, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    objLog.Error("Client CENTRAL:" + ex.Message, ex);
                    MessageBox.Show(ex.Message, CentralResource.IDC_Error);
                }
            }
            objLog.Debug("Client CENTRAL: Validate XML FileName Success.");
            return false;
        }

        /// <summary>
        /// Validate file name
        /// </summary>
        private bool ValidateFileName(string pstrFileName)
        {
            objLog.Debug("Client CENTRAL: Validate File Name Started parameter pstrFileName: " + pstrFileName);
            // Rejects a leading or trailing dot, two dots in a row, and the characters * ? | \ tab
            // / : " ' < > # { } % ~ &. For example "a..b" and ".report" fail while "report.v2"
            // passes.
            Regex r = new Regex(@"(^\.|\.$)|(\.\.)|([\*\?\|\\\t/:""'<>#{}%~&])");
            // The match searches anywhere in the name; an empty name matches nothing and passes,
            // so callers check for blank names first.
            bool m = r.Match(pstrFileName).Success;

            if (m == true)
            {
                objLog.Debug("Client CENTRAL: File name validate failure ");
                // The message combines several resource strings listing the allowed characters and
                // dot rules.
                MessageBox.Show(CentralResource.IDM_InvalidFileName + "\n" + CentralResource.IDM_UseDiffFileName + "\n" + CentralResource.IDM_InvalidCharacters + " \n" + CentralResource.IDM_DotConditions + "\n", CentralResource.IDC_Error, MessageBoxButtons.OK);
                return false;
            }
            else
            {
                objLog.Debug("Client CENTRAL: Validate File Name Success ");
                // Always true here, since m is false in this branch.
                return !m;
            }

        }

        /// <summary>
        /// To check if user entered proper query file names and check each file name validated.
        /// </summary>
        private bool ValidateMultipleFiles()
        {
            objLog.Debug("Client CENTRAL: Validation fired in case multiple file are selected to submit started.");
            // malstFiles gets its entry only when FillGridInitially has bound the linked files
            // grid, so an empty list means there are no rows to validate.
            if (malstFiles.Count > 0)
            {
                ArrayList arrayOfFilesName = new ArrayList();
                ArrayList arrayForColumnValues = new ArrayList();
                string strFileName;

                // Every linked file row is checked in grid order, and the first failure stops the
                // loop.
                foreach (DataGridViewRow dgvr in dgvMultipleQuery.Rows)
                {
                    // A null cell and an empty or blank name both stop validation with the same
                    // message.
                    if (dgvr.Cells["File Name"].Value == null)
                    {
                        MessageBox.Show(CentralResource.IDM_MultiInfoNotComplete, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    if (dgvr.Cells["File Name"].Value != null)
                    {
                        // The cell holds a string because BindMultipleQueryDataGrid writes names
                        // produced by Path.GetFileNameWithoutExtension.
                        strFileName = (string)dgvr.Cells["File Name"].Value;

                        if (strFileName.Trim().Length == 0)
                        {
                            MessageBox.Show(CentralResource.IDM_MultiInfoNotComplete, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        // Linked file names must pass the same character rules as the main file
                        // name.
                        if (!ValidateFileName(strFileName))
                        {
                            objLog.Debug("Client CENTRAL: File name not validated.");
                            MessageBox.Show(CentralResource.IDM_InvalidFileName, CentralResource.IDC_Error, MessageBoxButtons.OK);
                            return false;
                        }

                        // Names are compared upper-cased, so "Sales" and "SALES" count as
                        // duplicates.
                        if (arrayForColumnValues.Contains(strFileName.ToUpper()))
                        {
                            MessageBox.Show(CentralResource.IDM_QueryFileWithSameName, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        // Stored upper-cased after all checks on this row pass, so the next rows
                        // are compared against it.
                        arrayForColumnValues.Add(strFileName.ToUpper());
                    }
                }

                // Both lists are local and dropped when the method returns.
                arrayOfFilesName.Clear();
                arrayForColumnValues.Clear();
            }
            else
            {
                MessageBox.Show(CentralResource.IDM_SelectAFile, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            objLog.Debug("Client CENTRAL: Validation fired in case multiple file are selected to submit Success.");
            return true;
        }

        /// <summary>
        /// Event fired on click of ShuttleInfo tab. 
        /// 1. show ShuttleInfo panel. where user can input query info for submit.
        /// </summary>
        private void PicTabShuttleInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL: PicTabShuttleInfo Click Started ");
                // Returning to the first step runs no validation, because nothing before it needs
                // checking.
                this.Cursor = Cursors.Hand;
                lblTab_ShuttleInfo.ForeColor = SystemColors.ControlText;
                picTabShuttleInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlShuttleInfo.Visible = true;
                this.Text = CentralResource.IDC_QueryInfoScreen;
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL: PicTabShuttleInfo Click Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                // The action-failed resource text comes before the exception message.
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on text changed event of text box const. Eg: File name, shuttle destination, 
        ///  and description controls. 
        /// validate info and set next button accordingly.
        /// </summary>
        private void EnableDisableNext_ShuttleInfoButton(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL: Enable Disable Next Shuttle Info Button Started ");
                // Every text change marks the panel dirty, so the next validation repeats the
                // server lookup even if the text was changed back.
                mblnQueryFilePanelDirty = true;
                
                // Lengths here are untrimmed, so a field of spaces enables Next; ValidateQueryInfo
                // then checks trimmed lengths and returns false.
                if (txtralneDorDest.Text.Length > 0 && txtFileName.Text.Length > 0 && txtDescription.Text.Length > 0)
                {
                    btnNext_ShuttleInfo.Enabled = true;
                }
                else
                {
                    btnNext_ShuttleInfo.Enabled = false;
                }
                objLog.Debug("Client CENTRAL: Enable Disable Next Shuttle Info Button Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To fill Grid initially
        /// </summary>
        /// <param name="dtblFileInfo">Datatable to fill the grid</param>
        private void FillGridInitially(DataTable dtblFileInfo)
        {
            objLog.Debug("Client CENTRAL : Method to fill multiple shuttle file grid started.");
            // Runs only once; after the first call malstFiles holds the query path, so later calls
            // leave the grid as it is.
            if (malstFiles.Count == 0)
            {
                objLog.Debug("Client CENTRAL : List files count = 0.");
                CreateColumnsForMultipleQuery();
                // The result of this check is not used by the branch below, which decides only on
                // the data source.
                bool status = UtilityFunctions.CheckForException(dtblFileInfo);
                // Only Excel and Text result writers are bound; for other data sources the dialog
                // is closed.
                if ((mobjQueryFileDoc.DataSource.Equals("Excel", StringComparison.InvariantCultureIgnoreCase) ||
                    mobjQueryFileDoc.DataSource.Equals("Text", StringComparison.InvariantCultureIgnoreCase)))
                {
                    // Adding the query path here is what makes later calls skip this block and
                    // lets ValidateMultipleFiles run.
                    malstFiles.Add(mobjQueryFileDoc.FilePath);
                    BindMultipleQueryDataGrid(dtblFileInfo);
                }
                else
                {
                    this.Close();
                }
            }
            objLog.Debug("Client CENTRAL : Method to fill multiple shuttle file grid Success.");
        }

        /// <summary>
        /// To bind datatable to datagrid
        /// </summary>
        /// <param name="pdtblFileInfo"></param>
        private void BindMultipleQueryDataGrid(DataTable pdtblFileInfo)
        {
            objLog.Debug("Client CENTRAL: : Bind grid to the datatable of multiple txrs Started.");
            string strFilePath = string.Empty;
            string strFileName = string.Empty;
            string strSheetName = string.Empty;
            string strSheetsUsed = string.Empty;
            string strLinkedFile = string.Empty;
            string strTablesUsed = string.Empty;
            string strDescription = string.Empty;
            // Reading row 0 first means an empty table throws here; the loop below reads the same
            // column again for each row.
            strLinkedFile = pdtblFileInfo.Rows[0]["LinkedQueryFile"].ToString();

            foreach (DataRow drFile in pdtblFileInfo.Rows)
            {
                // Read before the add so the writes below target the row just created; this holds
                // because users cannot add rows to this grid.
                int intRowCount = dgvMultipleQuery.Rows.Count;

                // All columns read here are those built in GetFileInfo, so renaming a column there
                // breaks this binding.
                strFilePath = drFile["QueryFileName"].ToString();
                strFileName = Path.GetFileNameWithoutExtension(strFilePath);
                strLinkedFile = drFile["LinkedQueryFile"].ToString();
                strTablesUsed = drFile["TablesUsed"].ToString();
                strSheetsUsed = drFile["InputFilesList"].ToString();
                strDescription = drFile["QueryFileDescription"].ToString();
                dgvMultipleQuery.Rows.Add();
                // The visible name has no extension, while the tooltip keeps the full path that
                // BtnPublish_Click and CreateDataTableForEmbedding read back.
                dgvMultipleQuery.Rows[intRowCount].Cells["File Name"].Value = strFileName;
                dgvMultipleQuery.Rows[intRowCount].Cells["File Name"].ToolTipText = strFilePath;
                dgvMultipleQuery.Rows[intRowCount].Cells["TablesUsed"].Value = strTablesUsed;
                dgvMultipleQuery.Rows[intRowCount].Cells["InputFiles"].Value = strSheetsUsed;
                dgvMultipleQuery.Rows[intRowCount].Cells["Linked File Name"].Value = strLinkedFile;
                dgvMultipleQuery.Rows[intRowCount].Cells["Description"].Value = strDescription;
                // The extension is shown in its own read-only column.
                dgvMultipleQuery.Rows[intRowCount].Cells["Type"].Value = Path.GetExtension(strFilePath);

                // Each row gets a fresh id that follows the file into the upload table and the
                // embedding data.
                dgvMultipleQuery.Rows[intRowCount].Cells["FileId"].Value = Guid.NewGuid().ToString();
            }
            objLog.Debug("Client CENTRAL: : Bind grid to the datatable of multiple query Success.");
        }

        /// <summary>
        /// To Create grid columns for multiple query
        /// </summary>
        private void CreateColumnsForMultipleQuery()
        {
            objLog.Debug("Client CENTRAL: : Create Columns For MultipleTxR Started.");
            // Cleared first so a second call does not add duplicate columns and fail on repeated
            // names.
            dgvMultipleQuery.Columns.Clear();
            // The literals passed as names are the keys used by every cell lookup on this grid;
            // the headers come from localized resources.
            dgvMultipleQuery.Columns.Add("File Name", _columnHeaders.FileName);
            dgvMultipleQuery.Columns["File Name"].ReadOnly = true;
            // The hidden columns carry each file's input list, link name, tables and description
            // to the publish step without showing them.
            dgvMultipleQuery.Columns.Add("InputFiles", _columnHeaders.InputFiles);
            dgvMultipleQuery.Columns["InputFiles"].Visible = false;
            dgvMultipleQuery.Columns.Add("Linked File Name", _columnHeaders.LinkedFileName);
            dgvMultipleQuery.Columns["Linked File Name"].Visible = false;
            dgvMultipleQuery.Columns.Add("TablesUsed", _columnHeaders.TablesUsed);
            dgvMultipleQuery.Columns["TablesUsed"].Visible = false;
            // Built explicitly as a text box column, then hidden like the other data-only columns.
            DataGridViewTextBoxColumn objTextBoxColumn = new DataGridViewTextBoxColumn();
            objTextBoxColumn.HeaderText = _columnHeaders.Description;
            objTextBoxColumn.Name = "Description";
            dgvMultipleQuery.Columns.Add(objTextBoxColumn);
            dgvMultipleQuery.Columns["Description"].Visible = false;
            dgvMultipleQuery.Columns.Add("Type", _columnHeaders.Type);
            dgvMultipleQuery.Columns["Type"].ReadOnly = true;
            this.dgvMultipleQuery.Columns["File Name"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMultipleQuery.Columns["Type"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMultipleQuery.Columns["File Name"].DefaultCellStyle = GetCellStyle("File Name");
            this.dgvMultipleQuery.Columns["Type"].DefaultCellStyle = GetCellStyle("Type");
            // Widths are set only for linked files, which is the only case in which this grid is
            // shown.
            if (mblnIsLinked == true)
            {
                this.dgvMultipleQuery.Columns["File Name"].Width = (int)(this.dgvMultipleQuery.Width * 0.6);
                this.dgvMultipleQuery.Columns["Type"].Width = (int)(this.dgvMultipleQuery.Width * 0.39);
            }
            // The id column is added last and kept hidden; its values are filled per row in
            // BindMultipleQueryDataGrid.
            dgvMultipleQuery.Columns.Add("FileId", "FileId");
            this.dgvMultipleQuery.Columns["FileId"].Visible = false;
            // With EditOnEnter a click on an editable cell starts editing at once; the name and
            // type columns are read-only.
            dgvMultipleQuery.EditMode = DataGridViewEditMode.EditOnEnter;
            objLog.Debug("Client CENTRAL: : Create Columns For MultipleTxR Success.");
        }

        /// <summary>
        /// Event fired on click of Data Template Browse button. 
        /// 1. Select the data template file.
        /// </summary>
        private void PicBrowseDataTemp_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: PicBrowseDataTemp Click Started ");

                this.Cursor = Cursors.WaitCursor;
                // The dialog limits the choice to Excel file types through its filter.
                OpenFileDialog ofdDataTemp = new OpenFileDialog();
                ofdDataTemp.Title = CentralResource.IDC_SelectDataTemplate;
                ofdDataTemp.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
                ofdDataTemp.Multiselect = false;

                if (ofdDataTemp.ShowDialog() == DialogResult.OK)
                {
                    string fileName = ofdDataTemp.FileName;
                    string strExtension = Path.GetExtension(fileName);

                    // Checked again after selection because the user can type any name into the
                    // dialog, bypassing the filter.
                    if (!UtilityFunctions.CheckValidExcelExtension(fileName))
                    {
                        MessageBox.Show(CentralResource.IDM_NotValidQueryTemplateExt, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        lblToolStrip.Text = string.Empty;
                        this.Cursor = Cursors.Arrow;
                        return;
                    }

                    // Only an existing file fills the fields; otherwise the panel keeps its
                    // previous values.
                    if (File.Exists(fileName))
                    {
                        objLog.Debug("Client CENTRAL:: File exists");
                        // Setting the path raises TextChanged, which updates the extension label
                        // and marks the template panel dirty; the title then defaults to the file
                        // name without its extension.
                        this.txtDataTempName.Text = fileName;
                        this.txtDataTempTitle.Text = Path.GetFileNameWithoutExtension(txtDataTempName.Text);
                    }
                    ofdDataTemp.Dispose();
                }

                // Runs after both the OK and the cancelled path.
                lblToolStrip.Text = string.Empty;
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: PicBrowseDataTemp Click Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on click of Query Template Destination Browse button. 
        /// 1. Launch Explorere page.
        /// </summary>
        private void PicBrowseDataDest_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: PicBrowseDataTemp Click Started ");
                // The wait cursor covers the library picker call.
                this.Cursor = Cursors.WaitCursor; 
                string pstrFolderName = string.Empty;
                string strSiteURL = string.Empty;
                // The picker starts from the template document's parent library and writes the
                // chosen folder into pstrFolderName by reference.
                UtilityFunctions.SelectFromDocLibrary(DocLib.EnuFileType.QueryTemplate, true, true, ref pstrFolderName, mobjQsTemplateDoc.ParentLib, ref strSiteURL);
                    if (pstrFolderName.Trim().Length > 0)
                    {
                        // Changing the destination raises TextChanged, which marks the template
                        // panel dirty and recomputes the Next button state.
                        txtDataTempDest.Text = pstrFolderName;
                    }
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: PicBrowseDataTemp Click Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on click of Next button of template info pannel. 
        /// 1. show template info doc.
        /// 2. disable prev and next button of template info panel.
        /// </summary>
        private void BtnNext_DataSheetInfo_Click(object sender, System.EventArgs e)
        {
            objLog.Debug("Client CENTRAL:: BtnNext DataSheetInfo Click Started ");
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Shown while the template name and description are checked against the server.
                lblToolStrip.Text = CentralResource.IDM_TemplateVerifying;

                // Trimming first keeps surrounding spaces out of the server name built from the
                // title.
                txtDataTempTitle.Text = txtDataTempTitle.Text.Trim();
                // On failure the panel stays visible and any message has already been shown by the
                // validator.
                if (ValidateDataTemplateInfo())
                {
                    objLog.Error("Client CENTRAL: Data Template Info Validated ");
                    MakeAllPanelInvisible();
                    SetBackgroundImageOfTabs();
                    // Supporting documents always follow the template panel, whether or not a
                    // template is used.
                    lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
                    picTabSuppDocInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                    pnlSuppDocInfo.Visible = true;
                    Text = CentralResource.IDC_SuppDocInfoScreen;
                }

                lblToolStrip.Text = string.Empty;
                this.Cursor = Cursors.Arrow;
            }
            catch (System.Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(ex.Message);
            }
            objLog.Debug("Client CENTRAL:: BtnNext DataSheetInfo Click Success ");

        }

        /// <summary>
        /// To check if data template information is valid and ready to submit
        /// </summary>
        private bool ValidateDataTemplateInfo()
        {
            objLog.Debug("Client CENTRAL::Validate Data Template Info Started ");
            IItem item = null;
            // When the panel has no template, it counts as valid without any server check.
            if (mblnQueryTempPanelDirty && mblnContainsTemplate)
            {
                // All four fields must be non-blank after trimming; any blank one returns false
                // with no message.
                if (txtDataTempName.Text.Trim().Length > 0 && txtDataTempTitle.Text.Trim().Length > 0
                    && txtDataTempDest.Text.Trim().Length > 0 && txtDataTempDesc.Text.Trim().Length > 0)
                {
                    // The title typed by the user, not the local file name, is what becomes the
                    // server name, so it gets the character checks.
                    string fileName = txtDataTempTitle.Text;
                    bool fileValidStatus = ValidateFileName(fileName);
                    if (fileValidStatus)
                    {
                        Dictionary<string, object> dictObj = null;
                        try
                        {
                            // For destination ".../Templates", title "Sales" and extension ".xlsx"
                            // this looks up ".../Templates/Sales.xlsx".
                            string previewFilePath = UtilityFunctions.CombineUrl(txtDataTempDest.Text, txtDataTempTitle.Text + lblDataTempExtension.Text);
                            item = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(previewFilePath));
                            if (item != null)
                            {
                                dictObj = item.Properties;
                                string FilePath = UtilityFunctions.RemoveEscSeqs(dictObj["Created_x0020_By"].ToString());
                                // The content type name of the existing item decides whether it is
                                // a template that may receive a new version.
                                string contentType = item.contentType.Name;
                                string actualUserName = CentralController.Instance.objLoginDetails.UserName;

                                // A template may be versioned only if the current user created it
                                // and its content type is QueryTemplateDoc; any other match in the
                                // destination blocks the name.
                                if ((FilePath.IndexOf(actualUserName, StringComparison.OrdinalIgnoreCase) == 0) && contentType.Equals("QueryTemplateDoc"))
                                {
                                    objLog.Debug("Client CENTRAL::check role current user on currently open file is Creator and file is data template");
                                    DialogResult dRes = MessageBox.Show(CentralResource.IDM_FileAlreadyExists + Environment.NewLine + Environment.NewLine + CentralResource.IDM_CreateNewVersion, CentralResource.IDC_ralneDor, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dRes == DialogResult.No)
                                    {
                                        return false;
                                    }
                                    objLog.Debug("Client CENTRAL:: create version");
                                    // The version string read from the existing item is the input
                                    // to the increment, as in ValidateQueryInfo.
                                    string versionString = item.Properties["_UIVersionString"].ToString();
                                    versionString = UtilityFunctions.IncrementVersion(versionString);
                                    _dataTemplateVersion = versionString;
                                }
                                else
                                {
                                    objLog.Debug("Client CENTRAL::can't create version change file name before submit");
                                    MessageBox.Show(CentralResource.IDM_Error + CentralResource.IDM_CannotSubmitSameFile + "\n" + CentralResource.IDM_ChangeFileName, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }

                            // Runs only after the name check passes, so a duplicate description is
                            // reported even when a new version was accepted above.
                            bool blnDescriptionExist = CheckDescriptionExists();
                            if (blnDescriptionExist)
                            {
                                objLog.Debug("Client CENTRAL:: Description exist");
                                MessageBox.Show(CentralResource.IDM_DescriptionAlreadyPresent, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }

                            // Cleared only after every check passes, so any failure leaves the
                            // panel dirty and makes the next attempt repeat the lookups.
                            mblnQueryTempPanelDirty = false;
                            return true;
                        }
                        catch (BusinessException be)
                        {
                            // A business error shows only the generic resource message.
                            objLog.Error("CENTRAL :" + be.Message, be);
                            MessageBox.Show(CentralResource.IDM_Central_Generic, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        catch (System.Exception ex)
                        {
                            // Any other failure is logged and returns false without a message, so
                            // the user sees the panel stay in place.
                            objLog.Error("Client CENTRAL:" + ex.Message, ex);
                            return false;
                        }
                    }
                    else
                    {
                        objLog.Error("Client CENTRAL: file name is not valid ");
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                objLog.Debug("Client CENTRAL::Validate Data Template Info Success ");
                return true;
            }
        }

        /// <summary>
        /// To check if specified description already exists for same query.
        /// </summary>
        private bool CheckDescriptionExists()
        {
            objLog.Debug("Client CENTRAL:: Check Description Exists Started ");
            NotifyActionEventArgs notifyActionEventArgs = null;
            try
            {
                //Query For XL Template

                DataTable objArgTable = new DataTable();
                objArgTable.Columns.Add(new DataColumn("XL_FileName", System.Type.GetType("System.String")));
                objArgTable.Columns.Add(new DataColumn("QueryFileTitle", System.Type.GetType("System.String")));
                DataRow tblRow = objArgTable.NewRow();
                tblRow["XL_FileName"] = txtDataTempName.Text;
                tblRow["QueryFileTitle"] = txtDataTempDesc.Text;
                objArgTable.Rows.Add(tblRow);

                // The output table is shaped here and filled by the document action, which writes
                // its answers into it.
                DataTable objOutTable = new DataTable();
                // The row is created before the columns are added; it is added to the table only
                // after the columns exist.
                DataRow tblRow1 = objOutTable.NewRow();
                //Return Values
                objOutTable.Columns.Add(new DataColumn("ReturnValue", System.Type.GetType("System.Boolean")));
                objOutTable.Columns.Add(new DataColumn("ExixstingTitle", System.Type.GetType("System.String")));

                // For error handling
                objOutTable.Columns.Add(new DataColumn("Exception", System.Type.GetType("System.String")));
                objOutTable.Rows.Add(tblRow1);
                notifyActionEventArgs = new NotifyActionEventArgs(objArgTable, objOutTable);
                // The query document performs the check; the result is read back from the table in
                // the event arguments.
                mobjQueryFileDoc.NotifyAction(Document.EnuAction.CheckDescExists, notifyActionEventArgs);
                // An exception reported by the action is treated as "description exists", so a
                // failed check blocks the wizard instead of letting it continue.
                bool blnExceptionExist = UtilityFunctions.CheckForException(notifyActionEventArgs.OutTable);
                if (!blnExceptionExist)
                {
                    objLog.Error("Client CENTRAL: Exception doesn't exist in out table");
                    string strTemplateName = string.Empty;
                    // The filter is a DataTable select expression that keeps rows whose Boolean
                    // ReturnValue is true.
                    string whereClause = "ReturnValue = 'True'";
                    DataRow[] drResult = notifyActionEventArgs.OutTable.Select(whereClause);
                    // Any matching row counts as an existing description.
                    if (drResult.Length > 0)
                    {
                        strTemplateName = string.Empty;
                        foreach (DataRow dr in drResult)
                        {
                            strTemplateName = strTemplateName + "-" + dr["ExixstingTitle"].ToString() + "\n";
                        }
                        return true;
                    }
                    // No exception and no match means the description is free.
                    return false;
                }
                else
                {
                    // Also returned from the catch below, so any failure here prevents moving past
                    // the template panel.
                    return true;
                }
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            finally
            {
                objLog.Debug("Client CENTRAL:: Check Description Exists Success ");
            }
        }

        /// <summary>
        /// Event fired on click of Previous button of Template info panel
        /// </summary>
        private void BtnPrevious_DataSheetInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: BtnPrevious DataSheetInfo Click Started ");

                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                // Going back mirrors the forward path: to the input files panel when input files
                // exist, otherwise to the first panel.
                if (mblnContainsInputFiles)
                {
                    objLog.Debug("Client CENTRAL:: Containd input files");
                    lblTab_InputFilesInfo.ForeColor = SystemColors.ControlText;
                    picTabInputFiles.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                    pnlInputFiles.Visible = true;
                    this.Text = CentralResource.IDC_InputFilesScreen;
                }
                else
                {
                    lblTab_ShuttleInfo.ForeColor = SystemColors.ControlText;
                    picTabShuttleInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                    pnlShuttleInfo.Visible = true;
                    this.Text = CentralResource.IDC_QueryInfoScreen;
                }
                objLog.Debug("Client CENTRAL:: BtnPrevious DataSheetInfo Click Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on click of Template Info tab. 
        /// 1. show Template Info document.
        /// </summary>
        private void PicTabDataTemp_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: PicTabDataTemp Click Started ");
                // Jumping tabs re-runs the earlier panels' checks, so skipping ahead cannot bypass
                // validation.
                if (!ValidateQueryInfo() || !ValidateInputFiles())
                {
                    return;
                }

                // The hand cursor is set during the switch and reset to the arrow at the end.
                this.Cursor = Cursors.Hand;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_DataTempInfo.ForeColor = SystemColors.ControlText;
                picTabDataTemp.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlDataSheetInfo.Visible = true;
                this.Text = CentralResource.IDC_QueryTempScreen;

                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: PicTabDataTemp Click Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on text changed event of text box const. Eg: Template name, Template file name, 
        ///  template description, and template publish controls. 
        /// validate info and set next button accordingly.
        /// </summary>
        private void EnableDisableNext_DataTempInfoButton(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: Enable Disable Next DataTemplate Info Button Started ");

                // Any edit, or a toggle of the checkbox, marks the panel dirty so the next
                // validation queries the server again.
                mblnQueryTempPanelDirty = true;
                // The extension label follows the picked file, so the published name keeps the
                // source extension, for example ".xlsm".
                this.lblDataTempExtension.Text = Path.GetExtension(txtDataTempName.Text);
                // With a template, all four fields must be non-blank after trimming before Next is
                // enabled.
                if (mblnContainsTemplate)
                {
                    if (txtDataTempName.Text.Trim().Length > 0 && txtDataTempTitle.Text.Trim().Length > 0
                        && txtDataTempDest.Text.Trim().Length > 0 && txtDataTempDesc.Text.Trim().Length > 0)
                    {
                        btnNext_DataSheetInfo.Enabled = true;
                    }
                    else
                    {
                        btnNext_DataSheetInfo.Enabled = false;
                    }
                }
                //If Doesn't contains Template enable Next Button
                else
                {
                    btnNext_DataSheetInfo.Enabled = true;
                }

                objLog.Debug("Client CENTRAL:: Enable Disable Next DataTemplate Info Button Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on checkedchanged event of Conatins template checkbox. 
        /// 1. validate info and set next button accordingly.
        /// 2. disable fields of Template Info Panel.
        /// </summary>
        private void ChkContainsTemplate_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: ChkContainsTemplate CheckedChanged event Started ");

                // Toggling marks the panel dirty so that switching back to a template forces a new
                // server check.
                mblnQueryTempPanelDirty = true;
                if (chkContainsTemplate.Checked)
                {
                    objLog.Debug("Client CENTRAL:: ChkContainsTemplate checked true ");
                    //Contains Template
                    mblnContainsTemplate = true;
                    DisableEnableTemplatePanel(true);
                }
                else
                {
                    //Doesn't Contain Template
                    mblnContainsTemplate = false;
                    DisableEnableTemplatePanel(false);
                }
                // Called directly so the Next button reflects the new checkbox state without
                // waiting for a text change.
                EnableDisableNext_DataTempInfoButton(null, null);

                objLog.Debug("Client CENTRAL:: ChkContainsTemplate CheckedChanged event Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To enable and disable template info panel. 
        /// </summary>
        /// <param name="blnEnabled">Set to True to Enable Template panel fields and False to Disable</param>
        private void DisableEnableTemplatePanel(bool blnEnabled)
        {
            objLog.Debug("Client CENTRAL:: Disable Enable Template Panel Started Parameter blnEnabled: " + blnEnabled);
            // These are the fields the template step needs; the checkbox itself stays as it is.
            txtDataTempName.Enabled = blnEnabled;
            picBrowseDataTemp.Enabled = blnEnabled;
            txtDataTempTitle.Enabled = blnEnabled;
            txtDataTempDesc.Enabled = blnEnabled;
            txtDataTempDest.Enabled = blnEnabled;
            picBrowseDataDest.Enabled = blnEnabled;

            if (blnEnabled)
            {
                // The read-only path box gets a white background when enabled so it looks editable
                // like the others.
                txtDataTempName.BackColor = Color.White;
                lblDataTempName.ForeColor = SystemColors.ControlText;
                lblDataTempTitle.ForeColor = SystemColors.ControlText;
                lblDataTempDesc.ForeColor = SystemColors.ControlText;
                lblralneDorDataDest.ForeColor = SystemColors.ControlText;
            }
            else
            {
                txtDataTempName.BackColor = SystemColors.Control;
                lblDataTempName.ForeColor = SystemColors.GrayText;
                lblDataTempTitle.ForeColor = SystemColors.GrayText;
                lblDataTempDesc.ForeColor = SystemColors.GrayText;
                lblralneDorDataDest.ForeColor = SystemColors.GrayText;
            }
            objLog.Debug("Client CENTRAL:: Disable Enable Template Panel Success");
        }

        /// <summary>
        /// To get file name from the file link
        /// </summary>
        private string GetFileNameFromFileLink(string pstrFileName)
        {
            objLog.Debug("Client CENTRAL:: Get FileName From FileLink Started ");
            string strFileName = pstrFileName;
            // Backslash is tried first and forward slash only when no backslash exists. A path
            // ending in a separator yields an empty name, which the caller treats as a folder.
            int iSlashPosition = strFileName.LastIndexOf(@"\");
            if (iSlashPosition == -1)
            {
                iSlashPosition = strFileName.LastIndexOf(@"/");
            }
            // For C:\docs\a.pdf this returns "a.pdf"; with no separator at all, -1 plus one is
            // zero and the whole string is returned.
            strFileName = strFileName.Substring(iSlashPosition + 1);
            objLog.Debug("Client CENTRAL:: Get FileName From FileLink Success ");
            return strFileName;
        }

        /// <summary>
        /// To bind supporting docs grid
        /// </summary>
        private void BindSuppDocsDataGrid(List<FileIdDetails> palsSupportingDocuments)
        {
            objLog.Debug("Client CENTRAL:: Bind Supporting docs Data grid Started ");

            // The grid is rebuilt from the full list on every call, so its row order matches the
            // list.
            dgvSuppDocs.Rows.Clear();
            for (int i = 0; i < palsSupportingDocuments.Count; i++)
            {
                string strFilePath = palsSupportingDocuments[i].FilePath;
                string strFileName = GetFileNameFromFileLink(strFilePath);
                // Since the grid was cleared, the row just added has index i, which the writes
                // below rely on.
                dgvSuppDocs.Rows.Add();

                // A non-empty name is treated as a file; an empty one means the path ended with a
                // separator.
                if (strFileName.Length > 0)
                {
                    objLog.Debug("Client CENTRAL:: Suportng docs is file ");
                    dgvSuppDocs.Rows[i].Cells["File Name"].Value = Path.GetFileNameWithoutExtension(strFileName);
                    dgvSuppDocs.Rows[i].Cells["Type"].Value = Path.GetExtension(strFileName);
                }
                else
                {
                    objLog.Debug("Client CENTRAL:: Suportng docs is folder ");
                    // For a folder path such as "a/b/Docs/" the trailing separator is removed so
                    // the last segment "Docs" is taken as the name.
                    strFileName = GetFileNameFromFileLink(strFilePath.Substring(0, strFilePath.Length - 1));
                    dgvSuppDocs.Rows[i].Cells["File Name"].Value = strFileName;
                    dgvSuppDocs.Rows[i].Cells["Type"].Value = "Folder";
                }
                // The full path stays in the tooltip whether the entry is a file or a folder.
                dgvSuppDocs.Rows[i].Cells["File Name"].ToolTipText = strFilePath;
            }
            objLog.Debug("Client CENTRAL:: Bind Supporting docs Data grid Success ");
        }

        /// <summary>
        /// Event fired on click of Add Existing button. 
        /// 1. add existing supporting documents.
        /// </summary>
        private void BtnAddExisting_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: BtnAddExisting Supporting docs Click Started ");
                this.Cursor = Cursors.WaitCursor;
                // The supporting-document component adds the chosen existing documents to this
                // list by reference.
                mobjSupportinDocs.AddExistingDocs(ref malstSupportingDocuments);
                // The count label is also what the summary panel later shows for supporting
                // documents.
                lblSupportingDocs.Text = CentralResource.IDS_TotalFilesAttached + malstSupportingDocuments.Count;
                BindSuppDocsDataGrid(malstSupportingDocuments);
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
            objLog.Debug("Client CENTRAL:: BtnAddExisting Supporting docs Click Success ");
        }

        /// <summary>
        /// Event fired on click of Add New button. 
        /// 1. add new supporting documents.
        /// </summary>
        private void BtnAddNew_Click(object sender, System.EventArgs e)
        {
            objLog.Debug("Client CENTRAL:: BtnAddNew Supporting docs Click Started ");
            try
            {
                this.Cursor=Cursors.WaitCursor;
                // The component receives itself by reference and records the new documents in its
                // SupportingDocumentsPath dictionary.
                mobjSupportinDocs.AddNewDocs(ref mobjSupportinDocs);

                // The dictionary holds every document the component knows about, so entries from
                // earlier adds are seen again here.
                Dictionary<string, FileIdDetails> dictPath = mobjSupportinDocs.SupportingDocumentsPath;
                foreach (FileIdDetails objFileIdDetails in dictPath.Values)
                {
                    // Paths already in the list are skipped, so adding the same document twice
                    // keeps one entry.
                    if (malstSupportingDocuments.Where(x => x.FilePath.Equals(objFileIdDetails.FilePath)).Count() == 0)
                    {
                        // A new entry is created with the path and the id as a string rather than
                        // reusing the component's object.
                        malstSupportingDocuments.Add(new FileIdDetails { FilePath = objFileIdDetails.FilePath, FileId = objFileIdDetails.FileId.ToString() });
                    }
                }
                lblSupportingDocs.Text = CentralResource.IDS_TotalFilesAttached + malstSupportingDocuments.Count;
                BindSuppDocsDataGrid(malstSupportingDocuments);
                
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
            objLog.Debug("Client CENTRAL:: BtnAddNew Supporting docs Click Success ");
        }

        /// <summary>
        /// To get cell style based on FileName
        /// </summary>
        private DataGridViewCellStyle GetCellStyle(string pstrColmnName)
        {
            objLog.Debug("Client CENTRAL: Get cell style based on Column name Started. Parameter pstrColmnName :" + pstrColmnName);
            DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle();
            // The bold style goes to the "File Name" column name passed in, which is the internal
            // column key, not the localized header.
            dgvStyle.SelectionBackColor = Color.FromArgb(246, 207, 133);
            dgvStyle.SelectionForeColor = Color.FromArgb(0, 0, 0);
            // Added to render style without depending of the column name as it will not work with diffrent languages

            string strColumnName = pstrColmnName;
            // Only the "File Name" key gets the bold style; every other column name, including
            // "Type", gets the regular style.
            switch (strColumnName)
            {
                case ("File Name"):
                    dgvStyle.Font = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);
                    dgvStyle.BackColor = Color.FromArgb(255, 255, 255);
                    dgvStyle.ForeColor = Color.FromArgb(82, 82, 82);
                    break;
                default:
                    dgvStyle.Font = new Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel);
                    dgvStyle.BackColor = Color.FromArgb(235, 243, 255);
                    dgvStyle.ForeColor = Color.FromArgb(0, 0, 0);
                    break;
            }
            objLog.Debug(" CENTRAL: Get cell style based on Column name Success ");
            return dgvStyle;
        }

        /// <summary>
        /// Event fired on click of NextSuppDoc button of supp doc tab. 
        /// 1. fill and show the summary panel.
        /// </summary>
        private void BtnNext_SuppDoc_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL: BtnNext SuppDoc Click Started.");
                // The supporting documents step runs no validation before the summary is shown.
                this.Cursor = Cursors.WaitCursor;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_Summary.ForeColor = SystemColors.ControlText;
                picTabSummary.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                // Filled before the panel is shown so it displays current values.
                FillSummaryData();
                pnlSummary.Visible = true;
                Text = CentralResource.IDC_SummaryScreen;
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL: BtnNext SuppDoc Click Success.");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To Fill Summary Data
        /// </summary>
        private void FillSummaryData()
        {
            objLog.Debug("Client CENTRAL: Fill Summary Data Started");
            // A new ToolTip is created on each call to attach the full paths to the summary
            // labels.
            ToolTip toolTip = new ToolTip();
            // The summary shows the typed name with its extension label, for example
            // "Report.qsq(link)" for a linked file.
            lblSummFileNamralneDorValue.Text = txtFileName.Text + lblFileExtension.Text;
            // The tooltip shows the query document's local path rather than the destination.
            toolTip.SetToolTip(lblSummFileNamralneDorValue, mobjQueryFileDoc.LocalPath);
            lblSummShutDestValue.Text = txtralneDorDest.Text;
            toolTip.SetToolTip(lblSummShutDestValue, txtralneDorDest.Text);
            // Without a template both template labels read "not applicable".
            if (mblnContainsTemplate == true)
            {
                objLog.Debug("Client CENTRAL: Contains Template ");
                lblSummFileNameDataValue.Text = txtDataTempTitle.Text + lblDataTempExtension.Text;
                lblSummDataDestValue.Text = txtDataTempDest.Text;
                toolTip.SetToolTip(lblSummFileNameDataValue, txtDataTempName.Text);
                toolTip.SetToolTip(lblSummDataDestValue, txtDataTempDest.Text);
            }
            else
            {
                lblSummFileNameDataValue.Text = CentralResource.IDM_NotApplicable;
                lblSummDataDestValue.Text = CentralResource.IDM_NotApplicable;
            }
            if (mblnContainsInputFiles == true)
            {
                objLog.Debug("Client CENTRAL: Contains input files ");
                // The count is of rows currently in the input grid; for a linked file those are
                // the rows of the file selected in the combo box.
                lblSummInputDocsValue.Text = CentralResource.IDS_TotalFilesAttached + dgvInputFiles.Rows.Count;
            }
            else
            {
                lblSummInputDocsValue.Text = CentralResource.IDM_NotApplicable;
            }

            // Copies the supporting documents label set on load or after the last add.
            lblSummSuppDocValue.Text = lblSupportingDocs.Text;
            objLog.Debug("Client CENTRAL: Fill Summary Data Success");
        }

        /// <summary>
        /// Event fired on click of Previous button of supp doc info panel
        /// </summary>
        private void BtnPrevious_SuppDocInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: BtnPrevious SuppDoc Click Started.");
                // Going back from supporting documents always returns to the template panel.
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_DataTempInfo.ForeColor = SystemColors.ControlText;
                picTabDataTemp.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlDataSheetInfo.Visible = true;
                Text = CentralResource.IDC_QueryTempScreen;
                objLog.Debug("Client CENTRAL:: BtnPrevious SuppDoc Click Success.");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on click of the Supportingdocs tab.
        /// </summary>
        private void PicTabSuppDocInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: Pic Tab SuppDoc Info Click Started.");
                // The validators run in this order and stop at the first failure, so only that
                // panel's message appears.
                if (!ValidateQueryInfo() || !ValidateDataTemplateInfo() || !ValidateInputFiles())
                {
                    return;
                }
                // The hand cursor is set during the switch and reset to the arrow at the end.
                this.Cursor = Cursors.Hand;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
                picTabSuppDocInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlSuppDocInfo.Visible = true;
                this.Text = CentralResource.IDC_SuppDocInfoScreen;
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: Pic Tab SuppDoc Info Click Success.");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To check if input files names are not empty
        /// </summary>
        private bool ValidateInputFiles()
        {
            objLog.Debug("Client CENTRAL:: Validate Input Files Started");
            ArrayList arrayOfInputFileNames = new ArrayList();
            // When there are no input files the grid is empty, the loop does not run and the
            // method returns true.
            foreach (DataGridViewRow dgvr in dgvInputFiles.Rows)
            {
                if (dgvr.Cells["File Name"].Value == null)
                {
                    MessageBox.Show(CentralResource.IDM_NoFileName, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // The value is a string because BindInputFiles and user edits in a text box column
                // write strings.
                string strFileName = (string)dgvr.Cells["File Name"].Value;
                if (strFileName.Trim().Length == 0)
                {
                    MessageBox.Show(CentralResource.IDM_NoFileName, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // ValidateFileName shows its own message, so this returns without another.
                if (!ValidateFileName(strFileName))
                {
                    return false;
                }

                // The trimmed name is written back so that the published server path uses it.
                dgvr.Cells["File Name"].Value = strFileName.Trim();

                // The upper-cased comparison makes input file names unique regardless of case; the
                // trimmed value is written back before this check.
                if ((arrayOfInputFileNames.Contains(strFileName.ToUpper())))
                {
                    MessageBox.Show(CentralResource.IDM_FileNameNotUnique, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                arrayOfInputFileNames.Add(strFileName.ToUpper());
            }
            arrayOfInputFileNames.Clear();
            objLog.Debug("Client CENTRAL:: Validate Input Files Success");
            return true;
        }

        /// <summary>
        /// Event fired on click of previous button of Process info panel. 
        /// 1. show previous panel.
        /// </summary>
        private void BtnPrevious_ProcessInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: BtnPrevious ProcessInfo Click Started");
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
                picTabSuppDocInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlSuppDocInfo.Visible = true;
                Text = CentralResource.IDC_SuppDocInfoScreen;
                objLog.Debug("Client CENTRAL:: BtnPrevious ProcessInfo Click Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // Event triggered when selected index of linked files combo box is changed
        private void CmbMultipleQuery_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows of dtblFileInfo line up with the combo items because FillData fills the combo
            // from the same rows in the same order; changing either order breaks the mapping.
            string strInputFiles = dtblFileInfo.Rows[cmbMultipleQuery.SelectedIndex]["InputFilesList"].ToString().Trim();
            // The owning query file name passed to BindInputFiles is taken from the same row.
            string strQueryFileName = dtblFileInfo.Rows[cmbMultipleQuery.SelectedIndex]["QueryFileName"].ToString().Trim();
            // Before rebinding, the names currently in the grid are saved under the previous
            // index; -1 means nothing was shown yet.
            if (mintInputFilesIndex >= 0)
            {
                mdictInputFileNames[mintInputFilesIndex] = dgvInputFiles.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["File Name"].Value).ToArray();
            }
            // Rebinding replaces the grid with the new file's input files under their original
            // names.
            BindInputFiles(strInputFiles, strQueryFileName);
            // Recorded so the next change knows which file's edited names to save.
            mintInputFilesIndex = cmbMultipleQuery.SelectedIndex;
            string[] arrNames;
            // Saved names are restored only if the row count still matches; for example two edited
            // names saved for index 0 come back when the user returns to index 0 and it still has
            // two rows.
            if (mdictInputFileNames.TryGetValue(mintInputFilesIndex, out arrNames) && arrNames.Length == dgvInputFiles.Rows.Count)
            {
                for (int i = 0; i < arrNames.Length; i++)
                {
                    dgvInputFiles.Rows[i].Cells["File Name"].Value = arrNames[i];
                }
            }
        }

        #region Summery link events

        /// <summary>
        /// To handle link click on Shuttle info in Summary Panel.
        /// </summary>
        private void LbtnSummShuttleInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: link button Summary ShuttleInfo LinkClicked Started");
                // Summary links switch panels without validation, since the summary is only
                // reached after validating.
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_ShuttleInfo.ForeColor = SystemColors.ControlText;
                picTabShuttleInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlShuttleInfo.Visible = true;
                this.Text = CentralResource.IDC_QueryInfoScreen;
                objLog.Debug("Client CENTRAL:: link button Summery ShuttleInfo LinkClicked Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To handle link click on Input info in Summary Panel.
        /// </summary>
        private void LbtnSummInputInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: link button Summary InputInfo LinkClicked Started");
                // FillData removes this handler when no input files exist, so the link does
                // nothing in that case.
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_InputFilesInfo.ForeColor = SystemColors.ControlText;
                picTabInputFiles.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlInputFiles.Visible = true;
                this.Text = CentralResource.IDC_InputFilesScreen;
                objLog.Debug("Client CENTRAL:: link button Summary InputInfo LinkClicked Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To handle link click on Data info in Summary Panel.
        /// </summary>
        private void LbtnSummDataInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: link button Summary DataInfo LinkClicked Started");
                // Opens the template panel with whatever values it held before.
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_DataTempInfo.ForeColor = SystemColors.ControlText;
                picTabDataTemp.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlDataSheetInfo.Visible = true;
                this.Text = CentralResource.IDC_QueryTempScreen;
                objLog.Debug("Client CENTRAL:: link button Summary DataInfo LinkClicked Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To handle link click on Supp doc info in Summary Panel.
        /// </summary>
        private void LbtnSummSuppDocInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: link button Summary Supporting doc Info LinkClicked Started");
                // Opens the supporting documents panel with its current list.
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
                picTabSuppDocInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlSuppDocInfo.Visible = true;
                this.Text = CentralResource.IDC_SuppDocInfoScreen;
                objLog.Debug("Client CENTRAL:: link button Summary Supporting doc Info LinkClicked Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To handle link click on Process info in Summary Panel.
        /// </summary>
        private void LbtnSummProcessInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: link button Summary process Info LinkClicked Started");
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                this.Text = CentralResource.IDC_ProcessInfoScreen;
                objLog.Debug("Client CENTRAL:: link button Summary process Info LinkClicked Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion Summery link events

        /// <summary>
        /// Event fired on click of the Summary tab.
        /// </summary>
        private void PicTabSummary_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: Pic Tab Summary Click Started");
                // Same order as the supporting documents tab: query, template, then input files.
                if (!ValidateQueryInfo() || !ValidateDataTemplateInfo() || !ValidateInputFiles())
                {
                    return;
                }
                this.Cursor = Cursors.Hand;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_Summary.ForeColor = SystemColors.ControlText;
                picTabSummary.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                // Filled before the panel is shown so it reflects edits made since the last visit.
                FillSummaryData();
                pnlSummary.Visible = true;
                this.Text = CentralResource.IDC_SummaryScreen;
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: Pic Tab Summary Click Success");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on click of Publish button of summary tab. 
        /// 1. prepare the documents and start submitting them in the background.
        /// 2. after submitting documents, close dialog.
        /// </summary>
        private void BtnPublish_Click(object sender, System.EventArgs e)
        {
            objLog.Debug("Client CENTRAL:: Button Publish Click Started");
            // An empty data set is passed to the worker when there is no template, since the
            // embedding step only runs with one.
            DataSet dsetEmbeddingData = new DataSet();
            // Set to the linked-files folder and possibly replaced with the input-files folder
            // below; the worker receives the last value.
            string serviceRootFolderName = string.Empty;
            string strXMLFilePath = string.Empty;
            // Stays empty without columns when the file is not linked.
            DataTable dtblMultipleFiles = new DataTable();
            try
            {
                // Versions are copied before the documents are populated because
                // PopulateQueryFileDoc and PopulateDataTemplate read these Version values into
                // paths and properties.
                mobjQsTemplateDoc.Version = _dataTemplateVersion;
                mobjQueryFileDoc.Version = _queryFileVersion;

                // The cursor is restored in the finally block.
                this.Cursor = Cursors.WaitCursor;
                string strDataFileSourcePath = string.Empty;
                if (mblnContainsTemplate)
                {
                    objLog.Error("Client CENTRAL: contains template, copy data file to local path ");
                    // The template is copied into the draft folder under its publish title so the
                    // uploaded name matches the title the user entered, not the original local
                    // file name.
                    strDataFileSourcePath = DocLib.InstanceDraftFolderPath + txtDataTempTitle.Text + lblDataTempExtension.Text;
                    // The copy overwrites any earlier draft of the same name.
                    File.Copy(txtDataTempName.Text, strDataFileSourcePath, true);

                    Dictionary<string, object> dictTep = new Dictionary<string, object>();
                    dictTep.Add("FILEURL", strDataFileSourcePath);
                    // The template document's own unique id is passed as its file id.
                    dictTep.Add("FILEID",mobjQsTemplateDoc.UniqueID.ToString());
                    mobjQsTemplateDoc.Open(dictTep);
                    dictTep.Clear();
                }

                // Must run before PopulateDataTemplate, which reads the query document's
                // FileDestination and Version.
                PopulateQueryFileDoc();
                if (mblnContainsTemplate)
                {
                    PopulateDataTemplate();
                }

                // For a linked file the meta-info XML is written into the draft folder under the
                // typed name and ".qsq(link)" extension.
                if (mblnIsLinked)
                {
                    strXMLFilePath = DocLib.InstanceDraftFolderPath + txtFileName.Text + lblFileExtension.Text;
                    string joinString = string.Empty;
                    joinString = "_link";
                    // Must run before SubmitFiles, which uploads the meta-info document from this
                    // same XML path.
                    PopulateMetaInfoQueryFileDoc(strXMLFilePath);

                    // For name "Report" this gives the application URL plus
                    // "/MultipleQueryFiles/Report_link".
                    serviceRootFolderName = UtilityFunctions.CombineUrl(applicationURL, "/MultipleQueryFiles/");
                    serviceRootFolderName = serviceRootFolderName + txtFileName.Text + joinString;
                    // Column names here are the ones SubmitFiles reads back from each row.
                    dtblMultipleFiles.Columns.Add("FilePath");
                    dtblMultipleFiles.Columns.Add("FileName");
                    dtblMultipleFiles.Columns.Add("FileVersion");
                    dtblMultipleFiles.Columns.Add("LinkFileName");
                    dtblMultipleFiles.Columns.Add("TablesUsed");
                    dtblMultipleFiles.Columns.Add("InputFiles");
                    dtblMultipleFiles.Columns.Add("LocalPath");
                    dtblMultipleFiles.Columns.Add("FileId");

                    string destFileName = string.Empty;
                    string strFileName = string.Empty;
                    string previewFilePath = string.Empty;
                    string strDestinationPath = string.Empty;
                    string strTablesUsed = string.Empty;
                    string strSheetsUsed = string.Empty;
                    foreach (DataGridViewRow dgvr in dgvMultipleQuery.Rows)
                    {
                        DataRow dRow = dtblMultipleFiles.NewRow();
                        destFileName = string.Empty;
                        // The tooltip holds the full local path of this linked file, written by
                        // BindMultipleQueryDataGrid.
                        destFileName = dgvr.Cells["File Name"].ToolTipText;
                        strFileName = Path.GetFileName(destFileName);
                        // For local file "a.qsq" this gives
                        // ".../MultipleQueryFiles/Report_link/a.qsq" as the server path.
                        previewFilePath = serviceRootFolderName + "/" + strFileName;
                        strDestinationPath = previewFilePath;
                        strTablesUsed = (string)dgvr.Cells["TablesUsed"].Value;
                        strSheetsUsed = (string)dgvr.Cells["InputFiles"].Value;
                        // The link path is built from the linked file name in the hidden column,
                        // placed in the same folder.
                        previewFilePath = serviceRootFolderName + "/" + Path.GetFileName((string)dgvr.Cells["Linked File Name"].Value);

                        // The first linked file's server path becomes the query document's
                        // destination, used later for the template link and for log messages.
                        if (dgvr.Index == 0)
                        {
                            mobjQueryFileDoc.FileDestination = strDestinationPath;
                        }
                        // An empty linked-file cell clears the link path so the row is written
                        // with no link rather than a bare folder URL.
                        if (((string)dgvr.Cells["Linked File Name"].Value).Trim().Length == 0)
                        {
                            objLog.Debug("Client CENTRAL: there is no link file");
                            previewFilePath = string.Empty;
                        }
                        dRow["FilePath"] = strDestinationPath;
                        dRow["FileName"] = strFileName;
                        // Every linked file is written as V1.0 regardless of any version chosen in
                        // ValidateQueryInfo.
                        dRow["FileVersion"] = "V1.0";
                        dRow["LinkFileName"] = previewFilePath;
                        dRow["TablesUsed"] = strTablesUsed;
                        dRow["InputFiles"] = strSheetsUsed;
                        dRow["LocalPath"] = destFileName;
                        // The id is the one generated when the grid was bound, so it matches the
                        // id used for embedding.
                        dRow["FileId"] = dgvr.Cells["FileId"].Value.ToString();

                        dtblMultipleFiles.Rows.Add(dRow);
                    }
                    // Named so the XML written from it has a known table name.
                    dtblMultipleFiles.TableName = "MultipleQueryFiles";
                }

                if (mblnContainsInputFiles)
                {
                    // Fills the input files' server path table that ChangeQueryFileForPublish and
                    // SubmitFiles read.
                    PopulateInputFilesDoc();

                    // This overwrites the linked-files root set above, so with input files present
                    // the worker receives the input-files folder instead.
                    serviceRootFolderName = UtilityFunctions.CombineUrl(applicationURL, "/QueryInputFiles/");
                    serviceRootFolderName += txtFileName.Text;
                }

                if (mblnContainsTemplate)
                {
                    // Builds the argument and out tables for the embedding action run on the
                    // worker.
                    dsetEmbeddingData = CreateDataTableForEmbedding();
                }
                // The worker unpacks these by position, so this order must match
                // AsyncSubmitMethod.
                object[] parameter = new object[] { dsetEmbeddingData, dtblMultipleFiles, strXMLFilePath, strDataFileSourcePath, serviceRootFolderName };
                System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                // Cancellation is off, so once started the submit runs to the end.
                worker.WorkerSupportsCancellation = false;
                worker.DoWork += new DoWorkEventHandler(AsyncSubmitMethod);
                objPublishInProgress = new BackGroundProgressDlg();
                objPublishInProgress.StrTextMessage = CentralResource.IDS_SubmitCentral;
                // The completion handler closes the progress dialog and records failure.
                worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(SubmitComplete);
                worker.RunWorkerAsync(parameter);
                // ShowDialog blocks here until SubmitComplete closes the progress dialog, so
                // mblnSubmitSuccess is read only after the worker has finished.
                objPublishInProgress.ShowDialog(this);
                string destPath = mobjQueryFileDoc.FileDestination;
                if (mblnSubmitSuccess)
                {
                    MessageBox.Show(CentralResource.IDM_SubmitRequestSent, CentralResource.IDC_Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // A Yes result tells the caller that the request was sent; on failure the
                    // result is left unset here.
                    this.DialogResult = DialogResult.Yes;
                }
                // The wizard closes after the worker finishes, whether or not the submit
                // succeeded.
                this.Close();
            }
            catch (System.Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDC_Error + ": " + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // No is set only when preparing the submit throws in this method.
                DialogResult = DialogResult.No;
            }
            finally
            {
                this.Cursor = Cursors.Arrow;

                // Safe to clear here only because ShowDialog above blocked until the worker
                // completed.
                dtblMultipleFiles.Clear();
                dtblMultipleFiles.Dispose();
            }
            objLog.Debug("Client CENTRAL:: Button Publish Click Success");
        }

        /// <summary>
        /// Background worker method to submit the files.
        /// </summary>
        private void AsyncSubmitMethod(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread and reads the destination set by PopulateQueryFileDoc
                // or the linked-files loop.
                objLog.Debug("Client CENTRAL:: AsyncSubmitMethod Called for " + mobjQueryFileDoc.FileDestination);
                // Unpacks the array built in BtnPublish_Click by position.
                object[] parameter = (object[])e.Argument;
                DataSet dsetEmbeddingData = (DataSet)parameter[0];
                DataTable dtblMultipleFiles = (DataTable)parameter[1];
                string strXMLFileTempPath = (string)parameter[2];
                string strDataFileSourcePath = (string)parameter[3];
                string strFolderPath = (string)parameter[4];

                // Any exception from submitting is caught below and turned into the result text.
                SubmitFiles(dsetEmbeddingData, dtblMultipleFiles, strXMLFileTempPath, strDataFileSourcePath, strFolderPath);
                
                objLog.Debug("Client CENTRAL:: AsyncSubmitMethod Success for " + mobjQueryFileDoc.FileDestination);
            }
            catch (Exception ex)
            {
                // A non-null Result is the only failure signal SubmitComplete checks; failures
                // that do not throw are not reported.
                e.Result = ex.Message;
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// To Execute Event For Publish In QueryTemplate
        /// </summary>
        private bool ExecuteEventForPublishInQueryTemplate(DataSet dsetEmbeddingData)
        {
            try
            {
                // The table names are the ones created in CreateDataTableForEmbedding.
                DataTable dtblArgument = dsetEmbeddingData.Tables["ArgumentTable"];
                DataTable dtblOut = dsetEmbeddingData.Tables["OutTable"];

                NotifyActionEventArgs notifyActionEventArgs = new NotifyActionEventArgs(dtblArgument, dtblOut);

                // The query document performs the embedding; errors are reported through the out
                // table.
                mobjQueryFileDoc.NotifyAction(Document.EnuAction.PublishToDataFile, notifyActionEventArgs);
                bool blnExceptionExist = UtilityFunctions.CheckForException(notifyActionEventArgs.OutTable);
                return !blnExceptionExist;
            }
            catch
            {
                // Any exception counts as a failed embedding, which SubmitFiles turns into an
                // error.
                return false;
            }
        }

        /// <summary>
        /// To Submit Files provided in the dictionary to the repository. 
        /// </summary>
        private void SubmitFiles(DataSet dsetEmbeddingData, DataTable dtblMultipleFiles, string strXMLFileTempPath, string strDataFileSourcePath, string strFolderPath)
        {
            objLog.Debug("Client CENTRAL: SubmitFiles Started.");
            bool blnSuccessfulTemplateEmbedding = true;
            bool blnChangePath = true;

            // lstDocuments lists every document to describe in the upload, while hstFilesPath maps
            // each server destination to its local file.
            List<Document> lstDocuments = new List<Document>();
            Hashtable hstFilesPath = new Hashtable();
            CentralZipDoc mobjZipDoc = new CentralZipDoc();

            // The supporting documents come first, and their destination-to-path table becomes the
            // base that the other entries are added to.
            lstDocuments.Add(mobjSupportinDocs);
            hstFilesPath = mobjSupportinDocs.GetFilesPath(false);

            if (mblnContainsTemplate)
            {
                objLog.Debug("Client CENTRAL: Embedding Started.");
                // When embedding fails, nothing is uploaded and the error is reported through
                // e.Result.
                blnSuccessfulTemplateEmbedding = ExecuteEventForPublishInQueryTemplate(dsetEmbeddingData);
                if (!blnSuccessfulTemplateEmbedding)
                {
                    throw new Exception(CentralResource.IDM_ErrorPerformingAction);
                }
                objLog.Debug("Client CENTRAL: Embedding Successful.");
            }

            if (blnSuccessfulTemplateEmbedding)
            {
                if (mblnContainsTemplate)
                {
                    // The template's local file name is mapped to its server destination.
                    lstDocuments.Add(mobjQsTemplateDoc);
                    // hstFilesPath is keyed by server destination, so two entries with the same
                    // destination make Hashtable.Add throw and stop the submit.
                    hstFilesPath.Add(mobjQsTemplateDoc.FileDestination, mobjQsTemplateDoc.FileName);
                }

                if (mblnContainsInputFiles)
                {
                    objLog.Debug("Client CENTRAL: Contains Input files.");
                    // Input file entries are copied key by key into the combined table, converted
                    // to strings.
                    Hashtable hstInputFilePath = mobjQsInputFileDocs.GetFilesPath(false);


                    IDictionaryEnumerator dictEnumerator = hstInputFilePath.GetEnumerator();
                    while (dictEnumerator.MoveNext())
                    {
                        hstFilesPath.Add(dictEnumerator.Key.ToString(), dictEnumerator.Value.ToString());
                    }
                    lstDocuments.Add(mobjQsInputFileDocs);
                    objLog.Debug("Client CENTRAL: Input files entries added to the list in hash table.");
                }

                // This call also fills HstMultipleUploadPath and UploadSourcePath on the query
                // document, so it has to run before either branch below reads them.
                blnChangePath = ChangeQueryFileForPublish();
                if (!blnChangePath)
                {
                    throw new Exception(CentralResource.IDM_ErrorPerformingAction);
                }
                objLog.Debug("Client CENTRAL: Query file changed before submit.");
                if (blnChangePath)
                {
                    if (!mblnIsLinked)
                    {
                        lstDocuments.Add(mobjQueryFileDoc);
                        // The upload source comes from ChangeQueryFileForPublish, not from the
                        // query document's original path.
                        hstFilesPath.Add(mobjQueryFileDoc.FileDestination, mobjQueryFileDoc.UploadSourcePath );
                        objLog.Debug("Client CENTRAL: Query file entries added to hash table.");
                    }
                    else
                    {
                        objLog.Debug("Client CENTRAL: Case of multiple file.");
                        // The XML goes to the same draft path that PopulateMetaInfoQueryFileDoc
                        // set as the meta-info document's file name, so it is uploaded as that
                        // document below.
                        UnicodedXml.WriteUnicodedXml(dtblMultipleFiles, strXMLFileTempPath);


                        string strFileServerPath = string.Empty;
                        string strInputDocuments = string.Empty;
                        string strFileLocalPath = string.Empty;
                        string strSheetsUsed = string.Empty;
                        string uploadFileLocalPath = string.Empty;
                        foreach (DataRow dr in dtblMultipleFiles.Rows)
                        {
                            strFileServerPath = dr["FilePath"].ToString();
                            strSheetsUsed = dr["TablesUsed"].ToString();
                            strInputDocuments = dr["InputFiles"].ToString();
                            strFileLocalPath = dr["LocalPath"].ToString();
                            MultipleQueryFileDoc mobjMultipleQueryFileDoc = new MultipleQueryFileDoc();
                            // The id comes from the grid row, so it matches the id used in the
                            // embedding data for the first file.
                            mobjMultipleQueryFileDoc.UniqueID = new Guid(dr["FileId"].ToString());
                            // If no upload path was recorded for this local file, the local file
                            // itself is uploaded.
                            uploadFileLocalPath = strFileLocalPath;
                            if (mobjQueryFileDoc.HstMultipleUploadPath.ContainsKey(strFileLocalPath))
                            {
                                uploadFileLocalPath = mobjQueryFileDoc.HstMultipleUploadPath[strFileLocalPath].ToString();
                            }
                           
                            // Receives both the original local path and the path actually
                            // uploaded.
                            PopulateMultipleQueryFileDoc(mobjMultipleQueryFileDoc, strFileServerPath, strInputDocuments, strFileLocalPath, strSheetsUsed, mobjMetainfoQueryFileDoc.FileDestination, uploadFileLocalPath);
                            objLog.Debug("Client CENTRAL: Iterate through  multiple file and add file to be zipped. File Name:" + strFileLocalPath);
                            lstDocuments.Add(mobjMultipleQueryFileDoc);
                            // Each linked file maps its server destination to the path chosen
                            // above.
                            hstFilesPath.Add(mobjMultipleQueryFileDoc.FileDestination, uploadFileLocalPath);
                            mobjMultipleQueryFileDoc = null;
                        }
                        objLog.Debug("Client CENTRAL:Add multi/linked xml for zipping.");
                        lstDocuments.Add(mobjMetainfoQueryFileDoc);
                        // The meta-info document is added after all linked files.
                        hstFilesPath.Add(mobjMetainfoQueryFileDoc.FileDestination, mobjMetainfoQueryFileDoc.FileName);

                    }
                    // Only OnPremise and the Office365-or-higher values upload; any other
                    // authentication type skips the upload silently.
                    if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremise)
                    {
                        // For on-premise, a zip is opened, described, filled from the path table
                        // and uploaded, in this order.
                        mobjZipDoc.Open(null);
                        objLog.Debug("Client CENTRAL: Zip document Open executed.");
                        mobjZipDoc.CreateXMLForUpload(lstDocuments);
                        objLog.Debug("Client CENTRAL: Zip document CreateXMLForUpload executed.");
                        mobjZipDoc.ZipFiles(hstFilesPath);
                        objLog.Debug("Client CENTRAL: Zip document ZipFiles executed.");
                        mobjZipDoc.UploadDoc();
                        objLog.Debug("Client CENTRAL: Zip document UploadDoc executed.");
                    }
                    else if (CentralController.Instance.AuthenticationType >= Constants.Authtype.Office365)
                    {
                        // For the other supported type the document list is uploaded directly,
                        // without the path table.
                        mobjZipDoc.UploadDocOnOffice365(lstDocuments);
                    }

                    // The local template copy made in BtnPublish_Click is removed only after an
                    // upload attempt; on the failure paths above it stays in the draft folder.
                    if (File.Exists(strDataFileSourcePath))
                    {
                        File.Delete(strDataFileSourcePath);
                        objLog.Debug("Client CENTRAL: Data file deleted.");
                    }
                }
                objLog.Debug("Client CENTRAL: Submit complete.");
            }

        }

        /// <summary>
        /// To Populate Multi query file docs
        /// </summary>
        private void PopulateMultipleQueryFileDoc(MultipleQueryFileDoc pobjMultipleQueryFileDoc, string pstrServerPath, string pstrInputFiles, string pstrLocalPath, string pstrTablesused, string pstrMetaInfoPath, string uploadFilePath)
        {
            try
            {
                // Name and path both hold the local path; the title is taken from the server name.
                pobjMultipleQueryFileDoc.FileName = pstrLocalPath;
                pobjMultipleQueryFileDoc.FilePath = pstrLocalPath;
                // For server path ".../Report_link/a.qsq" the title is "a".
                pobjMultipleQueryFileDoc.Title = Path.GetFileNameWithoutExtension(pstrServerPath);
                pobjMultipleQueryFileDoc.TablesUsed = pstrTablesused;
                pobjMultipleQueryFileDoc.FileDestination = pstrServerPath;
                pobjMultipleQueryFileDoc.InputDocuments = pstrInputFiles;
                pobjMultipleQueryFileDoc.DataSource = "Excel";
                // Each linked file records where its meta-info document is published.
                pobjMultipleQueryFileDoc.MetaInfoFilePath = pstrMetaInfoPath;
                pobjMultipleQueryFileDoc.UploadSourcePath = uploadFilePath;
                // "#" marks no input files; it is replaced by an empty InputDocuments value below.
                string strInputFilePath = "#";

                // A linked file with any input files gets a folder path under the input-files
                // library.
                if (pstrInputFiles.Trim().Length > 0)
                {
                    objLog.Debug("Client CENTRAL:: Contains Input files ");

                    strInputFilePath = UtilityFunctions.CombineUrl(applicationURL, "/QueryInputFiles/");
                    // For linked files the input folder path always uses V1.0, while the list link
                    // below uses the query document's version.
                    strInputFilePath = strInputFilePath + txtFileName.Text + "/V1.0/" + pobjMultipleQueryFileDoc.Title;
                }

                if (strInputFilePath.Equals("#"))
                {
                    pobjMultipleQueryFileDoc.InputDocuments = string.Empty;
                }
                else
                {
                    pobjMultipleQueryFileDoc.InputDocuments = strInputFilePath + ", View";

                    Constants.Authtype authtype = CentralController.Instance.AuthenticationType;
                    string documentPath = string.Empty;
                    // Only exact Office365 uses the service URL; other values use the application
                    // URL even though Office365-or-higher is treated alike elsewhere.
                    string siteURL = authtype == Constants.Authtype.Office365 ? CentralController.Instance.ServiceURL : applicationURL;

                    // The list id of the input-files library is looked up from its URL.
                    string listID = UtilityFunctions.GetParentDocLibId(UtilityFunctions.CombineUrl(applicationURL, "/QueryInputFiles/"));
                    // The link has the form site URL, a list items page, the type, the list id and
                    // a folder built from the library's server relative URL, the typed name and
                    // the version, followed by ", View".
                    documentPath = UtilityFunctions.CombineUrl(siteURL, "_layouts/Talberen.Central/ListItems.aspx?");
                    documentPath = documentPath + "Type=" + "QueryInputDoc" + "&ListID=" + listID + "&FolderId=";
                    documentPath = documentPath + CentralController.Instance.GetServerRelativeUrlFromLib(UtilityFunctions.CombineUrl(applicationURL, "/QueryInputFiles/"));
                    documentPath = documentPath + "/" + txtFileName.Text + "/" + mobjQueryFileDoc.Version + ", View";
                    pobjMultipleQueryFileDoc.InputDocuments = documentPath;
                }

                // Holds "#" when there are no input files.
                pobjMultipleQueryFileDoc.InputFilesFolderPath = strInputFilePath;
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the caller goes on adding this document.
                MessageBox.Show(CentralResource.IDC_Error + ": " + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To Change Query File for Publish
        /// </summary>
        private bool ChangeQueryFileForPublish()
        {
            DataTable dtblServerPath = new DataTable();
            // dtblServerPath ends up referring to the input documents' own ServerFilePaths table,
            // filled by PopulateInputFilesDoc.
            dtblServerPath = mobjQsInputFileDocs.ServerFilePaths.Clone();
            dtblServerPath = mobjQsInputFileDocs.ServerFilePaths;
            DataTable objOutTable = new DataTable();
            objOutTable.Columns.Add(new DataColumn("Exception", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("QueryTemplatePath", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("UploadSourcePath", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("LocalQueryPath", System.Type.GetType("System.String")));
            // One seed row carries the template path into the action; the action fills the other
            // columns and may add rows.
            DataRow dr = objOutTable.NewRow();
            dr["QueryTemplatePath"] = mobjQueryFileDoc.QueryTemplatePath;
            objOutTable.Rows.Add(dr);
            NotifyActionEventArgs notifyActionEventArgs = new NotifyActionEventArgs(dtblServerPath, objOutTable);
            // The query document prepares the files for upload and reports the upload path for
            // each local query file.
            mobjQueryFileDoc.NotifyAction(Document.EnuAction.MakeInputFileChanges, notifyActionEventArgs);
            // Rebuilt on every publish; a duplicate LocalQueryPath returned by the action makes
            // Hashtable.Add throw.
            mobjQueryFileDoc.HstMultipleUploadPath = new Hashtable();
            foreach (DataRow rw in objOutTable.Rows)
            {
                mobjQueryFileDoc.HstMultipleUploadPath.Add(rw["LocalQueryPath"].ToString(), rw["UploadSourcePath"].ToString());
            }
            // Assumes the out table still has at least one row after the action; the first row's
            // upload path is the one used for the single-file case.
            mobjQueryFileDoc.UploadSourcePath = objOutTable.Rows[0]["UploadSourcePath"].ToString();
            // Any exception reported by the action makes this return false, which SubmitFiles
            // turns into an error.
            bool blnExceptionExist = UtilityFunctions.CheckForException(objOutTable);
            return !blnExceptionExist;
        }

        /// <summary>
        /// To handle the submit Backgroung Worker CompleteEvent
        /// </summary>
        private void SubmitComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: SubmitComplete Called for " + mobjQueryFileDoc.FileDestination);
                // Closing the progress dialog ends ShowDialog in BtnPublish_Click, which then
                // reads mblnSubmitSuccess.
                objPublishInProgress.Close();
                // mblnSubmitSuccess starts true and is only ever set false here, so a second
                // publish attempt in the same dialog keeps a previous failure.
                if (e.Result != null)
                {
                    // The result holds the exception message set by AsyncSubmitMethod.
                    MessageBox.Show(CentralResource.IDC_Error + ": " + e.Result, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    mblnSubmitSuccess = false;
                }
                objLog.Debug("Client CENTRAL:: SubmitComplete Success for " + mobjQueryFileDoc.FileDestination);
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To Fill Data Template Doc.
        /// </summary>
        private void PopulateDataTemplate()
        {
            objLog.Debug("Client CENTRAL:: Populate Data Template Started ");
            try
            {
                // The template's server name is the destination folder plus title plus extension,
                // as in validation.
                string destFileName = UtilityFunctions.CombineUrl(txtDataTempDest.Text, txtDataTempTitle.Text + lblDataTempExtension.Text);

                mobjQsTemplateDoc.Title = txtDataTempTitle.Text;
                mobjQsTemplateDoc.FileDescription = txtDataTempDesc.Text;
                mobjQsTemplateDoc.FileDestination = destFileName;
                mobjQsTemplateDoc.QueryFilePath = mobjQueryFileDoc.FileDestination;
                // The template records the query document's version set in BtnPublish_Click.
                mobjQsTemplateDoc.QueryFileVersion = mobjQueryFileDoc.Version;
            }
            catch (System.Exception ex)
            {
                // Errors are logged only, so publishing continues with whatever was set.
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
            }
            finally
            {
                // The cursor is reset here while the publish is still being prepared.
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: Populate Data Template Success ");
            }
        }

        /// <summary>
        /// to populate meta info file properties
        /// </summary>
        /// <param name="pstrFilePath">Set to File path of the xml generated</param>
        private void PopulateMetaInfoQueryFileDoc(string pstrFilePath)
        {
            objLog.Debug("Client CENTRAL: Filling properties MetaInfo ShuttleFileDoc Started parameter pstrFilePath " + pstrFilePath);
            try
            {
                // With a linked file the extension label reads ".qsq(link)", so the meta-info
                // document's destination ends with it.
                string destFileName = UtilityFunctions.CombineUrl(txtralneDorDest.Text, txtFileName.Text + lblFileExtension.Text);

                mobjMetainfoQueryFileDoc.Title = txtFileName.Text;
                // The file name is the local XML path, which SubmitFiles maps to this document's
                // destination.
                mobjMetainfoQueryFileDoc.FileName = pstrFilePath;
                mobjMetainfoQueryFileDoc.FilePath = pstrFilePath;
                mobjMetainfoQueryFileDoc.DataSource = "Excel";
                mobjMetainfoQueryFileDoc.FileDescription = txtDescription.Text;
                Document.EnuQuerySystemUsageLevel enQuerySystemUsageLevel = Document.EnuQuerySystemUsageLevel.NotDefined;
                // An unrecognized level name leaves the value at NotDefined because TryParse
                // writes the default on failure.
                Enum.TryParse<Talberen.Client.Central.Components.Document.EnuQuerySystemUsageLevel>(cboSystemUsageLevels.SelectedValue.ToString(), out enQuerySystemUsageLevel);
                // The same usage level is given to the meta-info document and, in
                // PopulateQueryFileDoc, to the query document.
                mobjMetainfoQueryFileDoc.SystemUsageLevel = enQuerySystemUsageLevel;
                mobjMetainfoQueryFileDoc.FileDestination = destFileName;

                string strTemplateDestFileName = string.Empty;
                if (mblnContainsTemplate)
                {
                    strTemplateDestFileName = UtilityFunctions.CombineUrl(txtDataTempDest.Text, txtDataTempTitle.Text + lblDataTempExtension.Text);
                    mobjMetainfoQueryFileDoc.DataTemplatePath = strTemplateDestFileName;
                    // The template version comes from the template document, set in
                    // BtnPublish_Click.
                    mobjMetainfoQueryFileDoc.DataTemplateVersion = mobjQsTemplateDoc.Version;
                }
                else
                {
                    mobjMetainfoQueryFileDoc.DataTemplatePath = string.Empty;
                    mobjMetainfoQueryFileDoc.DataTemplateVersion = string.Empty;
                }

                // The list holds each supporting document's id or path, separated by ';'.
                string strSupportingDocuments = GetSupportingDocsString();
                mobjMetainfoQueryFileDoc.SupportingDocumentsList = strSupportingDocuments;
                string strSuppDocs = string.Empty;
                if (!string.IsNullOrEmpty(strSupportingDocuments))
                {
                    // The base URL of the supporting documents page depends on the authentication
                    // type; other types leave it empty.
                    if (CentralController.Instance.AuthenticationType == Talberen.Client.Central.Utilities.Constants.Authtype.OnPremise)
                    {
                        strSuppDocs = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "/_layouts/Talberen.Central/SupportingDocs.aspx");
                    }
                    else if (CentralController.Instance.AuthenticationType >= Talberen.Client.Central.Utilities.Constants.Authtype.Office365)
                    {
                        strSuppDocs = UtilityFunctions.CombineUrl(CentralController.Instance.ServiceURL.ToString(), "/_layouts/Talberen.Central/SupportingDocs.aspx");
                    }
                    string strParentId = string.Empty;
                    // get parent of supporting docs
                    string parentRootFolder = mobjSupportinDocs.ParentLib.Path;
                    // Falls back to the default supporting-file library when no library was chosen
                    // for the supporting documents.
                    if (string.IsNullOrEmpty(parentRootFolder))
                    {
                        parentRootFolder = DocLib.GetDocumentLibPaths(DocLib.EnuFileType.SupportingFile);
                    }
                    strParentId = UtilityFunctions.GetParentDocLibId(parentRootFolder);
                    if (CentralController.Instance.AuthenticationType == Talberen.Client.Central.Utilities.Constants.Authtype.OnPremise)
                    {
                        // The link ends with the library id, this document's unique id and ",
                        // View".
                        strSuppDocs = strSuppDocs + "?ListID=" + strParentId + "&ItemId=" + mobjMetainfoQueryFileDoc.UniqueID.ToString() + ", View";
                    }
                    else if (CentralController.Instance.AuthenticationType >= Talberen.Client.Central.Utilities.Constants.Authtype.Office365)
                    {
                        // The other authentication types also add the list id of the document's
                        // own destination library.
                        strSuppDocs = strSuppDocs + "?ListID=" + strParentId + "&ItemId=" + mobjMetainfoQueryFileDoc.UniqueID.ToString() + "&Itemlistid=" + UtilityFunctions.GetParentDocLibId(mobjMetainfoQueryFileDoc.FileDestination) + ", View";
                    }
                }
                mobjMetainfoQueryFileDoc.SupportingDocuments = strSuppDocs;
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                // The error is shown, and publishing goes on with what was set.
                MessageBox.Show(CentralResource.IDC_Error + ": " + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
            objLog.Debug("Client CENTRAL: Filling properties MetaInfo ShuttleFileDoc Success");
        }

        /// <summary>
        /// To Populate Input file doc
        /// </summary>
        private void PopulateInputFilesDoc()
        {
            objLog.Debug("Client CENTRAL:: Populate Input file doc Started ");
            //Get the list of files to be embedded, then embed them in this foldr and upload
            string strInputFileName = string.Empty;
            string tempLocalPath = string.Empty;
            string ifileLinkID = string.Empty;
            try
            {
                // InputFilesFolderPath is set by PopulateQueryFileDoc, which therefore must run
                // before this method.
                string parentFolderPath = mobjQueryFileDoc.InputFilesFolderPath;
                // The input documents record the query destination and version they belong to.
                mobjQsInputFileDocs.QueryFilePath = mobjQueryFileDoc.FileDestination;
                mobjQsInputFileDocs.QueryFileVersion = mobjQueryFileDoc.Version;

                if (mblnIsLinked)
                {
                    for (int iCbo = 0; iCbo < cmbMultipleQuery.Items.Count; iCbo++)
                    {
                        // Setting SelectedIndex fires CmbMultipleQuery_SelectedIndexChanged, which
                        // rebinds dgvInputFiles for that linked file; the inner loop depends on
                        // that rebinding to read the right rows.
                        cmbMultipleQuery.SelectedIndex = iCbo;
                        // The selected item text, the linked file name without extension, names
                        // the subfolder.
                        string strSheetName = cmbMultipleQuery.SelectedItem.ToString();
                       
                        foreach (DataGridViewRow dgvr in dgvInputFiles.Rows)
                        {
                            // The tooltip holds the full local path written by BindInputFiles; the
                            // visible value is the possibly renamed name.
                            tempLocalPath = dgvr.Cells["File Name"].ToolTipText;
                            strInputFileName = (string)dgvr.Cells["File Name"].Value;
                            ifileLinkID = (string)dgvr.Cells["Query File Name"].Value;
                            // Linked input files are placed in a subfolder named after each linked
                            // query file, so equal input names under different query files do not
                            // collide.
                            string serverPath = parentFolderPath + @"/" + strSheetName + @"/" + strInputFileName + Path.GetExtension(tempLocalPath);


                            DataRow objArgRow = mobjQsInputFileDocs.ServerFilePaths.NewRow();
                            objArgRow["LocalPath"] = tempLocalPath;
                            objArgRow["ServerPath"] = serverPath;
                            objArgRow["QueryFileName"] = ifileLinkID;
                            mobjQsInputFileDocs.ServerFilePaths.Rows.Add(objArgRow);
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewRow dgvr in dgvInputFiles.Rows)
                    {
                        tempLocalPath = dgvr.Cells["File Name"].ToolTipText;
                        strInputFileName = (string)dgvr.Cells["File Name"].Value;
                        // For folder ".../QueryInputFiles/Report/V1.0", name "sales" and local
                        // ".xlsx" this gives ".../Report/V1.0/sales.xlsx".
                        string serverPath = parentFolderPath + @"/" + strInputFileName + Path.GetExtension(tempLocalPath);
                        ifileLinkID = (string)dgvr.Cells["Query File Name"].Value;
                        DataRow objArgRow = mobjQsInputFileDocs.ServerFilePaths.NewRow();
                        objArgRow["LocalPath"] = tempLocalPath;
                        objArgRow["ServerPath"] = serverPath;
                        objArgRow["QueryFileName"] = ifileLinkID;

                        mobjQsInputFileDocs.ServerFilePaths.Rows.Add(objArgRow);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged only, so the publish continues with the rows added so far.
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: Populate Input file doc Success ");
            }
        }

        /// <summary>
        /// To create the data used to embed query information in the template.
        /// </summary>
        private System.Data.DataSet CreateDataTableForEmbedding()
        {
            objLog.Debug("Client CENTRAL:: Execute Event For Publish In QueryTemplate Started ");

            try
            {
                // The set holds two tables named ArgumentTable and OutTable, which
                // ExecuteEventForPublishInQueryTemplate looks up by name.
                DataSet dsetEmbeddingData = new DataSet();
                DataTable dtblArgument = dsetEmbeddingData.Tables.Add("ArgumentTable");
                DataTable dtblOut = dsetEmbeddingData.Tables.Add("OutTable");
                string currentFileName = string.Empty;
                string strFileName = string.Empty;
                string previewFilePath = string.Empty;
                ////Query For XL Template
                dtblArgument.Columns.Add(new DataColumn("QueryFileName", System.Type.GetType("System.String")));
                dtblArgument.Columns.Add(new DataColumn("QueryFileDescription", System.Type.GetType("System.String")));
                dtblArgument.Columns.Add(new DataColumn("QueryFileVersion", System.Type.GetType("System.String")));
                dtblArgument.Columns.Add(new DataColumn("XL_FileName", System.Type.GetType("System.String")));
                dtblArgument.Columns.Add(new DataColumn("XL_SheetName", System.Type.GetType("System.String")));
                dtblArgument.Columns.Add(new DataColumn("QueryFileServerPath", System.Type.GetType("System.String")));
                dtblArgument.Columns.Add("FileId", typeof(string));

                if (mblnIsLinked == true)
                {
                    string strMultiFileName = string.Empty;
                    strMultiFileName = "_link";

                    // Only the first linked file's row feeds the embedding data, and it is always
                    // given version V1.0.
                    DataGridViewRow dgvr = dgvMultipleQuery.Rows[0];
                    strFileName = System.IO.Path.GetFileName(dgvr.Cells["File Name"].ToolTipText);
                    previewFilePath = UtilityFunctions.CombineUrl(applicationURL, "/MultipleQueryFiles/");
                    previewFilePath = previewFilePath + txtFileName.Text + strMultiFileName + "/" + strFileName;
                    DataRow drowArg = dtblArgument.NewRow();
                    // The query document's own file name is recorded along with the server path
                    // below.
                    drowArg["QueryFileName"] = mobjQueryFileDoc.FileName;

                    strFileName = txtFileName.Text + lblFileExtension.Text;
                    drowArg["QueryFileVersion"] = "V1.0";
                    drowArg["XL_FileName"] = mobjQsTemplateDoc.FilePath;
                    drowArg["QueryFileDescription"] = txtDataTempDesc.Text;
                    // The server path points at the first linked file inside the "_link" folder.
                    drowArg["QueryFileServerPath"] = previewFilePath;
                    // The row id is the one generated for the first row when the grid was bound.
                    drowArg["FileId"] = dgvr.Cells["FileId"].Value.ToString();

                    dtblArgument.Rows.Add(drowArg);
                }
                else
                {
                    DataRow drowArg = dtblArgument.NewRow();
                    drowArg["QueryFileName"] = mobjQueryFileDoc.FileName;
                    strFileName = txtFileName.Text + lblFileExtension.Text;
                    // The single-file case uses the query document's version, which may be a new
                    // version chosen during validation.
                    drowArg["QueryFileVersion"] = mobjQueryFileDoc.Version;
                    drowArg["XL_FileName"] = mobjQsTemplateDoc.FilePath;
                    drowArg["QueryFileDescription"] = txtDataTempDesc.Text;
                    // The server path is the destination folder combined with the name and
                    // extension.
                    drowArg["QueryFileServerPath"] = UtilityFunctions.CombineUrl(txtralneDorDest.Text, strFileName);
                    dtblArgument.Rows.Add(drowArg);
                }

                // The out table gets only an Exception column, which the embedding action fills on
                // failure.
                dtblOut.Columns.Add(new DataColumn("Exception", System.Type.GetType("System.String")));

                return dsetEmbeddingData;
            }
            catch (System.Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                // Rethrown to BtnPublish_Click, which shows the error and sets the dialog result
                // to No.
                throw ex;
            }
        }

        /// <summary>
        /// To Fill Metainfo Data to QueryFile Doc.
        /// </summary>
        private void PopulateQueryFileDoc()
        {
            objLog.Debug("Client CENTRAL:: Populate Query file doc Started ");
            try
            {
                // The destination combines the chosen folder with the typed name and the extension
                // label.
                string destFileName = UtilityFunctions.CombineUrl(txtralneDorDest.Text, txtFileName.Text + lblFileExtension.Text);
                string uploadFileLocalPath = mobjQueryFileDoc.FilePath;
                mobjQueryFileDoc.Title = txtFileName.Text;
                mobjQueryFileDoc.FileDescription = txtDescription.Text;
                // Must be set before PopulateDataTemplate and PopulateInputFilesDoc, which read
                // it.
                mobjQueryFileDoc.FileDestination = destFileName;
                if (mblnContainsTemplate)
                {
                    objLog.Debug("Client CENTRAL:: Contains Template ");
                    // The template path is built the same way as in PopulateDataTemplate, so both
                    // documents name the same server file.
                    string strTemplatePath = UtilityFunctions.CombineUrl(txtDataTempDest.Text, txtDataTempTitle.Text + lblDataTempExtension.Text);

                    mobjQueryFileDoc.QueryTemplatePath = strTemplatePath;
                    mobjQueryFileDoc.QueryTemplateVersion = mobjQsTemplateDoc.Version;
                }
                else
                {
                    mobjQueryFileDoc.QueryTemplatePath = string.Empty;
                    mobjQueryFileDoc.QueryTemplateVersion = string.Empty;
                }

                // An empty string means no supporting documents, and no link is built below.
                string strSupportingDocuments = GetSupportingDocsString();
                mobjQueryFileDoc.SupportingDocumentsList = strSupportingDocuments;
                string strSuppDocs = string.Empty;
                if (!string.IsNullOrEmpty(strSupportingDocuments))
                {
                    if (CentralController.Instance.AuthenticationType == Talberen.Client.Central.Utilities.Constants.Authtype.OnPremise)
                    {
                        strSuppDocs = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "/_layouts/Talberen.Central/SupportingDocs.aspx");
                    }
                    else if (CentralController.Instance.AuthenticationType >= Talberen.Client.Central.Utilities.Constants.Authtype.Office365)
                    {
                        strSuppDocs = UtilityFunctions.CombineUrl(CentralController.Instance.ServiceURL.ToString(), "/_layouts/Talberen.Central/SupportingDocs.aspx");
                    }
                    string strParentId = string.Empty;

                    // get parent of supporting docs
                    string parentRootFolder = mobjSupportinDocs.ParentLib.Path;
                    if (string.IsNullOrEmpty(parentRootFolder))
                    {
                        parentRootFolder = DocLib.GetDocumentLibPaths(DocLib.EnuFileType.SupportingFile);
                    }
                    strParentId = UtilityFunctions.GetParentDocLibId(parentRootFolder);
                    if (CentralController.Instance.AuthenticationType == Talberen.Client.Central.Utilities.Constants.Authtype.OnPremise)
                    {
                        // The link ends with the library id, the query document's unique id and ",
                        // View".
                        strSuppDocs = strSuppDocs + "?ListID=" + strParentId + "&ItemId=" + mobjQueryFileDoc.UniqueID + ", View";
                    }
                    else if (CentralController.Instance.AuthenticationType >= Talberen.Client.Central.Utilities.Constants.Authtype.Office365)
                    {
                        strSuppDocs = strSuppDocs + "?ListID=" + strParentId + "&ItemId=" + mobjQueryFileDoc.UniqueID + "&Itemlistid=" + UtilityFunctions.GetParentDocLibId(mobjQueryFileDoc.FileDestination) + ", View";
                    }
                }

                mobjQueryFileDoc.SupportingDocuments = strSuppDocs;

                string strInputFilePath = "#";

                if (mblnContainsInputFiles)
                {
                    objLog.Debug("Client CENTRAL:: Contains Input files ");
                    strInputFilePath = UtilityFunctions.CombineUrl(applicationURL, "/QueryInputFiles/");
                    // The input folder is named after the query file and its version, for example
                    // ".../QueryInputFiles/Report/V1.1", so each published version gets its own
                    // folder.
                    strInputFilePath = strInputFilePath + txtFileName.Text + "/" + mobjQueryFileDoc.Version;
                }
                if (strInputFilePath.Equals("#"))
                {
                    mobjQueryFileDoc.InputDocuments = string.Empty;
                }
                else
                {
                    Constants.Authtype authtype = CentralController.Instance.AuthenticationType;
                    string documentPath = string.Empty;
                    // Exact Office365 uses the service URL for the link; other values use the
                    // application URL.
                    string siteURL = authtype == Constants.Authtype.Office365 ? CentralController.Instance.ServiceURL : applicationURL;

                    string listID = UtilityFunctions.GetParentDocLibId(UtilityFunctions.CombineUrl(applicationURL, "/QueryInputFiles/"));
                    documentPath = UtilityFunctions.CombineUrl(siteURL, "_layouts/Talberen.Central/ListItems.aspx?");
                    documentPath = documentPath + "Type=" + "QueryInputDoc" + "&ListID=" + listID + "&FolderId=";
                    documentPath = documentPath + CentralController.Instance.GetServerRelativeUrlFromLib(UtilityFunctions.CombineUrl(applicationURL, "/QueryInputFiles/"));
                    documentPath = documentPath + "/" + txtFileName.Text + "/" + mobjQueryFileDoc.Version + ", View";
                    mobjQueryFileDoc.InputDocuments = documentPath;

                }
                // Holds "#" when there are no input files; otherwise the folder that
                // PopulateInputFilesDoc places files under.
                mobjQueryFileDoc.InputFilesFolderPath = strInputFilePath;

                Document.EnuQuerySystemUsageLevel enQuerySystemUsageLevel = Document.EnuQuerySystemUsageLevel.NotDefined;
                // The combo's selected value is the level name, since display and value use the
                // same column.
                Enum.TryParse<Talberen.Client.Central.Components.Document.EnuQuerySystemUsageLevel>(cboSystemUsageLevels.SelectedValue.ToString(), out enQuerySystemUsageLevel);
                mobjQueryFileDoc.SystemUsageLevel = enQuerySystemUsageLevel;
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                // The error is shown but not rethrown, so publishing continues.
                MessageBox.Show(CentralResource.IDM_Error + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: Populate Query file doc Success ");
            }
        }

        /// <summary>
        /// To Get Supporting Docs String
        /// </summary>
        /// <returns>strSupportingDocs</returns>
        private string GetSupportingDocsString()
        {
            objLog.Debug("Client CENTRAL:: Get Supporting Docs String Started.");
            string strSupportingDocs = string.Empty;
            // Read once; the list is not changed inside the loop.
            int intDocumentsCount = malstSupportingDocuments.Count;
            for (int i = 0; i < intDocumentsCount; i++)
            {
                // Each entry contributes its FileId when set, otherwise its path, always followed
                // by ';'. Example: ids "a1" and path "x\y" give "a1;x\y;".
                if (!string.IsNullOrEmpty(malstSupportingDocuments[i].FileId))
                {
                    strSupportingDocs = strSupportingDocs + malstSupportingDocuments[i].FileId + ";";
                }
                else
                {
                    strSupportingDocs = strSupportingDocs + malstSupportingDocuments[i].FilePath + ";";
                }
            }
            objLog.Debug("Client CENTRAL:: Get Supporting Docs String Success.");
            // An empty list returns an empty string, which the populate methods treat as no
            // supporting documents.
            return strSupportingDocs;
        }

        /// <summary>
        /// Event to handle click of Next Button on Input info panel.
        /// </summary>
        private void BtnNext_InputDocs_Click(object sender, EventArgs e)
        {
            objLog.Debug("Client CENTRAL:: Button Next InputDocs Click Started ");
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Only the input file names are checked here; the first panel was validated before
                // this panel opened.
                if (ValidateInputFiles())
                {
                    MakeAllPanelInvisible();
                    SetBackgroundImageOfTabs();
                    lblTab_DataTempInfo.ForeColor = SystemColors.ControlText;
                    picTabDataTemp.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                    pnlDataSheetInfo.Visible = true;
                    this.Text = CentralResource.IDC_QueryTempScreen;
                }
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            lblToolStrip.Text = string.Empty;
            this.Cursor = Cursors.Arrow;
            objLog.Debug("Client CENTRAL:: Button Next InputDocs Click Success ");
        }

        /// <summary>
        /// Event to handle click of Previous Button on Input info panel.
        /// </summary>
        private void BtnPrev_InputDocs_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: Button Previous InputDocs Click Started ");
                // Going back from input files always returns to the first panel.
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_ShuttleInfo.ForeColor = SystemColors.ControlText;
                picTabShuttleInfo.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlShuttleInfo.Visible = true;
                this.Text = CentralResource.IDC_QueryInfoScreen;
                objLog.Debug("Client CENTRAL:: Button Previous InputDocs Click Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Event fired on click of the Input info tab.
        /// </summary>
        private void PicTabInputFiles_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL:: Pic Tab InputFiles Click Started ");
                // Only the first panel must be valid to open the input files step.
                if (!ValidateQueryInfo())
                {
                    return;
                }
                this.Cursor = Cursors.Hand;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_InputFilesInfo.ForeColor = SystemColors.ControlText;
                picTabInputFiles.BackgroundImage = Talberen.Client.Central.Properties.Resources.Publish_tab_on;
                pnlInputFiles.Visible = true;
                this.Text = CentralResource.IDC_InputFilesScreen;
                this.Cursor = Cursors.Arrow;
                objLog.Debug("Client CENTRAL:: Pic Tab InputFiles Click Success ");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// To get the QueryFile Information 
        /// </summary>
        private DataTable GetFileInfo(string pstrFileName)
        {
            objLog.Debug("Client CENTRAL: Get QueryFile information Started ");
            // The argument table holds one row with the local path of the query file.
            DataTable objArgTable = new DataTable();
            objArgTable.Columns.Add(new DataColumn("QueryFileName", System.Type.GetType("System.String")));
            DataRow tblRow = objArgTable.NewRow();
            tblRow["QueryFileName"] = pstrFileName;
            objArgTable.Rows.Add(tblRow);

            DataTable objOutTable = new DataTable();
            // FillData and BindMultipleQueryDataGrid read these columns by name, so names here
            // must stay in step with those reads.
            objOutTable.Columns.Add(new DataColumn("QueryFileName", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("QueryFileDescription", System.Type.GetType("System.String")));

            //Error Handling
            objOutTable.Columns.Add(new DataColumn("Exception", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("ResultWriterType", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("InputFilesList", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("TablesUsed", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("ResultWriterPath", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("IsPublishSupported", System.Type.GetType("System.Boolean")));
            objOutTable.Columns.Add(new DataColumn("LinkedQueryFile", System.Type.GetType("System.String")));
            objOutTable.Columns.Add(new DataColumn("IsTemplateRequired", System.Type.GetType("System.Boolean")));

            NotifyActionEventArgs notifyActionEventArg = new NotifyActionEventArgs(objArgTable, objOutTable);
            // The action fills the out table with one row per query file, more than one when the
            // file is linked.
            mobjQueryFileDoc.NotifyAction(Document.EnuAction.ReadQueryFileInfo, notifyActionEventArg);
            bool blnExceptionExists = UtilityFunctions.CheckForException(notifyActionEventArg.OutTable);
            objLog.Debug("Client CENTRAL: Get QueryFile information Success ");
            // The table is returned even when an exception was reported in it.
            return notifyActionEventArg.OutTable;
        }

        /// <summary>
        ///  To Fill Data retrieved to controls
        /// </summary>
        private void FillData()
        {
            objLog.Debug("Client CENTRAL: Filling info panel Started");
            try
            {
                // The name box gets the local file name without extension, and the label keeps the
                // extension.
                this.txtFileName.Text = Path.GetFileNameWithoutExtension(mobjQueryFileDoc.FilePath);
                this.lblFileExtension.Text = Path.GetExtension(mobjQueryFileDoc.FilePath);

                // Both destinations start from the user's default libraries.
                this.txtralneDorDest.Text = CentralController.Instance.UserDefaultsInstance.QueryFilesPath.Path;

                this.txtDataTempDest.Text = CentralController.Instance.UserDefaultsInstance.QueryTemplatesPath.Path;

                // Replaced later in this method by the description read from the file info.
                this.txtDescription.Text = mobjQueryFileDoc.FileDescription;

                // Set first so the CheckedChanged handler enables the template fields; the
                // result-writer checks below may then uncheck and lock it.
                this.chkContainsTemplate.Checked = true;

                // The "systemusage" configuration value is parsed as XML below.
                ISiteConfiguration systemUsageLevelXml = CentralController.Instance.CentralContext.GetSiteConfiguration("systemusage");
                // Expects a root element with SystemUsageLevel children, each holding a Name
                // element; a missing Name throws and is caught below.
                XDocument document = XDocument.Parse(systemUsageLevelXml.Value);
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add(new DataColumn("Name"));
                DataRow drow = null;

                foreach (var userLevel in document.Root.Elements("SystemUsageLevel"))
                {
                    drow = dtbl.Rows.Add();
                    drow[0] = userLevel.Element("Name").Value;
                }
                // Display and value use the same column, so the selected value is the level name
                // itself.
                this.cboSystemUsageLevels.DataSource = dtbl;
                this.cboSystemUsageLevels.DisplayMember = dtbl.Columns[0].ToString();
                this.cboSystemUsageLevels.ValueMember = dtbl.Columns[0].ToString();

                // Stored in a field so the combo handler can map its index back to a row.
                dtblFileInfo = GetFileInfo(mobjQueryFileDoc.FilePath);
                // Assumes the read action returned at least one row; an empty table throws here
                // and the rest of setup is skipped.
                mobjQueryFileDoc.TablesUsed = dtblFileInfo.Rows[0]["TablesUsed"].ToString().Trim();
                mobjQueryFileDoc.DataSource = dtblFileInfo.Rows[0]["ResultWriterType"].ToString().Trim();
                // Always set to false for this wizard.
                mobjQueryFileDoc.IsPublishAsWebServiceSupported = false;
                //If the user has Excel data source as output type then show the input file tab else hide the tab.


                if (CentralController.Instance.AuthenticationType == Talberen.Client.Central.Utilities.Constants.Authtype.Office365)
                {
                    if (!mobjQueryFileDoc.DataSource.Equals("Excel", StringComparison.InvariantCultureIgnoreCase))
                    {
                        MessageBox.Show(CentralResource.IDM_ExcelOnly, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Close is called during loading, but the rest of this method still runs
                        // afterwards.
                        this.Close();
                    }
                }
                if (mobjQueryFileDoc.DataSource.Equals("Excel", StringComparison.InvariantCultureIgnoreCase) ||
                    mobjQueryFileDoc.DataSource.Equals("Text", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The first row decides whether the whole file is linked.
                    string multiQfile = dtblFileInfo.Rows[0]["LinkedQueryFile"].ToString();
                    // A non-empty LinkedQueryFile marks the file as linked, which switches on the
                    // multiple-file grid and the ".qsq(link)" extension.
                    if (multiQfile.Length > 0)
                    {
                        mblnIsLinked = true;
                        dgvMultipleQuery.Visible = true;
                        dgvMultipleQuery.Enabled = true;
                        lblFileExtension.Text = ".qsq(link)";
                        FillGridInitially(dtblFileInfo);
                    }
                }

                string strInputFiles = string.Empty;
                int iIndexForLinkfile = 0;
                // A single file takes its input list from the first row; a linked file searches
                // its rows for the first with input files.
                if (!mblnIsLinked)
                {
                    //single shuttle file
                    strInputFiles = dtblFileInfo.Rows[0]["InputFilesList"].ToString().Trim();
                }
                else
                {
                    //multiple shuttle files
                    iIndexForLinkfile = ChkInputfilesExistInLinkFiles(dtblFileInfo, ref strInputFiles);
                }

                if (strInputFiles.Length > 0)
                {
                    objLog.Debug("Client CENTRAL: Input files present");
                    if (mblnIsLinked)
                    {
                        this.cmbMultipleQuery.Visible = true;
                        // One combo item is added per row, in table order, which keeps indexes
                        // aligned with rows.
                        foreach (DataRow dr in dtblFileInfo.Rows)
                        {
                            // dr[0] is QueryFileName, the first column of the table built in
                            // GetFileInfo.
                            this.cmbMultipleQuery.Items.Add(Path.GetFileNameWithoutExtension(dr[0].ToString()));
                        }
                        // Setting the index fires the combo handler, which binds that linked
                        // file's input files into the grid.
                        this.cmbMultipleQuery.SelectedIndex = iIndexForLinkfile;
                    }
                    else
                    {
                        // A single file binds its own input list, tagged with the query document's
                        // file name.
                        BindInputFiles(strInputFiles, mobjQueryFileDoc.FileName);
                    }
                }
                else
                {
                    // With no input files the tab's click handlers are removed so the Input Files
                    // step cannot be opened.
                    mblnContainsInputFiles = false;
                    //Remove the handlers for the Input File Tab    
                    picTabInputFiles.Click -= PicTabInputFiles_Click;
                    lblTab_InputFilesInfo.Click -= PicTabInputFiles_Click;
                    lbtnSummInputInfo.LinkColor = SystemColors.GrayText;
                    lbtnSummInputInfo.LinkClicked -= LbtnSummInputInfo_LinkClicked;
                }

                // Only an Excel result writer leaves the template option open.
                string resultwriterType = dtblFileInfo.Rows[0]["ResultWriterType"].ToString().Trim();
                // Only an Excel result writer can carry a data template; for any other type the
                // option is unchecked and locked.
                if (!resultwriterType.Equals("Excel", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("Client CENTRAL: Result write type Excel file");
                    this.chkContainsTemplate.Checked = false;
                    this.chkContainsTemplate.Enabled = false;
                }
                else
                {
                    string resultwriterPath = dtblFileInfo.Rows[0]["ResultWriterPath"].ToString().Trim();
                    // When the result writer's file exists locally it is offered as the template,
                    // with its name as the title.
                    if (File.Exists(resultwriterPath))
                    {
                        txtDataTempName.Text = resultwriterPath;
                        txtDataTempTitle.Text = Path.GetFileNameWithoutExtension(txtDataTempName.Text);
                    }

                    bool isTemplateRequired = false;
                    // An empty or unparsable value leaves isTemplateRequired false.
                    bool.TryParse(dtblFileInfo.Rows[0]["IsTemplateRequired"].ToString(), out isTemplateRequired);
                    // When the query requires a template, the box is forced on and locked.
                    if (isTemplateRequired)
                    {
                        this.chkContainsTemplate.Checked = true;
                        this.chkContainsTemplate.Enabled = false;
                    }
                }

                string strDescription = dtblFileInfo.Rows[0]["QueryFileDescription"].ToString().Trim();
                // The description read from the file replaces the one set from the document
                // earlier.
                txtDescription.Text = strDescription;

            }
            catch (System.Exception ex)
            {
                objLog.Error("Client CENTRAL:" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
                // Any failure during setup closes the dialog after showing the error.
                this.Close();
            }
            objLog.Debug("Client CENTRAL: Filling info panel Success");
        }

        /// <summary>
        /// To Check if inputfiles exist in linked query files
        /// </summary>
        private int ChkInputfilesExistInLinkFiles(DataTable dtblAllFileInfo, ref string pstrInputfiles)
        {
            // Returns the index of the first linked file with input files and sets the list
            // through the ref argument. If none has any, it returns the row count and leaves the
            // list empty.
            int iIndex = 0;
            foreach (DataRow dRow in dtblAllFileInfo.Rows)
            {
                // Overwritten on each pass; for rows "", "a.xlsx;" and "" the method returns 1
                // with "a.xlsx;" in the list.
                pstrInputfiles = dRow["InputFilesList"].ToString().Trim();
                if (pstrInputfiles.Length > 0)
                {
                    return iIndex;
                }
                iIndex++;
            }
            return iIndex;
        }

        #region Dispose Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds designer components that are not controls; the base call
            // disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgQueryFilePublishWizard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblToolStrip = new System.Windows.Forms.Label();
            this.pnlSummary = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lbtnSummInputInfo = new System.Windows.Forms.LinkLabel();
            this.grpSummInputFiles = new System.Windows.Forms.GroupBox();
            this.lblSummInputDocs = new System.Windows.Forms.Label();
            this.lblSummInputDocsValue = new System.Windows.Forms.Label();
            this.grpSummSuppDoc = new System.Windows.Forms.GroupBox();
            this.lblSummSuppDoc = new System.Windows.Forms.Label();
            this.lblSummSuppDocValue = new System.Windows.Forms.Label();
            this.grpSummData = new System.Windows.Forms.GroupBox();
            this.lblSummFileNameData = new System.Windows.Forms.Label();
            this.lblSummFileNameDataValue = new System.Windows.Forms.Label();
            this.lblSummDataDest = new System.Windows.Forms.Label();
            this.lblSummDataDestValue = new System.Windows.Forms.Label();
            this.grpSummShuttle = new System.Windows.Forms.GroupBox();
            this.lblSummShutDestValue = new System.Windows.Forms.Label();
            this.lblSummFileNamralneDorValue = new System.Windows.Forms.Label();
            this.lblSummShutDest = new System.Windows.Forms.Label();
            this.lblSummFileNamralneDor = new System.Windows.Forms.Label();
            this.lbtnSummSuppDocInfo = new System.Windows.Forms.LinkLabel();
            this.lbtnSummDataInfo = new System.Windows.Forms.LinkLabel();
            this.lbtnSummShuttleInfo = new System.Windows.Forms.LinkLabel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblSummaryTitle = new System.Windows.Forms.Label();
            this.pnlSuppDocInfo = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lblSupportingDocs = new System.Windows.Forms.Label();
            this.lblSuppDocList = new System.Windows.Forms.Label();
            this.btnPrevious_SuppDocInfo = new System.Windows.Forms.Button();
            this.dgvSuppDocs = new System.Windows.Forms.DataGridView();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnAddExisting = new System.Windows.Forms.Button();
            this.btnNext_SuppDoc = new System.Windows.Forms.Button();
            this.lblStepSuppDocInfo = new System.Windows.Forms.Label();
            this.lblSuppDocs = new System.Windows.Forms.Label();
            this.pnlInputFiles = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.cmbMultipleQuery = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPrev_InputDocs = new System.Windows.Forms.Button();
            this.dgvInputFiles = new System.Windows.Forms.DataGridView();
            this.btnNext_InputDocs = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlTabs = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lblTab_InputFilesInfo = new System.Windows.Forms.Label();
            this.picTabInputFiles = new System.Windows.Forms.PictureBox();
            this.panel4 = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.lblTab_DataTempInfo = new System.Windows.Forms.Label();
            this.lblTab_SuppDocInfo = new System.Windows.Forms.Label();
            this.lblTab_Summary = new System.Windows.Forms.Label();
            this.picTabSummary = new System.Windows.Forms.PictureBox();
            this.picTabDataTemp = new System.Windows.Forms.PictureBox();
            this.picTabSuppDocInfo = new System.Windows.Forms.PictureBox();
            this.lblTab_ShuttleInfo = new System.Windows.Forms.Label();
            this.picTabShuttleInfo = new System.Windows.Forms.PictureBox();
            this.pnlShuttleInfo = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.dgvMultipleQuery = new System.Windows.Forms.DataGridView();
            this.cboSystemUsageLevels = new System.Windows.Forms.ComboBox();
            this.lblSystemUsageLevel = new System.Windows.Forms.Label();
            this.lblFileExtension = new System.Windows.Forms.Label();
            this.btnPrevious_ShuttleInfo = new System.Windows.Forms.Button();
            this.picBrowsralneDorDest = new System.Windows.Forms.PictureBox();
            this.lblralneDorDest = new System.Windows.Forms.Label();
            this.txtralneDorDest = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnNext_ShuttleInfo = new System.Windows.Forms.Button();
            this.lblStepShuttleInfo = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.pnlDataSheetInfo = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.chkContainsTemplate = new System.Windows.Forms.CheckBox();
            this.lblDataTempExtension = new System.Windows.Forms.Label();
            this.txtDataTempTitle = new System.Windows.Forms.TextBox();
            this.lblDataTempTitle = new System.Windows.Forms.Label();
            this.btnPrevious_DataSheetInfo = new System.Windows.Forms.Button();
            this.picBrowseDataTemp = new System.Windows.Forms.PictureBox();
            this.picBrowseDataDest = new System.Windows.Forms.PictureBox();
            this.lblralneDorDataDest = new System.Windows.Forms.Label();
            this.txtDataTempDest = new System.Windows.Forms.TextBox();
            this.txtDataTempName = new System.Windows.Forms.TextBox();
            this.btnNext_DataSheetInfo = new System.Windows.Forms.Button();
            this.lblStepDataSheetInfo = new System.Windows.Forms.Label();
            this.lblDataTempName = new System.Windows.Forms.Label();
            this.lblDataTempDesc = new System.Windows.Forms.Label();
            this.txtDataTempDesc = new System.Windows.Forms.TextBox();
            this.pnlSummary.SuspendLayout();
            this.grpSummInputFiles.SuspendLayout();
            this.grpSummSuppDoc.SuspendLayout();
            this.grpSummData.SuspendLayout();
            this.grpSummShuttle.SuspendLayout();
            this.pnlSuppDocInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppDocs)).BeginInit();
            this.pnlInputFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInputFiles)).BeginInit();
            this.pnlTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTabInputFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabDataTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabSuppDocInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabShuttleInfo)).BeginInit();
            this.pnlShuttleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultipleQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowsralneDorDest)).BeginInit();
            this.pnlDataSheetInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowseDataTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowseDataDest)).BeginInit();
            this.SuspendLayout();
            // 
            // lblToolStrip
            // 
            resources.ApplyResources(this.lblToolStrip, "lblToolStrip");
            this.lblToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.lblToolStrip.Name = "lblToolStrip";
            // 
            // pnlSummary
            // 
            this.pnlSummary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlSummary, "pnlSummary");
            this.pnlSummary.Controls.Add(this.lbtnSummInputInfo);
            this.pnlSummary.Controls.Add(this.grpSummInputFiles);
            this.pnlSummary.Controls.Add(this.grpSummSuppDoc);
            this.pnlSummary.Controls.Add(this.grpSummData);
            this.pnlSummary.Controls.Add(this.grpSummShuttle);
            this.pnlSummary.Controls.Add(this.lbtnSummSuppDocInfo);
            this.pnlSummary.Controls.Add(this.lbtnSummDataInfo);
            this.pnlSummary.Controls.Add(this.lbtnSummShuttleInfo);
            this.pnlSummary.Controls.Add(this.btnSubmit);
            this.pnlSummary.Controls.Add(this.lblSummaryTitle);
            this.pnlSummary.Name = "pnlSummary";
            // 
            // lbtnSummInputInfo
            // 
            resources.ApplyResources(this.lbtnSummInputInfo, "lbtnSummInputInfo");
            this.lbtnSummInputInfo.Name = "lbtnSummInputInfo";
            this.lbtnSummInputInfo.TabStop = true;
            this.lbtnSummInputInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LbtnSummInputInfo_LinkClicked);
            // 
            // grpSummInputFiles
            // 
            this.grpSummInputFiles.Controls.Add(this.lblSummInputDocs);
            this.grpSummInputFiles.Controls.Add(this.lblSummInputDocsValue);
            resources.ApplyResources(this.grpSummInputFiles, "grpSummInputFiles");
            this.grpSummInputFiles.Name = "grpSummInputFiles";
            this.grpSummInputFiles.TabStop = false;
            // 
            // lblSummInputDocs
            // 
            resources.ApplyResources(this.lblSummInputDocs, "lblSummInputDocs");
            this.lblSummInputDocs.BackColor = System.Drawing.Color.Transparent;
            this.lblSummInputDocs.Name = "lblSummInputDocs";
            // 
            // lblSummInputDocsValue
            // 
            resources.ApplyResources(this.lblSummInputDocsValue, "lblSummInputDocsValue");
            this.lblSummInputDocsValue.Name = "lblSummInputDocsValue";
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
            // grpSummShuttle
            // 
            this.grpSummShuttle.Controls.Add(this.lblSummShutDestValue);
            this.grpSummShuttle.Controls.Add(this.lblSummFileNamralneDorValue);
            this.grpSummShuttle.Controls.Add(this.lblSummShutDest);
            this.grpSummShuttle.Controls.Add(this.lblSummFileNamralneDor);
            resources.ApplyResources(this.grpSummShuttle, "grpSummShuttle");
            this.grpSummShuttle.Name = "grpSummShuttle";
            this.grpSummShuttle.TabStop = false;
            // 
            // lblSummShutDestValue
            // 
            resources.ApplyResources(this.lblSummShutDestValue, "lblSummShutDestValue");
            this.lblSummShutDestValue.Name = "lblSummShutDestValue";
            // 
            // lblSummFileNamralneDorValue
            // 
            resources.ApplyResources(this.lblSummFileNamralneDorValue, "lblSummFileNamralneDorValue");
            this.lblSummFileNamralneDorValue.Name = "lblSummFileNamralneDorValue";
            // 
            // lblSummShutDest
            // 
            resources.ApplyResources(this.lblSummShutDest, "lblSummShutDest");
            this.lblSummShutDest.BackColor = System.Drawing.Color.Transparent;
            this.lblSummShutDest.Name = "lblSummShutDest";
            // 
            // lblSummFileNamralneDor
            // 
            resources.ApplyResources(this.lblSummFileNamralneDor, "lblSummFileNamralneDor");
            this.lblSummFileNamralneDor.BackColor = System.Drawing.Color.Transparent;
            this.lblSummFileNamralneDor.Name = "lblSummFileNamralneDor";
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
            // lbtnSummShuttleInfo
            // 
            resources.ApplyResources(this.lbtnSummShuttleInfo, "lbtnSummShuttleInfo");
            this.lbtnSummShuttleInfo.Name = "lbtnSummShuttleInfo";
            this.lbtnSummShuttleInfo.TabStop = true;
            this.lbtnSummShuttleInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LbtnSummShuttleInfo_LinkClicked);
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.BtnPublish_Click);
            // 
            // lblSummaryTitle
            // 
            resources.ApplyResources(this.lblSummaryTitle, "lblSummaryTitle");
            this.lblSummaryTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSummaryTitle.Name = "lblSummaryTitle";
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
            this.pnlSuppDocInfo.Controls.Add(this.lblStepSuppDocInfo);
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
            // lblStepSuppDocInfo
            // 
            resources.ApplyResources(this.lblStepSuppDocInfo, "lblStepSuppDocInfo");
            this.lblStepSuppDocInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblStepSuppDocInfo.Name = "lblStepSuppDocInfo";
            // 
            // lblSuppDocs
            // 
            resources.ApplyResources(this.lblSuppDocs, "lblSuppDocs");
            this.lblSuppDocs.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppDocs.Name = "lblSuppDocs";
            // 
            // pnlInputFiles
            // 
            this.pnlInputFiles.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlInputFiles, "pnlInputFiles");
            this.pnlInputFiles.Controls.Add(this.cmbMultipleQuery);
            this.pnlInputFiles.Controls.Add(this.label2);
            this.pnlInputFiles.Controls.Add(this.btnPrev_InputDocs);
            this.pnlInputFiles.Controls.Add(this.dgvInputFiles);
            this.pnlInputFiles.Controls.Add(this.btnNext_InputDocs);
            this.pnlInputFiles.Controls.Add(this.label3);
            this.pnlInputFiles.Name = "pnlInputFiles";
            // 
            // cmbMultipleQuery
            // 
            this.cmbMultipleQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultipleQuery.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMultipleQuery, "cmbMultipleQuery");
            this.cmbMultipleQuery.Name = "cmbMultipleQuery";
            this.cmbMultipleQuery.SelectedIndexChanged += new System.EventHandler(this.CmbMultipleQuery_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnPrev_InputDocs
            // 
            resources.ApplyResources(this.btnPrev_InputDocs, "btnPrev_InputDocs");
            this.btnPrev_InputDocs.Name = "btnPrev_InputDocs";
            this.btnPrev_InputDocs.UseVisualStyleBackColor = true;
            this.btnPrev_InputDocs.Click += new System.EventHandler(this.BtnPrev_InputDocs_Click);
            // 
            // dgvInputFiles
            // 
            this.dgvInputFiles.AllowUserToAddRows = false;
            this.dgvInputFiles.AllowUserToDeleteRows = false;
            this.dgvInputFiles.AllowUserToResizeRows = false;
            this.dgvInputFiles.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvInputFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInputFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInputFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInputFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dgvInputFiles, "dgvInputFiles");
            this.dgvInputFiles.Name = "dgvInputFiles";
            this.dgvInputFiles.RowHeadersVisible = false;
            // 
            // btnNext_InputDocs
            // 
            resources.ApplyResources(this.btnNext_InputDocs, "btnNext_InputDocs");
            this.btnNext_InputDocs.Name = "btnNext_InputDocs";
            this.btnNext_InputDocs.UseVisualStyleBackColor = true;
            this.btnNext_InputDocs.Click += new System.EventHandler(this.BtnNext_InputDocs_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // pnlTabs
            // 
            this.pnlTabs.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlTabs, "pnlTabs");
            this.pnlTabs.Controls.Add(this.lblTab_InputFilesInfo);
            this.pnlTabs.Controls.Add(this.picTabInputFiles);
            this.pnlTabs.Controls.Add(this.panel4);
            this.pnlTabs.Controls.Add(this.lblTab_DataTempInfo);
            this.pnlTabs.Controls.Add(this.lblTab_SuppDocInfo);
            this.pnlTabs.Controls.Add(this.lblTab_Summary);
            this.pnlTabs.Controls.Add(this.picTabSummary);
            this.pnlTabs.Controls.Add(this.picTabDataTemp);
            this.pnlTabs.Controls.Add(this.picTabSuppDocInfo);
            this.pnlTabs.Controls.Add(this.lblTab_ShuttleInfo);
            this.pnlTabs.Controls.Add(this.picTabShuttleInfo);
            this.pnlTabs.Name = "pnlTabs";
            // 
            // lblTab_InputFilesInfo
            // 
            resources.ApplyResources(this.lblTab_InputFilesInfo, "lblTab_InputFilesInfo");
            this.lblTab_InputFilesInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTab_InputFilesInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTab_InputFilesInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTab_InputFilesInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTab_InputFilesInfo.Name = "lblTab_InputFilesInfo";
            this.lblTab_InputFilesInfo.Click += new System.EventHandler(this.PicTabInputFiles_Click);
            // 
            // picTabInputFiles
            // 
            this.picTabInputFiles.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picTabInputFiles, "picTabInputFiles");
            this.picTabInputFiles.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picTabInputFiles.Name = "picTabInputFiles";
            this.picTabInputFiles.TabStop = false;
            this.picTabInputFiles.Click += new System.EventHandler(this.PicTabInputFiles_Click);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblTab_DataTempInfo
            // 
            resources.ApplyResources(this.lblTab_DataTempInfo, "lblTab_DataTempInfo");
            this.lblTab_DataTempInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTab_DataTempInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTab_DataTempInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTab_DataTempInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTab_DataTempInfo.Name = "lblTab_DataTempInfo";
            this.lblTab_DataTempInfo.Click += new System.EventHandler(this.PicTabDataTemp_Click);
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
            // picTabSummary
            // 
            this.picTabSummary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picTabSummary, "picTabSummary");
            this.picTabSummary.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picTabSummary.Name = "picTabSummary";
            this.picTabSummary.TabStop = false;
            this.picTabSummary.Click += new System.EventHandler(this.PicTabSummary_Click);
            // 
            // picTabDataTemp
            // 
            this.picTabDataTemp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picTabDataTemp, "picTabDataTemp");
            this.picTabDataTemp.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picTabDataTemp.Name = "picTabDataTemp";
            this.picTabDataTemp.TabStop = false;
            this.picTabDataTemp.Click += new System.EventHandler(this.PicTabDataTemp_Click);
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
            // lblTab_ShuttleInfo
            // 
            resources.ApplyResources(this.lblTab_ShuttleInfo, "lblTab_ShuttleInfo");
            this.lblTab_ShuttleInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTab_ShuttleInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTab_ShuttleInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTab_ShuttleInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTab_ShuttleInfo.Name = "lblTab_ShuttleInfo";
            this.lblTab_ShuttleInfo.Click += new System.EventHandler(this.PicTabShuttleInfo_Click);
            // 
            // picTabShuttleInfo
            // 
            this.picTabShuttleInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picTabShuttleInfo, "picTabShuttleInfo");
            this.picTabShuttleInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picTabShuttleInfo.Name = "picTabShuttleInfo";
            this.picTabShuttleInfo.TabStop = false;
            this.picTabShuttleInfo.Click += new System.EventHandler(this.PicTabShuttleInfo_Click);
            // 
            // pnlShuttleInfo
            // 
            this.pnlShuttleInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlShuttleInfo, "pnlShuttleInfo");
            this.pnlShuttleInfo.Controls.Add(this.dgvMultipleQuery);
            this.pnlShuttleInfo.Controls.Add(this.cboSystemUsageLevels);
            this.pnlShuttleInfo.Controls.Add(this.lblSystemUsageLevel);
            this.pnlShuttleInfo.Controls.Add(this.lblFileExtension);
            this.pnlShuttleInfo.Controls.Add(this.btnPrevious_ShuttleInfo);
            this.pnlShuttleInfo.Controls.Add(this.picBrowsralneDorDest);
            this.pnlShuttleInfo.Controls.Add(this.lblralneDorDest);
            this.pnlShuttleInfo.Controls.Add(this.txtralneDorDest);
            this.pnlShuttleInfo.Controls.Add(this.txtFileName);
            this.pnlShuttleInfo.Controls.Add(this.btnNext_ShuttleInfo);
            this.pnlShuttleInfo.Controls.Add(this.lblStepShuttleInfo);
            this.pnlShuttleInfo.Controls.Add(this.lblFileName);
            this.pnlShuttleInfo.Controls.Add(this.lblDescription);
            this.pnlShuttleInfo.Controls.Add(this.txtDescription);
            this.pnlShuttleInfo.Name = "pnlShuttleInfo";
            // 
            // dgvMultipleQuery
            // 
            this.dgvMultipleQuery.AllowUserToAddRows = false;
            this.dgvMultipleQuery.AllowUserToDeleteRows = false;
            this.dgvMultipleQuery.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvMultipleQuery.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMultipleQuery.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvMultipleQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvMultipleQuery, "dgvMultipleQuery");
            this.dgvMultipleQuery.Name = "dgvMultipleQuery";
            // 
            // cboSystemUsageLevels
            // 
            this.cboSystemUsageLevels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSystemUsageLevels.FormattingEnabled = true;
            resources.ApplyResources(this.cboSystemUsageLevels, "cboSystemUsageLevels");
            this.cboSystemUsageLevels.Name = "cboSystemUsageLevels";
            // 
            // lblSystemUsageLevel
            // 
            resources.ApplyResources(this.lblSystemUsageLevel, "lblSystemUsageLevel");
            this.lblSystemUsageLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemUsageLevel.Name = "lblSystemUsageLevel";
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
            // btnNext_ShuttleInfo
            // 
            resources.ApplyResources(this.btnNext_ShuttleInfo, "btnNext_ShuttleInfo");
            this.btnNext_ShuttleInfo.Name = "btnNext_ShuttleInfo";
            this.btnNext_ShuttleInfo.UseVisualStyleBackColor = true;
            this.btnNext_ShuttleInfo.Click += new System.EventHandler(this.BtnNext_ShuttleInfo_Click);
            // 
            // lblStepShuttleInfo
            // 
            resources.ApplyResources(this.lblStepShuttleInfo, "lblStepShuttleInfo");
            this.lblStepShuttleInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblStepShuttleInfo.Name = "lblStepShuttleInfo";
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
            this.txtDescription.TextChanged += new System.EventHandler(this.EnableDisableNext_ShuttleInfoButton);
            // 
            // pnlDataSheetInfo
            // 
            this.pnlDataSheetInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlDataSheetInfo, "pnlDataSheetInfo");
            this.pnlDataSheetInfo.Controls.Add(this.chkContainsTemplate);
            this.pnlDataSheetInfo.Controls.Add(this.lblDataTempExtension);
            this.pnlDataSheetInfo.Controls.Add(this.txtDataTempTitle);
            this.pnlDataSheetInfo.Controls.Add(this.lblDataTempTitle);
            this.pnlDataSheetInfo.Controls.Add(this.btnPrevious_DataSheetInfo);
            this.pnlDataSheetInfo.Controls.Add(this.picBrowseDataTemp);
            this.pnlDataSheetInfo.Controls.Add(this.picBrowseDataDest);
            this.pnlDataSheetInfo.Controls.Add(this.lblralneDorDataDest);
            this.pnlDataSheetInfo.Controls.Add(this.txtDataTempDest);
            this.pnlDataSheetInfo.Controls.Add(this.txtDataTempName);
            this.pnlDataSheetInfo.Controls.Add(this.btnNext_DataSheetInfo);
            this.pnlDataSheetInfo.Controls.Add(this.lblStepDataSheetInfo);
            this.pnlDataSheetInfo.Controls.Add(this.lblDataTempName);
            this.pnlDataSheetInfo.Controls.Add(this.lblDataTempDesc);
            this.pnlDataSheetInfo.Controls.Add(this.txtDataTempDesc);
            this.pnlDataSheetInfo.Name = "pnlDataSheetInfo";
            // 
            // chkContainsTemplate
            // 
            resources.ApplyResources(this.chkContainsTemplate, "chkContainsTemplate");
            this.chkContainsTemplate.Name = "chkContainsTemplate";
            this.chkContainsTemplate.UseVisualStyleBackColor = true;
            this.chkContainsTemplate.CheckedChanged += new System.EventHandler(this.ChkContainsTemplate_CheckedChanged);
            // 
            // lblDataTempExtension
            // 
            resources.ApplyResources(this.lblDataTempExtension, "lblDataTempExtension");
            this.lblDataTempExtension.Name = "lblDataTempExtension";
            // 
            // txtDataTempTitle
            // 
            resources.ApplyResources(this.txtDataTempTitle, "txtDataTempTitle");
            this.txtDataTempTitle.Name = "txtDataTempTitle";
            this.txtDataTempTitle.TextChanged += new System.EventHandler(this.EnableDisableNext_DataTempInfoButton);
            // 
            // lblDataTempTitle
            // 
            resources.ApplyResources(this.lblDataTempTitle, "lblDataTempTitle");
            this.lblDataTempTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTempTitle.Name = "lblDataTempTitle";
            // 
            // btnPrevious_DataSheetInfo
            // 
            resources.ApplyResources(this.btnPrevious_DataSheetInfo, "btnPrevious_DataSheetInfo");
            this.btnPrevious_DataSheetInfo.Name = "btnPrevious_DataSheetInfo";
            this.btnPrevious_DataSheetInfo.UseVisualStyleBackColor = true;
            this.btnPrevious_DataSheetInfo.Click += new System.EventHandler(this.BtnPrevious_DataSheetInfo_Click);
            // 
            // picBrowseDataTemp
            // 
            this.picBrowseDataTemp.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picBrowseDataTemp, "picBrowseDataTemp");
            this.picBrowseDataTemp.Name = "picBrowseDataTemp";
            this.picBrowseDataTemp.TabStop = false;
            this.picBrowseDataTemp.Click += new System.EventHandler(this.PicBrowseDataTemp_Click);
            // 
            // picBrowseDataDest
            // 
            this.picBrowseDataDest.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picBrowseDataDest, "picBrowseDataDest");
            this.picBrowseDataDest.Name = "picBrowseDataDest";
            this.picBrowseDataDest.TabStop = false;
            this.picBrowseDataDest.Click += new System.EventHandler(this.PicBrowseDataDest_Click);
            // 
            // lblralneDorDataDest
            // 
            resources.ApplyResources(this.lblralneDorDataDest, "lblralneDorDataDest");
            this.lblralneDorDataDest.BackColor = System.Drawing.Color.Transparent;
            this.lblralneDorDataDest.Name = "lblralneDorDataDest";
            // 
            // txtDataTempDest
            // 
            this.txtDataTempDest.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDataTempDest, "txtDataTempDest");
            this.txtDataTempDest.Name = "txtDataTempDest";
            this.txtDataTempDest.ReadOnly = true;
            this.txtDataTempDest.TextChanged += new System.EventHandler(this.EnableDisableNext_DataTempInfoButton);
            // 
            // txtDataTempName
            // 
            this.txtDataTempName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDataTempName, "txtDataTempName");
            this.txtDataTempName.Name = "txtDataTempName";
            this.txtDataTempName.ReadOnly = true;
            this.txtDataTempName.TextChanged += new System.EventHandler(this.EnableDisableNext_DataTempInfoButton);
            // 
            // btnNext_DataSheetInfo
            // 
            resources.ApplyResources(this.btnNext_DataSheetInfo, "btnNext_DataSheetInfo");
            this.btnNext_DataSheetInfo.Name = "btnNext_DataSheetInfo";
            this.btnNext_DataSheetInfo.UseVisualStyleBackColor = true;
            this.btnNext_DataSheetInfo.Click += new System.EventHandler(this.BtnNext_DataSheetInfo_Click);
            // 
            // lblStepDataSheetInfo
            // 
            resources.ApplyResources(this.lblStepDataSheetInfo, "lblStepDataSheetInfo");
            this.lblStepDataSheetInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblStepDataSheetInfo.Name = "lblStepDataSheetInfo";
            // 
            // lblDataTempName
            // 
            resources.ApplyResources(this.lblDataTempName, "lblDataTempName");
            this.lblDataTempName.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTempName.Name = "lblDataTempName";
            // 
            // lblDataTempDesc
            // 
            resources.ApplyResources(this.lblDataTempDesc, "lblDataTempDesc");
            this.lblDataTempDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTempDesc.Name = "lblDataTempDesc";
            // 
            // txtDataTempDesc
            // 
            resources.ApplyResources(this.txtDataTempDesc, "txtDataTempDesc");
            this.txtDataTempDesc.Name = "txtDataTempDesc";
            this.txtDataTempDesc.TextChanged += new System.EventHandler(this.EnableDisableNext_DataTempInfoButton);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Talberen.Client.Central.Properties.Resources.bg_ShuttleFilepublish;
            this.Controls.Add(this.lblToolStrip);
            this.Controls.Add(this.pnlTabs);
            this.Controls.Add(this.pnlShuttleInfo);
            this.Controls.Add(this.pnlDataSheetInfo);
            this.Controls.Add(this.pnlSuppDocInfo);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlInputFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgQueryFilePublishWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DlgPublishWizard_Load);
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            this.grpSummInputFiles.ResumeLayout(false);
            this.grpSummInputFiles.PerformLayout();
            this.grpSummSuppDoc.ResumeLayout(false);
            this.grpSummSuppDoc.PerformLayout();
            this.grpSummData.ResumeLayout(false);
            this.grpSummData.PerformLayout();
            this.grpSummShuttle.ResumeLayout(false);
            this.grpSummShuttle.PerformLayout();
            this.pnlSuppDocInfo.ResumeLayout(false);
            this.pnlSuppDocInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppDocs)).EndInit();
            this.pnlInputFiles.ResumeLayout(false);
            this.pnlInputFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInputFiles)).EndInit();
            this.pnlTabs.ResumeLayout(false);
            this.pnlTabs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTabInputFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabDataTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabSuppDocInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTabShuttleInfo)).EndInit();
            this.pnlShuttleInfo.ResumeLayout(false);
            this.pnlShuttleInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultipleQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowsralneDorDest)).EndInit();
            this.pnlDataSheetInfo.ResumeLayout(false);
            this.pnlDataSheetInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowseDataTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowseDataDest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// To declare Log instance.
        /// </summary>
        private static readonly ILog objLog = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Struct to declare columns in Dgv.
        /// </summary>
        private struct Columns
        {
            /// <summary>
            /// Column name
            /// </summary>
            public const string FileName = "File Name";

            /// <summary>
            /// Column name
            /// </summary>
            public const string Type = "Type";

            /// <summary>
            /// Column name
            /// </summary>
            public const string QueryFileName = "Query File Name";
        }

        /// <summary>
        /// Struct to declare columns in Dgv.
        /// </summary>
        private struct MultiQueryColumns
        {
            /// <summary>
            /// Column name
            /// </summary>
            public const string FileName = "File Name";

            /// <summary>
            /// Column name
            /// </summary>
            public const string SheetName = "Sheet Name";

            /// <summary>
            /// Column name
            /// </summary>
            public const string InputFiles = "InputFiles";

            /// <summary>
            /// Column name
            /// </summary>
            public const string TablesUsed = "TablesUsed";

            /// <summary>
            /// Column name
            /// </summary>
            public const string LinkedFileName = "Linked File Name";

            /// <summary>
            /// Column name
            /// </summary>
            public const string Description = "Description";

            /// <summary>
            /// Column name
            /// </summary>
            public const string Type = "Type";

            /// <summary>
            /// Column name
            /// </summary>
            public const string WriteHeaders = "WriteHeaders";
            /// <summary>
            /// File Id
            /// </summary>
            public const string FileId = "FileId";
        }

        /// <summary>
        /// Struct to declare Screen names.
        /// </summary>
        private struct ScreenNames
        {
            /// <summary>
            /// All screen names
            /// </summary>
            public const string QueryFileInfo = "Query Information";

            /// <summary>
            /// All screen names
            /// </summary>
            public const string TemplateInfo = "Data Sheet Information";

            /// <summary>
            /// All screen names
            /// </summary>
            public const string SuppDocsInfo = "Attachment Information";

            /// <summary>
            /// All screen names
            /// </summary>
            public const string ProcessInfo = "Process Information";

            /// <summary>
            /// All screen names
            /// </summary>
            public const string Summary = "Summary";
        }
        #endregion Events

        #region Private Member variable
        /// <summary>
        /// To declare ColumnHeaders structure
        /// </summary>
        private struct ColumnHeaders
        {
            /// <summary>
            /// Set to FileName column name
            /// </summary>
            public string FileName;

            /// <summary>
            /// Set to Type column name
            /// </summary>
            public string Type;

            /// <summary>
            /// Set to Tables used column name
            /// </summary>
            public string TablesUsed;

            /// <summary>
            /// Set to Input Files column name
            /// </summary>
            public string InputFiles;

            /// <summary>
            /// Set to Linked File Name column name
            /// </summary>
            public string LinkedFileName;

            /// <summary>
            /// Set to Description column name
            /// </summary>
            public string Description;
        }

        /// <summary>
        /// To declare instance of component
        /// </summary>
        private QueryFileDoc11 mobjQueryFileDoc = null;



        /// <summary>
        /// Created empty in the constructor and opened only at publish time with the draft copy of
        /// the template; its Version, ParentLib and unique id are read along the way.
        /// </summary>
        private QsTemplateDoc11 mobjQsTemplateDoc = null;

        /// <summary>
        /// To declare instance of supporting docs component
        /// </summary>
        private SupportingDoc mobjSupportinDocs = null;
        /// <summary>
        /// To declare instance of QsInputFiles component
        /// </summary>
        private QsInputFileDocs11 mobjQsInputFileDocs = null;

        /// <summary>
        /// Set to the supporting docs
        /// </summary>
        private List<FileIdDetails> malstSupportingDocuments = new List<FileIdDetails>();

        /// <summary>
        /// Set to the new supporting docs
        /// </summary>
        private ArrayList malstNewSupportingDocuments = new ArrayList();

        /// <summary>
        /// To declare instance of Metainfo QueryFileDoc
        /// </summary>
        private MetainfoQueryFileDoc mobjMetainfoQueryFileDoc = null;

        /// <summary>
        /// Set to left column of multiple files
        /// </summary>
        private ArrayList malstFiles = new ArrayList();

        /// <summary>
        /// To declare flag for input files
        /// </summary>
        private bool mblnContainsInputFiles = true;

        /// <summary>
        /// To declare flag for template
        /// </summary>
        private bool mblnContainsTemplate = true;

        /// <summary>
        /// Flag to check for "Previous and next" is enabled or not in Query file info panel
        /// </summary>
        private bool mblnQueryFilePanelDirty = true;

        /// <summary>
        /// Flag to check for "Previous and next" is enabled or not in Template panel
        /// </summary>
        private bool mblnQueryTempPanelDirty = true;

        /// <summary>
        /// To declare Submit is success status
        /// </summary>
        private bool mblnSubmitSuccess = true;

        /// <summary>
        /// if this file is linked file
        /// </summary>
        private bool mblnIsLinked = false;
        /// <summary>
        /// Defaults used when no existing file was found; ValidateQueryInfo and
        /// ValidateDataTemplateInfo replace them when the user chooses a new version.
        /// </summary>
        private string _queryFileVersion = "V1.0";
        /// <summary>
        /// Copied into the template document at publish, and from there into the query and
        /// meta-info documents as their template version.
        /// </summary>
        private string _dataTemplateVersion = "V1.0";
        // To set column headers
        private ColumnHeaders _columnHeaders;

        // To Store File info
        private DataTable dtblFileInfo = null;

        // Index of the linked file whose input files are shown in the grid
        private int mintInputFilesIndex = -1;

        // Input file names entered by the user, per linked file index
        private Dictionary<int, string[]> mdictInputFileNames = new Dictionary<int, string[]>();
        /// <summary>
        /// Read once when the dialog is created, so it holds the site URL as it was at that moment.
        /// </summary>
        private string applicationURL = CentralController.Instance.SiteURL;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Private Member variable


    }
}
