/*
 * Presents a browser for online templates. On load it fills the type combo and image list for the
 * product, then a one-shot timer runs the service extraction on a worker delegate while a progress
 * dialog keeps messages flowing, and fills the category list from the static CategoryDataTable.
 * Choosing a category or a type filters TemplateDataTable into the template list, and choosing a
 * template shows its properties and up to three collateral links from ColateralDataTable. Create,
 * double-click or Enter downloads the chosen file: script text goes out through OpenScript, and
 * Excel files are saved through a dialog and then opened with OpenTemplate. Hosts track busy
 * state, status text and exit through the EnableDisableControl, UpdateMessageStatus and
 * ChangeState events.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OnlineTemplateClient.Resource;

namespace OnlineTemplateClient
{
    /// <summary>
    /// Class which represents the template control
    /// </summary>
    public partial class TemplatesUserControl : UserControl
    {
        #region Private Members
        /// <summary>
        /// Selected Category
        /// </summary>
        string mstrSelectedCategory = string.Empty;
        /// <summary>
        /// Data file path
        /// </summary>
        string mstrDataFilePath = string.Empty;
        /// <summary>
        /// To hold template description
        /// </summary>
        string mstrTemplateDescription = string.Empty;
        #endregion
        #region Delegates
        /// <summary>
        /// delegate for enabling/ disabling the control
        /// </summary>
        /// <param name="IsDisable"></param>
        public delegate void EnableDisableControlHandler(bool IsDisable);
        /// <summary>
        /// Event for enabling/ disabling the control
        /// </summary>
        public static event EnableDisableControlHandler EnableDisableControl;
        /// <summary>
        /// Delegate for Updating Status
        /// </summary>
        /// <param name="pstrStatusMessage"></param>
        public delegate void UpdateMessagehandler(string pstrStatusMessage);
        /// <summary>
        /// Event for updating status
        /// </summary>
        public event UpdateMessagehandler UpdateMessageStatus;
        /// <summary>
        /// Delegate for opening online script
        /// </summary>
        /// <param name="strScriptData"></param>
        public delegate void OnlineScripHandler(string strScriptData, string strDataFile);
        /// <summary>
        /// Event for opening online script
        /// </summary>
        public event OnlineScripHandler OpenScript;
        /// <summary>
        /// Delegate for launching user control
        /// </summary>
        private delegate void LaunchUserControl();
        /// <summary>
        /// Delegate for downloading file data
        /// </summary>
        /// <param name="ID"></param>
        private delegate byte[] DownloadFileData(int ID);
        /// <summary>
        /// Signature of the ChangeState event, which takes no arguments; ExitButton_Click is the
        /// only place in this class that raises it.
        /// </summary>
        public delegate void ChangeStateHandler();

        /// <summary>
        /// Event to hadle back 
        /// </summary>
        public event ChangeStateHandler ChangeState;
        #endregion
        #region Properties
        /// <summary>
        /// Static, so every instance of this control reads the same table.
        /// CategoryListView_SelectedIndexChanged, TemplatesListView_SelectedIndexChanged and
        /// CreateButton_Click all look rows up here with filter strings on CategoryId and FileId.
        /// </summary>
        public static DataTable TemplateDataTable { get; set; }
        /// <summary>
        /// Also static and shared. Category list items are added in the order of its rows, so a
        /// list index is used directly as a row index.
        /// </summary>
        public static DataTable CategoryDataTable { get; set; }
        /// <summary>
        /// Static collateral table, looked up by FileId to fill the link labels and by ColletralId
        /// when one is clicked. Unlike the other two tables, ProgressBarTimer_Tick never checks it
        /// for null.
        /// </summary>
        public static DataTable ColateralDataTable { get; set; }
        #endregion
        /// <summary>
        /// Service wrapper built in the public constructor. It does the extraction and the
        /// downloads, and it carries ErrorMessage, which is shown after a failure.
        /// </summary>
        TemplateInfo mobjTemplateInfo = null;
        /// <summary>
        /// Reassigned by each blocking wait. It holds the progress dialog that stays visible while
        /// a worker delegate runs.
        /// </summary>
        DownloadProgressDialog mobjfrmShowDownloadProgress = null;
        /// <summary>
        /// Product chosen by the host. It decides which image and combo entry Load adds, which
        /// FileTypeId combo index 0 filters on, and the name that appears in status text.
        /// </summary>
        WinOnlineTemplateService.CommonenumProductId menuProductId;
        /// <summary>
        /// Built in Load. Index 0 is always the Excel image; index 1 exists only for the Query and
        /// Transaction products.
        /// </summary>
        ImageList mobjControlImageList = null;
        /// <summary>
        /// constructor
        /// </summary>
        public TemplatesUserControl(WinOnlineTemplateService.CommonenumProductId penuProductId, string pstrDataFilePath, Color pColor)
            : this()
        {
            // Stored before the control is shown, because the Load handler reads it to build the
            // image list and the combo items.
            menuProductId = penuProductId;
            // Used only as the starting folder of the Save As dialog in
            // CheckDataTemplateForDownload.
            mstrDataFilePath = pstrDataFilePath;
            // Created after the product id is set, so the wrapper is built for the same product.
            mobjTemplateInfo = new TemplateInfo(menuProductId);
        }

        /// <summary>
        /// Load user control function
        /// Caller calls to load data for user control
        /// </summary>
        public void LoadUserControlData()
        {
            // Only arms the one-shot timer. The real loading runs in ProgressBarTimer_Tick on the
            // next tick, so a call from Load returns at once and the control can finish appearing
            // first.
            this.ProgressBarTimer.Enabled = true;
            this.ProgressBarTimer.Start();
        }


        /// <summary>
        /// Private designer constructor. The public constructor chains to it so that
        /// InitializeComponent runs before the product fields are set.
        /// </summary>
        private TemplatesUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// TemplatesUserControl Load Event
        /// </summary>
        private void TemplatesUserControl_Load(object sender, EventArgs e)
        {
            // Raises the static event with true, so subscribers treat the control as busy until
            // ProgressBarTimer_Tick's finally raises it with false.
            DisableControls(true);
            this.TitlePropertyLabel.Text = string.Empty;
            this.AuthorPropertyLabel.Text = string.Empty;
            this.DescriptionPropertyLabel.Text = string.Empty;
            this.GroupLabel.Text = string.Empty;
            this.DatePropertyLabel.Text = string.Empty;
            this.SizePropertyLabel.Text = string.Empty;
            this.DownloadTimeLabel.Text = string.Empty;
            // Hidden until a selected template has collateral rows.
            this.ColateralGroupBox.Visible = false;
            mobjControlImageList = new ImageList();

            // The order of adding matters: TemplatesListView_SelectedIndexChanged's caller gives
            // Excel templates ImageIndex 0 and all other templates ImageIndex 1.
            mobjControlImageList.Images.Add(OnlineTemplateClient.Properties.Resources.Excel_Template);
            if (menuProductId == WinOnlineTemplateService.CommonenumProductId.Query)
            {
                mobjControlImageList.Images.Add(OnlineTemplateClient.Properties.Resources.Query);
            }
            else if (menuProductId == WinOnlineTemplateService.CommonenumProductId.Transaction)
            {
                mobjControlImageList.Images.Add(OnlineTemplateClient.Properties.Resources.Transaction);
            }

            // For Transaction, Query or Direct the combo gets three entries: product scripts at 0,
            // Excel at 1 and All at 2. These indices match the switch in
            // CategoryListView_SelectedIndexChanged.
            switch (menuProductId)
            {
                case WinOnlineTemplateService.CommonenumProductId.Transaction:
                    TemplateTypeCombo.Items.Add(OnlineTemplateClientResources.IDS_TransactionScripts);
                    break;
                case WinOnlineTemplateService.CommonenumProductId.Query:
                    TemplateTypeCombo.Items.Add(OnlineTemplateClientResources.IDS_QueryScripts);
                    break;
                case WinOnlineTemplateService.CommonenumProductId.Direct:
                    TemplateTypeCombo.Items.Add(OnlineTemplateClientResources.IDS_DirectScripts);
                    break;
            }
            TemplateTypeCombo.Items.Add(OnlineTemplateClientResources.IDS_ExcelTemplates);
            TemplateTypeCombo.Items.Add(OnlineTemplateClientResources.IDS_All);
            // Starts loading only after the combo has items, because the tick sets SelectedIndex
            // to 2.
            this.LoadUserControlData();
        }

        /// <summary>
        /// enable disable controls
        /// </summary>
        /// <param name="pblnDisable"></param>
        void DisableControls(Boolean pblnDisable)
        {
            // Static event, so it reaches every subscriber no matter which instance of the control
            // raises it.
            if (EnableDisableControl != null)
                EnableDisableControl(pblnDisable);
        }

        /// <summary>
        /// Timer tick event to load all categories and templates
        /// </summary>
        private void ProgressBarTimer_Tick(object sender, EventArgs e)
        {
            // Runs once for each LoadUserControlData call. It stops its own timer before it does
            // any work.
            string strStatus = string.Empty;
            try
            {
                // Disables the whole control so the user can't act on it while
                // Application.DoEvents keeps the UI responsive below.
                this.Enabled = false;
                //Update status as started downloading category data
                strStatus = OnlineTemplateClientResources.IDS_DownloadingCategory;
                UpdateStatus(strStatus);
                this.ProgressBarTimer.Stop();
                this.ProgressBarTimer.Enabled = false;

                // Runs the extraction on a thread-pool thread through the delegate's BeginInvoke,
                // so the network work stays off the UI thread.
                LaunchUserControl objdelDataExtract = new LaunchUserControl(mobjTemplateInfo.ExtractDataFromService);
                // No callback is given. Completion is found by polling IsCompleted in the loop
                // below.
                IAsyncResult objIAsyncResult = objdelDataExtract.BeginInvoke(null, null);
                //display download progress dialog         
                using (mobjfrmShowDownloadProgress = new DownloadProgressDialog())
                {
                    // A modeless Show, so the polling loop below keeps running while the dialog is
                    // visible.
                    mobjfrmShowDownloadProgress.Show(this);
                    //Wait For Thread To Complete The Task If Not Completed
                    while (!objIAsyncResult.IsCompleted)
                    {
                        //Processor do events
                        Application.DoEvents();
                    }
                    // EndInvoke, called after this, rethrows any exception from the worker thread,
                    // and the catch block below turns it into a message box.
                    mobjfrmShowDownloadProgress.Close();
                    //End Async Process Call
                    objdelDataExtract.EndInvoke(objIAsyncResult);
                }
                //checking whether the template data available are not in the data source
                if (CategoryDataTable == null || TemplateDataTable == null)
                {
                    //show error message 
                    MessageBox.Show(
                        OnlineTemplateClientResources.IDM_ErrorOccuredINDataExtract + Environment.NewLine + mobjTemplateInfo.ErrorMessage,
                        OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cleared after being shown so a later failure message doesn't carry this
                    // text. The return still runs the finally block, which re-enables the control.
                    mobjTemplateInfo.ErrorMessage = string.Empty;
                    return;
                }
                // Clears the list so that a repeated LoadUserControlData call doesn't add the
                // categories twice.
                CategoryListView.Items.Clear();

                //clear getting category data status
                strStatus = string.Empty;
                UpdateStatus(strStatus);

                // Adds rows in table order. This keeps list index equal to row index, which
                // CategoryListView_SelectedIndexChanged depends on when it reads CategoryID.
                for (int intCategory = 0; intCategory < CategoryDataTable.Rows.Count; intCategory++)
                {
                    CategoryListView.Items.Add(CategoryDataTable.Rows[intCategory]["CategoryName"].ToString());
                }
                //Selecting 1st category by default
                if (CategoryListView.Items.Count > 0)
                {
                    // Selecting here fires CategoryListView_SelectedIndexChanged. The combo index
                    // is still -1 at that point, so that first pass lists all templates of the
                    // category.
                    CategoryListView.Items[0].Selected = true;
                    // Also set by the selection handler. It is assigned here directly as well, so
                    // the value is known right after the loop.
                    mstrSelectedCategory = CategoryListView.Items[0].Text;
                }
                // Selecting last index of TemplateTypeCombo
                TemplateTypeCombo.SelectedIndex = 2;
                // Lets the repopulation that the combo change just triggered paint before Refresh.
                Application.DoEvents();
                this.Refresh();
            }
            catch (Exception objException)
            {
                // Catches exceptions, including ones rethrown by EndInvoke, and shows them in a
                // message box instead of letting them leave the timer event.
                MessageBox.Show(objException.Message, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, on failure and on the early return alike, so the control and
                // its host never stay disabled after a load attempt.
                this.Enabled = true;
                DisableControls(false);
                //clear status
                strStatus = string.Empty;
                UpdateStatus(strStatus);
            }
        }

        /// <summary>
        /// update status
        /// </summary>
        /// <param name="pstrStatus"></param>
        void UpdateStatus(string pstrStatus)
        {
            // The status text goes out only through the event. With no subscriber, the message is
            // dropped.
            if (UpdateMessageStatus != null)
                UpdateMessageStatus(pstrStatus);
        }

        /// <summary>
        /// selected index changed 
        /// </summary>
        private void CategoryListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when nothing is selected. This also covers the deselect event that the
            // ListView raises between two selections.
            if (this.CategoryListView.SelectedIndices.Count > 0)
            {
                // Saved so that GroupLabel can show the category even when it has no templates.
                mstrSelectedCategory = CategoryListView.Items[CategoryListView.SelectedIndices[0]].Text;
                TemplatesListView.Items.Clear();
                // Reads the row at the list's index. This relies on the category list having been
                // filled in CategoryDataTable row order.
                string strcategoryID = CategoryDataTable.Rows[CategoryListView.SelectedIndices[0]]["CategoryID"].ToString();
                DataRow[] lobjCategoryRow;
                // Index 0 keeps this product's script type, index 1 keeps Excel, and -1 or 2 keep
                // every file type. For example, with index 1 and category 7, the filter is
                // "CategoryId='7' AND FileTypeId= '<Excel value>'".
                switch (this.TemplateTypeCombo.SelectedIndex)
                {
                    case 0:
                        lobjCategoryRow = TemplateDataTable.Select("CategoryId='" + strcategoryID + "' AND FileTypeId= '" + (int)menuProductId + "'");
                        break;
                    case 1:
                        lobjCategoryRow = TemplateDataTable.Select("CategoryId='" + strcategoryID + "' AND FileTypeId= '" + (int)WinOnlineTemplateService.CommonUploaFileType.Excel + "'");
                        break;
                    default:
                        lobjCategoryRow = TemplateDataTable.Select("CategoryId='" + strcategoryID + "'");
                        break;
                }
                // Assigned on each pass; the image list itself is the one built once in Load.
                TemplatesListView.SmallImageList = mobjControlImageList;
                for (int inTemplate = 0; inTemplate < lobjCategoryRow.Length; inTemplate++)
                {
                    // The list was cleared above, so the item just added is at index inTemplate.
                    // That lets the next lines address it by that index.
                    TemplatesListView.Items.Add(lobjCategoryRow[inTemplate]["TemplateFileName"].ToString());

                    // Excel rows take image 0 and every other type takes image 1, matching the
                    // order in which Load added the images.
                    if ((WinOnlineTemplateService.CommonUploaFileType)lobjCategoryRow[inTemplate]["FileTypeId"] == WinOnlineTemplateService.CommonUploaFileType.Excel)
                    {
                        TemplatesListView.Items[inTemplate].ImageIndex = 0;
                    }
                    else
                    {
                        TemplatesListView.Items[inTemplate].ImageIndex = 1;
                    }
                    // The FileId is kept as the item's Tag. Later handlers unbox it with an (int)
                    // cast, so the column must hold Int32 values.
                    TemplatesListView.Items[inTemplate].Tag = lobjCategoryRow[inTemplate]["FileId"];
                }
                // Hidden first; it shows again only when the template selected below has
                // collateral rows.
                ColateralGroupBox.Visible = false;
                if (TemplatesListView.Items.Count > 0)
                {
                    // Selecting the first template fires TemplatesListView_SelectedIndexChanged,
                    // which fills the property labels.
                    TemplatesListView.Items[0].Selected = true;
                }
                else
                {
                    // With no templates, the properties panel is cleared so it doesn't show the
                    // previous category's template, while the group still names the chosen
                    // category.
                    this.TitlePropertyLabel.Text = string.Empty;
                    this.DescriptionPropertyLabel.Text = string.Empty;
                    TemplateControlToolTip.SetToolTip(this.DescriptionPropertyLabel, string.Empty);
                    this.AuthorPropertyLabel.Text = string.Empty;
                    this.GroupLabel.Text = mstrSelectedCategory;
                    this.DatePropertyLabel.Text = string.Empty;
                    this.SizePropertyLabel.Text = string.Empty;
                    // Cleared so that clicking the description label opens no dialog.
                    mstrTemplateDescription = string.Empty;
                }
            }
        }

        /// <summary>
        /// Event is fired once user selects query or trasaction or excel
        /// </summary>
        private void TemplateTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            //rebind the category data on selection of templgate and product
            this.CategoryListView_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// selected index changed 
        /// </summary>
        private void TemplatesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the category handler, this skips the deselect event raised between two
            // selections.
            if (TemplatesListView.SelectedItems != null && TemplatesListView.SelectedItems.Count > 0)
            {
                // Unboxes the FileId stored as Tag by CategoryListView_SelectedIndexChanged.
                int id = (int)TemplatesListView.SelectedItems[0].Tag;

                DataRow[] lobjSelectedRow = TemplateDataTable.Select("FileId='" + id.ToString() + "'");
                if (lobjSelectedRow.Length > 0)
                {
                    mstrTemplateDescription = lobjSelectedRow[0]["FileDescription"].ToString();
                    // Long descriptions are cut to fit. A 50-character text becomes its first 38
                    // characters plus "...", which is 41 characters, and a tooltip points the user
                    // to the full text that clicking the label shows.
                    if (mstrTemplateDescription.Length > 40)
                    {
                        this.DescriptionPropertyLabel.Text = mstrTemplateDescription.Substring(0, 38) + "...";
                        TemplateControlToolTip.SetToolTip(this.DescriptionPropertyLabel, OnlineTemplateClientResources.IDT_ToolTipForDescription);
                    }
                    else
                    {
                        this.DescriptionPropertyLabel.Text = mstrTemplateDescription;
                        // Removes any tooltip left over from an earlier long description.
                        TemplateControlToolTip.SetToolTip(this.DescriptionPropertyLabel, string.Empty);
                    }
                    this.TitlePropertyLabel.Text = lobjSelectedRow[0]["Title"].ToString();
                    this.AuthorPropertyLabel.Text = lobjSelectedRow[0]["Author"].ToString();
                    this.GroupLabel.Text = mstrSelectedCategory;
                    this.DatePropertyLabel.Text = lobjSelectedRow[0]["UploadDate"].ToString();
                    // The raw FileSize value is followed by the unit string from the resources.
                    this.SizePropertyLabel.Text = lobjSelectedRow[0]["FileSize"].ToString() + " " + OnlineTemplateClientResources.IDS_FileSize;
                }
                // Collateral is matched on the same FileId, so a template can have any number of
                // collateral rows.
                DataRow[] lobjCollateralSelectedRow = ColateralDataTable.Select("FileId='" + TemplatesListView.SelectedItems[0].Tag + "'");
                if (lobjCollateralSelectedRow.Length > 0)
                {
                    ColateralGroupBox.Visible = true;
                    // All three links are reset to disabled and hidden first, so none of them
                    // keeps text from the previously selected template.
                    LinkLabel1.Enabled = false;
                    LinkLabel2.Enabled = false;
                    LinkLabel3.Enabled = false;

                    LinkLabel1.Visible = false;
                    LinkLabel2.Visible = false;
                    LinkLabel3.Visible = false;

                    // Fills the links in order. For example, two collateral rows show LinkLabel1
                    // and LinkLabel2 and leave LinkLabel3 hidden.
                    Label[] lobjlabels = new Label[] { LinkLabel1, LinkLabel2, LinkLabel3 };

                    for (int i = 0; i < lobjCollateralSelectedRow.Length; i++)
                    {
                        // There are only three labels, so the loop ends once a fourth row is
                        // reached.
                        if (i == 3)
                            return;

                        lobjlabels[i].Visible = true;
                        lobjlabels[i].Enabled = true;
                        lobjlabels[i].Text = lobjCollateralSelectedRow[i]["ColletralText"].ToString();
                        // The ColletralId is kept as a string Tag. LinkLabel1_MouseClick parses it
                        // back, and treats a value of zero or less as no link.
                        lobjlabels[i].Tag = lobjCollateralSelectedRow[i]["ColletralId"].ToString();
                    }
                }
                else
                {
                    ColateralGroupBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// download file and open the file
        /// </summary>
        private void CreateButton_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can close it on every path.
            StreamReader objStreamReader = null;
            // Without a selected template the click does nothing. This also applies to the
            // double-click and Enter paths, which call this handler directly.
            if (TemplatesListView.SelectedItems.Count > 0)
            {
                try
                {
                    DisableControls(true);

                    // Disabling the control while the progress dialog pumps messages stops a
                    // second click from starting another download.
                    this.Enabled = false;
                    int id = (int)TemplatesListView.SelectedItems[0].Tag;

                    DataRow[] lobjSelectedRow = TemplateDataTable.Select("FileId='" + id + "'");
                    // The early return still runs finally, which re-enables the control.
                    if (lobjSelectedRow.Length <= 0)
                        return;

                    DataRow objDatarow = lobjSelectedRow[0];

                    // Excel files go through the save-and-open flow. Every other file type is
                    // treated as script text and is handed to the host directly.
                    if ((WinOnlineTemplateService.CommonUploaFileType)objDatarow["FileTypeId"] == WinOnlineTemplateService.CommonUploaFileType.Excel)
                    {
                        string strFileName = objDatarow["TemplateFileName"].ToString();
                        this.CheckDataTemplateForDownload(id, strFileName);
                    }
                    else
                    {
                        //script template file
                        this.UpdateStatus(string.Format(OnlineTemplateClientResources.IDS_DownloadScript,
                            menuProductId.ToString().ToUpper()));
                        // Kept disabled during the blocking download. The finally block turns it
                        // back on even when the download returns null.
                        ExitButton.Enabled = false;
                        // false selects DownloadTemplateFile. A null result means the download
                        // failed, and the wrapper's ErrorMessage explains why.
                        byte[] objTemplateFile = DownloadFile(id, false);
                        if (objTemplateFile == null)
                        {
                            //show error message 
                            UpdateStatus(string.Empty);
                            MessageBox.Show(OnlineTemplateClientResources.IDM_NoScriptFound + Environment.NewLine + mobjTemplateInfo.ErrorMessage,
                                OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // StreamReader's default detection picks the encoding from a byte-order
                        // mark and falls back to UTF-8.
                        objStreamReader = new StreamReader(new MemoryStream(objTemplateFile));
                        string lstrScripData = objStreamReader.ReadToEnd();
                        ExitButton.Enabled = true;
                        // An empty script is silently skipped and not passed to the host.
                        if (!string.IsNullOrEmpty(lstrScripData))
                        {
                            this.UpdateStatus(string.Format(OnlineTemplateClientResources.IDS_OpeningScript,
                                menuProductId.ToString().ToUpper()));
                            //open script file
                            this.OpenScriptFile(lstrScripData, string.Empty);
                        }
                    }
                }
                catch (Exception objexception)
                {
                    // Any failure, such as the Tag cast or a worker exception rethrown by
                    // EndInvoke, is reported here, and finally still restores the UI.
                    MessageBox.Show(objexception.Message, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Closing the reader also disposes the MemoryStream it wraps.
                    if (objStreamReader != null)
                    {
                        objStreamReader.Close();
                        objStreamReader.Dispose();
                        objStreamReader = null;
                    }
                    ExitButton.Enabled = true;
                    DisableControls(false);
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// open script file
        /// </summary>
        /// <param name="pstrScriptData"></param>
        void OpenScriptFile(string pstrScriptData, string pstrDataFile)
        {
            // Passes the script text and a data-file path to the host. Script templates send an
            // empty path; Excel templates send the path the file was saved to.
            if (OpenScript != null)
                OpenScript(pstrScriptData, pstrDataFile);
        }

        /// <summary>
        /// Downloads selected file
        /// </summary>
        byte[] DownloadFile(int pintId, bool pblnCollateralData)
        {
            // Stays null if the service returns nothing. Callers check for null before using the
            // result.
            byte[] barrFile = null;
            //get the template file data
            if (!pblnCollateralData)
            {
                // Both branches run the same blocking pattern and differ only in which
                // TemplateInfo download method the delegate wraps.
                DownloadFileData objDownloadFile = new DownloadFileData(mobjTemplateInfo.DownloadTemplateFile);
                // Runs the download on a thread-pool thread while the UI thread polls below.
                IAsyncResult objIAsyncResult = objDownloadFile.BeginInvoke(pintId, null, null);
                //display download progress dialog            
                using (mobjfrmShowDownloadProgress = new DownloadProgressDialog())
                {
                    // Modeless, so the polling loop keeps running and the dialog keeps repainting
                    // through DoEvents.
                    mobjfrmShowDownloadProgress.Show(this);
                    //Wait For Thread To Complete The Task If Not Completed
                    while (!objIAsyncResult.IsCompleted)
                    {
                        //Processor do events
                        Application.DoEvents();
                    }
                    // The dialog closes before EndInvoke, so if EndInvoke rethrows a worker
                    // exception, the dialog is already gone when the caller shows its message box.
                    mobjfrmShowDownloadProgress.Close();
                    //End Async Process Call
                    barrFile = objDownloadFile.EndInvoke(objIAsyncResult);
                }
            }
            else
            {
                //get the collataral file data
                DownloadFileData objDownloadFile = new DownloadFileData(mobjTemplateInfo.DownloadCollateralFile);
                // The collateral branch passes the collateral id, not a FileId, to
                // DownloadCollateralFile.
                IAsyncResult objIAsyncResult = objDownloadFile.BeginInvoke(pintId, null, null);
                //display download progress dialog            
                using (mobjfrmShowDownloadProgress = new DownloadProgressDialog())
                {
                    // Same modeless progress display as the template branch.
                    mobjfrmShowDownloadProgress.Show(this);
                    //Wait For Thread To Complete The Task If Not Completed
                    while (!objIAsyncResult.IsCompleted)
                    {
                        //Processor do events
                        Application.DoEvents();
                    }
                    // Closed before EndInvoke collects the result or rethrows.
                    mobjfrmShowDownloadProgress.Close();
                    //End Async Process Call
                    barrFile = objDownloadFile.EndInvoke(objIAsyncResult);
                }
            }
            // The result is either the file's bytes or null. Nothing is written to disk here.
            return barrFile;
        }


        /// <summary>
        /// Double-click reuses the Create logic. That handler ignores its sender and args, so
        /// passing null is enough.
        /// </summary>
        private void TemplatesListView_DoubleClick(object sender, EventArgs e)
        {
            // Acts on the current selection, which the double-click has just set.
            this.CreateButton_Click(null, null);
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, the exit button does nothing.
            if (ChangeState != null)
            {
                ChangeState();
            }
        }

        /// <summary>
        /// Opens a modal dialog with the full description, the only place a truncated text can be
        /// read whole.
        /// </summary>
        private void DescriptionPropertyLabel_Click(object sender, EventArgs e)
        {
            // An empty description, such as after picking a category with no templates, opens no
            // dialog.
            if (!string.IsNullOrEmpty(mstrTemplateDescription))
            {
                TemplateDescriptionDialog frmTemplateDes = new TemplateDescriptionDialog();
                frmTemplateDes.Description = mstrTemplateDescription;
                frmTemplateDes.ShowDialog();
            }
        }

        /// <summary>
        /// CategoryListView has OwnerDraw on, so every category tile is painted here.
        /// </summary>
        private void CategoryListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            try
            { 
                System.Drawing.SolidBrush lobjOrangeBrush = new System.Drawing.SolidBrush(Color.FromArgb(246, 207, 133));
                // Selected or focused tiles get the fixed-colour brush, and all others get a white
                // background.
                if ((e.State & ListViewItemStates.Selected) != 0 || (e.State & ListViewItemStates.Focused) != 0)
                {
                    e.Graphics.FillRectangle(lobjOrangeBrush, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
                }
                // Draws the item text within the tile bounds using an 11-pixel Tahoma font.
                e.Graphics.DrawString(CategoryListView.Items[e.Item.Index].Text, new System.Drawing.Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel), System.Drawing.Brushes.Black, e.Bounds, System.Drawing.StringFormat.GenericDefault);
                // The focus rectangle is drawn after the text, so it stays on top of the fill.
                e.DrawFocusRectangle();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Keeps each category tile as wide as the list so that categories stack one per row.
        /// </summary>
        private void TemplatesUserControl_Resize(object sender, EventArgs e)
        {
            // The tile width is the list width minus 4, and the designer's height of 20 is kept.
            // For example, a 172-pixel list gives 168-pixel tiles.
            this.CategoryListView.TileSize = new Size(this.CategoryListView.Width - 4, this.CategoryListView.TileSize.Height);
        }

        /// <summary>
        /// Saves an Excel template to a path the user picks and then opens it with OpenTemplate.
        /// The file extension is kept from the server's file name.
        /// </summary>
        private void CheckDataTemplateForDownload(int intFileID, string strFileName)
        {
            // The original extension is kept apart because the dialog's file name gets the name
            // without it.
            string lstrExtension = Path.GetExtension(strFileName);
            //Taking filename without extension
            strFileName = Path.GetFileNameWithoutExtension(strFileName);
            using (SaveFileDialog objSaveFileDialog = new SaveFileDialog())
            {
                objSaveFileDialog.FileName = strFileName;
                objSaveFileDialog.InitialDirectory = mstrDataFilePath;
                //Setting filter options for save as dialog.
                objSaveFileDialog.Filter = "Excel Workbook (*.xlsx)| *.xlsx|Excel Macro-Enabled (*.xlsm)| *.xlsm|Excel Template (*.xltx)| *.xltx|Excel 97-2003 (*.xls)| *.xls";
                // FilterIndex counts from 1 in the filter list above. For example, "Budget.xlsm"
                // gives ".XLSM" and index 2, and an unlisted extension falls back to index 1.
                switch (lstrExtension.ToUpperInvariant())
                {
                    case ".XLSM":
                        objSaveFileDialog.FilterIndex = 2;
                        break;
                    case ".XLTX":
                        objSaveFileDialog.FilterIndex = 3;
                        break;
                    case ".XLS":
                        objSaveFileDialog.FilterIndex = 4;
                        break;
                    default:
                        objSaveFileDialog.FilterIndex = 1;
                        break;
                }
                // Cancelling the dialog ends the method without downloading anything.
                if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //update the file path
                    strFileName = objSaveFileDialog.FileName;

                    string lstrStatus = string.Empty;
                    // The saved name must keep the server file's extension, ignoring case. For
                    // example, a ".xls" template saved as "Book.xlsx" shows an error and is not
                    // downloaded.
                    if (Path.GetExtension(strFileName).Equals(lstrExtension, StringComparison.InvariantCultureIgnoreCase))
                    {
                        //Updating Status as started downloading template.
                        lstrStatus = OnlineTemplateClientResources.IDS_DownloadFile;
                        UpdateStatus(lstrStatus);
                    }
                    else
                    {
                        //The filename should be of any proper file type.
                        MessageBox.Show(string.Format(OnlineTemplateClientResources.IDM_SelectProperSaveType, lstrExtension),
                       OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Lets the closed Save dialog and the new status text paint before the
                    // blocking download starts.
                    Application.DoEvents();
                    // Downloads through the template branch, using the same FileId that Create
                    // used.
                    byte[] bytfile = DownloadFile(intFileID, false);
                    if (bytfile == null)
                    {
                        //show error message                
                        UpdateStatus(string.Empty);
                        MessageBox.Show(OnlineTemplateClientResources.IDM_NoScriptFound + Environment.NewLine + mobjTemplateInfo.ErrorMessage,
                        OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Writes the whole file in one call and replaces any file at that path.
                    File.WriteAllBytes(strFileName, bytfile);

                    // OpenTemplate is given the saved path; ScriptData is read once its modal
                    // dialog has closed.
                    using (OpenTemplate objOpenTemplate = new OpenTemplate(menuProductId))
                    {
                        objOpenTemplate.FileName = strFileName;
                        // Only the Query product attaches collateral, and it uses the first
                        // matching row's ColletralId.
                        if (menuProductId == WinOnlineTemplateService.CommonenumProductId.Query)
                        {
                            DataRow[] lobjCollateralSelectedRow = ColateralDataTable.Select("FileId='" + intFileID + "'");
                            if (lobjCollateralSelectedRow != null && lobjCollateralSelectedRow.Length > 0)
                            {
                                // Unboxes the ColletralId column, so that column must hold Int32
                                // values.
                                objOpenTemplate.CollateralId = (int)lobjCollateralSelectedRow[0]["ColletralId"];
                            }
                        }
                        lstrStatus = string.Empty;
                        UpdateStatus(lstrStatus);
                        // Blocks until the user closes the dialog. Status was cleared first so it
                        // doesn't stay visible during the dialog.
                        objOpenTemplate.ShowDialog();
                        // Only a non-empty ScriptData is passed on, together with the saved file's
                        // path as the data file.
                        if (!string.IsNullOrEmpty(objOpenTemplate.ScriptData))
                        {
                            lstrStatus = string.Format(OnlineTemplateClientResources.IDS_OpeningScript, menuProductId.ToString().ToUpper());
                            UpdateStatus(lstrStatus);
                            OpenScriptFile(objOpenTemplate.ScriptData, strFileName);
                            UpdateStatus(string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter in the template list triggers the same download as the Create button.
        /// </summary>
        private void TemplatesListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key arrives as a carriage-return character in KeyPress.
            if (e.KeyChar == '\r')
            {
                this.CreateButton_Click(null, null);
            }
        }

        /// <summary>
        /// Shared by all three link labels. The sender tells which one was clicked, and its Tag
        /// holds the collateral id.
        /// </summary>
        private void LinkLabel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored.
            if (e.Button == MouseButtons.Left)
            {
                LinkLabel objLinkLabel = sender as LinkLabel;
                byte[] bytfile = null;
                StreamReader objStreamReader = null;
                try
                { 
                    // A null Tag becomes an empty string, so TryParse leaves the id at 0 and
                    // nothing happens.
                    string lstrID = objLinkLabel.Tag == null ? string.Empty : objLinkLabel.Tag.ToString();
                    int lintID = 0;
                    Int32.TryParse(lstrID, out lintID);
                    // Ids of zero or less, and unparseable ones, are treated as no link.
                    if (lintID > 0)
                    {
                        DataRow[] lobjSelectedRow = ColateralDataTable.Select("ColletralId='" + lintID.ToString() + "'");
                        if (lobjSelectedRow.Length > 0)
                        {
                            // FileType "2" downloads the collateral as a script, and any other
                            // value is opened as a web link.
                            if (lobjSelectedRow[0]["FileType"].ToString().Equals("2"))
                            {
                                try
                                {
                                    // Disables the control during the blocking download, as the
                                    // Create path does.
                                    this.Enabled = false;
                                    // The status text always uses the Query product name, whatever
                                    // menuProductId is.
                                    UpdateStatus(string.Format(OnlineTemplateClientResources.IDS_DownloadScript,
                                        WinOnlineTemplateService.CommonenumProductId.Query.ToString().ToUpper()));
                                    DisableControls(true);
                                    // true selects DownloadCollateralFile with the collateral id.
                                    bytfile = DownloadFile(lintID, true);

                                    // The reader decodes the downloaded bytes, and an empty result
                                    // opens nothing.
                                    objStreamReader = new StreamReader(new MemoryStream(bytfile));
                                    string lstrScripData = objStreamReader.ReadToEnd();
                                    if (!string.IsNullOrEmpty(lstrScripData))
                                    {
                                        this.UpdateStatus(string.Format(OnlineTemplateClientResources.IDS_OpeningScript,
                                            WinOnlineTemplateService.CommonenumProductId.Query.ToString().ToUpper()));
                                        // Collateral scripts are sent with an empty data-file
                                        // path.
                                        OpenScriptFile(lstrScripData, string.Empty);
                                    }
                                }
                                catch (Exception objException)
                                {
                                    MessageBox.Show(objException.Message, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                finally
                                {
                                    // Close disposes the reader and the MemoryStream it wraps.
                                    if (objStreamReader != null)
                                    {
                                        objStreamReader.Close();
                                        objStreamReader = null;
                                    }
                                    DisableControls(false);
                                    this.Enabled = true;
                                }
                            }
                            else
                            {
                                // Reuses lstrID to hold the collateral URL.
                                lstrID = lobjSelectedRow[0]["ColletralUrl"].ToString();
                                Uri objCollateralUri;
                                // Only an absolute http or https address is opened. Anything else,
                                // such as a relative path or a file scheme, is silently ignored.
                                if (!string.IsNullOrEmpty(lstrID)
                                    && Uri.TryCreate(lstrID.Trim(), UriKind.Absolute, out objCollateralUri)
                                    && (objCollateralUri.Scheme == Uri.UriSchemeHttp || objCollateralUri.Scheme == Uri.UriSchemeHttps))
                                {
                                    System.Diagnostics.ProcessStartInfo objProcessStartInfo = new System.Diagnostics.ProcessStartInfo(objCollateralUri.AbsoluteUri);
                                    // UseShellExecute hands the URL to the shell, which opens it
                                    // in the default browser.
                                    objProcessStartInfo.UseShellExecute = true;
                                    objProcessStartInfo.Verb = "open";
                                    System.Diagnostics.Process.Start(objProcessStartInfo);
                                }
                            }
                        }
                    }
                }
                catch (Exception objexception)
                {
                    // Failures outside the script branch, such as a failed table lookup or a
                    // failed process start, are reported with the link error text.
                    MessageBox.Show(OnlineTemplateClientResources.IDM_ErrorinLink + Environment.NewLine + objexception.Message,
                    OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
