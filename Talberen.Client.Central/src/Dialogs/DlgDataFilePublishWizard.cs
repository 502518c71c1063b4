/*
 * Runs a three-step wizard that publishes a data file document: a data info step (name,
 * description, destination library), a supporting documents step, and a summary step whose submit
 * button does the publishing. Every step change hides all panels, clears the tab highlights, then
 * shows one panel and highlights its tab. ValidateDataFileInfo checks the name and any existing
 * document at the target URL, and may raise the stored version. blnIsDirty makes the tab jumps
 * validate again after the name or destination changes. On submit, PopulateDataFile copies the
 * form into the document, a BackgroundWorker runs SubmitFiles behind a modal progress dialog, and
 * SubmitComplete closes that dialog and records any failure in mblnSubmitSuccess.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Talberen.Central.Client.Common;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Talberen.Client.Central.Dialogs
{
    public partial class DlgDataFilePublishWizard : Form
    {
        # region Private Member Declarations

        /// <summary>
        /// Logger named after the declaring type, found through reflection; every handler writes
        /// Debug traces and Error entries to it.
        /// </summary>
        private static readonly log4net.ILog objLog = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The document being published. It is cast from the constructor argument, so any Document
        /// that is not a TxDataFileDoc fails during construction. Its title, description,
        /// destination and version are overwritten by PopulateDataFile just before submit.
        /// </summary>
        private TxDataFileDoc mobjDataFileDoc = null;
        /// <summary>
        /// Holds the supporting files added through "Add new". SubmitFiles publishes it together
        /// with the data file, and PopulateDataFile reads its ParentLib path to find the library id
        /// for the link.
        /// </summary>
        private SupportingDoc mobjSupportinDocs = null;
        /// <summary>
        /// Created anew on each submit and shown modally; SubmitComplete closes it, which ends the
        /// ShowDialog call in BtnPublish_Click.
        /// </summary>
        private BackGroundProgressDlg objPublishInProgress;

        /// <summary>
        /// The supporting documents shown in the grid, in grid row order. Their FileIds become the
        /// semicolon list stored on the document. AddExistingDocs fills it by reference, and
        /// BtnAddNew_Click appends only paths it does not already hold.
        /// </summary>
        private List<FileIdDetails> malstSupportingDocuments = new List<FileIdDetails>();
        System.Collections.ArrayList malstNewSupportingDocuments = new System.Collections.ArrayList();
        System.Collections.ArrayList malstShuttleFiles = new System.Collections.ArrayList();

        /// <summary>
        /// Starts true, so the first jump to a later tab validates the data info. Each text change
        /// of the file name or destination sets it again, and it is cleared only when the summary
        /// is shown. Description edits do not touch it, because that text box has no TextChanged
        /// handler.
        /// </summary>
        private bool blnIsDirty = true;

        /// <summary>
        /// Version stamped onto the document in PopulateDataFile. It stays "1.0" unless a caller
        /// sets DataFileVersion, or ValidateDataFileInfo finds an existing file and the user
        /// accepts a new version.
        /// </summary>
        private string _dataFileVersion = "1.0";
        /// <summary>
        /// Starts true and is set false only by SubmitComplete, when the worker hands back an error
        /// message.
        /// </summary>
        private bool mblnSubmitSuccess = true;
        /// <summary>
        /// Localised header texts. InitColumnHeaders fills them, and CreateColumnsForSuppDocs then
        /// uses them as grid column captions.
        /// </summary>
        private ColumnHeaders _columnHeaders = new ColumnHeaders();
        /// <summary>
        /// Column keys of the supporting documents grid. BindDataGrid looks cells up by the same
        /// literal strings, so renaming these breaks row binding.
        /// </summary>
        private struct Columns
        {
            public const string FileName = "FileName";
            public const string Type = "Type";
        }

        # endregion

        # region Public Member Declarations

        /// <summary>
        /// Can be set by the caller before the dialog is shown. It is overwritten when validation
        /// chooses an incremented version.
        /// </summary>
        public string DataFileVersion
        {
            get { return _dataFileVersion; }
            set { _dataFileVersion = value; }
        }

        # endregion

        # region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pobjDocument"></param>
        public DlgDataFilePublishWizard(Document pobjDocument)
        {
            // Order matters: the controls exist only after InitializeComponent, and the headers
            // must be filled before the grid columns are created from them.
            try
            {
                objLog.Debug("CENTRAL: Constructor Started");
                InitializeComponent();
                // The cast throws for any other Document subtype. The catch below logs it and
                // rethrows, so the caller gets no half-built dialog.
                mobjDataFileDoc = (TxDataFileDoc)pobjDocument;
                mobjSupportinDocs = new SupportingDoc();

                InitColumnHeaders();
                CreateColumnsForSuppDocs();
                // The data info panel is the one visible at start; the Load handler then
                // highlights its tab.
                pnlShuttleInfo.Visible = true;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                throw ex;
            }
            objLog.Debug("CENTRAL: Constructor Success");
        }

        #endregion
        #region Events and respective methods                        


        /// <summary>
        /// Event to run initial tasks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgPublishWizard_Load(object sender, EventArgs e)
        {
            // Runs once on load: fills the data info fields, marks the data info tab active, shows
            // the empty supporting docs text, and sets the window title.
            try
            {
                objLog.Debug("CENTRAL: DlgPublishWizard Load Started");
                FillData();
                SetBackgroundImageOfTabs();
                lblTab_DataInfo.ForeColor = SystemColors.ControlText;
                // Default text for the supporting docs count. The add handlers replace it with the
                // total, and the summary copies whatever it says.
                lblSupportingDocs.Text = CentralResource.IDM_NoSuppDocs;
                picTabDataInfo.BackgroundImage = Properties.Resources.Publish_tab_on;
                Text = CentralResource.IDC_DataInfoScreen;
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(Ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: DlgPublishWizard Load Success");
        }

        /// <summary>
        /// Prefills the first step from the document and the user defaults. Errors are shown and
        /// logged but not rethrown, so Load still finishes.
        /// </summary>
        private void FillData()
        {
            try
            {
                objLog.Debug("CENTRAL: Fill Data Started");
                // The base name and the extension are split apart. For example a FilePath ending
                // in "Q1.xlsx" gives "Q1" in the text box and ".xlsx" in lblFileExtension, and the
                // two are joined again when building the target path, so the user can only rename
                // the base name. Setting Text here raises TextChanged, which marks the wizard
                // dirty.
                txtFileName.Text = Path.GetFileNameWithoutExtension(mobjDataFileDoc.FilePath);
                // Files that already live on the server keep their name; only local files can be
                // renamed.
                if (UtilityFunctions.IsServerFile(mobjDataFileDoc.FilePath))
                {
                    objLog.Debug("CENTRAL: Server data file");
                    txtFileName.ReadOnly = true;
                }
                lblFileExtension.Text = Path.GetExtension(mobjDataFileDoc.FilePath);
                txtDescription.Text = mobjDataFileDoc.FileDescription;
                // Destination preset to the user's default data files path. The text box is
                // read-only, so it changes only here or through the browse picture.
                txtralneDorDest.Text = CentralController.Instance.UserDefaultsInstance.DataFilesPath.Path;
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(Ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: Fill Data Success");
        }

        /// <summary>
        /// Event to redirect to doc library for shuttle file destination
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicBrowsralneDorDest_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: pic browse shuttle file destination click Started");
                Cursor = Cursors.WaitCursor;
                string pstrSelectedPath = string.Empty;
                DocLib objOnPremDocLib = mobjDataFileDoc.ParentLib;
                string pstrFileName = string.Empty;
                // SelectFromDocLibrary returns the chosen path through the ref argument. A blank
                // or whitespace result is treated as a cancel, and the previous destination stays.
                UtilityFunctions.SelectFromDocLibrary(DocLib.EnuFileType.DataFile, true, true, ref pstrSelectedPath, objOnPremDocLib, ref pstrFileName);
                if (pstrSelectedPath.Trim().Length > 0)
                {
                    txtralneDorDest.Text = pstrSelectedPath;
                }
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: pic browse shuttle file destination click Success");
        }

        /// <summary>
        /// Rejects names the regex matches: a leading or trailing dot, two dots in a row, or any of
        /// * ? | \ tab / : " ' &lt; &gt; # { } % ~ &amp;. For example "report.v2" passes, while
        /// ".draft", "a..b" and "Q1&amp;Q2" fail. On a match it shows the combined message and
        /// returns false; otherwise it returns true.
        /// </summary>
        private bool ValidateFileName(string pstrFileName)
        {
            objLog.Debug("CENTRAL: Validating FileName Started. parameter pstrFileName: " + pstrFileName);

            Regex objRegex = new Regex("(^\\.|\\.$)|(\\.\\.)|([\\*\\?\\|\\\\\\t/:\"'<>#{}%~&])");
            // contains pound sign ('#'), braces ({,}) , and the percent (%), tilde (~), and ampertsand (&)
            bool blnSuccess = objRegex.Match(pstrFileName).Success;
            // Four resource strings on separate lines, built on every call but shown only when the
            // name fails.
            string InvalidFileNameMessage = CentralResource.IDM_InvalidFileName + "\n" + CentralResource.IDM_UseDiffFileName + "\n" + CentralResource.IDM_InvalidCharacters + " \n" + CentralResource.IDM_DotConditions + "\n";
            if (blnSuccess)
            {
                MessageBox.Show(InvalidFileNameMessage, CentralResource.IDC_Error, MessageBoxButtons.OK);
                return false;
            }
            objLog.Debug("CENTRAL: Validating FileName Success. Returning !blnFailure: " + (!blnSuccess));
            return (!blnSuccess);
        }

        /// <summary>
        /// Returns true only when the trimmed destination and name are both non-empty, the name
        /// passes ValidateFileName, and the target URL either has no document, or has one whose
        /// properties hold at most one entry, or has one the user agrees to version. In every other
        /// case it returns false, and a blank field returns false without any message. Lookup
        /// errors are wrapped in BubbleUiException11 and thrown to the caller.
        /// </summary>
        private bool ValidateDataFileInfo()
        {
            objLog.Debug("CENTRAL: Validating Data File Info Started.");

            if (txtralneDorDest.Text.Trim().Length > 0 && txtFileName.Text.Trim().Length > 0)
            {
                // Target URL is the destination joined with the trimmed name plus the extension.
                // For example, destination ".../Data", name " Q1 " and ".xlsx" are joined as
                // ".../Data" and "Q1.xlsx". The regex check below gets the untrimmed text.
                string pstrSelectedPath = UtilityFunctions.CombineUrl(txtralneDorDest.Text, txtFileName.Text.Trim() + lblFileExtension.Text);
                string pstrFileName = txtFileName.Text;
                bool blnSuccess = ValidateFileName(pstrFileName);
                if (blnSuccess)
                {
                    try
                    {
                        // Code to check if the file already exists
                        IItem objDocument = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(pstrSelectedPath)); 
                        if (objDocument != null)
                        {
                            if (objDocument.Properties != null && objDocument.Properties.Count > 1)
                            {
                                // The creator must begin with the login user name, compared
                                // without case (IndexOf returns 0). If the creator, the content
                                // type "DataTemplateDoc" or a running workflow rule this out, the
                                // same file cannot be submitted and the user must change the name.
                                string strFileCreator = UtilityFunctions.RemoveEscSeqs(objDocument.Properties["Created_x0020_By"].ToString());
                                string ContentTypeCurrentdoc = Convert.ToString(objDocument.contentType.Name);
                                string pstrLoginUser = CentralController.Instance.objLoginDetails.UserName;
                                if (strFileCreator.IndexOf(pstrLoginUser,StringComparison.OrdinalIgnoreCase) == 0 && !(ContentTypeCurrentdoc.Equals("DataTemplateDoc")) && !(CentralController.Instance.objContext.CheckWorkFlowInProgress(pstrSelectedPath)))
                                {
                                    // Yes keeps the name and moves on to a new version; No returns
                                    // false and the wizard stays on the current step.
                                    DialogResult result = MessageBox.Show(CentralResource.IDM_FileAlreadyExists + Environment.NewLine + Environment.NewLine + CentralResource.IDM_CreateNewVersion, CentralResource.IDC_ralneDor, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (result == DialogResult.No)
                                    {
                                        return false;
                                    }
                                    else
                                    {
                                        // Only the version number is stored here; PopulateDataFile
                                        // puts it on the document.
                                        string pstrVersion = objDocument.Properties["_UIVersionString"].ToString();
                                        // The server's current version string goes through
                                        // IncrementVersion and is kept in _dataFileVersion.
                                        pstrVersion = UtilityFunctions.IncrementVersion(pstrVersion);
                                        _dataFileVersion = pstrVersion;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(CentralResource.IDC_Error + ": " + CentralResource.IDM_CannotSubmitSameFile +"\n"+ CentralResource.IDM_ChangeFileName, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                        }
                        // Reached when there is no document at the target, or when its property
                        // count is one or less, or after Yes. In the last case only, the version
                        // has been raised.
                        return true;

                    }
                    catch (Exception ex)
                    {
                        objLog.Error("CENTRAL :" + ex.Message, ex);
                        throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
                    }
                }
            }
            objLog.Debug("CENTRAL: Validating Data File Info Success.");
            return false;
        }

        /// <summary>
        /// Wired to TextChanged of both the file name and the destination. It marks the wizard
        /// dirty and enables Next only when both texts are non-empty. They are not trimmed here, so
        /// a whitespace-only name enables the button, and validation then returns false.
        /// </summary>
        private void EnableDisableNext_ShuttleInfoButton(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: Enable Disable Next button on ShuttleInfo Started.");
                blnIsDirty = true;
                if (txtralneDorDest.Text.Length > 0 && txtFileName.Text.Length > 0)
                {
                    btnNext_DataInfo.Enabled = true;
                }
                else
                {
                    btnNext_DataInfo.Enabled = false;
                }
                objLog.Debug("CENTRAL: Enable Disable Next button on ShuttleInfo : Success.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Moves to the supporting docs step only when validation passes. It does not clear
        /// blnIsDirty, so a later tab jump validates again, which can show the existing-file prompt
        /// a second time.
        /// </summary>
        private void BtnNext_DataInfo_Click(object sender, EventArgs e)
        {
            objLog.Debug("CENTRAL: BtnNext DataInfo Click Started.");
            Cursor = Cursors.WaitCursor;
            try
            {
                if (ValidateDataFileInfo())
                {
                    MakeAllPanelInvisible();
                    SetBackgroundImageOfTabs();
                    lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
                    picTabSuppDocInfo.BackgroundImage = Properties.Resources.Publish_tab_on;
                    pnlSuppDocInfo.Visible = true;
                    Text = CentralResource.IDC_SuppDocInfoScreen;
                }
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            objLog.Debug("CENTRAL: BtnNext DataInfo Click Started.");
        }

        /// <summary>
        /// Returning to the first step never validates, so this tab is always reachable.
        /// </summary>
        private void PicTabDataInfo_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: PicTabDataInfo Click Started.");
                Cursor = Cursors.Hand;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_DataInfo.ForeColor = SystemColors.ControlText;
                picTabDataInfo.BackgroundImage = Properties.Resources.Publish_tab_on;
                pnlShuttleInfo.Visible = true;
                Text = CentralResource.IDC_ShuttleInfoScreen;
                Cursor = Cursors.Arrow;
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(Ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: PicTabDataInfo Click Success.");
        }

        #endregion

        #region Supporting Documents

        /// <summary>
        /// Event to Add Existing Supporting docs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddExisting_Click(object sender, EventArgs e)
        {
            // AddExistingDocs updates the list through ref. The count label and the grid are then
            // rebuilt from it, so both match the list. The finally block puts the cursor back even
            // on error.
            try
            {
                objLog.Debug("CENTRAL: BtnAddExisting Supporting docs Click Started.");
                Cursor = Cursors.WaitCursor;
                mobjSupportinDocs.AddExistingDocs(ref malstSupportingDocuments);
                
                // Show total number of files attached
                lblSupportingDocs.Text = CentralResource.IDS_TotalFilesAttached + malstSupportingDocuments.Count;
                BindDataGrid(malstSupportingDocuments);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally { Cursor = Cursors.Arrow; }
            objLog.Debug("CENTRAL: BtnAddExisting Supporting docs Click Success.");
        }

        /// <summary>
        /// Event to Add New files as Supporting docs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The SupportingDoc is passed by ref, so AddNewDocs may replace mobjSupportinDocs.
                // The loop below therefore reads SupportingDocumentsPath from whatever object
                // comes back.
                mobjSupportinDocs.AddNewDocs(ref mobjSupportinDocs);

                foreach (FileIdDetails objFileIdDetails in mobjSupportinDocs.SupportingDocumentsPath.Values)
                {
                    // A file is added only if no entry has the same FilePath string (exact,
                    // case-sensitive match). This keeps repeat clicks from adding the same file
                    // twice, while earlier entries stay as they were.
                    if (malstSupportingDocuments.Where(x => x.FilePath.Equals(objFileIdDetails.FilePath)).Count() == 0)
                    {
                        malstSupportingDocuments.Add(new FileIdDetails { FilePath = objFileIdDetails.FilePath, FileId = objFileIdDetails.FileId.ToString() });
                    }
                }

                // Show total number of files attached
                lblSupportingDocs.Text = CentralResource.IDS_TotalFilesAttached + malstSupportingDocuments.Count;
                BindDataGrid(malstSupportingDocuments);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// To Bind Supporting docs (facts) to Grid
        /// </summary>
        /// <param name="palsSupportingDocuments"></param>
        private void BindDataGrid(List<FileIdDetails> palsSupportingDocuments)
        {
            objLog.Debug("CENTRAL: Bind grid Supporting docs Started.");
            dgvSuppDocs.Rows.Clear();
            for (int i = 0; i < palsSupportingDocuments.Count; i++)
            {
                string pstrFile = palsSupportingDocuments[i].FilePath.ToString();
                string pstrFileName = GetFileNameFromFileLink(pstrFile);
                // Adds an empty row first; its cells are then set through index i, which is valid
                // only because the grid was cleared above.
                dgvSuppDocs.Rows.Add();
                if (pstrFileName.Length > 0)
                {
                    objLog.Debug("CENTRAL:Supporting doc is file.");
                    dgvSuppDocs.Rows[i].Cells["FileName"].Value = Path.GetFileNameWithoutExtension(pstrFileName);
                    dgvSuppDocs.Rows[i].Cells["Type"].Value = Path.GetExtension(pstrFileName);
                }
                else
                {
                    objLog.Debug("CENTRAL:Supporting doc is Folder.");
                    // Cutting off the final separator lets the same lookup return the folder's own
                    // name instead of an empty string.
                    pstrFileName = GetFileNameFromFileLink(pstrFile.Substring(0, pstrFile.Length - 1));
                    dgvSuppDocs.Rows[i].Cells["FileName"].Value = pstrFileName;
                    dgvSuppDocs.Rows[i].Cells["Type"].Value = "Folder";
                }
                dgvSuppDocs.Rows[i].Cells["FileName"].ToolTipText = pstrFile;
            }
            objLog.Debug("CENTRAL: Bind grid Supporting docs Success.");
        }

        /// <summary>
        /// Initialize Column Headers(Multilingual)
        /// </summary>
        private void InitColumnHeaders()
        {
            // Must run before CreateColumnsForSuppDocs, which uses these texts as the column
            // captions.
            objLog.Debug("CENTRAL : Initialize Column Headers started.");
            _columnHeaders.FileName = CentralResource.IDG_FileName;
            _columnHeaders.Type = CentralResource.IDG_Type;
            objLog.Debug("CENTRAL : Initialize Column Headers Success.");
        }

        /// <summary>
        /// To Create Columns For Supporting Docs Grid
        /// </summary>
        private void CreateColumnsForSuppDocs()
        {
            // Adds the two columns under their key names, gives each its own style, turns off
            // sorting, and splits the width 60/40. Sorting would reorder rows away from the list
            // index that BindDataGrid relies on.
            objLog.Debug("CENTRAL: Creating Columns For SuppDocs Started.");
            dgvSuppDocs.Columns.Add(Columns.FileName, _columnHeaders.FileName);
            dgvSuppDocs.Columns.Add(Columns.Type, _columnHeaders.Type);

            // Apply some cell styles, formats for columns
            dgvSuppDocs.Columns[Columns.FileName].DefaultCellStyle = GetCellStyle(Columns.FileName);
            dgvSuppDocs.Columns[Columns.Type].DefaultCellStyle = GetCellStyle(Columns.Type);

            // Don't allow sorting for DataGridView
            dgvSuppDocs.Columns[Columns.FileName].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSuppDocs.Columns[Columns.Type].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Adjusting Column Width
            dgvSuppDocs.Columns[Columns.FileName].Width = (int)(dgvSuppDocs.Width * .6);
            dgvSuppDocs.Columns[Columns.Type].Width = (int)(dgvSuppDocs.Width * .4);
            objLog.Debug("CENTRAL: Creating Columns For SuppDocs Success.");
        }

        /// <summary>
        /// To Get the Cell Style based on Column Name
        /// </summary>
        /// <param name="pstrColmnName"></param>
        /// <returns></returns>
        private DataGridViewCellStyle GetCellStyle(string pstrColmnName)
        {
            // Both columns share the selection colours. The FileName column gets bold grey text on
            // white; any other name gets regular black text on light blue. Both use an 11-pixel
            // Tahoma font.
            objLog.Debug("CENTRAL: Getting cell style based on Column name Started.");
            DataGridViewCellStyle objCellStyle = new DataGridViewCellStyle();
            // Set some common properties for the cells


            objCellStyle.SelectionBackColor = Color.FromArgb(246, 207, 133);
            objCellStyle.SelectionForeColor = Color.FromArgb(0, 0, 0);
            if (pstrColmnName == Columns.FileName)
            {
                objCellStyle.Font = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);
                objCellStyle.BackColor = Color.FromArgb(255, 255, 255);
                objCellStyle.ForeColor = Color.FromArgb(82, 82, 82);
            }
            else
            {
                objCellStyle.Font = new Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel);
                objCellStyle.BackColor = Color.FromArgb(235, 243, 255);
                objCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            }
            objLog.Debug("CENTRAL: Getting cell style based on Column name Success.");

            return objCellStyle;
        }

        /// <summary>
        /// Moving from supporting docs to the summary needs no validation. The summary labels are
        /// refilled before the panel shows, and the dirty flag is cleared, so later tab jumps skip
        /// validation until the name or destination changes.
        /// </summary>
        private void BtnNext_SuppDoc_Click(object sender, EventArgs e)
        {
            objLog.Debug("CENTRAL: BtnNext of SuppDoc Click Started.");
            Cursor = Cursors.WaitCursor;
            try
            {
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_Summary.ForeColor = SystemColors.ControlText;
                PicTabSummary.BackgroundImage = Properties.Resources.Publish_tab_on;
                FillSummaryData();
                pnlSummary.Visible = true; 
                blnIsDirty = false;
                Text = CentralResource.IDC_SummaryScreen;
                Cursor = Cursors.Arrow;
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + Ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Cursor = Cursors.Arrow;
            }
            objLog.Debug("CENTRAL: BtnNext of SuppDoc Click Success.");
        }

        /// <summary>
        /// Goes back to the data info step without validation. The tab highlights are cleared and
        /// no tab is marked active afterwards.
        /// </summary>
        private void BtnPrevious_SuppDocInfo_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: BtnPrevious of SuppDoc Click Started.");
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                pnlShuttleInfo.Visible = true;
                Text = CentralResource.IDC_DataInfoScreen;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            objLog.Debug("CENTRAL: BtnPrevious of SuppDoc Click Success.");
        }

        /// <summary>
        /// To string of Supporting docs FileIds
        /// </summary>
        /// <returns>;(semicolon) separated string</returns>
        private string GetSupportingDocsString()
        {
            objLog.Debug("CENTRAL: Getting Supporting Docs String Started.");
            string pstrSupportingDocs = string.Empty;
            for (int i = 0, docCount = malstSupportingDocuments.Count; i < docCount; i++)
            {
                pstrSupportingDocs = pstrSupportingDocs + malstSupportingDocuments[i].FileId.ToString() + ";";
            }
            objLog.Debug("CENTRAL: Getting Supporting Docs String Success.");
            return pstrSupportingDocs;
        }

        #endregion

        #region Summary Events

        /// <summary>
        /// Validates only when dirty. If validation fails, the return keeps the current panel and
        /// no step change happens.
        /// </summary>
        private void PicTabSuppDocInfo_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: Pic Tab SuppDocInfo Click Started.");
                if (blnIsDirty)
                {
                    if (!ValidateDataFileInfo())
                    {
                        return;
                    }
                }
                Cursor = Cursors.Hand;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
                picTabSuppDocInfo.BackgroundImage = Properties.Resources.Publish_tab_on;
                pnlSuppDocInfo.Visible = true;
                Text = CentralResource.IDC_SuppDocInfoScreen;
                Cursor = Cursors.Arrow;
                objLog.Debug("CENTRAL: Pic Tab SuppDocInfo Click Success.");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the wizard's values into the summary labels. A name longer than 55 characters
        /// shows its first 55 characters and "..." with no extension; for example, a 60-character
        /// name shows 55 plus "...". A shorter name shows name plus extension. The destination is
        /// cut at 58 characters the same way. Tooltips hold the full texts, and a new ToolTip is
        /// made on each call.
        /// </summary>
        private void FillSummaryData()
        {
            objLog.Debug("CENTRAL: Fill Summary Data Started.");
            ToolTip tooltip = new ToolTip();
            lblSummFileNameDataValue.Text = txtFileName.Text.Length > 55 ? txtFileName.Text.Substring(0, 55) + "..." : txtFileName.Text + lblFileExtension.Text;
            tooltip.SetToolTip(lblSummFileNameDataValue, txtFileName.Text + lblFileExtension.Text);
            lblSummDataDestValue.Text = txtralneDorDest.Text.Length > 58 ? txtralneDorDest.Text.Substring(0, 58) + "..." : txtralneDorDest.Text;
            tooltip.SetToolTip(lblSummDataDestValue, txtralneDorDest.Text);
            lblSummSuppDocValue.Text = lblSupportingDocs.Text;
            objLog.Debug("CENTRAL: Fill Summary Data Success.");
        }

        /// <summary>
        /// Goes back to the data info step from the summary without validation; the tab highlights
        /// are cleared and none is set.
        /// </summary>
        private void LbtnSummDataInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: Link Summary data info clicked Started.");
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                pnlShuttleInfo.Visible = true;
                Text = CentralResource.IDC_DataInfoScreen;
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(Ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: Link Summary data info clicked Success.");
        }

        /// <summary>
        /// Goes back to supporting docs from the summary and highlights that tab, without
        /// validation.
        /// </summary>
        private void LbtnSummSuppDocInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: Link button Summary Supporting doc info clicked Started.");
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
                picTabSuppDocInfo.BackgroundImage = Properties.Resources.Publish_tab_on;
                pnlSuppDocInfo.Visible = true;
                Text = CentralResource.IDC_SuppDocInfoScreen;
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(Ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: Link button Summary Supporting doc info clicked Started.");
        }

        private void BtnPublish_Click(object sender, EventArgs e)
        {
            objLog.Debug("CENTRAL: button submit clicked Started.");
            try
            {
                // Needs login details with a user name; without them the dialog shows a
                // connection-closed message and closes without publishing.
                if (CentralController.Instance.objLoginDetails != null &&!String.IsNullOrEmpty(CentralController.Instance.objLoginDetails.UserName))
                {
                    DataTable dtblNotifyParam = new DataTable();
                    dtblNotifyParam.Columns.Add(new DataColumn("Exception", Type.GetType("System.String")));
                    dtblNotifyParam.Columns.Add(new DataColumn("RunReason", Type.GetType("System.String")));

                    // The two-column table goes out with the CloseWorkBook action, and RunReason
                    // is read from the first row of OutTable. If that row is missing, the indexing
                    // throws, and the catch shows the error and sets DialogResult to No.
                    NotifyActionEventArgs objNotifyActionEventArgs = new NotifyActionEventArgs(null, dtblNotifyParam);
                    mobjDataFileDoc.NotifyAction(Document.EnuAction.CloseWorkBook, objNotifyActionEventArgs);
                    mobjDataFileDoc.RunReason = objNotifyActionEventArgs.OutTable.Rows[0]["RunReason"].ToString();

                    // Trimming before PopulateDataFile keeps surrounding spaces out of the title
                    // and destination. This assignment also raises TextChanged.
                    txtFileName.Text = txtFileName.Text.Trim();
                    //Populate the data file to submit, Zip those files and then upload the file to doc lib
                    PopulateDataFile();

                    Cursor = Cursors.WaitCursor;
                    // SubmitFiles runs on the worker thread. The progress dialog is created and
                    // the completed handler attached before RunWorkerAsync, because SubmitComplete
                    // closes that dialog. ShowDialog blocks here until it does.
                    BackgroundWorker objBGWorker = new BackgroundWorker();
                    objBGWorker.WorkerSupportsCancellation = true;
                    objBGWorker.DoWork += new DoWorkEventHandler(AsyncSubmitMethod);
                    objPublishInProgress = new BackGroundProgressDlg();
                    objPublishInProgress.StrTextMessage = CentralResource.IDS_SubmitCentral;
                    objBGWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SubmitComplete);
                    objBGWorker.RunWorkerAsync();
                    objPublishInProgress.ShowDialog(this);

                    //On completion, Close this dialog box
                    if (mblnSubmitSuccess)
                    {
                        MessageBox.Show(CentralResource.IDM_SubmitRequestSent, CentralResource.IDC_Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.Yes;
                    }
                    Close();
                }
                else
                {
                    MessageBox.Show(CentralResource.IDM_ConnectionClosed, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                }
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(CentralResource.IDC_Error + ": " + Ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.No;
            }
            finally { Cursor = Cursors.Arrow; }
            objLog.Debug("CENTRAL: button submit clicked Success.");
        }

        /// <summary>
        /// Raised when the worker finishes; it closes the progress dialog, which releases
        /// BtnPublish_Click. A non-null Result is the error message set by AsyncSubmitMethod; it is
        /// shown, and the submit is marked as failed.
        /// </summary>
        private void SubmitComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            objLog.Debug("CENTRAL: SubmitComplete Called for " + mobjDataFileDoc.FileDestination);
            objPublishInProgress.Close();
            if (e.Result != null)
            {
                MessageBox.Show(CentralResource.IDC_Error + ": " + e.Result, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                mblnSubmitSuccess = false;
            }
            objLog.Debug("CENTRAL: SubmitComplete Success for " + mobjDataFileDoc.FileDestination);
        }

        /// <summary>
        /// Every exception is caught and turned into e.Result as text, so SubmitComplete, which
        /// checks only Result, reports it.
        /// </summary>
        private void AsyncSubmitMethod(object sender, DoWorkEventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: AsyncSubmitMethod Called for " + mobjDataFileDoc.FileDestination);
                SubmitFiles();
                objLog.Debug("CENTRAL: AsyncSubmitMethod Success for " + mobjDataFileDoc.FileDestination);
            }
            catch (Exception ex)
            {                
                e.Result = ex.Message;
                objLog.Error("CENTRAL :" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Validates only when dirty, then fills and shows the summary and clears the dirty flag,
        /// the same way as Next on the supporting docs step.
        /// </summary>
        private void PicTabSummary_Click(object sender, EventArgs e)
        {
            objLog.Debug("CENTRAL: PicTabSummary click Started.");
            try
            {
                if (blnIsDirty)
                {
                    if (!ValidateDataFileInfo())
                    {
                        return;
                    }
                }
                Cursor = Cursors.Hand;
                MakeAllPanelInvisible();
                SetBackgroundImageOfTabs();
                lblTab_Summary.ForeColor = SystemColors.ControlText;
                PicTabSummary.BackgroundImage = Properties.Resources.Publish_tab_on;
                FillSummaryData();
                pnlSummary.Visible = true;
                blnIsDirty = false;
                Text = CentralResource.IDC_SummaryScreen;
                Cursor = Cursors.Arrow;
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
                MessageBox.Show(Ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: PicTabSummary click Success.");
        }

        /// <summary>
        /// Copies the form values onto the document before upload: title, description, destination
        /// URL (destination joined with name plus extension) and version. When supporting ids
        /// exist, it also stores the id list and a link to the SupportingDocs.aspx page. Exceptions
        /// are only logged, so submit goes on with whatever was set.
        /// </summary>
        private void PopulateDataFile()
        {
            objLog.Debug("CENTRAL: Populate Data File Started.");
            try
            {
                // Actual shuttle file
                string pstrshuttlefilepath = UtilityFunctions.CombineUrl(txtralneDorDest.Text, txtFileName.Text + lblFileExtension.Text);
                mobjDataFileDoc.Title = txtFileName.Text;
                mobjDataFileDoc.FileDescription = txtDescription.Text;
                mobjDataFileDoc.FileDestination = pstrshuttlefilepath;
                mobjDataFileDoc.Version = _dataFileVersion;

                // Supporting documents > Collects all File Ids
                string pstrSuppDocids = GetSupportingDocsString();

                // Supporting documents Property
                string pstrSupportingDocumentPath = string.Empty;
                if (!string.IsNullOrEmpty(pstrSuppDocids))
                {
                    // The link base depends on the authentication type: the application URL for
                    // OnPremise, the service URL for ADFS and any later enum value.
                    mobjDataFileDoc.SupportingDocumentsList = pstrSuppDocids;
                    // Build the link
                    if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremise)
                    {
                        pstrSupportingDocumentPath = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "/_layouts/Talberen.Central/SupportingDocs.aspx");
                      
                    }
                    else if (CentralController.Instance.AuthenticationType >= Constants.Authtype.ADFS)
                    {
                        pstrSupportingDocumentPath = UtilityFunctions.CombineUrl(CentralController.Instance.ServiceURL.ToString(), "/_layouts/Talberen.Central/SupportingDocs.aspx");

                    }

                    string pstransferfileid = string.Empty;
                    // ListID comes from the supporting docs library path, or from the default
                    // supporting-file library path when ParentLib has none.
                    string filepath = mobjSupportinDocs.ParentLib.Path;
                    if (string.IsNullOrEmpty(filepath))
                    {
                        filepath = DocLib.GetDocumentLibPaths(DocLib.EnuFileType.SupportingFile);
                    }
                    pstransferfileid = UtilityFunctions.GetParentDocLibId(filepath);
                    // Both forms carry ListID and the document's UniqueID and end with ", View";
                    // the ADFS form also adds Itemlistid, the library id of the data file's
                    // destination.
                    if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremise)
                    {
                        pstrSupportingDocumentPath = pstrSupportingDocumentPath + "?ListID=" + pstransferfileid + "&ItemId=" + mobjDataFileDoc.UniqueID + ", View";
                    }
                    else if (CentralController.Instance.AuthenticationType >= Constants.Authtype.ADFS)
                    {
                        pstrSupportingDocumentPath = pstrSupportingDocumentPath + "?ListID=" + pstransferfileid + "&ItemId=" + mobjDataFileDoc.UniqueID + "&Itemlistid=" + UtilityFunctions.GetParentDocLibId(mobjDataFileDoc.FileDestination) + ", View";
                    }
                }
                // Stays empty when there are no supporting documents, which clears any earlier
                // link on the document.
                mobjDataFileDoc.SupportingDocuments = pstrSupportingDocumentPath;

                // RunOnErrorTxrName : Set empty
                mobjDataFileDoc.RunOnErrorTxrName = string.Empty;

                objLog.Debug("CENTRAL: Populate Data File Success.");
            }
            catch (Exception Ex)
            {
                objLog.Error("CENTRAL :" + Ex.Message, Ex);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Runs on the worker thread, with both documents, supporting doc first and then the data
        /// file. For OnPremise it builds XML describing them, zips the supporting files and the
        /// data file, and uploads the zip. For ADFS and later types it passes only the document
        /// list to UploadDocOnOffice365. Exceptions go back to AsyncSubmitMethod.
        /// </summary>
        private void SubmitFiles()
        {
            objLog.Debug("CENTRAL : SubmitFiles Started.");
            // A common list of objects to submit
            List<Document> pobjDocuments = new List<Document>();

            // Hashtable containing filepaths to upload, using CentralZipDoc object
            Hashtable pobjFilestoUpload = new Hashtable();

            // Zip object
            CentralZipDoc objZip = new CentralZipDoc();

            // Add all docs for submit
            pobjDocuments.Add(mobjSupportinDocs);
            pobjDocuments.Add(mobjDataFileDoc);

            // Add supporting files path (local path)
            pobjFilestoUpload = mobjSupportinDocs.GetFilesPath(false);

            // Add current datafile path (actual datafile, which should be in UserTemp)
            pobjFilestoUpload.Add(mobjDataFileDoc.FileDestination, mobjDataFileDoc.FileName);

            // Open the current Data File for operations
            objZip.Open(null);

            //In case of Windows - Creating XML and Zip the file, then publish
            if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremise)
            {
                objZip.CreateXMLForUpload(pobjDocuments);
                objZip.ZipFiles(pobjFilestoUpload);
                objZip.UploadDoc(); // upload the data file into server.
            }

            else if (CentralController.Instance.AuthenticationType >= Constants.Authtype.ADFS)
            {
                //In Office365 - PUT
                objZip.UploadDocOnOffice365(pobjDocuments);
            }

            objLog.Debug("CENTRAL :Publish success.");
        }

        /// <summary>
        /// Returns the text after the last backslash, or after the last slash when there is no
        /// backslash. Any backslash wins over later slashes. A path ending in its separator gives
        /// an empty string, and a path with neither separator comes back whole, because
        /// Substring(0) is used.
        /// </summary>
        private string GetFileNameFromFileLink(string pstrFileName)
        {
            objLog.Debug("CENTRAL: Get FileName From FileLink Started.");
            string fileName = pstrFileName;
            int index = fileName.LastIndexOf("\\");
            if (index == -1)
            {
                index = fileName.LastIndexOf("/");
            }
            fileName = fileName.Substring(index + 1);
            objLog.Debug("CENTRAL: Get FileName From FileLink Success.");
            return fileName;
        }

        #endregion

        /// <summary>
        /// Clears every tab image and resets every tab label colour. Callers then set one tab's
        /// image, so only that image marks the active step, since the label colour is the same for
        /// all tabs.
        /// </summary>
        private void SetBackgroundImageOfTabs()
        {
            objLog.Debug("CENTRAL: Setting Background Image Of Tabs: Started.");
            picTabDataInfo.BackgroundImage = null;
            picTabSuppDocInfo.BackgroundImage = null;
            PicTabSummary.BackgroundImage = null;
            lblTab_DataInfo.ForeColor = SystemColors.ControlText;
            lblTab_SuppDocInfo.ForeColor = SystemColors.ControlText;
            lblTab_Summary.ForeColor = SystemColors.ControlText;
            objLog.Debug("CENTRAL: Setting Background Image Of Tabs : Success.");
        }

        /// <summary>
        /// Hides all three step panels; each caller then shows one, so only one step is visible at
        /// a time.
        /// </summary>
        private void MakeAllPanelInvisible()
        {
            objLog.Debug("CENTRAL: Make All Panel Invisible: Started.");
            pnlShuttleInfo.Visible = false;
            pnlSuppDocInfo.Visible = false;
            pnlSummary.Visible = false;
            objLog.Debug("CENTRAL: Make All Panel Invisible: Success.");
        }

       
    }
}
