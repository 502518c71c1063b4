/*
 * Shows the current user's tasks in a grid, fetched page by page through CentralController and
 * filtered to files the calling product can open. ShowTaskList hides the buttons behind a progress
 * panel and runs FillTasks on a pool thread to fetch into objTasks. Back on the UI thread,
 * PopulateTask turns that collection into a DataTable through FillTaskList and
 * IsTaskOfCallingProduct, and a second continuation restores the buttons. objPagination carries
 * the start index and next query string between fetches, and _fileLink holds the link the host
 * reads through FileLink when Task_StatusText or Task_DoubleClick fires. The control must be built
 * on the UI thread, because the constructor captures that thread's scheduler for all later UI
 * work.
 */
namespace Talberen.Client.Central.UserControls
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using log4net;
    using Talberen.Central.Client.Common;
    using Talberen.Client.Central.Components;
    using Talberen.Client.Central.Dialogs;
    using Talberen.Client.Central.Resources;
    using Talberen.Client.Central.Utilities;
    using Talberen.Central.Client.Helpers;
    using System.Threading;
    using System.Threading.Tasks;
    using Talberen.Client.Central.Properties;

    #endregion

    /// <summary>
    /// This class is used to display Task list
    /// </summary>
    public partial class UcTaskList : UserControl
    {
        #region "Fields"

        private static readonly ILog ObjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Link of the task the host should act on. RowEnter overwrites it with the raw FileLink
        /// cell, and ShowTaskDetails does the same before raising Task_DoubleClick; for link and
        /// multi files that value is then replaced by the path read in SetMultiplralneDorFilePath.
        /// </summary>
        private string _fileLink = string.Empty;

        /// <summary>
        /// Grid row count after the last PopulateTask, that is after the product and completion
        /// filter, not the number of tasks fetched.
        /// </summary>
        private int _rowCount = 0;

        private DataTable _taskListTable = null;

        /// <summary>
        /// Supplies hover text for the refresh and next picture boxes; it is set once in
        /// UcTaskList_Load.
        /// </summary>
        private ToolTip objToolTip = new ToolTip();

        /// <summary>
        /// Paging state shared by every fetch. Next advances StartIndex by PageRecordCount and a
        /// refresh click resets it to 0, while nextQueryString is copied from each fetched
        /// collection and decides whether Next is enabled.
        /// </summary>
        private Pagination objPagination = null;

        /// <summary>
        /// Last fetched collection, where null means the next FillTasks must fetch. It is written
        /// on the pool thread in FillTasks and read on the UI thread in PopulateTask and in the
        /// closing continuation of ShowTaskList.
        /// </summary>
        private ITaskCollection objTasks = null;

        /// <summary>
        /// Scheduler of the thread that built the control; every task that touches controls is
        /// queued on it.
        /// </summary>
        private TaskScheduler UIThread = null;

        #endregion

        #region "Constructors"

        /// <summary>
        /// constructor
        /// </summary>
        public UcTaskList()
        {
            try
            {
                ObjLog.Debug("CENTRAL: Constructor Started");
                this.InitializeComponent();
                // InitializeComponent hooks RowEnter. Unhooking it here keeps the handler from
                // firing while the grid is first bound, and PopulateTask hooks it back once the
                // data is in place.
                this.dgvTasks.RowEnter -= RowEnter;
                // FromCurrentSynchronizationContext throws when the current thread has no
                // synchronization context, so the control must be created on a thread that has
                // one, such as the UI thread; that error is wrapped by the catch below.
                this.UIThread = TaskScheduler.FromCurrentSynchronizationContext();
                // Pages hold five tasks and start at the first one; the product name comes from
                // the calling app, see GetproductName.
                this.objPagination = new Pagination()
                {
                    ProductName = GetproductName(),
                    PageRecordCount = 5,
                    StartIndex = 0
                };
                ObjLog.Debug("CENTRAL: Constructor Success");
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL: " + exception.Message, exception);
                // Construction failures reach the caller as BubbleUiException, carrying the
                // original exception.
                throw new BubbleUiException(exception.Message, exception);
            }
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Returns the file link
        /// </summary>
        public string FileLink
        {
            get
            {
                // The events in this class pass no data, so Task_StatusText and Task_DoubleClick
                // subscribers read this property while they are being raised.
                return this._fileLink;
            }
        }

        /// <summary>
        /// Get row count
        /// </summary>
        public int RowCount
        {
            get
            {
                return this._rowCount;
            }
        }

        /// <summary>
        /// Task list Data Table
        /// </summary>
        public DataTable TaskListTable
        {
            set
            {
                this._taskListTable = value;
            }
        }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Refresh Task list
        /// </summary>
        public void RefreshTaskList()
        {
            try
            {
                ObjLog.Debug("CENTRAL: Refresh Task List Started");
                // Clearing the collection makes the coming FillTasks fetch again rather than reuse
                // the old page.
                objTasks = null;
                // ShowTaskList is queued on the UI scheduler rather than called directly, so this
                // method returns at once. The catch below sees only failures to schedule the work,
                // not failures while the list loads.
                Task.Factory.StartNew(() => ShowTaskList(), CancellationToken.None, TaskCreationOptions.None, UIThread);
                ObjLog.Debug("CENTRAL: Refresh Task List Success");
            }
            catch (Exception exception)
            {
              
                ObjLog.Error("CENTRAL: " + exception.Message, exception);
                throw new BubbleUiException(exception.Message, exception);
            }
        }

        #endregion

        #region "Private Events"

        /// <summary>
        /// Load event
        /// Get the task list from sharepoint
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event data</param>
        private void UcTaskList_Load(object sender, EventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL: UcTaskList Load Started");
                // Excel add-in callers load the list as soon as the control loads. For other
                // callers it loads here only outside the designer and only if a collection was
                // already fetched; otherwise the list waits for RefreshTaskList or a refresh
                // click.
                if (CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2000 ||
                    CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2002 ||
                    CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2003 ||
                    CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2007 ||
                    CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2010 ||
                    (!this.DesignMode && this.objTasks != null))
                {
                    this.ShowTaskList();
                }

                // The tooltips are set whether or not a load ran. Failures in this handler are
                // logged only, never rethrown, so the control still appears.
                this.objToolTip.SetToolTip(this.picRefresh, CentralResource.IDT_RefreshTasks);
                this.objToolTip.SetToolTip(this.NextButton, CentralResource.IDT_Next);
                ObjLog.Debug("CENTRAL: UcTaskList Load Success");
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
            }
        }

        /// <summary>
        /// objTasks is cleared first, so FillTasks always passes its null check and fetches with
        /// the current pagination, whatever the calling product.
        /// </summary>
        public void ShowTaskList()
        {
            ObjLog.Debug("CENTRAL: Show Task List");
            objTasks = null;
            // Only the progress panel shows while the fetch runs; the grid keeps its previous
            // rows.
            this.ProgressPanel.Visible = true;
            this.NextButton.Visible = false;
            this.lblNoItems_Tasks.Visible = false;
            this.picRefresh.Visible = false;

            // The fetch runs on a pool thread so the UI stays responsive; FillTasks touches no
            // controls.
            Task task = Task.Factory.StartNew(() => FillTasks(), CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            // Grid binding runs on the UI thread and only if the fetch finished without an
            // exception, so a failed fetch leaves the previous rows in place.
            task.ContinueWith((taskobject) => PopulateTask(), CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, UIThread);
            // This continuation has no options, so it runs on the UI thread after success, fault
            // or cancellation alike. It always hides the progress panel and shows the buttons
            // again.
            task.ContinueWith((taskobject) =>
            {
                this.ProgressPanel.Visible = false;
                this.NextButton.Visible = true;
                // A null task collection, such as after a failed fetch, is treated the same as an
                // empty list; otherwise the rows shown after the product filter count.
                this.lblNoItems_Tasks.Visible = objTasks != null ? this.dgvTasks.Rows.Count == 0 : true;
                this.picRefresh.Visible = true;
                // Next is enabled only when nextQueryString is non-empty. That value is whatever
                // the last successful fetch copied in, or the empty string left by a refresh
                // click.
                this.NextButton.Enabled = !string.IsNullOrEmpty(objPagination.nextQueryString);
                // Swaps the arrow image to match the Enabled value just set.
                SetNextButtonImage();
            }, UIThread);

            ObjLog.Debug("CENTRAL: Show Task List Success");
        }

        private void FillTasks()
        {
            ObjLog.Debug("CENTRAL: Show Task List Starts");
            try
            {
                // Excel add-in callers always fetch; other callers fetch only when no collection
                // is held, which ShowTaskList ensures by clearing it.
                if (CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2000 ||
                   CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2002 ||
                   CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2003 ||
                   CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2007 ||
                   CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.TxRunnerAddIn2010 ||
                   this.objTasks == null)
                {
                    // The whole pagination object is passed to the fetch. The returned next query
                    // string is copied back so that ShowTaskList can enable Next and the following
                    // page request carries it.
                    objTasks = CentralController.Instance.objContext.GetCurrentUserTasks(objPagination);
                    objPagination.nextQueryString = objTasks.nextQueryString;
                }
            }
            catch (BusinessException exception)
            {
                ObjLog.Error("CENTRAL: " + exception.Message, exception);
                // Only BusinessException is turned into the user-tasks error message; other
                // exceptions leave unchanged. Either way the task faults and PopulateTask is
                // skipped. objTasks is still null, so the closing continuation shows the
                // empty-list label.
                throw new BubbleUiException(CentralResource.IDM_User_Tasks_Error, exception);
            }
        }

        private string GetproductName()
        {
            string productName = string.Empty;
            // Maps the calling app to the product name sent with each fetch. Excel runner add-ins
            // give EXCEL, and querySHUTTLE and xSHUTTLE give QUERY. Every other value, including
            // any not listed, falls through to TRANSACTION.
            switch (CentralController.Instance.CallingProductInfo.enuCallingApp)
            {
                case EnuCallingApp.TxRunnerAddIn2000:
                case EnuCallingApp.TxRunnerAddIn2002:
                case EnuCallingApp.TxRunnerAddIn2003:
                case EnuCallingApp.TxRunnerAddIn2007:
                case EnuCallingApp.TxRunnerAddIn2010:
                    productName = "EXCEL";
                    break;
                case EnuCallingApp.querySHUTTLE:
                case EnuCallingApp.xSHUTTLE:
                    productName = "QUERY";
                    break;
                case EnuCallingApp.transactionSHUTTLE:
                case EnuCallingApp.runSHUTTLE:
                case EnuCallingApp.FixedAppQuoteMaintainance:
                case EnuCallingApp.FixedAppProductionOrder:
                case EnuCallingApp.FixedAppBillOfMaterial:
                case EnuCallingApp.FixedAppFixedAsset:
                case EnuCallingApp.FixedAppSalesOrder:
                case EnuCallingApp.others:
                default:
                    productName = "TRANSACTION";
                    break;
            }
            return productName;
        }
        /// <summary>
        /// Populate tasks in DGV
        /// </summary>
        public void PopulateTask()
        {
            // Called from ShowTaskList this runs on the UI thread. Because the method is public,
            // the Invoke branch below covers a caller on another thread for the final refresh.
            Action del = null;

            try
            {
                if (objTasks != null)
                {
                    // Binding a new table makes the grid generate its columns from FillTaskList's
                    // nine columns. When no collection is held, the old data source is kept.
                    dgvTasks.DataSource = this.FillTaskList(objTasks.TaskList);
                }

                // Counted after the filter in FillTaskList, so RowCount reports the rows shown,
                // not the tasks fetched.
                this._rowCount = this.dgvTasks.Rows.Count;
                this.dgvTasks.ColumnHeadersDefaultCellStyle = this.GetFileHeaderCellStyle();
                // querySHUTTLE gets its own header style, replacing the one just set.
                if (CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.querySHUTTLE)
                {
                    ObjLog.Debug("CENTRAL:  calling app querySHUTTLE");
                    this.dgvTasks.ColumnHeadersDefaultCellStyle = this.GetFileHeaderCellStyle_Qs();
                }

                this.dgvTasks.RowsDefaultCellStyle = this.GetFileCellStyle();
                this.dgvTasks.EnableHeadersVisualStyles = false;
                this.dgvTasks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgvTasks.RowHeadersVisible = false;
                // Hides ID, FileLink, UniqueID and Created on by position, which relies on the
                // column order in FillTaskList. A grid with fewer than nine columns throws here;
                // the catch below logs it, and TasksRefreshed is then not raised.
                this.dgvTasks.Columns[0].Visible = false;
                this.dgvTasks.Columns[1].Visible = false;
                this.dgvTasks.Columns[3].Visible = false;
                this.dgvTasks.Columns[8].Visible = false;
                this.lblNoItems_Tasks.Visible = false;
                // The label is placed over the grid when no task passed the filter.
                if (dgvTasks.Rows.Count == 0)
                {
                    this.lblNoItems_Tasks.Visible = true;
                    this.lblNoItems_Tasks.BringToFront();
                }

                // Column names are set by position in FillTaskList's order; the Cells["Title"] and
                // Cells["FileLink"] lookups elsewhere depend on them.
                this.SetTasksGridColName();
                this.SetTasksGridColHeaderText();
                if (this.dgvTasks.InvokeRequired)
                {
                    if (del == null) del = delegate { this.dgvTasks.Refresh(); };
                    this.Invoke(del);
                }
                else
                {
                    this.dgvTasks.Refresh();
                }
                // Removing the handler before adding it leaves exactly one subscription however
                // many times the list is populated, and it also undoes the unhooking done in the
                // constructor.
                this.dgvTasks.RowEnter -= RowEnter;
                this.dgvTasks.RowEnter += RowEnter;

                // Raised with a null sender and null arguments; the new state is available through
                // RowCount and FileLink.
                if (TasksRefreshed != null)
                {
                    TasksRefreshed(null, null);
                }

            }
            catch (Exception exception)
            {
                // Errors are logged only, including the BubbleUiException rethrown by
                // IsTaskOfCallingProduct while the table is built.
                ObjLog.Error(exception.Message);
            }
        }

        /// <summary>
        /// Keeps the Next image in step with NextButton.Enabled: the normal arrow when enabled, the
        /// disabled arrow otherwise.
        /// </summary>
        private void SetNextButtonImage()
        {
            if (this.NextButton.Enabled)
            {
                NextButton.BackgroundImage = Resources.forward_20x20;
            }
            else
            {
                NextButton.BackgroundImage = Resources.forward_disabled_20x20;
            }
        }

        private DataTable FillTaskList(IEnumerable<ITask> pobjTaskList)
        {
            // Builds a new table on each call. Columns are added by name only, so each is typed
            // string. Their order is the positional layout that PopulateTask, SetTasksGridColName
            // and SetTasksGridColHeaderText rely on.
            DataTable objTaskListTable = new DataTable();
            objTaskListTable.Columns.Add("ID");
            objTaskListTable.Columns.Add("FileLink");
            objTaskListTable.Columns.Add("FileName");
            objTaskListTable.Columns.Add("UniqueID");
            objTaskListTable.Columns.Add("Title");
            objTaskListTable.Columns.Add("Status");
            objTaskListTable.Columns.Add("Priority");
            objTaskListTable.Columns.Add("% Complete");
            objTaskListTable.Columns.Add("Created on");

            if (pobjTaskList.Count() > 0)
            {
                DataRow objrow = null;
                DateTime value;
                foreach (ITask objItask in pobjTaskList)
                {
                    // A task is kept only if its file matches an extension of the calling product
                    // and its percent complete is not "100%" in any letter case.
                    // IsTaskOfCallingProduct rejects null and empty values, so every row built
                    // here has a non-empty FileName.
                    if(IsTaskOfCallingProduct(objItask.FileName, true) && !objItask.PercentComplete.Equals("100%", StringComparison.InvariantCultureIgnoreCase))
                    {
                        objrow = objTaskListTable.Rows.Add();
                        objrow["ID"] = objItask.Id;
                        // Both columns start as the raw value and are narrowed below.
                        objrow["FileLink"] = objItask.FileName;
                        objrow["FileName"] = objItask.FileName;
                        // A value with a comma is treated as a link ending before the first comma.
                        // For example, "docs/Sales/report.xlsx,report.xlsx" gives FileLink
                        // "docs/Sales/report.xlsx" and, since it holds a slash, FileName
                        // "report.xlsx".
                        if (objItask.FileName != null && objItask.FileName.Contains(","))
                        {
                            objrow["FileName"] = objItask.FileName.Substring(0, objItask.FileName.IndexOf(","));
                            objrow["FileLink"] = objrow["FileName"];
                            if (objItask.FileName.Contains("/"))
                            {
                                objrow["FileName"] = objrow["FileName"].ToString().Substring(objrow["FileName"].ToString().LastIndexOf("/") + 1);
                            }
                            else
                            {
                                // With a comma but no slash, the displayed name is the whole raw
                                // value, comma included, while FileLink is still cut at the comma:
                                // "report.xlsx,x" gives FileName "report.xlsx,x" and FileLink
                                // "report.xlsx".
                                objrow["FileName"] = objItask.FileName;
                            }
                        }
                        else if (objItask.FileName != null)
                        {
                            // Without a comma, FileLink stays the raw value and FileName is the
                            // text after the last slash, so "docs/report.qsq" shows as
                            // "report.qsq".
                            if (objItask.FileName.Contains("/"))
                            {
                                objrow["FileName"] = objrow["FileName"].ToString().Substring(objItask.FileName.LastIndexOf("/") + 1);
                            }
                            else
                            {
                                objrow["FileName"] = objItask.FileName;
                            }
                        }

                        objrow["UniqueID"] = objItask.UniqueId;
                        objrow["Title"] = objItask.Title;
                        objrow["Status"] = objItask.Status;
                        objrow["Priority"] = objItask.Priority;
                        objrow["% Complete"] = objItask.PercentComplete;
                        // A date that fails invariant-culture parsing still writes a value,
                        // because TryParse leaves DateTime.MinValue in the out variable. A null
                        // date leaves the cell empty.
                        if (objItask.CreatedDate != null)
                        {
                            DateTime.TryParse(objItask.CreatedDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
                            objrow["Created on"] = value;
                        }
                    }
                }
            }

            return objTaskListTable;
        }

        /// <summary>
        /// Check whether the task file name value has an extension of the calling product
        /// </summary>
        /// <param name="pstrValue">task file name value</param>
        /// <param name="pblnGetFileName">true for file name</param>
        /// <returns>true if the task is to be shown in the list</returns>
        private bool IsTaskOfCallingProduct(string pstrValue, bool pblnGetFileName)
        {
            bool blnshowlist = false;
            try
            {
                ObjLog.Debug("CENTRAL: Getting File Name Or Link: Started, parameter pstrValue: " + pstrValue + ", pblnGetFileName: " + pblnGetFileName);
                string strValue = string.Empty;
                if (!string.IsNullOrEmpty(pstrValue))
                {
                    // The calling product's extensions, split on commas; see GetExtension.
                    string excelExtensionList = GetExtension();
                    string[] excelExtension = excelExtensionList.Split(',');
                    foreach (string extension in excelExtension)
                    {
                        // A value with a comma must hold the extension directly followed by a
                        // comma. For "x.TxR(link),x" the candidate ".TxR," is not found but
                        // ".TxR(link)," is, so the task is shown; the loop stops at the first hit.
                        if (pstrValue.Contains(","))
                        {
                            int intValue = pstrValue.IndexOf(extension + ",", StringComparison.OrdinalIgnoreCase);
                            if (intValue > -1)
                            {
                                blnshowlist = true;
                                break;
                            }
                        }
                        else
                        {
                            // Without a comma, the extension may appear anywhere in the value,
                            // compared ordinally and ignoring case, so ".xls" also matches
                            // "Book.XLSX". The loop keeps running, but the result cannot turn back
                            // to false.
                            int intValue = pstrValue.IndexOf(extension, StringComparison.OrdinalIgnoreCase);
                            if (intValue > -1)
                            {
                                blnshowlist = true;
                            }
                        }
                    }
                }

                ObjLog.Debug("CENTRAL: Getting File Name Or Link: Started, return strValue: " + strValue);
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL: " + exception.Message, exception);
               // Any failure is rethrown as BubbleUiException. That ends FillTaskList and then
               // PopulateTask, where it is logged.
               throw new BubbleUiException(exception.Message, exception);
            }
            return blnshowlist;

           
        }

        /// <summary>
        /// Returns the comma-separated extension list that IsTaskOfCallingProduct matches against.
        /// Callers in the others and FixedApp cases get an empty string.
        /// </summary>
        private static string GetExtension()
        {
            string excelExtensionList = string.Empty;
            // Excel add-ins of both runner families get the same Excel list, transactionSHUTTLE
            // and runSHUTTLE get TxR forms, and querySHUTTLE and xSHUTTLE get qsq forms. The
            // "(link)" and "(multi)" forms are the ones ShowTaskDetails resolves through
            // SetMultiplralneDorFilePath.
            switch (CentralController.Instance.CallingProductInfo.enuCallingApp)
            {
                case EnuCallingApp.transactionSHUTTLE:
                case EnuCallingApp.runSHUTTLE:
                    ObjLog.Debug("CENTRAL: Calling app TxShuttle or runshuttle");
                    excelExtensionList = ".TxR,.TxR(link),.TxR(multi)";
                    break;
                case EnuCallingApp.TxRunnerAddIn2000:
                case EnuCallingApp.TxRunnerAddIn2002:
                case EnuCallingApp.TxRunnerAddIn2003:
                case EnuCallingApp.TxRunnerAddIn2007:
                case EnuCallingApp.TxRunnerAddIn2010:
                    ObjLog.Debug("CENTRAL: Calling app runshuttle Addin");
                    excelExtensionList = ".xls,.xlsb,.xlsm,.xlsx,.xlt,.xltb,.xltm,.xltx";
                    break;
                case EnuCallingApp.querySHUTTLE:
                case EnuCallingApp.xSHUTTLE:
                    ObjLog.Debug("CENTRAL: Calling app queryShuttle or xshuttle");
                    excelExtensionList = ".qsq,.qsq(link)";
                    break;
                case EnuCallingApp.QsRunnerAddIn2000:
                case EnuCallingApp.QsRunnerAddIn2002:
                case EnuCallingApp.QsRunnerAddIn2003:
                case EnuCallingApp.QsRunnerAddIn2007:
                case EnuCallingApp.QsRunnerAddIn2010:
                    ObjLog.Debug("CENTRAL: Calling app queryshuttle Addin");
                    excelExtensionList = ".xls,.xlsb,.xlsm,.xlsx,.xlt,.xltb,.xltm,.xltx";
                    break;
                case EnuCallingApp.others:
                    break;
                case EnuCallingApp.FixedAppQuoteMaintainance:
                    break;
                case EnuCallingApp.FixedAppSalesOrder:
                    break;
                case EnuCallingApp.FixedAppBillOfMaterial:
                    break;
                case EnuCallingApp.FixedAppFixedAsset:
                    break;
                case EnuCallingApp.FixedAppProductionOrder:
                    break;
                default:
                    break;

            }

            return excelExtensionList;
        }

        /// <summary>
        /// Header style for every caller except querySHUTTLE. Its background matches the grid line
        /// color set in the designer, and the selection colors equal the normal ones, so a selected
        /// header looks unchanged.
        /// </summary>
        private DataGridViewCellStyle GetFileHeaderCellStyle()
        {
            ObjLog.Debug("CENTRAL: Get FileHeader CellStyle Started");
            Font fileHeaderFont = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);


            DataGridViewCellStyle fileHeaderStyle = new DataGridViewCellStyle();
            fileHeaderStyle.BackColor = Color.FromArgb(211, 218, 237);
            fileHeaderStyle.SelectionBackColor = Color.FromArgb(211, 218, 237);
            fileHeaderStyle.Font = fileHeaderFont;
            fileHeaderStyle.ForeColor = Color.FromArgb(102, 102, 102);
            fileHeaderStyle.SelectionForeColor = Color.FromArgb(102, 102, 102);
            ObjLog.Debug("CENTRAL: Get FileHeader CellStyle Success");
            return fileHeaderStyle;
        }

        /// <summary>
        /// Row style in which selected rows change only their background color, keeping the same
        /// grey text.
        /// </summary>
        private DataGridViewCellStyle GetFileCellStyle()
        {
            ObjLog.Debug("CENTRAL: Get File CellStyle Started");
            Font fileFont = new Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel);


            DataGridViewCellStyle fileStyle = new DataGridViewCellStyle();
            fileStyle.BackColor = Color.FromArgb(255, 255, 255);
            fileStyle.SelectionBackColor = Color.FromArgb(246, 207, 133);
            fileStyle.Font = fileFont;
            fileStyle.ForeColor = Color.FromArgb(102, 102, 102);
            fileStyle.SelectionForeColor = Color.FromArgb(102, 102, 102);
            ObjLog.Debug("CENTRAL: Get File CellStyle Success");
            return fileStyle;
        }

        /// <summary>
        /// Set the list grid columns name
        /// </summary>
        private void SetTasksGridColName()
        {
            ObjLog.Debug("CENTRAL: Set Tasks Grid Column Name Started");
            // Restates, by position, the column names of the table from FillTaskList; the grid
            // must already have at least nine columns.
            this.dgvTasks.Columns[0].Name = "ID";
            this.dgvTasks.Columns[1].Name = "FileLink";
            this.dgvTasks.Columns[2].Name = "FileName";
            this.dgvTasks.Columns[3].Name = "UniqueID";
            this.dgvTasks.Columns[4].Name = "Title";
            this.dgvTasks.Columns[5].Name = "Status";
            this.dgvTasks.Columns[6].Name = "Priority";
            this.dgvTasks.Columns[7].Name = "% Complete";
            this.dgvTasks.Columns[8].Name = "Created on";
            ObjLog.Debug("CENTRAL: Set Tasks Grid Column Name Success");
        }

        /// <summary>
        /// Set the Grid column name as headers
        /// </summary>
        private void SetTasksGridColHeaderText()
        {
            ObjLog.Debug("CENTRAL: Set Tasks Grid columns header text Started");
            // Only the visible columns get localized header text; columns 0, 1, 3 and 8 are hidden
            // in PopulateTask.
            this.dgvTasks.Columns[2].HeaderText = CentralResource.IDG_Name;
            this.dgvTasks.Columns[4].HeaderText = CentralResource.IDG_Title;
            this.dgvTasks.Columns[5].HeaderText = CentralResource.IDG_Status;
            this.dgvTasks.Columns[6].HeaderText = CentralResource.IDG_Priority;
            this.dgvTasks.Columns[7].HeaderText = CentralResource.IDG_pcComplete;
            ObjLog.Debug("CENTRAL: Set Tasks Grid columns header text Success");
        }

        /// <summary>
        /// Handle cell double click events In DGV
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event data</param>
        private void DgvTasks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ObjLog.Debug("CENTRAL: Data grid view Tasks CellDoubleClick Started");
            try
            {
                // Double clicks on the header row report row -1 and are ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }

                DataGridView dgvTasksList = (DataGridView)sender;
                // The title is read from the first selected row. With the full-row selection set
                // in PopulateTask, the clicked row is the selected one.
                string title = dgvTasksList.SelectedRows[0].Cells["Title"].Value.ToString();

                // Tasks whose title contains "Select reviewer" start an external browser process
                // instead of opening the details dialog.
                if (title.Contains("Select reviewer"))
                {
                    Process.Start("IEXPLORE.EXE", "www.google.com");
                }
                else
                {
                    //Open Selected Task/file details 
                    this.ShowTaskDetails(e.RowIndex);
                }
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
                MessageBox.Show(exception.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ObjLog.Debug("CENTRAL: Data grid view Tasks CellDoubleClick Success");
        }

        /// <summary>
        /// Show task(excel or shuttle file) details 
        /// </summary>
        /// <param name="pintRowIndex">Index of the task row</param>
        private void ShowTaskDetails(int pintRowIndex)
        {
            ObjLog.Debug("CENTRAL: Show Task Details Started. parameter pintRowIndex: " + pintRowIndex);
            bool isOpenFile = false;
            try
            {

                // The details dialog gets the whole grid row, hidden columns included, plus the
                // parent form; its OpenSelectedFile flag then decides whether the file is opened.
                DlgTaskDetails dlgTaskDetails = new DlgTaskDetails();
                DataGridViewRow objTaskDetail = dgvTasks.Rows[pintRowIndex];
                dlgTaskDetails.ViewTaskDetail(objTaskDetail, this.ParentForm);
                isOpenFile = dlgTaskDetails.OpenSelectedFile;
                dlgTaskDetails = null;
                if (isOpenFile)
                {
                    // Without a Task_DoubleClick subscriber nothing opens, and _fileLink keeps its
                    // previous value.
                    if (this.Task_DoubleClick != null)
                    {
                        _fileLink = this.dgvTasks.Rows[pintRowIndex].Cells["FileLink"].Value.ToString();
                        // Path.GetExtension takes the text from the last dot, so
                        // "docs/a.TxR(link)" yields ".TxR(link)".
                        string extension = System.IO.Path.GetExtension(_fileLink);
                        // Link and multi files are read as an XML document whose FilePath replaces
                        // _fileLink before the host is notified.
                        if (extension.Equals(".TxR(link)", StringComparison.InvariantCultureIgnoreCase) ||
                          extension.Equals(".TxR(multi)", StringComparison.InvariantCultureIgnoreCase) ||
                         extension.Equals(".qsq(link)", StringComparison.InvariantCultureIgnoreCase))
                            this.SetMultiplralneDorFilePath();
                        this.Cursor = Cursors.WaitCursor;
                        // The host reads FileLink during this call, and the finally block restores
                        // the cursor once it returns or throws. Exceptions are not caught here;
                        // they reach the calling handler's message box.
                        this.Task_DoubleClick(null, null);
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            ObjLog.Debug("CENTRAL: Show Task Details Success");
        }
        /// <summary>
        /// handle the event on rowentering event.
        /// used for display the filename in status bar
        /// </summary>
        /// <param name="sender">where the event occurs</param>
        /// <param name="e">argument passed with the event</param>
        private void RowEnter(object sender, DataGridViewCellEventArgs e)
        {

            // This handler stays unhooked until the first PopulateTask, so row changes during the
            // first binding raise nothing.
            try
            {
                ObjLog.Debug("CENTRAL:  Show shuttlefilename in status bar on rowchange Success.");
                if (e.RowIndex == -1)
                {
                    return;
                }

                if (e == null)
                {
                    if (dgvTasks.CurrentCell == null)
                    {
                        return;
                    }
                }
               
                
                    // The raw FileLink cell is used, so for link and multi files this is the
                    // stored link, not the path resolved in ShowTaskDetails.
                    _fileLink = this.dgvTasks.Rows[e.RowIndex].Cells["FileLink"].Value.ToString();
                
               

                // Task_StatusText carries no data; a subscriber reads FileLink.
                if (this.Task_StatusText != null)
                {
                    this.Task_StatusText(null, null);
                }
                ObjLog.Debug("CENTRAL:  Show shuttlefilename in status bar on rowchange Success.");
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
                MessageBox.Show(exception.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Handle data grid enter key down event
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event data</param>
        private void DGV_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL: DataGridView key down event Started.");

                // Setting Handled in KeyDown does not set SuppressKeyPress, so DGV_KeyPress still
                // receives the Enter character and opens the details.
                if (e.KeyCode == Keys.Enter)
                {
                    //To avoid error sound comes when click enter key
                    e.Handled = true;
                }

                ObjLog.Debug("CENTRAL: DataGridView key down event Success.");
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
                MessageBox.Show(exception.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the task details when press enter key
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event args</param>
        private void DGV_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL: DataGridView key press event(open shuttle file) Started.");

                // (char)Keys.Return is the carriage-return character that Enter produces. Details
                // open only when exactly one row is selected.
                if (e.KeyChar == ((char)Keys.Return))
                {
                    if (dgvTasks.SelectedRows.Count == 1)
                    {
                        this.ShowTaskDetails(dgvTasks.SelectedRows[0].Index);
                    }
                }

                ObjLog.Debug("CENTRAL: DataGridView key press event(open shuttle file) Success.");
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
                MessageBox.Show(exception.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Show the file name tool tip text with full file link
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event args</param>
        private void ShowCellToolTipText(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL: Show Cell ToolTip Text Started.");

                // Only FileName cells, column 2, get a tooltip: the full FileLink of the same row,
                // so a name cut down to its last path part can be traced to its source.
                if (e.RowIndex > -1)
                {
                    if (e.ColumnIndex == 2)
                    {
                        DataGridViewRow objDataRow = ((DataGridView)sender).Rows[e.RowIndex];
                        objDataRow.Cells[2].ToolTipText = objDataRow.Cells["FileLink"].Value.ToString();
                    }
                }

                ObjLog.Debug("CENTRAL: Show Cell ToolTip Text Success.");
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
                MessageBox.Show(exception.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Set the txshuttle and query file path from xml data
        /// </summary>
        private void SetMultiplralneDorFilePath()
        {
            ObjLog.Debug("CENTRAL: Set Multiple Shuttle/query File Path Started.");
            DataSet objXmlFileDS = null;
            IFile objIFile = null;
            #region "dms"
            // The current _fileLink must be an absolute URI, or the Uri constructor throws; the
            // fetched document's stream is read as XML into a DataSet.
            objIFile = CentralController.Instance.objContext.GetDocument(new Uri(this._fileLink));
            objXmlFileDS = UnicodedXml.ReadUnicodedXml(objIFile.FileStream);
            // The first row of the first table must exist and have a FilePath column; otherwise
            // this throws, and the handler that called ShowTaskDetails shows the error.
            this._fileLink = objXmlFileDS.Tables[0].Rows[0]["FilePath"].ToString();
            #endregion
            objXmlFileDS.Dispose();

            ObjLog.Debug("CENTRAL: Set Multiple Shuttle/query File Path Success.");
        }

        /// <summary>
        /// Same as GetFileHeaderCellStyle except for its background color; the selection background
        /// keeps the default header's blue.
        /// </summary>
        private DataGridViewCellStyle GetFileHeaderCellStyle_Qs()
        {
            ObjLog.Debug("CENTRAL: Get FileHeader CellStyle for QS Started");
            Font fileHeaderFont = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);

            DataGridViewCellStyle fileHeaderStyle = new DataGridViewCellStyle();
            fileHeaderStyle.BackColor = Color.FromArgb(212, 225, 216);
            fileHeaderStyle.SelectionBackColor = Color.FromArgb(211, 218, 237);
            fileHeaderStyle.Font = fileHeaderFont;
            fileHeaderStyle.ForeColor = Color.FromArgb(102, 102, 102);
            fileHeaderStyle.SelectionForeColor = Color.FromArgb(102, 102, 102);
            ObjLog.Debug("CENTRAL: Get FileHeader CellStyle for QS Success");
            return fileHeaderStyle;
        }

        #endregion

        #region "Events"
        private void UcTaskList_Resize(object sender, EventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL: Task list resize event. Started");
                // Centers the label horizontally and keeps its Y position. For example, a control
                // width of 400 and a label width of 100 give X = 200 - 50 = 150.
                this.lblNoItems_Tasks.Location = new Point(this.Size.Width / 2 - this.lblNoItems_Tasks.Size.Width / 2, this.lblNoItems_Tasks.Location.Y);
                // The progress panel is centered the same way and placed at the label's Y
                // position, so both sit in the same band.
                this.ProgressPanel.Location = new Point(this.Size.Width / 2 - this.ProgressPanel.Size.Width / 2, this.lblNoItems_Tasks.Location.Y);
                ObjLog.Debug("CENTRAL: Task list resize event. Success");
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
                MessageBox.Show(exception.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region "Control Events"
        #region "Public Controls External Events"
        /// <summary>
        /// Task double click
        /// </summary>
        public EventHandler Task_DoubleClick;


        /// <summary>
        /// Task StatusText
        /// </summary>
        public EventHandler Task_StatusText;

        /// <summary>
        /// Tasks Refreshed event
        /// </summary>
        public EventHandler TasksRefreshed;

        #endregion

        #region "Private Controls Events"

        /// <summary>
        /// Refresh task list
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event args</param>
        private void PicRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ObjLog.Debug("CENTRAL: Refresh tasks list started.");
                // A refresh returns to the first page and clears the next query string, so if that
                // fetch fails, Next stays disabled.
                this.objPagination.StartIndex = 0;
                this.objPagination.nextQueryString = string.Empty;
                this.Cursor = Cursors.WaitCursor;
                // ShowTaskList clears objTasks itself, so this always fetches. The wait cursor is
                // reset in finally as soon as the work is queued.
                Task.Factory.StartNew(() => ShowTaskList(), CancellationToken.None, TaskCreationOptions.None, UIThread);
            }
            catch (Exception exception)
            {
                ObjLog.Error("CENTRAL :" + exception.Message, exception);
                MessageBox.Show(exception.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ObjLog.Debug("CENTRAL: Refresh tasks list ended.");
            }
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            // Advances by one page: with PageRecordCount 5, StartIndex goes 0, 5, 10. The next
            // query string from the last fetch stays in the pagination passed to that fetch.
            this.objPagination.StartIndex = this.objPagination.StartIndex + this.objPagination.PageRecordCount;
            RefreshTaskList();
        }
        #endregion
        #endregion
    }
}
