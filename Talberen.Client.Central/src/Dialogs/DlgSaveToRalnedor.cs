/*
 * A modal form that saves a data-file document to a server library location and then reopens the
 * document from that location. Load fills the destination from the user's default data-files
 * library and splits the document's file name into an editable base name and a fixed extension
 * label. The browse picture can swap in another library. OK checks the name length and runs Track,
 * which builds the target URL, validates it through ValidateInfo and FileExists, and stages a
 * local file into the draft folder. It then uploads through CentralZipDoc and reopens the document
 * from the URL. Track sets _strArchiveUrl before ValidateInfo and FileExists read it, and
 * FileExists sets _blnIsDataTemplate just before ValidateInfo reads it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using log4net;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Utilities;
using Talberen.Client.Central.Resources;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;

namespace Talberen.Client.Central.Dialogs
{
    internal class DlgSaveToRalnedor : Form
    {
        private PictureBox picBrowseArchiveDest;
        private Label lbleArchiveDest;
        /// <summary>
        /// Full target URL: destination plus base name plus extension, rebuilt by Track on each OK
        /// click and read by ValidateInfo and FileExists.
        /// </summary>
        private string _strArchiveUrl = string.Empty;
        /// <summary>
        /// Reset and set only by FileExists; true means an item exists at the target URL and must
        /// not be replaced, so ValidateInfo rejects the save.
        /// </summary>
        private bool _blnIsDataTemplate = false;
        private Button btnOK;
        private Button btnCancel;
        private TextBox txtralneDorDest;
        private TextBox txtFileName;
        private Label lblFileName;
        private Label lblDataFileExtension;
        /// <summary>
        /// Document passed to the constructor; Track casts it to TxDataFileDoc, so any other type
        /// fails inside Track's try and is reported as an error.
        /// </summary>
        private Document mobjDocument = null;
        private TxDataFileDoc mobjTxDataFileDoc = null;
        /// <summary>
        /// Library assigned as ParentLib on save; it starts as the default from Load and is
        /// replaced by the browse picker, and a null value leaves the document's existing ParentLib
        /// untouched.
        /// </summary>
        private DocLib objDocLib = null;
        private IContainer components = null;

        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only stores the document; the controls are filled later, in the Load handler.
        /// </summary>
        public DlgSaveToRalnedor(Document pobjDocument)
        {
            objLog.Debug("CENTRAL: Constructor Started");
            InitializeComponent();

            mobjDocument = pobjDocument;

            objLog.Debug("CENTRAL: Constructor Success");
        }

        #region Events
        private void DlgSaveToRalnedor_Load(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: DlgSaveToRalnedor Load Started");

                // The destination box is read-only, so only this line and the browse handler
                // change its text.
                txtralneDorDest.Text = CentralController.Instance.UserDefaultsInstance.DataFilesPath.Path;
                this.Text = CentralResource.IDC_SaveToRalnedor;

                string dataFileName = mobjDocument.FileName;
                // For a document at C:\data\report.dat the label shows ".dat" and the box shows
                // "report"; the user edits only the base name, and Track appends the label text
                // again.
                lblDataFileExtension.Text = Path.GetExtension(dataFileName);
                txtFileName.Text = Path.GetFileNameWithoutExtension(dataFileName);
                objDocLib = CentralController.Instance.UserDefaultsInstance.DataFilesPath;

                objLog.Debug("CENTRAL: DlgSaveToRalnedor Load Success");
            }
            catch (Exception ex)
            {
                // Any failure here is shown and logged, and the dialog stays open with whatever
                // fields were filled before the exception.
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            objLog.Debug("CENTRAL: btnOK Click Started");
            
            try
            {
                // The limit counts the untrimmed text, so 101 characters, spaces included, are
                // rejected before any URL is built or server is contacted.
                if (txtFileName.Text.Length > 100)
                {
                    MessageBox.Show(CentralResource.IDM_FileNameLong, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                    return;
                }

                // Exceptions thrown before Track's own try block, such as those from CombineUrl or
                // from FileExists through ValidateInfo, land in the catch below; that is why it
                // resets the wait cursor Track set.
                Track();

            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }

            objLog.Debug("CENTRAL: btnOK Click Success");
        }
        #region Private MethodNames
        private void Track()
        {
            objLog.Debug("CENTRAL: Track Started");

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Cleared first so the form closes only when the upload path reaches the OK assignment
            // at the end of the try block.
            this.DialogResult = DialogResult.None;

           // Uses the untrimmed texts, unlike ValidateInfo; for example, a library URL plus
           // "report" plus ".dat" gives the URL of report.dat inside that library.
           _strArchiveUrl = UtilityFunctions.CombineUrl(txtralneDorDest.Text, txtFileName.Text + lblDataFileExtension.Text);

            // ValidateInfo shows its own messages, so a false result just restores the cursor and
            // leaves the dialog open.
            if (!this.ValidateInfo())
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                return;
            }
            string strErrorMessage = string.Empty;
            try
            {
                // A file that is not on the server is copied into the draft folder, overwriting
                // any file of that name, and the document is reopened from the copy before upload.
                if (!UtilityFunctions.IsServerFile(mobjDocument.FileName))
                {
                    ////Data file is on client machine
                    objLog.Debug("CENTRAL: Local file");
                    // The draft folder path is joined by plain concatenation, and Path.GetFileName
                    // drops any directory part typed into the name box, so "a\b" becomes "b".
                    string strFullDraftPath = DocLib.InstanceDraftFolderPath + Path.GetFileName(txtFileName.Text) + lblDataFileExtension.Text;
                    File.Copy(mobjDocument.FileName, strFullDraftPath, true);

                    Dictionary<string, object> dicProperties = new Dictionary<string, object>();
                    dicProperties.Add("DataFileURL", strFullDraftPath);

                    mobjDocument.Open(dicProperties);
                }

                mobjTxDataFileDoc = (TxDataFileDoc)mobjDocument;
               
                // The picked or default library becomes the parent only when one is set.
                if (objDocLib != null )
                {
                    mobjTxDataFileDoc.ParentLib = objDocLib;
                }

                // A base name such as "my.report" yields the title "my", because the last dot-part
                // is treated as an extension.
                mobjTxDataFileDoc.Title = Path.GetFileNameWithoutExtension(txtFileName.Text);
                mobjTxDataFileDoc.FileDestination = _strArchiveUrl;
                mobjTxDataFileDoc.ApprovalDate = string.Empty;

                objLog.Debug("CENTRAL : Save to Central By Zip Started.");

                List<Document> objDocs = new List<Document>();
                Hashtable htZipFile = new Hashtable();
                CentralZipDoc objCentralZipDoc = new CentralZipDoc();

                objDocs.Add(mobjTxDataFileDoc);
                // Maps the destination URL to the document's file name; this table is used only by
                // the on-premise zip path.
                htZipFile.Add(mobjTxDataFileDoc.FileDestination, mobjTxDataFileDoc.FileName);

                // Opened with no properties before either upload path runs.
                objCentralZipDoc.Open(null);

                // On-premise upload needs three calls in this order: build the upload XML from the
                // list, zip the mapped files, then upload; other authentication types use a single
                // call that takes the document list.
                if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremise)
                {
                    objCentralZipDoc.CreateXMLForUpload(objDocs);
                    objCentralZipDoc.ZipFiles(htZipFile);
                    objCentralZipDoc.UploadDoc();
                }
                else
                {
                    objCentralZipDoc.UploadDocOnOffice365(objDocs);
                }

                objLog.Debug("CENTRAL :Save to Central By Zip success.");

                // Blocks the UI thread for 15000 ms (15 s) with the wait cursor showing before the
                // document is reopened from the server URL.
                Thread.Sleep(15000);

                Dictionary<string, object> dicProperties1 = new Dictionary<string, object>();
                dicProperties1.Add("DataFileURL", _strArchiveUrl);
                // After this call the document is opened from the uploaded location instead of the
                // local or draft path.
                mobjTxDataFileDoc.Open(dicProperties1);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The message is kept and shown in the finally block after the cursor is reset;
                // DialogResult stays None, so the dialog remains open.
                objLog.Error("CENTRAL :" + ex.Message, ex);
                DialogResult = DialogResult.None;
                strErrorMessage = ex.Message;
            }
            finally
            {
                
                this.Cursor = System.Windows.Forms.Cursors.Arrow;

                // An empty message means the try block finished without an exception.
                if (strErrorMessage.Length > 0)
                {
                    MessageBox.Show(strErrorMessage, CentralResource.IDC_ralneDor,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
             }
            objLog.Debug("CENTRAL: Track Success");
        }

        /// <summary>
        /// Validate User input fields
        /// </summary>
        /// <returns>True if all entries are correct</returns>
        private bool ValidateInfo()
        {
            objLog.Debug("CENTRAL: Validate Info Started");

            bool blnValid = true;
            string strArchiveDest;
     
            string strFileName = txtFileName.Text.Trim();
            string strErr = string.Empty;

            strArchiveDest = txtralneDorDest.Text.Trim();

            // The name check runs first on the base name taken from the full URL, and a failure
            // returns false without any message from this method.
            if (! UtilityFunctions.ValidateFileName(Path.GetFileNameWithoutExtension(_strArchiveUrl)))
            {
                blnValid = false;
                return blnValid;
            }
            // The destination is checked before the name, so when both are empty only the
            // missing-destination message is shown.
            if (strArchiveDest.Length == 0)
            {
                blnValid = false;
                strErr = CentralResource.IDM_SelArchiveLoc;
            }
            else if (strFileName.Length == 0)
            {
                blnValid = false;
                strErr = CentralResource.IDM_NoFileName;
            }
            else
            {
                // Reached only when both fields are filled; it queries the server and can throw,
                // which aborts Track before its try block.
                if (this.FileExists())
                {
                    objLog.Debug("CENTRAL: file exist");
                    if (_blnIsDataTemplate)
                    {
                        blnValid = false;
                        strErr = CentralResource.IDM_ShuttleFileWithSameNameAlreadyAdded;
                    }
                    else
                    {
                        DialogResult dlgNewFile;
                        // Yes keeps the result true, so the save goes ahead over the existing
                        // item; No returns false with no further message.
                        dlgNewFile = MessageBox.Show(CentralResource.IDM_FileAlreadyExists + Environment.NewLine + CentralResource.IDM_CreateNewVersion, CentralResource.IDC_Info, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dlgNewFile == DialogResult.No)
                        {
                            blnValid = false;
                            return blnValid;
                        }
                    }
                }
            }

            // At most one message is shown, the one for the first failed check.
            if (strErr.Trim().Length > 0)
            {
                MessageBox.Show(strErr, CentralResource.IDC_ralneDor,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            objLog.Debug("CENTRAL: Validate Info Success return " + blnValid);
            return blnValid;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: BtnCancel Click Started");
                // The Cancel button also carries DialogResult.Cancel from the designer, so either
                // one closes the form as cancelled.
                DialogResult = DialogResult.Cancel;
                objLog.Debug("CENTRAL: BtnCancel Click Success");
            }
            catch (Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        private void PicBrowseArchiveDest_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: Pic Browse Archive Destination Click Started");

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                string ret = string.Empty;
                string serverRelUrl = string.Empty;

                // A new DocLib is filled in by the picker; it replaces the default one from Load
                // only when the user picks a destination.
                DocLib objPickedLib = new DocLib();
                // The picker fills ret with the chosen location and fills objPickedLib in place;
                // an empty ret means nothing was picked.
                UtilityFunctions.SelectFromDocLibrary(DocLib.EnuFileType.DataFile, true, true, ref ret, objPickedLib, ref serverRelUrl);

                if (ret.Trim().Length > 0)
                {
                    txtralneDorDest.Text = ret;
                    objDocLib = objPickedLib;
                }

                this.Cursor = System.Windows.Forms.Cursors.Arrow;

                objLog.Debug("CENTRAL: Pic Browse Archive Destination Click Success");
            }
            catch (Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns whether an item exists at _strArchiveUrl and, when it does, decides through
        /// _blnIsDataTemplate whether it may be replaced.
        /// </summary>
        private bool FileExists()
        {
            objLog.Debug("CENTRAL: File Exists Started");

            Dictionary<string, object> metaInfo = null;
            // Reset on each call so a result from an earlier OK click cannot carry over.
            _blnIsDataTemplate = false;

            metaInfo = new Dictionary<string, object>();

            IItem objDocLibItem = null;

            try
            {
                // new Uri throws UriFormatException on a relative or malformed URL, and that
                // exception is not caught here.
                objDocLibItem = CentralController.Instance.objContext.GetDocumentProperties(new Uri(_strArchiveUrl));
                if (objDocLibItem == null)
                {
                    return false;
                }
            }
            catch (BusinessException ex)
            {
                objLog.Debug("CENTRAL: ", ex);
                throw new Exception(CentralResource.IDM_Central_Generic);
            }

            metaInfo = objDocLibItem.Properties;

            // Exactly one property means a placeholder item: a non-null AccessDenied value counts
            // as existing and not replaceable, while any other single key falls through and
            // returns false, as does an empty set.
            if (metaInfo.Count == 1)
            {
                if (metaInfo.ContainsKey(DocLib.MetaInfoColumns.AccessDenied))
                {
                    if (metaInfo[DocLib.MetaInfoColumns.AccessDenied] != null)
                    {
                        _blnIsDataTemplate = true;
                        return true;
                    }
                }
            }

            if (metaInfo.Count > 1)
            {
                objLog.Debug("CENTRAL: metaInfo.Count > 1");
                // An item of content type DataTemplateDoc is never replaceable.
                if (objDocLibItem.contentType.Name.Equals("DataTemplateDoc"))
                {
                    objLog.Debug("CENTRAL: Deta template doc");
                    _blnIsDataTemplate = true;
                }
                else
                {
                    string RunBy = string.Empty;

                    // Created_x0020_By is the column name with the space XML-encoded; a missing or
                    // null value leaves RunBy empty, so the same-user test below fails.
                    if (metaInfo.ContainsKey("Created_x0020_By"))
                    {
                        if (metaInfo["Created_x0020_By"] != null)
                        {
                            RunBy = metaInfo["Created_x0020_By"].ToString();
                        }
                    }

                    string shuttleFilePath = string.Empty;

                    if (metaInfo.ContainsKey("ShuttleFilePath"))
                    {
                        if (metaInfo["ShuttleFilePath"] != null)
                        {
                            shuttleFilePath = metaInfo["ShuttleFilePath"].ToString();
                        }
                    }

                    //This should never happen
                    if (string.IsNullOrEmpty(shuttleFilePath))
                    {
                        throw new BubbleUiException11(string.Format(CentralResource.IDM_MetadataProperty, "ShuttleFilePath"));
                    }

                    // True when either ScheduleDateTime or RunDateTime holds a non-empty value.
                    bool IsScheduleOrRun = false;

                    if (metaInfo.ContainsKey("ScheduleDateTime"))
                    {
                        if (metaInfo["ScheduleDateTime"] != null)
                        {
                            IsScheduleOrRun = !string.IsNullOrEmpty(metaInfo["ScheduleDateTime"].ToString());
                        }
                    }

                    if (metaInfo.ContainsKey("RunDateTime"))
                    {
                        if (metaInfo["RunDateTime"] != null)
                        {
                            IsScheduleOrRun = IsScheduleOrRun || !string.IsNullOrEmpty(metaInfo["RunDateTime"].ToString());
                        }
                    }

                    // The second lookup reads the properties of the shuttle file, not of the
                    // target item.
                    objDocLibItem = CentralController.Instance.objContext.GetDocumentProperties(new Uri(shuttleFilePath));
                    metaInfo = objDocLibItem.Properties;

                    // Defaults to true, so a missing or null RunnerRequired blocks replacement;
                    // Convert.ToBoolean accepts "True" or "false" in any case and throws on other
                    // text.
                    bool RunnerRequired = true;

                    if (metaInfo.ContainsKey("RunnerRequired"))
                    {
                        if (metaInfo["RunnerRequired"] != null)
                        {
                            objLog.Debug("CENTRAL: meta info contains key for  RunnerRequired and not empty");
                            RunnerRequired = Convert.ToBoolean(metaInfo["RunnerRequired"].ToString());
                        }
                    }

                    string LoggedInUser = CentralController.Instance.objLoginDetails.UserName;
                    bool IsSameUser = UtilityFunctions.RemoveEscSeqs(RunBy).Equals(LoggedInUser, StringComparison.InvariantCultureIgnoreCase);

                    // Replacement is allowed only when RunnerRequired is false, the creator
                    // matches the logged-in user case-insensitively, and neither date is set. For
                    // example, "False", the same user and empty dates leave the flag false, so
                    // ValidateInfo asks the Yes/No question.
                    if (RunnerRequired || !IsSameUser || IsScheduleOrRun)
                    {
                        _blnIsDataTemplate = true;
                    }
                }

                objLog.Debug("CENTRAL: return: true");
                // Every branch with more than one property reports the item as existing; only the
                // flag differs.
                return true;
            }

            objLog.Debug("CENTRAL: return: false");
            return false;
        }
        
        #endregion



        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers OK and Esc triggers Cancel through AcceptButton and CancelButton, and the
        /// destination box is made read-only, so the path can only change through the browse
        /// picture.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSaveToRalnedor));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.picBrowseArchiveDest = new PictureBox();
            this.lbleArchiveDest = new Label();
            this.txtralneDorDest = new TextBox();
            this.txtFileName = new TextBox();
            this.lblFileName = new Label();
            this.lblDataFileExtension = new Label();
            ((ISupportInitialize)(this.picBrowseArchiveDest)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // picBrowseArchiveDest
            // 
            resources.ApplyResources(this.picBrowseArchiveDest, "picBrowseArchiveDest");
            this.picBrowseArchiveDest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBrowseArchiveDest.Name = "picBrowseArchiveDest";
            this.picBrowseArchiveDest.TabStop = false;
            this.picBrowseArchiveDest.Click += new EventHandler(this.PicBrowseArchiveDest_Click);
            // 
            // lbleArchiveDest
            // 
            resources.ApplyResources(this.lbleArchiveDest, "lbleArchiveDest");
            this.lbleArchiveDest.BackColor = Color.Transparent;
            this.lbleArchiveDest.Name = "lbleArchiveDest";
            // 
            // txtralneDorDest
            // 
            resources.ApplyResources(this.txtralneDorDest, "txtralneDorDest");
            this.txtralneDorDest.BackColor = Color.White;
            this.txtralneDorDest.Name = "txtralneDorDest";
            this.txtralneDorDest.ReadOnly = true;
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.Name = "txtFileName";
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.BackColor = Color.Transparent;
            this.lblFileName.Name = "lblFileName";
            // 
            // lblDataFileExtension
            // 
            resources.ApplyResources(this.lblDataFileExtension, "lblDataFileExtension");
            this.lblDataFileExtension.BackColor = Color.Transparent;
            this.lblDataFileExtension.Name = "lblDataFileExtension";
            // 
            // DlgSaveToRalnedor
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.dialog_Panel;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblDataFileExtension);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.picBrowseArchiveDest);
            this.Controls.Add(this.lbleArchiveDest);
            this.Controls.Add(this.txtralneDorDest);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSaveToRalnedor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.DlgSaveToRalnedor_Load);
            ((ISupportInitialize)(this.picBrowseArchiveDest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
