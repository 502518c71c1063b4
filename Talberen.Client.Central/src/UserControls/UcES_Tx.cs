/*
 * Shows and drives the central processing state of one document inside a host application: a
 * shuttle file, its data file, or a query file. The host sets CallingApp, which lays out the
 * controls for that app, assigns RalnedorStructure or RalnedorStructureQs and a NotifyAction
 * callback, and then calls FillData or FillData_Qs. Those methods fill the labels on the UI
 * thread, disable the panel and run SetLinkLabel on a thread-pool thread. SetLinkLabel looks up
 * workflow URLs on the server and queues every control change back through the UIthread scheduler,
 * and a continuation then re-enables the panel. Link clicks open browser dialogs, Refresh and the
 * workflow link reopen the file through a BackgroundWorker behind a modal progress dialog, and
 * Submit publishes the document after checks that the host answers. Every request to the host,
 * such as open, refresh, save or a workbook check, goes through RaiseNotifyEvent.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.ExtendedControls;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.UserControls
{
    /// <summary>
    /// Panel showing the central processing state of the current document.
    /// </summary>
    public class UcES_Tx : UserControl
    {
        /// <summary>
        /// One logger is shared by all instances. It is named after this class, taken from the
        /// declaring type of the running method, so every message from this control lands under one
        /// logger name.
        /// </summary>
        private static readonly ILog ObjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Replaced by a new dialog just before each modal refresh starts. RefreshComplete closes
        /// whichever dialog this field holds, so it must point at the dialog that is currently
        /// shown when the worker ends.
        /// </summary>
        private BackGroundProgressDlg objBackGroundProgressDlg;

        #region Background Worker

        /// <summary>
        /// A new worker is created for each refresh in LlblWorkFlowTask_LinkClicked and
        /// ButtonRefresh_Click, wired to RefreshRMR and RefreshComplete. It is set back to null
        /// once the modal progress dialog returns.
        /// </summary>
        private BackgroundWorker objBackgroundWorker;

        #endregion

        #region Best Practice

        /// <summary>
        /// For task synchronization
        /// </summary>
        private TaskScheduler UIthread;

        #endregion

        #region Controls

        /// <summary>
        /// Dispose checks this container for null before disposing it, so a control built without
        /// designer components still disposes without error.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblMultipleTxR;
        private Label lblDataTempPathValue;
        private Label lblDataTempPath;
        private Label lblDataReviewProcessValue;
        private Label lblDataReviewProcess;
        /// <summary>
        /// When the document is multiple, this is bound to the document's DtMetaInfo table, showing
        /// the FileName column and yielding the FilePath column as its value. Otherwise it is
        /// unbound and hidden.
        /// </summary>
        private ComboBox cboMultipleTxr;
        private Label lblFileDescValue;
        private Label lblFileDesc;
        private Label lblralneDorHeader;
        private Button btnOpenMultiplralnedorFile;
        private Label lblShuttleFileStatus;
        private Label lblShuttleFileStatusValue;
        private Label lblDataFilePath;
        private Label lblDataFilePathValue;
        private LinkLabel lnklblImpactlvlValue_QS;
        private Label lblApprovalDenied;
        private Label lblApprovalDeniedValue;
        /// <summary>
        /// Holds every field control. FillData and FillData_Qs disable it while the SetLinkLabel
        /// task runs, and the resize handler centres it horizontally.
        /// </summary>
        private NonFlickerPanel RalnedorPanel;
        private Label lblImpactLvl_QS;
        private Label lblStatus;
        private LinkLabel llblWorkFlowTask;
        private Label lblPostTypeValue;
        private Label lblPostType;
        private LinkLabel llblSupportingDocs;
        private Button btnSubmit;
        private LinkLabel llblUplodedFiles;
        /// <summary>
        /// Shows the document status. SetLinkLabel enables it as a link only when a workflow
        /// history URL was found, and its TextChanged handler hides it together with its caption
        /// when the text is empty.
        /// </summary>
        private LinkLabel llblStatusValue;
        private Label lblMyActions;
        private PictureBox loadingpictureBox;
        /// <summary>
        /// Holds the loading image. It is shown while the SetLinkLabel task runs and hidden by that
        /// task's continuation on the UI thread.
        /// </summary>
        private Panel ProgressPanel;
        /// <summary>
        /// Visible only under the on-premise authentication model, and then only while Submit is
        /// disabled. Every place that sets Submit's state repeats that rule.
        /// </summary>
        private Button ButtonRefresh;

        #endregion

        #region Member Variables

        /// <summary>
        /// When true, FillData keeps the scheduler captured in the constructor.
        /// </summary>
        public bool Excel2013 { get; set; }

        public ShuttleFileDoc objDocument { get; set; }


        /// <summary>
        /// The host's callback. RaiseNotifyEvent invokes it for every request to the host, and the
        /// setter simply replaces any earlier delegate.
        /// </summary>
        private NotifyAction _notifyAction = null;
        /// <summary>
        /// Source for the transaction, run and add-in paths. FillData, SetLinkLabel, RefreshRMR and
        /// the Submit handler read its ShuttleFileDoc, TxDataFileDoc and TxTemplateDoc, and
        /// FillData may clear the last two.
        /// </summary>
        private RalnedorStructure _ralnedorStructure;
        /// <summary>
        /// Source for the query paths. FillData_Qs, SetLinkLabel, RefreshRMR and the impact level
        /// dialog read its QueryFileDoc, so it must be set before FillData_Qs runs.
        /// </summary>
        private CentralQueryStructure _ralnedorStructureQs;
        /// <summary>
        /// Workflow task page URL. SetLinkLabel takes it from the first task returned by the
        /// server, and the workflow link opens it only when it is not empty.
        /// </summary>
        private string mstrLinkURL = string.Empty;
        /// <summary>
        /// Workflow history URL. It is cleared at the start of each SetLinkLabel run, and whether
        /// it is empty decides whether the status link can be clicked.
        /// </summary>
        private string mstrWorkFlowHistoryLinkURL = string.Empty;
        /// <summary>
        /// Supporting-documents page URL. SetLinkLabel sets it from the document that matches the
        /// calling app, and the supporting-docs link appends a dialog flag to it.
        /// </summary>
        private string mstrLinkSupportingURL = string.Empty;
        /// <summary>
        /// The document the panel acts on right now. FillData or FillData_Qs sets it, the
        /// multiple-file open button rewrites its name and id, and the workflow refresh checks that
        /// its file exists.
        /// </summary>
        private Document _document = null;
        /// <summary>
        /// Defaults to true, meaning the test may run until told otherwise.
        /// </summary>
        private bool _testRun = true;
        /// <summary>
        /// Defaults to true and is exposed only through RunComplete, so its value is whatever the
        /// host last set.
        /// </summary>
        private bool _runComplete = true;
        /// <summary>
        /// Defaults to transactionSHUTTLE until the host sets CallingApp, whose setter also
        /// reapplies the layout. FillData and SetLinkLabel branch on this field directly.
        /// </summary>
        private EnuCallingApp _callingApp = EnuCallingApp.transactionSHUTTLE;
        /// <summary>
        /// A single tooltip component is shared by every label whose text gets truncated, so the
        /// full text stays reachable on hover. Setting a tooltip again for the same control
        /// replaces the earlier text.
        /// </summary>
        private ToolTip objToolTip = new ToolTip();

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Builds the controls, hides the supporting-documents link until SetLinkLabel decides on
        /// it, and captures the UI scheduler. The layout for a specific app is applied later, when
        /// the CallingApp setter runs.
        /// </summary>
        public UcES_Tx()
        {
            ObjLog.Debug(@"CENTRAL: Constructor Started");

            // Fields are created here. The layout methods run later when CallingApp is set.
            InitializeComponent();
            //if new design is on hide the documents link
            this.llblSupportingDocs.Visible = false;

            // The refresh button exists only for the on-premise authentication model.
            ButtonRefresh.Visible = (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremiseAppModel);

            // Captured here so that background work can post control updates back to this thread.
            // The control must therefore be constructed on the UI thread.
            UIthread = TaskScheduler.FromCurrentSynchronizationContext();

            ObjLog.Debug(@"CENTRAL: Constructor Success");
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(), and then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether TestRun
        /// True - the test is allowed to run
        /// Flase - the Test is not allowed to run, User recieved a warning and accepted not to run thest test.
        /// </summary>
        public bool TestRun
        {
            get { return _testRun; }
            set { _testRun = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether RunComplete
        /// True - the run complete the test is allowed to publish
        /// False - the run has not completed the test it is not allowed to publish
        /// </summary>
        public bool RunComplete
        {
            get { return _runComplete; }
            set { _runComplete = value; }
        }

        /// <summary>
        /// Gets or sets the internal CentralStructure
        /// </summary>
        public CentralQueryStructure RalnedorStructureQs
        {
            get { return _ralnedorStructureQs; }
            set { _ralnedorStructureQs = value; }
        }

        /// <summary>
        /// Gets or sets a NotificationAction
        /// </summary>
        public NotifyAction NotifyAction
        {
            get { return _notifyAction; }
            set { _notifyAction = value; }
        }


        /// <summary>
        /// Null until the host sets it. IsTemplateVersionSame drops its first character and
        /// compares the rest with the server's _UIVersionString of the data template.
        /// </summary>
        private string _EmbeddedTemplateVersion = null;
        public string EmbeddedTemplateVersion
        {
            get { return this._EmbeddedTemplateVersion; }
            set { this._EmbeddedTemplateVersion = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// fill the data from  CentralQueryStructure
        /// </summary>
        public void FillData_Qs()
        {
            // Any failure is logged and rethrown as BubbleUiException, which carries the original
            // message and keeps the original exception as its inner exception.
            try
            {
                ObjLog.Debug(@"CENTRAL: Set ralneDor Panel state for querySHUTTLE Started");
                int intGranted = 0;
                // qFileDoc and _document both refer to the query document of the structure.
                // _document is what the multiple-file open button later rewrites, so it must be
                // set here.
                QueryFileDoc11 qFileDoc = _ralnedorStructureQs.QueryFileDoc;
                _document = _ralnedorStructureQs.QueryFileDoc;
                // The impact level link shows the text that UtilityFunctions maps from the
                // document's usage level value.
                lnklblImpactlvlValue_QS.Text = UtilityFunctions.GetSystemUsageLevelStructFromEnum(qFileDoc.SystemUsageLevel);
                llblStatusValue.Text = _ralnedorStructureQs.QueryFileDoc.Status;

                //-->Data Template File

                string strTemppath = Path.GetFileName(qFileDoc.QueryTemplatePath);
                // The caption comes from the query template resource, so the label reads as a
                // query template rather than a data template.
                lblDataTempPath.Text = CentralResource.IDS_QueryTemplate;
                // A template name longer than 20 characters is cut to 15 plus "...". A
                // 24-character name shows 18 characters. The full path stays in the tooltip.
                lblDataTempPathValue.Text = strTemppath.Length > 20 ? strTemppath.Substring(0, 15) + "..." : strTemppath;
                objToolTip.SetToolTip(lblDataTempPathValue, qFileDoc.QueryTemplatePath);


                intGranted = qFileDoc.GetGrantedAction(Document.EnuExecuteAction.FileOpen);
                // Submit is enabled from FileActions.Submit alone. Unlike FillData, there is no
                // Revise case here, and the button text is not changed.
                btnSubmit.Enabled = _ralnedorStructureQs.QueryFileDoc.FileActions.Submit;
                if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremiseAppModel)
                {
                    // On-premise, Refresh is shown only while Submit is disabled.
                    ButtonRefresh.Visible = !btnSubmit.Enabled;
                }
                RalnedorPanel.Enabled = false;
                ProgressPanel.Visible = true;
                // SetLinkLabel runs on a thread-pool thread because it makes server calls. Every
                // control change inside it is queued back to UIthread. The panel stays disabled
                // and the progress image stays shown until this task ends.
                var task = Task.Factory.StartNew(() => SetLinkLabel(), CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
                // ContinueWith with no options runs whether SetLinkLabel finished or faulted, so
                // the panel is always re-enabled. Running it on UIthread lets it touch controls.
                task.ContinueWith(t =>
                {
                    ProgressPanel.Visible = false;
                    RalnedorPanel.Enabled = true;
                }, this.UIthread);
                // For a multiple query file, the combo lists the files from DtMetaInfo. Otherwise
                // the combo is unbound and hidden along with its label and open button.
                if (qFileDoc.IsMultiple)
                {
                    ObjLog.Debug(@"CENTRAL: multiple Query file");
                    // DtMetaInfo is expected to hold a FileName column for display and a FilePath
                    // column for the value.
                    this.cboMultipleTxr.DataSource = qFileDoc.DtMetaInfo;
                    this.cboMultipleTxr.DisplayMember = "FileName";
                    this.cboMultipleTxr.ValueMember = "FilePath";
                    cboMultipleTxr.Visible = true;
                    lblMultipleTxR.Visible = true;
                    btnOpenMultiplralnedorFile.Visible = true;
                    // Selects the row whose FilePath column equals the current file name.
                    cboMultipleTxr.SelectedValue = _ralnedorStructureQs.QueryFileDoc.FileName;
                }
                else
                {
                    // Clearing DataSource drops any binding left over from a previously shown
                    // multiple file.
                    cboMultipleTxr.DataSource = null;
                    cboMultipleTxr.Visible = false;
                    lblMultipleTxR.Visible = false;
                    btnOpenMultiplralnedorFile.Visible = false;
                }

                // The impact level link text above was taken from SystemUsageLevel before this
                // call, so it shows the level as it was read then.
                this._ralnedorStructureQs.QueryFileDoc.SetSystemUsageLevelSettings();
                ObjLog.Debug(@"CENTRAL: Set ralneDor Panel state for querySHUTTLE Success");
                // SetControlForQuery then lays out the query view. The resize handler is called
                // directly with null arguments to centre the panel and header for the new size,
                // because the handler reads neither argument.
                this.SetControlForQuery();
                this.UcES_Tx_Resize(null, null);

            }
            catch (Exception ex)
            {
                ObjLog.Error(@"CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lays out the query view: captions sit in a left column at x 5 and values sit in a right
        /// column whose x depends on CurrentCulture. Each row is 15 pixels below the previous one.
        /// </summary>
        private void SetControlForQuery()
        {
            lblImpactLvl_QS.Visible = true;
            lnklblImpactlvlValue_QS.Visible = true;

            lblDataTempPath.Visible = true;
            lblDataTempPathValue.Visible = true;

            // Query layout is fixed at 444 wide, and its rows are 15 pixels apart starting at y =
            // 0.
            this.Size = new System.Drawing.Size(444, 100);
            this.RalnedorPanel.Size = new System.Drawing.Size(444, 115);
            this.RalnedorPanel.Location = new Point(3, 0);

            lblralneDorHeader.Location = new Point(213, 11);
            // The header is at x 213 and the progress image is at 220 plus the header width, which
            // leaves a 7-pixel gap after the header's right edge. The resize handler later keeps
            // the same gap.
            ProgressPanel.Location = new System.Drawing.Point(220 + lblralneDorHeader.Width, 11);
            this.btnSubmit.Location = new System.Drawing.Point(360, 40);
            this.llblSupportingDocs.Location = new System.Drawing.Point(280, 0);

            // Caption rows: impact level at y 0, status at y 15, template at y 30 and my actions
            // at y 45, all at x 5.
            this.lblImpactLvl_QS.Location = new System.Drawing.Point(5, 0);
            this.lblStatus.Location = new Point(lblImpactLvl_QS.Location.X, lblImpactLvl_QS.Location.Y + 15);
            this.lblDataTempPath.Location = new Point(lblImpactLvl_QS.Location.X, lblStatus.Location.Y + 15);
            this.lblMyActions.Location = new System.Drawing.Point(lblImpactLvl_QS.Location.X, lblDataTempPath.Location.Y + 15);

            // The culture name is compared in lower case, so "FR-fr" also matches. The value
            // column is moved right for longer translated captions.
            if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "fr-fr")
            {
                lnklblImpactlvlValue_QS.Location = new System.Drawing.Point(190, 0);
            }
            else if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "de-de" || System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "es-es" || System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "nl-nl")
            {
                lnklblImpactlvlValue_QS.Location = new System.Drawing.Point(160, 0);
            }
            else
            {
                // Any culture other than fr-fr, de-de, es-es and nl-nl puts the value column at x
                // 136.
                lnklblImpactlvlValue_QS.Location = new System.Drawing.Point(136, 0);
            }

            // The status value shares the impact link's x and sits one row down, at y 15.
            this.llblStatusValue.Location = new Point(lnklblImpactlvlValue_QS.Location.X, lnklblImpactlvlValue_QS.Location.Y + 15);
            if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "es-es")
            {
                // The template value is shifted left by a different amount for each culture.
                this.lblDataTempPathValue.Location = new Point(lnklblImpactlvlValue_QS.Location.X - 32, llblStatusValue.Location.Y + 15);
            }
            else if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "fr-fr")
            {
                // Worked positions: fr-fr gives 190 - 57 = 133, es-es gives 160 - 32 = 128, de-de
                // and nl-nl give 160 - 25 = 135, and any other culture gives 136 - 25 = 111, all
                // at y 30.
                this.lblDataTempPathValue.Location = new Point(lnklblImpactlvlValue_QS.Location.X - 57, llblStatusValue.Location.Y + 15);
            }
            else
            {
                this.lblDataTempPathValue.Location = new Point(lnklblImpactlvlValue_QS.Location.X - 25, llblStatusValue.Location.Y + 15);
            }
            // The workflow link uses x - 25 for every culture, at y 45. In the default culture it
            // therefore lines up with the template value at x 111.
            this.llblWorkFlowTask.Location = new Point(lnklblImpactlvlValue_QS.Location.X - 25, lblDataTempPathValue.Location.Y + 15);
            // The refresh button sits 70 pixels to the right of the workflow link's left edge, on
            // the same row.
            ButtonRefresh.Location = new System.Drawing.Point(this.llblWorkFlowTask.Location.X + 70, this.llblWorkFlowTask.Location.Y);
            if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremiseAppModel)
            {
                // This is the same on-premise rule as in FillData_Qs: Refresh is shown only while
                // Submit is disabled.
                ButtonRefresh.Visible = !btnSubmit.Enabled;
            }

            // The uploaded-files link sits 30 pixels to the left of Submit on Submit's row, at
            // (330, 40).
            this.llblUplodedFiles.Location = new System.Drawing.Point(this.btnSubmit.Location.X - 30, this.btnSubmit.Location.Y);

            this.lblMultipleTxR.Location = new System.Drawing.Point(215, 0);
            this.btnOpenMultiplralnedorFile.Location = new System.Drawing.Point(360, 18);
            this.cboMultipleTxr.Location = new System.Drawing.Point(230, 18);
            this.cboMultipleTxr.Size = new System.Drawing.Size(125, this.cboMultipleTxr.Size.Height);
            // This replaces the x 280 set near the top of this method, so the supporting-docs link
            // ends up at x 325.
            this.llblSupportingDocs.Location = new System.Drawing.Point(325, 0);
            // The query view stretches the panel2 image over the control and replaces the designer
            // background.
            this.BackgroundImage = Properties.Resources.panel2;
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }


        public RalnedorStructure RalnedorStructure
        {
            get { return _ralnedorStructure; }
            set { _ralnedorStructure = value; }
        }

        /// <summary>
        /// Browsable(true) lists the property in the designer's property grid, and a value set
        /// there also goes through the setter and applies the layout.
        /// </summary>
        [Browsable(true)]
        public EnuCallingApp CallingApp
        {
            get { return _callingApp; }
            set
            {
                // Setting the app immediately lays out the controls for that app.
                _callingApp = value;
                SetControlsForApp();
            }
        }

        /// <summary>
        /// Switches the panel's document to the file picked in the combo and asks the host to open
        /// it. The name and id are written onto _document in place, so the current document object
        /// now describes the chosen file.
        /// </summary>
        private void BtnOpenMultiplralnedorFile_Click(object sender, EventArgs e)
        {
            ObjLog.Debug(@"CENTRAL: Button Open MultiplralnedorFile Click Started");
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // SelectedValue is the FilePath column set as ValueMember.
                string strFilePath = cboMultipleTxr.SelectedValue.ToString();
                _document.FileName = strFilePath;
                // SelectedItem is a DataRowView because the combo is bound to a DataTable.
                DataRowView dr = (DataRowView)cboMultipleTxr.SelectedItem;

                // FILEID is optional in the meta table. Without it the document id becomes
                // Guid.Empty. A badly formed id throws and is shown by the catch below.
                if (dr.Row.Table.Columns.Contains("FILEID"))
                {
                    _document.UniqueID = new Guid(dr.Row["FILEID"].ToString());
                }
                else
                {
                    _document.UniqueID = Guid.Empty;
                }
                // The host receives OpenInClient as the sender with null arguments and is expected
                // to open _document with its new name and id.
                RaiseNotifyEvent(Document.EnuAction.OpenInClient, null);
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_ErrorPerformingAction + Environment.NewLine + ex.Message,
                                CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                ObjLog.Debug(@"CENTRAL: Button Open MultiplralnedorFile Click Success");
            }
        }

        /// <summary>
        /// Opens the usage level settings dialog for the current query document, modally and owned
        /// by the parent form. Any exception is logged and shown rather than propagated.
        /// </summary>
        private void LnklblImpactlvlValue_QS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ObjLog.Debug(@"CENTRAL: impact level link click Started");
                DlgSystemUsageLevelSettings dlg = new DlgSystemUsageLevelSettings();
                dlg.QueryFileDoc = _ralnedorStructureQs.QueryFileDoc;
                dlg.ShowDialog(this.ParentForm);
                dlg.Dispose();
                ObjLog.Debug(@"CENTRAL: impact level link click Success");
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also called directly by FillData_Qs. The panel is placed a quarter of the height down
        /// plus 10, and the header 20 pixels above that quarter. A height of 100, for example, puts
        /// the panel at y 35 and the header at y 5.
        /// </summary>
        private void UcES_Tx_Resize(object sender, EventArgs e)
        {
            try
            {
                ObjLog.Debug(@"CENTRAL:UcES_Tx Resize Started");
                // Centres the panel horizontally. A width of 530 with a 444-wide panel gives x =
                // 43.
                RalnedorPanel.Location = new Point(this.Width / 2 - RalnedorPanel.Width / 2, this.Height / 4 + 10);
                this.lblralneDorHeader.Location = new Point(this.Width / 2 - lblralneDorHeader.Width / 2, (this.Height / 4) - 20);
                //adjust progress Label 
                this.ProgressPanel.Location = new System.Drawing.Point(lblralneDorHeader.Location.X + lblralneDorHeader.Width + 7, 11);
                ObjLog.Debug(@"CENTRAL:UcES_Tx Resize Success");
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the workflow task page. If the page asks for a panel refresh, the file is reopened
        /// in the background and the host is asked to refresh. When no task URL has been found, the
        /// click only resets the reopen flags.
        /// </summary>
        private void LlblWorkFlowTask_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Showing an existing workflow page

            try
            {
                try
                {
                    ObjLog.Debug("CENTRAL:link workflowTask click Started");
                    if (!string.IsNullOrEmpty(mstrLinkURL))
                    {
                        DlgWebBrowser objWfWebBrowser = new DlgWebBrowser();
                        objWfWebBrowser.Url = mstrLinkURL;

                        // The dialog has no owner. It returns once the user closes the workflow
                        // page, and its flags are read afterwards.
                        DialogResult dlgresult = objWfWebBrowser.ShowDialog();

                        //in this case we need to refresh the panel , so close the sheet
                        bool blvalue = objWfWebBrowser.RefreshPanel;
                        bool blclosefile = objWfWebBrowser.CloseFile;
                        // Both flags are read before Dispose, so their values are still available
                        // after the dialog is disposed.
                        objWfWebBrowser.Dispose();

                        // Lets the closed browser dialog finish repainting before the wait cursor
                        // and the long refresh start.
                        Application.DoEvents();

                        this.Cursor = Cursors.WaitCursor;
                        // Only a page that asked for a refresh leads to a reopen. Otherwise the
                        // click ends here with the arrow cursor restored.
                        if (blvalue)
                        {
                            ObjLog.Debug(@"CENTRAL: Checking if file exist");
                            // _document must have been set by an earlier FillData call. FileExists
                            // decides whether a background reopen is tried before Refresh is
                            // raised.
                            if (_document.FileExists())
                            {
                                try
                                {
                                    //initiate the background task and dilog box
                                    objBackgroundWorker = new BackgroundWorker();
                                    objBackgroundWorker.WorkerSupportsCancellation = true;
                                    objBackgroundWorker.WorkerReportsProgress = true;

                                    // RefreshComplete closes the progress dialog. The worker is
                                    // started before ShowDialog, so ShowDialog blocks until the
                                    // work ends. RunWorkerCompleted runs on this UI thread because
                                    // the worker was started here.
                                    objBackgroundWorker.DoWork += RefreshRMR;
                                    objBackgroundWorker.RunWorkerCompleted += RefreshComplete;
                                                                        
                                    objBackgroundWorker.RunWorkerAsync();

                                    objBackGroundProgressDlg = new BackGroundProgressDlg();
                                    objBackGroundProgressDlg.StrTextMessage = CentralResource.IDM_ProgressFileStatus;
                                    // Modal, and it returns only when RefreshComplete calls Close.
                                    objBackGroundProgressDlg.ShowDialog();
                                }
                                finally
                                {
                                    // Cleared only after the dialog has closed, which means after
                                    // the worker has completed.
                                    objBackgroundWorker = null;
                                }
                            }
                            // Refresh is raised even when the file no longer exists, and also
                            // after a failed reopen.
                            RaiseNotifyEvent(Document.EnuAction.Refresh, null);
                        }
                    }
                    // The cursor is reset on the normal path, and the catch below resets it on the
                    // error path.
                    this.Cursor = Cursors.Arrow;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Arrow;
                    ObjLog.Error("CENTRAL :" + ex.Message, ex);
                    MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



            }
            finally
            {
                // The reopen flags are reset on every exit path, including exceptions, so a later
                // open is not treated as a reopen.
                if (_ralnedorStructure != null)
                    _ralnedorStructure.ShuttleFileDoc.reopen = false;

                if (_ralnedorStructureQs.QueryFileDoc != null)
                    _ralnedorStructureQs.QueryFileDoc.Reopen = false;
            }
            ObjLog.Debug("CENTRAL:link workflowTask click Success");

        }
        /// <summary>
        /// Runs on the UI thread. Errors thrown in RefreshRMR arrive here through e.Error, not
        /// through the caller's catch.
        /// </summary>
        private void RefreshComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the progress dialog lets ShowDialog in the caller return, and the caller
            // then goes on to clear the worker and raise Refresh.
            objBackGroundProgressDlg.Close();

            if (e.Error != null)
            {
                // The error is shown here. The caller still raises Refresh after the dialog
                // returns.
                MessageBox.Show(e.Error.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs on the worker thread. Exceptions here are reported through RunWorkerCompleted. The
        /// branch is chosen by the controller's calling app, not by _callingApp.
        /// </summary>
        private void RefreshRMR(object sender, DoWorkEventArgs e)
        {
            // strting the background work and controlling the dilog box
            Dictionary<string, object> row = null;
            ObjLog.Debug("CENTRAL: file found");
            // An app value that is not listed does nothing, and the worker completes with no
            // error.
            switch (CentralController.Instance.CallingProductInfo.enuCallingApp)
            {
                case EnuCallingApp.transactionSHUTTLE:
                case EnuCallingApp.runSHUTTLE:
                    {
                        ObjLog.Debug("CENTRAL:  calling app TxShuttle or runShuttle");
                        // open in tx shuttle
                        row = new Dictionary<string, object>();
                        // Row keys FILEID and FILEURL carry the shuttle's id as a string and its
                        // file name for Open.
                        row.Add("FILEID", _ralnedorStructure.ShuttleFileDoc.UniqueID.ToString());
                        row.Add("FILEURL", _ralnedorStructure.ShuttleFileDoc.FileName);
                        // The reopen flag is set before Open so that Open treats this as a reopen
                        // of the current file.
                        _ralnedorStructure.ShuttleFileDoc.reopen = true;

                        _ralnedorStructure.ShuttleFileDoc.Open(row);
                        break;
                    }
                case EnuCallingApp.TxRunnerAddIn2000:
                case EnuCallingApp.TxRunnerAddIn2002:
                case EnuCallingApp.TxRunnerAddIn2003:
                case EnuCallingApp.TxRunnerAddIn2007:
                case EnuCallingApp.TxRunnerAddIn2010:
                    {
                        ObjLog.Debug("CENTRAL:  calling app TxShuttle addin");
                        row = new Dictionary<string, object>();
                        // Add-ins reopen the data file using only DataFileURL, and no reopen flag
                        // is set for it.
                        row.Add("DataFileURL", _ralnedorStructure.TxDataFileDoc.FileName);
                        _ralnedorStructure.TxDataFileDoc.Open(row);
                        break;
                    }
                case EnuCallingApp.querySHUTTLE:
                case EnuCallingApp.xSHUTTLE:
                    {
                        ObjLog.Debug("CENTRAL:  calling app xShuttle or queryShuttle");
                        row = new Dictionary<string, object>();
                        // The query branch passes the same two keys as the shuttle branch, taken
                        // from the query document.
                        row.Add("FILEID", _ralnedorStructureQs.QueryFileDoc.UniqueID.ToString());
                        row.Add("FILEURL", _ralnedorStructureQs.QueryFileDoc.FileName);
                        // For query files the flag is set only around Open and cleared right
                        // after.
                        _ralnedorStructureQs.QueryFileDoc.Reopen = true;
                        _ralnedorStructureQs.QueryFileDoc.Open(row);
                        _ralnedorStructureQs.QueryFileDoc.Reopen = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Opens the supporting-documents page in a modal browser dialog. The link is shown only
        /// when SetLinkLabel found a server file with a non-empty supporting-documents list.
        /// </summary>
        private void LlblSupportingDocs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL:link Supporting doc click Started");

                DlgWebBrowser objWebBrowser = new DlgWebBrowser();
                // IsDlg=1 is appended as an extra query parameter to the supporting-documents URL.
                objWebBrowser.Url = mstrLinkSupportingURL + "&IsDlg=1";
                DialogResult dlgresult = objWebBrowser.ShowDialog();
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ObjLog.Debug("CENTRAL:link Supporting doc click Success");
        }

        /// <summary>
        /// Shows the shuttle status caption and value only while the value has text, so assigning
        /// the text is what controls their visibility. FillData's data file branch assigns it from
        /// the shuttle status.
        /// </summary>
        private void LblShuttleFileStatusValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ObjLog.Debug(@"CENTRAL: label Shuttle file   StatusValue TextChanged Started");
                if (string.IsNullOrEmpty(this.lblShuttleFileStatusValue.Text))
                {
                    ObjLog.Debug(@"CENTRAL: label Shuttle file   StatusValue null or empty");
                    lblShuttleFileStatusValue.Visible = false;
                    lblShuttleFileStatus.Visible = false;
                }
                else
                {
                    lblShuttleFileStatusValue.Visible = true;
                    lblShuttleFileStatus.Visible = true;
                }

                ObjLog.Debug(@"CENTRAL: label Shuttle file   StatusValue TextChanged Success");
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the status row when the status text is empty and shows it otherwise. FillData and
        /// FillData_Qs both assign this text.
        /// </summary>
        private void LblStatusValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ObjLog.Debug(@"CENTRAL: label StatusValue TextChanged Started");
                if (string.IsNullOrEmpty(this.llblStatusValue.Text))
                {
                    llblStatusValue.Visible = false;
                    lblStatus.Visible = false;
                }
                else
                {
                    ObjLog.Debug(@"CENTRAL: label StatusValue null or empty");
                    lblStatus.Visible = true;
                    llblStatusValue.Visible = true;
                }
                ObjLog.Debug(@"CENTRAL: label StatusValue TextChanged Success");
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the review-process row when its text is empty. FillData assigns the text from the
        /// shuttle's DataReviewProcess.
        /// </summary>
        private void LblDataReviewProcessValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ObjLog.Debug(@"CENTRAL: label DataReviewProcessValue TextChanged Started");
                if (string.IsNullOrEmpty(this.lblDataReviewProcessValue.Text))
                {
                    lblDataReviewProcessValue.Visible = false;
                    lblDataReviewProcess.Visible = false;
                }
                else
                {
                    lblDataReviewProcessValue.Visible = true;
                    lblDataReviewProcess.Visible = true;
                }
                ObjLog.Debug(@"CENTRAL: label DataReviewProcessValue TextChanged Success");
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// fill the control in the window from the ShuttleFileDoc Object
        /// </summary>
        public void FillData()
        {
            // RalnedorStructure must be set beforehand. The data file branch also needs both
            // ShuttleFileDoc and TxDataFileDoc. Any failure is logged and rethrown as
            // BubbleUiException.
            try
            {
                // Only transaction and run shuttle use the shuttle document. Every other app goes
                // through the data file branch, which needs TxDataFileDoc.
                if (_callingApp == EnuCallingApp.transactionSHUTTLE || _callingApp == EnuCallingApp.runSHUTTLE)//tx shuttle external
                {
                    ShuttleFileDoc shuttleDoc = RalnedorStructure.ShuttleFileDoc;
                    _document = RalnedorStructure.ShuttleFileDoc;

                    // For an XMLForms data source, no template label is filled and both the
                    // template and data file documents are removed from the structure.
                    // GetGrantedAction below then receives null.
                    if (!shuttleDoc.DataSourceName.Equals("XMLForms", StringComparison.InvariantCultureIgnoreCase))
                    {
                        //event if it is a multiple file we deal with the toptal template
                        string strTemplatePath = Path.GetFileName(shuttleDoc.DataTemplatePath);
                        // Names longer than 20 characters show 20 plus "...", 23 characters in
                        // all.
                        lblDataTempPathValue.Text = strTemplatePath.Length > 20 ? strTemplatePath.Substring(0, 20) + "..." : strTemplatePath;
                        objToolTip.SetToolTip(lblDataTempPathValue, shuttleDoc.DataTemplatePath);
                    }
                    else
                    {
                        // if it is xml extended, we have no template doc in the first place
                        _ralnedorStructure.TxTemplateDoc = null;
                        _ralnedorStructure.TxDataFileDoc = null;
                    }
                    // Unlike FillData_Qs, no item is preselected here, so the combo keeps the
                    // default selection of its binding.
                    if (shuttleDoc.IsMultiple)
                    {
                        this.cboMultipleTxr.DataSource = shuttleDoc.DtMetaInfo;
                        this.cboMultipleTxr.DisplayMember = "FileName";
                        this.cboMultipleTxr.ValueMember = "FilePath";
                        cboMultipleTxr.Visible = true;
                        lblMultipleTxR.Visible = true;
                        btnOpenMultiplralnedorFile.Visible = true;
                    }
                    else
                    {
                        cboMultipleTxr.DataSource = null;
                        cboMultipleTxr.Visible = false;
                        lblMultipleTxR.Visible = false;
                        btnOpenMultiplralnedorFile.Visible = false;
                    }
                    // The data file, when present, takes priority over the template as the
                    // document that granted actions are computed against.
                    Document objDocument = null;

                    if (_ralnedorStructure.TxDataFileDoc != null)
                    {
                        ObjLog.Debug(@"CENTRAL: TxDataFileDoc present");
                        objDocument = _ralnedorStructure.TxDataFileDoc;
                    }
                    else
                    {
                        objDocument = _ralnedorStructure.TxTemplateDoc;
                    }
                    // Granted actions are computed here, before FileActions is read for the Submit
                    // button below.
                    shuttleDoc.GetGrantedAction(objDocument);

                    llblStatusValue.Text = _ralnedorStructure.ShuttleFileDoc.Status;
                    // The same button serves Submit and Revise, and its text follows the Revise
                    // flag.
                    btnSubmit.Enabled = (RalnedorStructure.ShuttleFileDoc.FileActions.Submit || RalnedorStructure.ShuttleFileDoc.FileActions.Revise);

                    // enable disable revise submit button.
                    if (RalnedorStructure.ShuttleFileDoc.FileActions.Revise)
                    {
                        this.btnSubmit.Text = CentralResource.IDS_Revise;
                        objToolTip.SetToolTip(btnSubmit, CentralResource.IDS_Revise);
                    }
                    else
                    {
                        this.btnSubmit.Text = CentralResource.IDS_Submit;
                        objToolTip.SetToolTip(btnSubmit, CentralResource.IDS_Submit);
                    }
                }
                else
                {
                    // Only the file name is shown, without its folder, and the next line then cuts
                    // it to 25 characters.
                    lblDataFilePathValue.Text = Path.GetFileName(RalnedorStructure.TxDataFileDoc.FileName);
                    // File names longer than 25 characters are cut to 25 plus "...".
                    lblDataFilePathValue.Text = lblDataFilePathValue.Text.Length > 25 ? lblDataFilePathValue.Text.Substring(0, 25) + "..." : lblDataFilePathValue.Text;
                    // The tooltip keeps the full file path, not only the name shown in the label.
                    objToolTip.SetToolTip(lblDataFilePathValue, RalnedorStructure.TxDataFileDoc.FileName);

                    llblStatusValue.Text = _ralnedorStructure.TxDataFileDoc.Status;
                    // Assigning this text runs LblShuttleFileStatusValue_TextChanged, which hides
                    // the shuttle status row when the status is empty.
                    lblShuttleFileStatusValue.Text = _ralnedorStructure.ShuttleFileDoc.Status;

                    //Added for Access File Description
                    lblFileDescValue.Text = RalnedorStructure.TxDataFileDoc.FileDescription;
                    //if both flags are false for shuttle, then post type = manual
                    if ((!_ralnedorStructure.ShuttleFileDoc.AutoPost) && (!_ralnedorStructure.ShuttleFileDoc.SystemPost))
                    {
                        lblPostTypeValue.Text = "Manual";
                    }
                    else //else post type = auto post
                    {
                        lblPostTypeValue.Text = "Auto Post";
                    }



                    // show error only in error situation
                    if (RalnedorStructure.TxDataFileDoc.ApprovalDenied.Length > 0)
                    {
                        ObjLog.Debug(@"CENTRAL: approval denied exist in TxDataFileDoc");
                        this.lblApprovalDenied.Visible = true;
                        this.lblApprovalDeniedValue.Visible = true;

                        this.lblDataFilePath.Visible = false;
                        this.lblDataFilePathValue.Visible = false;

                        // A denial reason over 15 characters shows 15 plus "...", and the tooltip
                        // keeps the full text.
                        if (RalnedorStructure.TxDataFileDoc.ApprovalDenied.Length > 15)
                        {
                            // For example, a 40-character reason shows its first 15 characters
                            // followed by three dots, 18 characters in all.
                            this.lblApprovalDeniedValue.Text = RalnedorStructure.TxDataFileDoc.ApprovalDenied.Substring(0, 15) + "...";
                        }
                        else
                        {
                            this.lblApprovalDeniedValue.Text = RalnedorStructure.TxDataFileDoc.ApprovalDenied;
                        }
                        objToolTip.SetToolTip(lblApprovalDeniedValue, RalnedorStructure.TxDataFileDoc.ApprovalDenied);
                    }
                    else
                    {
                        this.lblApprovalDenied.Visible = false;
                        this.lblApprovalDeniedValue.Visible = false;
                        this.lblDataFilePath.Visible = true;
                        this.lblDataFilePathValue.Visible = true;
                    }
                    // Granted actions are computed in both directions, shuttle against data file
                    // and data file against shuttle, before Submit is read.
                    RalnedorStructure.ShuttleFileDoc.GetGrantedAction(RalnedorStructure.TxDataFileDoc);
                    TxDataFileDoc objDocument = RalnedorStructure.TxDataFileDoc;
                    _document = RalnedorStructure.TxDataFileDoc;
                    objDocument.GetGrantedAction(RalnedorStructure.ShuttleFileDoc);
                    // In this branch, only Submit enables the button; Revise does not.
                    btnSubmit.Enabled = RalnedorStructure.TxDataFileDoc.FileActions.Submit;
                }
                if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremiseAppModel)
                {
                    ButtonRefresh.Visible = !btnSubmit.Enabled;
                }

                //Added for common implementation of Access  File Description and shuttle description
                lblFileDescValue.Text = _document.FileDescription.Length > 20 ? _document.FileDescription.Substring(0, 20) + "..." : _document.FileDescription;
                objToolTip.SetToolTip(lblFileDescValue, _document.FileDescription);

                // The review process is read from ShuttleFileDoc in both branches, and assigning
                // it runs the review-process TextChanged handler.
                lblDataReviewProcessValue.Text = _ralnedorStructure.ShuttleFileDoc.DataReviewProcess;

                //Perform Last in FillData
                RalnedorPanel.Enabled = false;
                ProgressPanel.Visible = true;
                try
                {
                    // The scheduler is captured again only when this call runs with a
                    // synchronization context and not under Excel2013. Otherwise the scheduler
                    // captured in the constructor is kept.
                    if ((SynchronizationContext.Current != null) && !Excel2013)
                    {
                        UIthread = TaskScheduler.FromCurrentSynchronizationContext();
                    }
                }
                catch (InvalidOperationException ite)
                {
                    // FromCurrentSynchronizationContext throws InvalidOperationException when the
                    // current context cannot serve as a scheduler. The earlier scheduler is then
                    // kept, and FillData carries on.
                    ObjLog.Error("TaskScheduler: " + ite.Message, ite);
                }


                var task = Task.Factory.StartNew(() => SetLinkLabel(), CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
                // The continuation runs on UIthread whether SetLinkLabel succeeded or faulted, so
                // the panel is re-enabled either way. A fault from the task is not examined here.
                task.ContinueWith(t =>
                {
                    ProgressPanel.Visible = false;
                    RalnedorPanel.Enabled = true;
                }, this.UIthread);

                ObjLog.Debug(@"CENTRAL: fill data Success ");
            }
            catch (Exception ex)
            {
                ObjLog.Error(@"CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Enables the disable controls according to the calling application.
        /// </summary>
        private void SetControlsForApp()
        {
            ObjLog.Debug(@"CENTRAL: Set controls according to application Started");
            // Apps not listed keep the designer layout.
            switch (_callingApp)
            {
                case EnuCallingApp.TxRunnerAddIn2003:
                case EnuCallingApp.TxRunnerAddIn2007:
                case EnuCallingApp.TxRunnerAddIn2010:
                    SetControlForAddin();
                    break;
                case EnuCallingApp.transactionSHUTTLE:
                    // runSHUTTLE is not listed, so only transactionSHUTTLE gets this layout,
                    // although FillData treats the two apps alike.
                    SetControlsForTransaction();
                    break;

                default:
                    break;
            }
            ObjLog.Debug(@"CENTRAL: Set controls according to application Success");
        }

        /// <summary>
        /// Lays out the transaction view at 530 by 149, with captions at x 5 and values at x 140,
        /// in rows 15 pixels apart starting at y 6.
        /// </summary>
        private void SetControlsForTransaction()
        {
            this.Size = new System.Drawing.Size(530, 149);
            this.RalnedorPanel.Size = new System.Drawing.Size(530, 115);
            this.RalnedorPanel.Location = new System.Drawing.Point(3, 32);


            this.lblralneDorHeader.Location = new System.Drawing.Point(213, 11);
            // As in the query layout, the progress image sits 7 pixels after the header's right
            // edge.
            ProgressPanel.Location = new System.Drawing.Point(220 + lblralneDorHeader.Width, 11);

            lblDataTempPath.Visible = true;
            lblFileDesc.Visible = true;

            lblDataTempPathValue.Visible = true;
            lblFileDescValue.Visible = true;
            objToolTip.SetToolTip(lblDataReviewProcess, lblDataReviewProcess.Text);
            // The tooltip is set before truncation so that it keeps the full caption. Captions
            // over 20 characters show 20 plus "..".
            lblDataReviewProcess.Text = lblDataReviewProcess.Text.Length > 20 ? lblDataReviewProcess.Text.Substring(0, 20) + ".." : lblDataReviewProcess.Text;

            // Caption rows: status at 6, review at 21, template at 36, description at 51, my
            // actions at 66 and approval denied at 81.
            this.lblStatus.Location = new Point(5, 6);
            this.lblDataReviewProcess.Location = new Point(lblStatus.Location.X, lblStatus.Location.Y + 15);
            this.lblDataTempPath.Location = new Point(lblStatus.Location.X, lblDataReviewProcess.Location.Y + 15);
            this.lblFileDesc.Location = new Point(lblStatus.Location.X, lblDataTempPath.Location.Y + 15);
            this.lblMyActions.Location = new Point(lblStatus.Location.X, lblFileDesc.Location.Y + 15);
            this.lblApprovalDenied.Location = new Point(lblStatus.Location.X, lblMyActions.Location.Y + 15);

            // Value rows at x 140: status at 6, review at 21, template at 36, description at 51,
            // workflow link at 66 and denial reason at 81.
            this.llblStatusValue.Location = new Point(140, 6);
            this.lblDataReviewProcessValue.Location = new Point(llblStatusValue.Location.X, llblStatusValue.Location.Y + 15);
            this.lblDataTempPathValue.Location = new Point(llblStatusValue.Location.X, lblDataReviewProcessValue.Location.Y + 15);
            // This uses the UI culture, unlike the query and add-in layouts, which use
            // CurrentCulture.
            if (Thread.CurrentThread.CurrentUICulture.ToString().ToLower() == "es-es")
            {
                this.lblFileDescValue.Location = new Point(llblStatusValue.Location.X + 10, lblDataTempPathValue.Location.Y + 15);
            }
            else
            {
                this.lblFileDescValue.Location = new Point(llblStatusValue.Location.X, lblDataTempPathValue.Location.Y + 15);
            }
            this.llblWorkFlowTask.Location = new Point(llblStatusValue.Location.X, lblFileDescValue.Location.Y + 15);
            // The refresh button lands at (210, 66), on the workflow link's row.
            ButtonRefresh.Location = new System.Drawing.Point(this.llblWorkFlowTask.Location.X + 70, this.llblWorkFlowTask.Location.Y);
            if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremiseAppModel)
            {
                ButtonRefresh.Visible = !btnSubmit.Enabled;
            }
            this.lblApprovalDeniedValue.Location = new Point(llblStatusValue.Location.X, llblWorkFlowTask.Location.Y + 15);

            // adjust the button location
            this.btnSubmit.Location = new System.Drawing.Point(440, 54);
            // The uploaded-files link sits 29 pixels to the left of Submit, on the same row.
            this.llblUplodedFiles.Location = new System.Drawing.Point(411, 54);

            // adjust the multiple shuttle indicator
            this.lblMultipleTxR.Location = new System.Drawing.Point(284, 13);
            this.btnOpenMultiplralnedorFile.Location = new System.Drawing.Point(440, 30);
            this.cboMultipleTxr.Location = new System.Drawing.Point(287, 31);

            // fixed some in appropriate label/controls location
            this.llblSupportingDocs.Location = new System.Drawing.Point(384, 0);
        }

        /// <summary>
        /// Lays out the add-in view. It applies one Tahoma 8.25 font to the captions, shows the
        /// shuttle status, post type and data file rows that the designer hides, and removes the
        /// background image.
        /// </summary>
        private void SetControlForAddin()
        {
            ObjLog.Debug(@"CENTRAL: Setting Control For Addin Started");
            // Charset 1 is the default GDI charset.
            Font objFont = new Font("Tahoma", (float)8.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            this.Size = new System.Drawing.Size(530, 149);
            this.RalnedorPanel.Size = new System.Drawing.Size(530, 115);
            this.RalnedorPanel.Location = new Point(0, 0);
            this.lblStatus.Location = new Point(5, 6);
            // The value column starts at x 115 here, 25 pixels to the left of the transaction
            // layout.
            this.llblStatusValue.Location = new Point(115, 6);
            this.btnSubmit.Location = new System.Drawing.Point(440, 54);
            lblShuttleFileStatus.Font = objFont;
            lblDataFilePath.Font = objFont;
            lblStatus.Font = objFont;
            lblDataReviewProcess.Font = objFont;
            lblApprovalDenied.Font = objFont;
            lblMyActions.Font = objFont;
            lblShuttleFileStatus.Visible = true;
            lblShuttleFileStatusValue.Visible = true;
            this.BackgroundImage = null;

            //some control to be set visible true whcih are set false from designer
            lblPostType.Visible = true;
            lblPostTypeValue.Visible = true;
            lblShuttleFileStatus.Visible = true;
            lblShuttleFileStatusValue.Visible = true;
            lblDataFilePath.Visible = true;
            lblDataFilePathValue.Visible = true;
            // A data file label already at y = 1, 5 or 8 is taken as laid out, and no
            // repositioning is done.
            if (lblDataFilePath.Location.Y == 1 || lblDataFilePath.Location.Y == 8 || lblDataFilePath.Location.Y == 5)
            {
                ObjLog.Debug(@"CENTRAL: lblDataFilePath.Location.Y english or french or german");
            }
            else
            {
                // adjust the location of the items
                lblDataFilePath.Location = new System.Drawing.Point(lblStatus.Location.X, lblStatus.Location.Y);
                lblDataFilePathValue.Location = new Point(llblStatusValue.Location.X, llblStatusValue.Location.Y);
                // The supporting-docs link sits 70 pixels past the right edge of the data file
                // value, on the data file row.
                llblSupportingDocs.Location = new Point(lblDataFilePathValue.Location.X + lblDataFilePathValue.Width + 70, lblDataFilePathValue.Location.Y);
                lblStatus.Location = new Point(lblDataFilePath.Location.X, lblDataFilePath.Location.Y + 15);
                llblStatusValue.Location = new Point(lblDataFilePathValue.Location.X, lblDataFilePathValue.Location.Y + 15);
                lblDataReviewProcess.Location = new Point(lblStatus.Location.X, lblStatus.Location.Y + 15);
                lblDataReviewProcessValue.Location = new Point(llblStatusValue.Location.X, llblStatusValue.Location.Y + 15);
                lblShuttleFileStatus.Location = new Point(lblDataReviewProcess.Location.X, lblDataReviewProcess.Location.Y + 15);
                lblShuttleFileStatusValue.Location = new Point(lblDataReviewProcessValue.Location.X, lblDataReviewProcessValue.Location.Y + 15);
                lblPostType.Location = new Point(lblShuttleFileStatus.Location.X, lblShuttleFileStatus.Location.Y + 15);
                lblPostTypeValue.Location = new Point(lblShuttleFileStatusValue.Location.X, lblShuttleFileStatusValue.Location.Y + 15);
                // Denial reason and data file path share one position, and FillData shows only one
                // of them.
                lblApprovalDenied.Location = lblDataFilePath.Location;
                lblApprovalDeniedValue.Location = lblDataFilePathValue.Location;
                lblMyActions.Location = new Point(lblStatus.Location.X, lblPostType.Location.Y + 15);
                llblWorkFlowTask.Location = new Point(llblStatusValue.Location.X, lblPostType.Location.Y + 15);
                ButtonRefresh.Location = new System.Drawing.Point(this.llblWorkFlowTask.Location.X + 70, this.llblWorkFlowTask.Location.Y);
                // The uploaded-files link sits 30 pixels past the workflow link's right edge, and
                // Submit sits 30 pixels further on, all on the workflow row.
                llblUplodedFiles.Location = new Point(llblWorkFlowTask.Location.X + llblWorkFlowTask.Width + 30, llblWorkFlowTask.Location.Y);
                btnSubmit.Location = new System.Drawing.Point(llblUplodedFiles.Location.X + 30, llblWorkFlowTask.Location.Y);

                // These cultures get wider captions, so value columns shift right and long
                // captions are truncated with tooltips.
                if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "fr-fr" || System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "de-de"
                    || System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "nl-nl" || System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "es-es")
                {
                    ObjLog.Debug(@"CENTRAL: Current culture is fr-fr or de-de");
                    // The panel moves 10 pixels right, from x 0 to 10, and its y becomes the
                    // status row minus 20, which is 21 - 20 = 1.
                    this.RalnedorPanel.Location = new System.Drawing.Point(RalnedorPanel.Location.X + 10, lblStatus.Location.Y - 20);
                    if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "nl-nl")
                    {
                        // nl-nl shifts the data file and review values right by 17 and puts the
                        // supporting-docs link 85 pixels after the data file value's x.
                        this.lblDataFilePathValue.Location = new System.Drawing.Point(lblDataFilePathValue.Location.X + 17, lblDataFilePathValue.Location.Y);
                        this.lblDataReviewProcessValue.Location = new System.Drawing.Point(lblDataReviewProcessValue.Location.X + 17, lblDataReviewProcessValue.Location.Y);
                        this.llblSupportingDocs.Location = new System.Drawing.Point(lblDataFilePathValue.Location.X + 85, lblDataFilePathValue.Location.Y);
                    }
                    else if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "es-es")
                    {
                        // es-es shifts the data file value by 8 but the review value by 17, so
                        // these two values do not share one x.
                        this.lblDataFilePathValue.Location = new System.Drawing.Point(lblDataFilePathValue.Location.X + 8, lblDataFilePathValue.Location.Y);
                        this.lblDataReviewProcessValue.Location = new System.Drawing.Point(lblDataReviewProcessValue.Location.X + 17, lblDataReviewProcessValue.Location.Y);
                        this.llblSupportingDocs.Location = new System.Drawing.Point(lblDataFilePathValue.Location.X + 77, lblDataFilePathValue.Location.Y);
                    }
                    else
                    {
                        // fr-fr and de-de shift both values by 15. fr-fr later moves the
                        // supporting-docs link again, based on the value's width.
                        this.lblDataFilePathValue.Location = new System.Drawing.Point(lblDataFilePathValue.Location.X + 15, lblDataFilePathValue.Location.Y);
                        this.lblDataReviewProcessValue.Location = new System.Drawing.Point(lblDataReviewProcessValue.Location.X + 15, lblDataReviewProcessValue.Location.Y);
                        this.llblSupportingDocs.Location = new System.Drawing.Point(lblDataFilePathValue.Location.X + 75, lblDataFilePathValue.Location.Y);
                    }
                    this.lblShuttleFileStatusValue.Location = new Point(lblShuttleFileStatusValue.Location.X + 15, lblShuttleFileStatusValue.Location.Y);
                    this.llblStatusValue.Location = new Point(llblStatusValue.Location.X + 15, llblStatusValue.Location.Y);
                    this.lblPostTypeValue.Location = new Point(lblPostTypeValue.Location.X + 15, lblPostTypeValue.Location.Y);
                    // These cultures use narrower gaps of 10 and 25 instead of 30 and 30, which
                    // keeps Submit within the wider value column.
                    this.llblUplodedFiles.Location = new Point(llblWorkFlowTask.Location.X + llblWorkFlowTask.Width + 10, llblWorkFlowTask.Location.Y);
                    this.btnSubmit.Location = new System.Drawing.Point(llblUplodedFiles.Location.X + 25, llblWorkFlowTask.Location.Y);
                    objToolTip.SetToolTip(lblDataReviewProcess, lblDataReviewProcess.Text);
                    lblDataReviewProcess.Text = lblDataReviewProcess.Text.Length > 20 ? lblDataReviewProcess.Text.Substring(0, 20) + ".." : lblDataReviewProcess.Text;

                    objToolTip.SetToolTip(lblDataFilePath, lblDataFilePath.Text);
                    lblDataFilePath.Text = lblDataFilePath.Text.Length > 20 ? lblDataFilePath.Text.Substring(0, 20) + ".." : lblDataFilePath.Text;

                    objToolTip.SetToolTip(lblDataFilePathValue, lblDataFilePathValue.Text);
                    // A value over 15 characters is cut to 15 characters plus two dots, for
                    // example 20 characters become 17. The tooltip set just before keeps the full
                    // text.
                    lblDataFilePathValue.Text = lblDataFilePathValue.Text.Length > 15 ? lblDataFilePathValue.Text.Substring(0, 15) + ".." : lblDataFilePathValue.Text;
                    if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "de-de")
                    {
                        // In de-de, the denial caption moves up 5 pixels from the data file row
                        // that it shares.
                        this.lblApprovalDenied.Location = new System.Drawing.Point(lblApprovalDenied.Location.X, lblApprovalDenied.Location.Y - 5);
                    }
                    if (System.Globalization.CultureInfo.CurrentCulture.ToString().ToLower() == "fr-fr")
                    {
                        llblSupportingDocs.Location = new Point(lblDataFilePathValue.Location.X + lblDataFilePathValue.Width + 40, lblDataFilePathValue.Location.Y);
                    }
                }
            }
            // The progress image is placed from the status label's size, not from the header.
            ProgressPanel.Location = new System.Drawing.Point(lblShuttleFileStatus.Width + 20, lblShuttleFileStatus.Height);
            ObjLog.Debug(@"CENTRAL: Setting Control For Addin Success");
        }

        /// <summary>
        /// Runs on a thread-pool thread. It collects the file name and the supporting-docs data for
        /// the calling app and queues visibility changes to UIthread. For a server file of the
        /// current site, it also fetches the workflow task and history URLs from the controller's
        /// context.
        /// </summary>
        private void SetLinkLabel()
        {
            ObjLog.Debug(@"CENTRAL: Setting Link Label Started");
            string strFileName = string.Empty, strUserName = string.Empty, strSupportingDoc = string.Empty;
            bool blEnableSaveAs = true, blRunner = true;
            Guid guFileID = Guid.Empty;
            Guid guParentID = Guid.Empty;
            Guid guDataFileID = Guid.Empty;
            Guid guDataFileParentID = Guid.Empty;
            Guid guSiteID = Guid.Empty;
            string strDataFileURL = string.Empty;
            // Cleared before any lookup, so a lookup that is skipped or fails leaves the status
            // link disabled.
            mstrWorkFlowHistoryLinkURL = string.Empty;
            // ShuttleFile is the default type, kept by every app that sets no other type.
            DocLib.EnuFileType objType = DocLib.EnuFileType.ShuttleFile;
            switch (_callingApp)
            {
                case EnuCallingApp.transactionSHUTTLE:
                case EnuCallingApp.runSHUTTLE:
                    {
                        ObjLog.Debug(@"CENTRAL:  calling app TxShuttle ");
                        //if it is a multiple register the file name not the collateral template
                        if (_ralnedorStructure.ShuttleFileDoc.IsMultiple)
                        {
                            // For a multiple file the meta-info file path is registered, not the
                            // shared template.
                            strFileName = _ralnedorStructure.ShuttleFileDoc.MetaInfoFilePath;
                            objType = DocLib.EnuFileType.ShuttleFile;
                        }
                        else
                        {
                            strFileName = _ralnedorStructure.ShuttleFileDoc.FileName;
                            objType = DocLib.EnuFileType.ShuttleFile;
                        }
                        // Data file values are gathered only for a data file that lives on the
                        // server and exists there.
                        if (_ralnedorStructure.TxDataFileDoc != null)
                        {
                            //Add all supporting doc to TxShuttle supporting doc list
                            if (UtilityFunctions.IsServerFile(_ralnedorStructure.TxDataFileDoc.FileName))
                            {
                                if (_ralnedorStructure.TxDataFileDoc.FileExists())
                                {
                                    strDataFileURL = _ralnedorStructure.TxDataFileDoc.FileName;
                                    guDataFileID = _ralnedorStructure.TxDataFileDoc.UniqueID;
                                    guDataFileParentID = _ralnedorStructure.TxDataFileDoc.ParentLib.Id;
                                }
                            }
                        }
                        guFileID = _ralnedorStructure.ShuttleFileDoc.UniqueID;
                        guParentID = _ralnedorStructure.ShuttleFileDoc.ParentLib.Id;
                        strUserName = _ralnedorStructure.ShuttleFileDoc.CreatedBy;
                        strSupportingDoc = _ralnedorStructure.ShuttleFileDoc.SupportingDocumentsList;
                        mstrLinkSupportingURL = RalnedorStructure.ShuttleFileDoc.SupportingDocuments;
                        break;
                    }
                case EnuCallingApp.TxRunnerAddIn2000:
                case EnuCallingApp.TxRunnerAddIn2002:
                case EnuCallingApp.TxRunnerAddIn2003:
                case EnuCallingApp.TxRunnerAddIn2007:
                case EnuCallingApp.TxRunnerAddIn2010:
                    {
                        ObjLog.Debug(@"CENTRAL:  calling app Tx Addin");
                        strFileName = _ralnedorStructure.TxDataFileDoc.FileName;
                        guFileID = _ralnedorStructure.TxDataFileDoc.UniqueID;
                        guParentID = _ralnedorStructure.TxDataFileDoc.ParentLib.Id;
                        strUserName = _ralnedorStructure.TxDataFileDoc.CreatedBy;
                        strSupportingDoc = _ralnedorStructure.TxDataFileDoc.SupportingDocumentsList;
                        objType = DocLib.EnuFileType.DataFile;
                        // When the data file is the data template itself, Save As is turned off,
                        // and that also skips the workflow lookup below.
                        if (_ralnedorStructure.TxDataFileDoc.FileName.Equals(_ralnedorStructure.ShuttleFileDoc.DataTemplatePath, StringComparison.InvariantCultureIgnoreCase))
                        {
                            blEnableSaveAs = false;
                        }
                        mstrLinkSupportingURL = RalnedorStructure.TxDataFileDoc.SupportingDocuments;
                        blRunner = _ralnedorStructure.ShuttleFileDoc.RunnerRequired;
                        break;
                    }
                case EnuCallingApp.querySHUTTLE:
                    {
                        ObjLog.Debug(@"Client CENTRAL:  calling app queryShuttle");
                        //if it is a multiple register the file name not the collateral template
                        if (_ralnedorStructureQs.QueryFileDoc.IsMultiple)
                        {
                            strFileName = _ralnedorStructureQs.QueryFileDoc.MetaInfoFilePath;
                        }
                        else
                        {
                            strFileName = _ralnedorStructureQs.QueryFileDoc.FileName;
                        }
                        guFileID = _ralnedorStructureQs.QueryFileDoc.UniqueID;
                        guParentID = _ralnedorStructureQs.QueryFileDoc.ParentLib.Id;
                        strUserName = _ralnedorStructureQs.QueryFileDoc.CreatedBy;
                        strSupportingDoc = _ralnedorStructureQs.QueryFileDoc.SupportingDocumentsList;
                        objType = DocLib.EnuFileType.QueryFile;
                        mstrLinkSupportingURL = RalnedorStructureQs.QueryFileDoc.SupportingDocuments;
                        break;
                    }
                // xSHUTTLE and the query add-ins collect nothing and leave strFileName empty.
                case EnuCallingApp.xSHUTTLE:
                    {
                        break;
                    }
                case EnuCallingApp.QsRunnerAddIn2000:
                case EnuCallingApp.QsRunnerAddIn2002:
                case EnuCallingApp.QsRunnerAddIn2003:
                case EnuCallingApp.QsRunnerAddIn2007:
                case EnuCallingApp.QsRunnerAddIn2010:
                    {
                        ObjLog.Debug(@"CENTRAL:  calling app queryShuttle addin");
                        break;
                    }
                case EnuCallingApp.others:
                    {
                        break;
                    }
            }

            // SetLinkLabel runs off the UI thread, so visibility changes are queued to UIthread
            // rather than set directly.
            Task.Factory.StartNew(() =>
                          {
                              // The workflow link starts hidden on every run, and only a task
                              // found below shows it again.
                              this.llblWorkFlowTask.Visible = false;
                              // Supporting docs are shown only for a server file whose
                              // supporting-documents list is not empty.
                              if (UtilityFunctions.IsServerFile(strFileName) && !strSupportingDoc.Equals(string.Empty))
                              {
                                  this.llblSupportingDocs.Visible = true;
                              }
                              else
                              {
                                  this.llblSupportingDocs.Visible = false;
                              }
                          }, CancellationToken.None, TaskCreationOptions.None, UIthread);

            // The workflow lookup is done only for a server file that belongs to the current site
            // and that allows Save As. In every other case mstrLinkURL keeps its old value and the
            // history URL stays empty.
            if (UtilityFunctions.IsServerFile(strFileName) && blEnableSaveAs && UtilityFunctions.IsFileOfCurrentSite(strFileName, objType))
            {
                try
                {

                    // A server call. When it returns null or no tasks, the workflow link and
                    // mstrLinkURL are left as they are.
                    IEnumerable<ITask> tasks = CentralController.Instance.objContext.GetItemTask(strFileName);
                    if (tasks != null)
                    {
                        // Only the first task returned is used for the workflow link.
                        if (tasks.Count() > 0)
                        {
                            ITask objTask = tasks.FirstOrDefault();
                            mstrLinkURL = objTask.WorkflowLink;
                            if (objTask != null)
                            {
                                Task.Factory.StartNew(() =>
                                {
                                    // Showing the workflow link also shows the My Actions caption
                                    // next to it.
                                    this.llblWorkFlowTask.Visible = true;
                                    this.lblMyActions.Visible = true;
                                }, CancellationToken.None, TaskCreationOptions.None, UIthread);
                            }
                        }
                    }

                    // Getting workflow information for last modified user
                    IWorkflow objWorkflow = CentralController.Instance.objContext.GetItemWorkflow(strFileName);
                    // A null WorkFlowHistory becomes an empty string, which later disables the
                    // status link.
                    mstrWorkFlowHistoryLinkURL = objWorkflow.WorkFlowHistory == null ? string.Empty : objWorkflow.WorkFlowHistory;
                }
                catch (BusinessException businessException)
                {
                    // A BusinessException is rethrown as BubbleUiException with a generic message.
                    // That faults the SetLinkLabel task, and the continuation in FillData still
                    // re-enables the panel.
                    ObjLog.Debug("Central : ", businessException);
                    throw new BubbleUiException(CentralResource.IDM_Central_Generic);
                }
            }

            Task.Factory.StartNew(() =>
            {
                // Set to true and then back to false for an empty URL, both inside one queued
                // action, so the result depends only on the URL found by this run.
                llblStatusValue.Enabled = true;
                // The status link can only be clicked when a workflow history URL was found.
                if (string.IsNullOrEmpty(mstrWorkFlowHistoryLinkURL))
                {
                    llblStatusValue.Enabled = false;
                }
                // The uploaded-files link is hidden on every run, while its tooltip is still set
                // for a later time it is shown.
                this.llblUplodedFiles.Visible = false;
                objToolTip.SetToolTip(llblUplodedFiles, CentralResource.IDT_SubmitDetails);
            }, CancellationToken.None, TaskCreationOptions.None, UIthread);

            ObjLog.Debug(@"CENTRAL: Setting Link Label Success");
        }
        /// <summary>
        /// Publish the frist test of the transaction to the central processing window
        /// </summary>
        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            // Publishes the current document after checks that depend on the app. Any early return
            // skips Publish, and the finally always restores the cursor.
            ObjLog.Debug(@"CENTRAL: Publish click event Started");
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Document objDocument = null;
                if (CallingApp == EnuCallingApp.querySHUTTLE)
                {
                    ObjLog.Debug(@"CENTRAL: calling app queryShuttle");
                    // A query file that is not on the server is first offered to the host to save,
                    // and the host's answer decides whether submission goes on.
                    if (!UtilityFunctions.IsServerFile(_ralnedorStructureQs.QueryFileDoc.FileName))
                    {
                        ObjLog.Debug(@"CENTRAL:  server file");
                        DataTable objConfirmSubmit = new DataTable();
                        // The table has one boolean column and no rows when it is handed to the
                        // host.
                        objConfirmSubmit.Columns.Add(new DataColumn("ContinueSubmit", Type.GetType("System.Boolean")));
                        NotifyActionEventArgs e1 = new
                                                   NotifyActionEventArgs(null, objConfirmSubmit);
                        RaiseNotifyEvent(Document.EnuAction.SaveBeforePublish, e1);
                        // The handler for SaveBeforePublish must add a row to OutTable. Column 0
                        // decides whether submission continues.
                        if (!Convert.ToBoolean(e1.OutTable.Rows[0][0]))
                        {
                            return;
                        }
                    }
                    objDocument = _ralnedorStructureQs.QueryFileDoc;
                }
                else if (CallingApp == EnuCallingApp.transactionSHUTTLE)
                {
                    ObjLog.Debug(@"CENTRAL:  calling app TxShuttle ");
                    // With no structure set, objDocument stays null and nothing is published.
                    if (_ralnedorStructure != null)
                    {
                        objDocument = _ralnedorStructure.ShuttleFileDoc;
                    }
                }
                else if (CallingApp >= EnuCallingApp.TxRunnerAddIn2000)
                {
                    bool IsControlVersionofDataTemplates = false;
                    // A missing or unparsable preference leaves the check off.
                    bool.TryParse(SitePreference.GetPreference(@"GenControlVersionofDataTemplates"), out IsControlVersionofDataTemplates);

                    //If Control Version of DataTemplates Preference is set
                    if (IsControlVersionofDataTemplates && (!IsTemplateVersionSame()))
                    {
                        MessageBox.Show(CentralResource.IDM_TemplateVersion_Error,
                                        CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (_ralnedorStructure == null)
                    {
                        return;
                    }

                    objDocument = _ralnedorStructure.TxDataFileDoc;

                    // Stops when the host reports no active workbook. The cursor is reset here as
                    // well as in finally.
                    if (!CheckActiveWorkbookExist())
                    {
                        this.Cursor = Cursors.Arrow;
                        return;
                    }

                    //Check AutoPost Setting if Excel file is password protected.
                    if ((_ralnedorStructure.ShuttleFileDoc.AutoPost || _ralnedorStructure.ShuttleFileDoc.SystemPost) && CallingApp < EnuCallingApp.Office365)
                    {
                        DataTable outParams = CheckExcelPasswordProtected();
                        // The table is created with ReturnValue set to false. The host handler
                        // overwrites it and fills PasswordProtectedSheet.
                        bool IsWorkbookPasswordProtected = Convert.ToBoolean(outParams.Rows[0]["ReturnValue"]);
                        if (IsWorkbookPasswordProtected)
                        {
                            MessageBox.Show(CentralResource.IDM_WorkbookPasswdProtected, CentralResource.IDC_ralneDor,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            // Reached only when the workbook itself is not protected.
                            string PasswordProtectedSheet = outParams.Rows[0]["PasswordProtectedSheet"].ToString();
                            // The cursor is reset before the warning, so the prompt shows a normal
                            // pointer.
                            this.Cursor = Cursors.Arrow;
                            // A protected sheet is only a warning, and the user may choose to
                            // continue.
                            if (!string.IsNullOrEmpty(PasswordProtectedSheet))
                            {
                                DialogResult res = MessageBox.Show(string.Format(CentralResource.IDM_SheetProtected, PasswordProtectedSheet),
                                                                   CentralResource.IDC_ralneDor,
                                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (res == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                    }
                    // The shuttle's review process is copied onto the data file before publish.
                    _ralnedorStructure.TxDataFileDoc.DataReviewProcessforO365 = _ralnedorStructure.ShuttleFileDoc.DataReviewProcess;
                }

                // This stays null when no branch picked a document, for example for an app below
                // TxRunnerAddIn2000 other than querySHUTTLE and transactionSHUTTLE. Nothing is
                // published then.
                if (objDocument != null)
                {
                    // Removing first keeps the handler attached only once when Submit is clicked
                    // repeatedly. Removing a handler that is not attached has no effect.
                    if (objDocument.NotifyAction != null)
                    {
                        objDocument.NotifyAction -= RaiseNotifyEvent;
                    }
                    objDocument.NotifyAction += RaiseNotifyEvent;

                    // Publish may raise NotifyAction through the handler attached above while it
                    // runs.
                    Document.EnuStepToDoAfterPublish objAction = objDocument.Publish();

                    // Only ShowDashboard leads to a notice to the host. Any other result leaves
                    // the panel as it is.
                    if (objAction == Document.EnuStepToDoAfterPublish.ShowDashboard)
                    {
                        ObjLog.Debug(@"CENTRAL: Move application state to dashboard");
                        RaiseNotifyEvent(Document.EnuAction.Publish, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                ObjLog.Debug(@"CENTRAL: Publish click event Success");
            }
        }

        /// <summary>
        /// Compares the embedded template version with the server version of the shuttle's data
        /// template, read from its _UIVersionString property. For example, embedded "v3.0" against
        /// server "3.0" matches, while against "2.0" it returns false.
        /// </summary>
        private bool IsTemplateVersionSame()
        {
            bool flag = true;
            string DataTemplateVersion = string.Empty;
            // The server property is read even when there is no embedded version to compare it
            // with.
            string CTVersion = CentralController.Instance.GetDocumentPropertiesByKey(RalnedorStructure.ShuttleFileDoc.DataTemplatePath, @"_UIVersionString");

            // A one-character version such as "7" becomes empty once its first character is
            // dropped, so it also counts as a match.
            if (!String.IsNullOrEmpty(EmbeddedTemplateVersion))
            {
                // Drops the first character of the embedded version before comparing, so "v2.0" is
                // compared as "2.0".
                DataTemplateVersion = EmbeddedTemplateVersion.Substring(1, EmbeddedTemplateVersion.Length - 1);
            }

            // An empty embedded version counts as a match, so the check passes.
            if (!string.IsNullOrEmpty(DataTemplateVersion) && DataTemplateVersion != CTVersion)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Asks the host, through CheckPasswdProtected, whether the workbook or one of its sheets
        /// is protected, and returns the table the host filled. Within the Submit handler's add-in
        /// branch, this call always gets the one-row table.
        /// </summary>
        private DataTable CheckExcelPasswordProtected()
        {
            DataTable table = new DataTable();
            // Only add-in hosts below Office365 in enum order are asked. For any other app the
            // table returned has no columns and no rows.
            if (CallingApp >= EnuCallingApp.TxRunnerAddIn2000 && CallingApp < EnuCallingApp.Office365)
            {
                //Creating Datatable with all required parameters
                table.Columns.Add(@"ReturnValue", Type.GetType("System.Boolean"));
                table.Columns.Add(@"PasswordProtectedSheet", Type.GetType("System.String"));

                DataRow dr = table.NewRow();
                // If the host does nothing, ReturnValue stays false and PasswordProtectedSheet
                // stays DBNull, whose ToString is empty, so Submit goes on with no warning.
                dr["ReturnValue"] = false;
                table.Rows.Add(dr);

                NotifyActionEventArgs e = new NotifyActionEventArgs(null, table);
                // RaiseNotifyEvent catches exceptions from the host, so a failing host leaves the
                // preset values in the table.
                RaiseNotifyEvent(Document.EnuAction.CheckPasswdProtected, e);
            }
            return table;
        }

        /// <summary>
        /// Asks the host, through ActiveWorkbookExist, whether a workbook is active, using a
        /// one-row table as both the question and the answer.
        /// </summary>
        private bool CheckActiveWorkbookExist()
        {
            bool activeWorkbookFound = true;
            // Hosts outside the add-in range are assumed to have an active workbook.
            if (CallingApp >= EnuCallingApp.TxRunnerAddIn2000 && CallingApp < EnuCallingApp.Office365)
            {
                DataTable table = new DataTable();
                table.Columns.Add(@"ReturnValue", Type.GetType("System.Boolean"));
                DataRow dr = table.NewRow();
                // Preset to false, so a host that ignores the request, or fails inside
                // RaiseNotifyEvent, stops the submission.
                dr["ReturnValue"] = false;
                table.Rows.Add(dr);
                NotifyActionEventArgs e = new NotifyActionEventArgs(null, table);
                RaiseNotifyEvent(Document.EnuAction.ActiveWorkbookExist, e);
                // The host handler is expected to overwrite the preset false.
                activeWorkbookFound = Convert.ToBoolean(e.OutTable.Rows[0]["ReturnValue"]);
                table = null;
                e = null;
            }
            return activeWorkbookFound;
        }
        /// <summary>
        /// RaiseNotifyEvent
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">NotifyActionEventArgs</param>
        public void RaiseNotifyEvent(object sender, NotifyActionEventArgs e)
        {
            try
            {
                // Passes the sender and the arguments unchanged to the host's delegate. It is also
                // attached to a document's NotifyAction event in the Submit handler, so events
                // raised during Publish are forwarded the same way.
                ObjLog.Debug("CENTRAL: RaiseNotifyEvent Started");
                // Any exception from the handler, including when no handler is assigned, is logged
                // and shown here instead of propagating.
                NotifyAction(sender, e);
                ObjLog.Debug("CENTRAL: RaiseNotifyEvent Success");
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the workflow history page found by SetLinkLabel in a modal browser dialog.
        /// </summary>
        private void LlblStatusValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DlgWebBrowser objWfWebBrowser = new DlgWebBrowser();
                // An empty URL is not possible here, because the link is disabled when no history
                // URL exists.
                objWfWebBrowser.Url = mstrWorkFlowHistoryLinkURL;

                DialogResult dlgresult = objWfWebBrowser.ShowDialog();

            }
            catch (Exception ex)
            {
                ObjLog.Error("Client CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reopens the current file through RefreshRMR behind the modal progress dialog and then
        /// asks the host to refresh. The button stays disabled until the finally block runs.
        /// </summary>
        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                string filepath = string.Empty;
                this.Cursor = Cursors.WaitCursor;
                ButtonRefresh.Enabled = false;
                // The path is taken from the controller's calling app. An app not listed leaves
                // the path empty, and nothing is refreshed.
                switch (CentralController.Instance.CallingProductInfo.enuCallingApp)
                {
                    case EnuCallingApp.transactionSHUTTLE:
                    case EnuCallingApp.runSHUTTLE:
                    case EnuCallingApp.TxRunnerAddIn2000:
                    case EnuCallingApp.TxRunnerAddIn2002:
                    case EnuCallingApp.TxRunnerAddIn2003:
                    case EnuCallingApp.TxRunnerAddIn2007:
                    case EnuCallingApp.TxRunnerAddIn2010:
                        // Every Tx app, add-ins included, checks the shuttle file name here, while
                        // RefreshRMR opens the data file for add-ins.
                        filepath = _ralnedorStructure.ShuttleFileDoc.FileName;
                        break;
                    case EnuCallingApp.querySHUTTLE:
                    case EnuCallingApp.xSHUTTLE:
                    case EnuCallingApp.QsRunnerAddIn2000:
                    case EnuCallingApp.QsRunnerAddIn2002:
                    case EnuCallingApp.QsRunnerAddIn2003:
                    case EnuCallingApp.QsRunnerAddIn2007:
                    case EnuCallingApp.QsRunnerAddIn2010:
                        filepath = _ralnedorStructureQs.QueryFileDoc.FileName;
                        break;
                }
                // Same worker and modal dialog pattern as the workflow link. The dialog blocks
                // until RefreshComplete closes it.
                if (!string.IsNullOrEmpty(filepath))
                {
                    try
                    {
                        objBackgroundWorker = new BackgroundWorker();
                        objBackgroundWorker.WorkerSupportsCancellation = true;
                        objBackgroundWorker.WorkerReportsProgress = true;

                        objBackgroundWorker.DoWork += RefreshRMR;
                        objBackgroundWorker.RunWorkerCompleted += RefreshComplete;

                        objBackgroundWorker.RunWorkerAsync();

                        objBackGroundProgressDlg = new BackGroundProgressDlg();
                        objBackGroundProgressDlg.StrTextMessage = CentralResource.IDM_ProgressFileStatus;
                        objBackGroundProgressDlg.ShowDialog();
                    }
                    finally
                    {
                        objBackgroundWorker = null;
                    }
                    // Refresh is raised after the dialog closes, even when RefreshRMR failed and
                    // RefreshComplete has already shown the error.
                    RaiseNotifyEvent(Document.EnuAction.Refresh, null);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The button is re-enabled on every path so that a failed refresh can be retried.
                ButtonRefresh.Enabled = true;
                // The shuttle's reopen flag is cleared on every exit path, so a later open is not
                // treated as a reopen.
                if (_ralnedorStructure != null && _ralnedorStructure.ShuttleFileDoc != null)
                    _ralnedorStructure.ShuttleFileDoc.reopen = false;
                if (_ralnedorStructureQs.QueryFileDoc != null)
                    _ralnedorStructureQs.QueryFileDoc.Reopen = false;
                this.Cursor = Cursors.Arrow;
            }
            ObjLog.Debug("CENTRAL:link workflowTask click Success");
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates every control, places the field controls in RalnedorPanel, and puts the panel,
        /// the header and the progress panel on this control. It applies localized text, size and
        /// position from the resources and wires the click, link, TextChanged and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcES_Tx));
            this.lblralneDorHeader = new System.Windows.Forms.Label();
            this.loadingpictureBox = new System.Windows.Forms.PictureBox();
            this.ProgressPanel = new System.Windows.Forms.Panel();
            this.RalnedorPanel = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.ButtonRefresh = new System.Windows.Forms.Button();
            this.llblSupportingDocs = new System.Windows.Forms.LinkLabel();
            this.llblStatusValue = new System.Windows.Forms.LinkLabel();
            this.llblUplodedFiles = new System.Windows.Forms.LinkLabel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblPostType = new System.Windows.Forms.Label();
            this.llblWorkFlowTask = new System.Windows.Forms.LinkLabel();
            this.lblDataReviewProcessValue = new System.Windows.Forms.Label();
            this.lblPostTypeValue = new System.Windows.Forms.Label();
            this.lblApprovalDenied = new System.Windows.Forms.Label();
            this.lnklblImpactlvlValue_QS = new System.Windows.Forms.LinkLabel();
            this.lblImpactLvl_QS = new System.Windows.Forms.Label();
            this.lblFileDesc = new System.Windows.Forms.Label();
            this.lblFileDescValue = new System.Windows.Forms.Label();
            this.lblShuttleFileStatus = new System.Windows.Forms.Label();
            this.lblShuttleFileStatusValue = new System.Windows.Forms.Label();
            this.lblDataTempPathValue = new System.Windows.Forms.Label();
            this.lblDataFilePath = new System.Windows.Forms.Label();
            this.lblDataReviewProcess = new System.Windows.Forms.Label();
            this.lblApprovalDeniedValue = new System.Windows.Forms.Label();
            this.cboMultipleTxr = new System.Windows.Forms.ComboBox();
            this.lblDataFilePathValue = new System.Windows.Forms.Label();
            this.btnOpenMultiplralnedorFile = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblMyActions = new System.Windows.Forms.Label();
            this.lblMultipleTxR = new System.Windows.Forms.Label();
            this.lblDataTempPath = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.loadingpictureBox)).BeginInit();
            this.ProgressPanel.SuspendLayout();
            this.RalnedorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblralneDorHeader
            // 
            resources.ApplyResources(this.lblralneDorHeader, "lblralneDorHeader");
            this.lblralneDorHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(62)))), ((int)(((byte)(143)))));
            this.lblralneDorHeader.Name = "lblralneDorHeader";
            // 
            // loadingpictureBox
            // 
            this.loadingpictureBox.Image = Properties.Resources.loading_transparent;
            resources.ApplyResources(this.loadingpictureBox, "loadingpictureBox");
            this.loadingpictureBox.Name = "loadingpictureBox";
            this.loadingpictureBox.TabStop = false;
            // 
            // ProgressPanel
            // 
            this.ProgressPanel.Controls.Add(this.loadingpictureBox);
            resources.ApplyResources(this.ProgressPanel, "ProgressPanel");
            this.ProgressPanel.Name = "ProgressPanel";
            // 
            // RalnedorPanel
            // 
            this.RalnedorPanel.Controls.Add(this.ButtonRefresh);
            this.RalnedorPanel.Controls.Add(this.llblSupportingDocs);
            this.RalnedorPanel.Controls.Add(this.llblStatusValue);
            this.RalnedorPanel.Controls.Add(this.llblUplodedFiles);
            this.RalnedorPanel.Controls.Add(this.btnSubmit);
            this.RalnedorPanel.Controls.Add(this.lblPostType);
            this.RalnedorPanel.Controls.Add(this.llblWorkFlowTask);
            this.RalnedorPanel.Controls.Add(this.lblDataReviewProcessValue);
            this.RalnedorPanel.Controls.Add(this.lblPostTypeValue);
            this.RalnedorPanel.Controls.Add(this.lblApprovalDenied);
            this.RalnedorPanel.Controls.Add(this.lnklblImpactlvlValue_QS);
            this.RalnedorPanel.Controls.Add(this.lblImpactLvl_QS);
            this.RalnedorPanel.Controls.Add(this.lblFileDesc);
            this.RalnedorPanel.Controls.Add(this.lblFileDescValue);
            this.RalnedorPanel.Controls.Add(this.lblShuttleFileStatus);
            this.RalnedorPanel.Controls.Add(this.lblShuttleFileStatusValue);
            this.RalnedorPanel.Controls.Add(this.lblDataTempPathValue);
            this.RalnedorPanel.Controls.Add(this.lblDataFilePath);
            this.RalnedorPanel.Controls.Add(this.lblDataReviewProcess);
            this.RalnedorPanel.Controls.Add(this.lblApprovalDeniedValue);
            this.RalnedorPanel.Controls.Add(this.cboMultipleTxr);
            this.RalnedorPanel.Controls.Add(this.lblDataFilePathValue);
            this.RalnedorPanel.Controls.Add(this.btnOpenMultiplralnedorFile);
            this.RalnedorPanel.Controls.Add(this.lblStatus);
            this.RalnedorPanel.Controls.Add(this.lblMyActions);
            this.RalnedorPanel.Controls.Add(this.lblMultipleTxR);
            this.RalnedorPanel.Controls.Add(this.lblDataTempPath);
            resources.ApplyResources(this.RalnedorPanel, "RalnedorPanel");
            this.RalnedorPanel.Name = "RalnedorPanel";
            // 
            // ButtonRefresh
            // 
            resources.ApplyResources(this.ButtonRefresh, "ButtonRefresh");
            this.ButtonRefresh.Name = "ButtonRefresh";
            this.ButtonRefresh.UseVisualStyleBackColor = true;
            this.ButtonRefresh.Click += new System.EventHandler(this.ButtonRefresh_Click);
            // 
            // llblSupportingDocs
            // 
            resources.ApplyResources(this.llblSupportingDocs, "llblSupportingDocs");
            this.llblSupportingDocs.Image = Properties.Resources.Icon_Attachment;
            this.llblSupportingDocs.Name = "llblSupportingDocs";
            this.llblSupportingDocs.TabStop = true;
            this.llblSupportingDocs.UseCompatibleTextRendering = true;
            this.llblSupportingDocs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlblSupportingDocs_LinkClicked);
            // 
            // llblStatusValue
            // 
            resources.ApplyResources(this.llblStatusValue, "llblStatusValue");
            this.llblStatusValue.Name = "llblStatusValue";
            this.llblStatusValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlblStatusValue_LinkClicked);
            this.llblStatusValue.TextChanged += new System.EventHandler(this.LblStatusValue_TextChanged);
            // 
            // llblUplodedFiles
            // 
            resources.ApplyResources(this.llblUplodedFiles, "llblUplodedFiles");
            this.llblUplodedFiles.Name = "llblUplodedFiles";
            this.llblUplodedFiles.TabStop = true;
            this.llblUplodedFiles.UseCompatibleTextRendering = true;
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.BtnSubmit_Click);
            // 
            // lblPostType
            // 
            resources.ApplyResources(this.lblPostType, "lblPostType");
            this.lblPostType.BackColor = System.Drawing.Color.Transparent;
            this.lblPostType.Name = "lblPostType";
            // 
            // llblWorkFlowTask
            // 
            resources.ApplyResources(this.llblWorkFlowTask, "llblWorkFlowTask");
            this.llblWorkFlowTask.Image = Properties.Resources.Icon_Search;
            this.llblWorkFlowTask.Name = "llblWorkFlowTask";
            this.llblWorkFlowTask.TabStop = true;
            this.llblWorkFlowTask.UseCompatibleTextRendering = true;
            this.llblWorkFlowTask.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlblWorkFlowTask_LinkClicked);
            // 
            // lblDataReviewProcessValue
            // 
            resources.ApplyResources(this.lblDataReviewProcessValue, "lblDataReviewProcessValue");
            this.lblDataReviewProcessValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDataReviewProcessValue.Name = "lblDataReviewProcessValue";
            this.lblDataReviewProcessValue.TextChanged += new System.EventHandler(this.LblDataReviewProcessValue_TextChanged);
            // 
            // lblPostTypeValue
            // 
            resources.ApplyResources(this.lblPostTypeValue, "lblPostTypeValue");
            this.lblPostTypeValue.BackColor = System.Drawing.Color.Transparent;
            this.lblPostTypeValue.Name = "lblPostTypeValue";
            // 
            // lblApprovalDenied
            // 
            resources.ApplyResources(this.lblApprovalDenied, "lblApprovalDenied");
            this.lblApprovalDenied.Name = "lblApprovalDenied";
            // 
            // lnklblImpactlvlValue_QS
            // 
            resources.ApplyResources(this.lnklblImpactlvlValue_QS, "lnklblImpactlvlValue_QS");
            this.lnklblImpactlvlValue_QS.Name = "lnklblImpactlvlValue_QS";
            this.lnklblImpactlvlValue_QS.TabStop = true;
            this.lnklblImpactlvlValue_QS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnklblImpactlvlValue_QS_LinkClicked);
            // 
            // lblImpactLvl_QS
            // 
            resources.ApplyResources(this.lblImpactLvl_QS, "lblImpactLvl_QS");
            this.lblImpactLvl_QS.BackColor = System.Drawing.Color.Transparent;
            this.lblImpactLvl_QS.Name = "lblImpactLvl_QS";
            // 
            // lblFileDesc
            // 
            resources.ApplyResources(this.lblFileDesc, "lblFileDesc");
            this.lblFileDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblFileDesc.Name = "lblFileDesc";
            // 
            // lblFileDescValue
            // 
            resources.ApplyResources(this.lblFileDescValue, "lblFileDescValue");
            this.lblFileDescValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFileDescValue.Name = "lblFileDescValue";
            // 
            // lblShuttleFileStatus
            // 
            resources.ApplyResources(this.lblShuttleFileStatus, "lblShuttleFileStatus");
            this.lblShuttleFileStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblShuttleFileStatus.Name = "lblShuttleFileStatus";
            // 
            // lblShuttleFileStatusValue
            // 
            resources.ApplyResources(this.lblShuttleFileStatusValue, "lblShuttleFileStatusValue");
            this.lblShuttleFileStatusValue.BackColor = System.Drawing.Color.Transparent;
            this.lblShuttleFileStatusValue.Name = "lblShuttleFileStatusValue";
            this.lblShuttleFileStatusValue.TextChanged += new System.EventHandler(this.LblShuttleFileStatusValue_TextChanged);
            // 
            // lblDataTempPathValue
            // 
            resources.ApplyResources(this.lblDataTempPathValue, "lblDataTempPathValue");
            this.lblDataTempPathValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTempPathValue.Name = "lblDataTempPathValue";
            // 
            // lblDataFilePath
            // 
            resources.ApplyResources(this.lblDataFilePath, "lblDataFilePath");
            this.lblDataFilePath.BackColor = System.Drawing.Color.Transparent;
            this.lblDataFilePath.Name = "lblDataFilePath";
            // 
            // lblDataReviewProcess
            // 
            resources.ApplyResources(this.lblDataReviewProcess, "lblDataReviewProcess");
            this.lblDataReviewProcess.BackColor = System.Drawing.Color.Transparent;
            this.lblDataReviewProcess.Name = "lblDataReviewProcess";
            // 
            // lblApprovalDeniedValue
            // 
            resources.ApplyResources(this.lblApprovalDeniedValue, "lblApprovalDeniedValue");
            this.lblApprovalDeniedValue.Name = "lblApprovalDeniedValue";
            // 
            // cboMultipleTxr
            // 
            this.cboMultipleTxr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMultipleTxr.FormattingEnabled = true;
            resources.ApplyResources(this.cboMultipleTxr, "cboMultipleTxr");
            this.cboMultipleTxr.Name = "cboMultipleTxr";
            // 
            // lblDataFilePathValue
            // 
            resources.ApplyResources(this.lblDataFilePathValue, "lblDataFilePathValue");
            this.lblDataFilePathValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDataFilePathValue.Name = "lblDataFilePathValue";
            // 
            // btnOpenMultiplralnedorFile
            // 
            resources.ApplyResources(this.btnOpenMultiplralnedorFile, "btnOpenMultiplralnedorFile");
            this.btnOpenMultiplralnedorFile.Name = "btnOpenMultiplralnedorFile";
            this.btnOpenMultiplralnedorFile.UseVisualStyleBackColor = true;
            this.btnOpenMultiplralnedorFile.Click += new System.EventHandler(this.BtnOpenMultiplralnedorFile_Click);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Name = "lblStatus";
            // 
            // lblMyActions
            // 
            resources.ApplyResources(this.lblMyActions, "lblMyActions");
            this.lblMyActions.BackColor = System.Drawing.Color.Transparent;
            this.lblMyActions.Name = "lblMyActions";
            // 
            // lblMultipleTxR
            // 
            resources.ApplyResources(this.lblMultipleTxR, "lblMultipleTxR");
            this.lblMultipleTxR.BackColor = System.Drawing.Color.Transparent;
            this.lblMultipleTxR.Name = "lblMultipleTxR";
            // 
            // lblDataTempPath
            // 
            resources.ApplyResources(this.lblDataTempPath, "lblDataTempPath");
            this.lblDataTempPath.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTempPath.Name = "lblDataTempPath";
            // 
            // UcES_Tx
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = Properties.Resources.ralneDorPanelBG;
            this.Controls.Add(this.ProgressPanel);
            this.Controls.Add(this.RalnedorPanel);
            this.Controls.Add(this.lblralneDorHeader);
            this.DoubleBuffered = true;
            this.Name = "UcES_Tx";
            this.Resize += new System.EventHandler(this.UcES_Tx_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.loadingpictureBox)).EndInit();
            this.ProgressPanel.ResumeLayout(false);
            this.RalnedorPanel.ResumeLayout(false);
            this.RalnedorPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
