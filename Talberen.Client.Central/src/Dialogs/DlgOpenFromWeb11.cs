/*
 * Shows a modal browser over the site's document libraries so the user can pick one file or a
 * folder, and returns the choice through FileName, FileId and DocLib. LoadData runs OpenFromWeb on
 * a BackgroundWorker behind a modal progress dialog; that builds the columns and a one-row Look-in
 * table, and binding the table raises CboLookin_SelectedIndexChanged, which lists either the
 * libraries (when the folder is the site URL) or one page of a library's items. The current folder
 * lives in the Text column of _selectedLookInRow, and double-click and Up edit it in place. Paged
 * mode asks the server for each sorted page, while search fetches the whole folder once on a Task,
 * caches it in objAllItemList and filters it locally. A double-click or Open either descends into
 * a folder or resolves the chosen file, following link files to their target, and then sets
 * DialogResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// Dialog that lets the user open a file or select a folder from the central document libraries.
    /// </summary>
    public class DlgOpenFromWeb11 : Form
    {
        /// <summary>
        /// Indexes into astrViewDisplayNames; the view combo gets its items in this same order, so
        /// cboFileType.SelectedIndex is compared directly against these values.
        /// </summary>
        private enum EnuviewDisplayName
        {
            AllDocuments = 0,
            MyFiles = 1
        }

        /// <summary>
        /// Written into the type column of folder and library rows and also used as their image
        /// key; ListViewSelection compares the type column with this exact text to tell folders
        /// from files.
        /// </summary>
        private const string MstrFolder = "Folder";
        private const string MstrFile = "File";

        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Shown modally by LoadData while the worker runs and closed by GetFileListComplete, which
        /// is what lets LoadData's ShowDialog return.
        /// </summary>
        private BackGroundProgressDlg objBackGroundProgressDlg;
        private BackgroundWorker objBackgroundWorker;
        private ComboBox cboFileType;
        private TextBox txtFilename;
        private Label lblFileName;
        private Label lblFileType;
        private Button btnCancel;
        private Label lblLookin;
        private ImageList imgFileIcons;
        private Button btnUp;
        private ComboBox cboLookin;
        private CheckBox chkSetAsDefault;
        private ToolTip toolTip1;
        private Button btnOpen;
        private Panel pnlOpenFileDialog;
        private ListView lvwFiles;
        private Panel pnlNavigation;
        private PictureBox pBoxNext;
        private PictureBox pBoxPrevious;
        private Panel pnlSearch;
        private TextBox txtSearchBox;
        private PictureBox pcbSearchFile;
        private Label label2;
        private PictureBox pcbErase;

        /// <summary>
        /// The single row bound to cboLookin; its Text column holds the URL of the folder being
        /// shown, and navigation rewrites that text in place instead of adding rows.
        /// </summary>
        private DataRow _selectedLookInRow = null;
        private string _viewDisplayName = String.Empty;
        private string[] astrViewDisplayNames = new string[2];
        private int _fileTypeValue = -1;
        private string _fileName = String.Empty;
        private bool _folderSelection = false;
        private bool _getFolderOnly = false;
        private string _filterByExtensions = String.Empty;
        /// <summary>
        /// True while the list shows the site's document libraries rather than a library's
        /// contents; double-click, the Up button and FillListView all branch on it.
        /// </summary>
        private bool mblndocumentLibraries = false;
        private DocLib _docLib = new DocLib();
        /// <summary>
        /// objItemList holds the current page, or the whole folder when paging is off;
        /// objAllItemList is the unpaged cache used by search and is cleared whenever the Look-in
        /// folder changes, so the next search fetches again.
        /// </summary>
        private List<IDocumentLibrary> objDocLibrary = null;
        private List<IItem> objItemList = null;
        private List<IItem> objAllItemList = null;
        /// <summary>
        /// Maps column header text to the server field name used for sorting; it is keyed by header
        /// text because GetSortByColumnName looks it up from the header of the clicked column.
        /// </summary>
        Dictionary<string, string> sortFieldMapper = new Dictionary<string, string>();

        /// <summary>
        /// Index of the selected row when that row is a folder or library, otherwise -1;
        /// HandleDoubleClick uses it to choose between navigating and opening a file.
        /// </summary>
        private int mintFolderSelectedIndex = -1;
        /// <summary>
        /// One-based page number; GetFilesByPagination turns it into a start index, and
        /// RefreshPaginationControls enables the arrows so it stays between 1 and pagesOfGrid.
        /// </summary>
        private int ActivePage = 1;
        /// <summary>
        /// Written by the background fetch in GetAllItemsFromCentral and read by the continuation
        /// in GetAllFilesForSearch; it is reset to null before each fetch.
        /// </summary>
        private IItemCollection itemCollection = null;
        /// <summary>
        /// Token and modeless dialog for the search fetch; cancelling the dialog cancels the token,
        /// and the continuation skips its work once the token is cancelled.
        /// </summary>
        private CancellationTokenSource cToken = null;
        private ProgressDialogWithCancel progressDialog = null;

        /// <summary>
        /// Used only in search mode: pctBox_SearchFile_Click attaches it as the list's sorter and
        /// pcbErase_Click removes it, so paged results keep the order the server returned.
        /// </summary>
        private ListViewColumnSorter _lvwColumnSorter = null;
        private SortOrder _listViewSortOrder = SortOrder.Ascending;

        private IContainer components = null;

        /// <summary>
        /// FileTypeValue is a set of DocLib.EnuFileType flags. Errors during setup are logged and
        /// shown in a message box instead of being thrown, so the constructor always returns.
        /// </summary>
        public DlgOpenFromWeb11(int pFileTypeValue)
        {
            objLog.Debug("CENTRAL: Constructor: Started parameter pFileTypeValue: " + pFileTypeValue);
            try
            {
                InitializeComponent();
                // Starts in paged mode; search mode is entered only from the search button or
                // Enter in the search box.
                OpenFileDialogMode = DialogMode.Pagination;
                FileTypeValue = pFileTypeValue;
                astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.AllDocuments)] = "All Documents";
                astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.MyFiles)] = "My Files";
                // My Files is the starting view; FillData later selects All Documents, so
                // CboFileType_SelectedIndexChanged sees the view change.
                _viewDisplayName = astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.MyFiles)];
                _lvwColumnSorter = new ListViewColumnSorter();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: Constructor: Started parameter pFileTypeValue: " + pFileTypeValue);
        }

        /// <summary>
        /// In Pagination mode each sorted page comes from the server; in Search mode the locally
        /// cached full list is sorted and filtered. Column clicks branch on this value.
        /// </summary>
        private DialogMode OpenFileDialogMode { get; set; }

        /// <summary>
        /// Read by BtnOpen_Click and CboLookin_SelectedIndexChanged; at its default of 0, Open acts
        /// like a double-click on lvwFiles and changing the folder starts no search fetch.
        /// </summary>
        private int SelectedTabindex { get; set; }

        /// <summary>
        /// Full URL of the chosen file, the target path read from a link file, or the current
        /// folder URL in folder selection; empty after Cancel.
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// Set by RefreshPaginationControls from totalCountofFiles and the page size.
        /// </summary>
        public int pagesOfGrid { get; set; }

        public int totalCountofFiles { get; set; }

        /// <summary>
        /// When true, Open or a double-click with no row selected inside a library returns the
        /// current folder, the file name box shows the folder-selection caption and the Set as
        /// default check box is shown.
        /// </summary>
        public bool FolderSelection
        {
            get
            {
                return _folderSelection;
            }
            set
            {
                _folderSelection = value;
            }
        }

        /// <summary>
        /// When true, every non-folder item is dropped from the list, paging is turned off and the
        /// file name box always shows the folder-selection caption.
        /// </summary>
        public bool GetFolderOnly
        {
            get
            {
                return _getFolderOnly;
            }
            set
            {
                _getFolderOnly = value;
            }
        }

        /// <summary>
        /// Id of the chosen item: the hidden seventh sub-item of a double-clicked row, the library
        /// id from DocLibIds for a folder selection, or the FileId stored in a link file.
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// A comma-separated list of extensions with leading dots, always stored with a trailing
        /// comma so FillListViewWithFiles can search for extension plus comma. For QueryFile the
        /// link form is added first: ".qsq" becomes ".qsq,.qsq(link)" and then ".qsq,.qsq(link),";
        /// FileTypeValue must therefore be set before this is assigned.
        /// </summary>
        public string FilterByExtensions
        {
            get
            {
                return _filterByExtensions;
            }
            set
            {
                value = AddLinkforQuery(value);
                if (!value.EndsWith(","))
                {
                    value += ",";
                }
                _filterByExtensions = value;
            }
        }

        /// <summary>
        /// Filled by InitializeLookinList; Title and Path are set when a library row is
        /// double-clicked, and Path is set to the folder URL by SaveAsDefaults.
        /// </summary>
        public DocLib DocLib
        {
            get
            {
                return _docLib;
            }
        }

        private int FileTypeValue
        {
            get
            {
                return _fileTypeValue;
            }
            set
            {
                _fileTypeValue = value;
            }
        }

        /// <summary>
        /// Index of the column used for sorting; its default 0 is the name column.
        /// </summary>
        private int SortOn { get; set; }

        private SortOrder ListViewSortOrder
        {
            get
            {
                return _listViewSortOrder;
            }
            set
            {
                _listViewSortOrder = value;
            }
        }

        /// <summary>
        /// Each flag present in FileTypeValue overwrites the URL and value and calls Populate
        /// again, so with several flags the last matching branch in this order decides the folder,
        /// while Populate runs once per matching flag. The result is a one-row table; binding it as
        /// DataSource selects that row, which raises CboLookin_SelectedIndexChanged and starts the
        /// real listing.
        /// </summary>
        private void InitializeLookinList()
        {
            objLog.Debug("CENTRAL: Initialize Lookin List Started");
            cboLookin.Items.Clear();
            // The Set as default check box is shown only in folder modes, matching the one path
            // that calls SaveAsDefaults.
            if (_folderSelection || _getFolderOnly)
            {
                chkSetAsDefault.Visible = true;
            }

            string lookInUrl = string.Empty;
            int lookInValue = -1;
            // Text holds the folder URL and Value the file-type flag; other methods read the
            // current folder back through the Text column.
            DataTable lookInTable = new DataTable();
            lookInTable.Columns.Add("Text", typeof(string));
            lookInTable.Columns.Add("Value", typeof(int));
            DataRow lookInRow = lookInTable.NewRow();

            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.ShuttleFile)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/ShuttleFiles/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.ShuttleFile);
                _docLib.Populate("TRANSACTION Scripts");
            }
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.DataFile)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/DataFiles/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.DataFile);
                _docLib.Populate("Data Files");
            }
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.Template)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/Data Templates/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.Template);
                _docLib.Populate("Data Templates");
            }
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.SupportingFile)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/SupportingFiles/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.SupportingFile);
                _docLib.Populate("Supporting Files");
            }
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.ArchiveFile)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/RunCompletedDataFiles/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.ArchiveFile);
                _docLib.Populate("Completed Data Files");
            }
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryFile)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/QueryFiles/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.QueryFile);
                _docLib.Populate("QUERY scripts");
            }
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryTemplate)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/QueryTemplates/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.QueryTemplate);
                _docLib.Populate("Query Templates");
            }
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.WorkflowPackages)) > 0)
            {
                lookInUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/SolutionPackages/");
                lookInValue = Convert.ToInt32(DocLib.EnuFileType.WorkflowPackages);
                _docLib.Populate("Solution Packages");
            }

            // With no known flag set, the row holds an empty URL and a value of -1.
            lookInRow["Text"] = lookInUrl;
            lookInRow["Value"] = lookInValue;
            lookInTable.Rows.Add(lookInRow);
            cboLookin.DisplayMember = lookInTable.Columns[0].ToString();
            cboLookin.ValueMember = lookInTable.Columns[1].ToString();
            cboLookin.DataSource = lookInTable;
            objLog.Debug("CENTRAL: Initialize Lookin List Success");
        }

        /// <summary>
        /// Starts OpenFromWeb on the worker before showing the progress dialog modally; ShowDialog
        /// blocks until GetFileListComplete closes that dialog, so LoadData returns only once
        /// loading has ended.
        /// </summary>
        public void LoadData()
        {
            try
            {
                objBackgroundWorker = new BackgroundWorker();
                objBackgroundWorker.WorkerSupportsCancellation = true;
                objBackgroundWorker.WorkerReportsProgress = true;
                objBackgroundWorker.DoWork += new DoWorkEventHandler(OpenFromWeb);
                objBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetFileListComplete);
                objBackgroundWorker.RunWorkerAsync();
                objBackGroundProgressDlg = new BackGroundProgressDlg();
                setStringMessage(objBackGroundProgressDlg);
                objBackGroundProgressDlg.ShowDialog();
            }
            finally
            {
                // The worker reference is dropped once the dialog returns, whether or not
                // ShowDialog threw.
                objBackgroundWorker = null;
            }
        }

        /// <summary>
        /// Picks the progress text by matching FileTypeValue exactly against one flag; a value
        /// combining several flags matches no case and leaves the dialog's text as it was. Solution
        /// packages use one message for both file and folder modes.
        /// </summary>
        private void setStringMessage(BackGroundProgressDlg objDialog)
        {
            switch ((DocLib.EnuFileType)FileTypeValue)
            {
                case DocLib.EnuFileType.ShuttleFile:
                    if (_folderSelection || _getFolderOnly)
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressScriptFolder;
                    else
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressScript;
                    break;
                case DocLib.EnuFileType.DataFile:
                case DocLib.EnuFileType.Template:
                    if (_folderSelection || _getFolderOnly)
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressDataFolder;
                    else
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressDataFile;
                    break;
                case DocLib.EnuFileType.SupportingFile:
                    if (_folderSelection || _getFolderOnly)
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressSupFolder;
                    else
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressSupFile;
                    break;
                case DocLib.EnuFileType.ArchiveFile:
                    if (_folderSelection || _getFolderOnly)
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressRunCompFolder;
                    else
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressRunComp;
                    break;
                case DocLib.EnuFileType.QueryFile:
                    if (_folderSelection || _getFolderOnly)
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryFolder;
                    else
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryFile;
                    break;
                case DocLib.EnuFileType.QueryTemplate:
                    if (_folderSelection || _getFolderOnly)
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryTemp;
                    else
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryTempFile;
                    break;
                case DocLib.EnuFileType.WorkflowPackages:
                    objDialog.StrTextMessage = CentralResource.IDM_ProgressSolPack;
                    break;
            }
        }

        /// <summary>
        /// Runs when the worker ends; the progress dialog is closed first so LoadData's ShowDialog
        /// returns, and on a worker error this form is closed as well.
        /// </summary>
        private void GetFileListComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            objBackGroundProgressDlg.Close();
            if (e.Error != null)
            {
                objLog.Error("CENTRAL :" + e.Error.StackTrace);
                MessageBox.Show(e.Error.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Worker body. Column and view setup must come before InitializeLookinList, because
        /// binding the Look-in row starts the listing, which relies on the columns and the sort
        /// map. Any failure is wrapped in BubbleUiException11 and arrives as e.Error in
        /// GetFileListComplete.
        /// </summary>
        private void OpenFromWeb(object sender, DoWorkEventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: DlgOpenFromSite Load Started");
                FillData();
                InitializeLookinList();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Fill_List_Error, ex);
            }
            objLog.Debug("CENTRAL: DlgOpenFromSite Load Success");
        }

        /// <summary>
        /// Selecting All Documents here raises CboFileType_SelectedIndexChanged, but
        /// _selectedLookInRow is still null at this point, so nothing is listed until the Look-in
        /// row is bound.
        /// </summary>
        private void FillData()
        {
            objLog.Debug("CENTRAL: Show File list on form (fill data) Started");
            CreateListViewColumns();
            InitializeSortOnFields();
            cboFileType.Items.Clear();
            cboFileType.Items.Add(astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.AllDocuments)]);
            cboFileType.Items.Add(astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.MyFiles)]);
            cboFileType.SelectedItem = astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.AllDocuments)];
            txtFilename.Focus();
            objLog.Debug("CENTRAL: Show File list on form (fill data) Success");
        }

        /// <summary>
        /// A folder equal to the site URL, ignoring case, is treated as the root: the library list
        /// is fetched and paging and search are disabled. Any other URL is read as a library
        /// folder, and search is enabled only when the first page holds items. The caller still has
        /// to run FillListView to show the data.
        /// </summary>
        private void GetFileList(string pstrFolder)
        {
            objLog.Debug("CENTRAL: Get filelist for particular folder Started, parameter  pstrFolder :" + pstrFolder);
            this.Cursor = Cursors.WaitCursor;
            if (pstrFolder.Equals(CentralController.Instance.SiteURL, StringComparison.InvariantCultureIgnoreCase))
            {
                mblndocumentLibraries = true;
                GetDocumentLibraryList();
                SetImageProperties();
                SetSearchAndSortProperties(false);
            }
            else
            {
                mblndocumentLibraries = false;
                GetFilesInDocumentLibrary(pstrFolder);
                if (objItemList.Count() > 0)
                {
                    SetSearchAndSortProperties(true);
                }
                else
                {
                    SetSearchAndSortProperties(false);
                }
            }
            this.Cursor = Cursors.Arrow;
            objLog.Debug("CENTRAL: Get filelist for particular folder Success");
        }

        /// <summary>
        /// Enables or disables the search and erase buttons together, swapping their images to
        /// match.
        /// </summary>
        private void SetSearchAndSortProperties(bool isEnable)
        {
            if (isEnable)
            {
                pcbSearchFile.Enabled = true;
                pcbErase.Enabled = true;
                pcbSearchFile.Image = Properties.Resources.btn_Ok;
                pcbErase.Image = Properties.Resources.Erase_new;
            }
            else
            {
                pcbSearchFile.Enabled = false;
                pcbErase.Enabled = false;
                pcbSearchFile.Image = Properties.Resources.btn_Ok_Disbaled;
                pcbErase.Image = Properties.Resources.erase_disabled;
            }
        }

        /// <summary>
        /// Fetches the first page, sorted by the current column and order, and resets ActivePage to
        /// 1. Paging is used only when PageRecordCount is positive and GetFolderOnly is off;
        /// otherwise pagination is null, the whole folder is fetched in one call, and the arrows
        /// and search are disabled. Only BusinessException is wrapped; other errors pass to the
        /// caller.
        /// </summary>
        private void GetFilesInDocumentLibrary(string pstrFolder)
        {
            objLog.Debug("CENTRAL:Get document library list. Started ");
            try
            {
                Pagination pagination = new Pagination();
                if (CentralController.Instance.PageRecordCount > 0 && !GetFolderOnly)
                {
                    pagination.StartIndex = 0;
                    pagination.PageRecordCount = CentralController.Instance.PageRecordCount;
                    ActivePage = 1;
                    pagination.SortBy = GetSortByColumnName();
                    pagination.SortByAsc = ListViewSortOrder == SortOrder.Ascending;
                    pagination.nextQueryString = string.Empty;
                }
                else
                {
                    pagination = null;
                    SetImageProperties();
                    SetSearchAndSortProperties(false);
                }

                IItemCollection items = CentralController.Instance.CentralContext.GetItems(new Uri(pstrFolder), pagination, (string[])null);
                objItemList = items.ItemList;
                // totalCountofFiles is what RefreshPaginationControls divides by the page size.
                totalCountofFiles = items.TotalCount;
                if (CentralController.Instance.PageRecordCount > 0 && !GetFolderOnly)
                {
                    SetPaginationControlsforFirstTime(items);
                }
            }
            catch (BusinessException ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }
            objLog.Debug("CENTRAL:Get document library list. Success ");
        }

        private void SetImageProperties()
        {
            pBoxPrevious.Image = Properties.Resources.Previous_disable_grey;
            pBoxNext.Image = Properties.Resources.next_disable_grey;
            pBoxNext.Enabled = false;
            pBoxPrevious.Enabled = false;
        }

        /// <summary>
        /// With PageRecordCount 50 and a total of 120, there is more than one page, so
        /// RefreshPaginationControls enables Next; with a total of 30 both arrows are disabled and
        /// search is enabled only if any item exists. The list view is moved to the same position
        /// in both non-empty cases.
        /// </summary>
        private void SetPaginationControlsforFirstTime(IItemCollection objItemColl)
        {
            try
            {
                if (CentralController.Instance.PageRecordCount > 0 && !GetFolderOnly)
                {
                    if (objItemColl.TotalCount > CentralController.Instance.PageRecordCount)
                    {
                        RefreshPaginationControls();
                        lvwFiles.Location = new Point(12, 63);
                    }
                    else
                    {
                        SetImageProperties();
                        if (objItemColl.TotalCount > 0)
                        {
                            SetSearchAndSortProperties(true);
                            lvwFiles.Location = new Point(12, 63);
                        }
                        else
                        {
                            SetSearchAndSortProperties(false);
                        }
                    }
                }
            }
            catch (BusinessException ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }
        }

        /// <summary>
        /// Refetches the page named by ActivePage for the current Look-in folder and redraws the
        /// list. The start index is (ActivePage - 1) * PageRecordCount, so page 3 at 50 per page
        /// starts at 100. It does not look at GetFolderOnly or touch the arrows; callers follow it
        /// with RefreshPaginationControls.
        /// </summary>
        private void GetFilesByPagination()
        {
            try
            {
                DataRowView selectedRowView = (DataRowView)cboLookin.SelectedItem;
                _selectedLookInRow = selectedRowView.Row;
                string folderUrl = _selectedLookInRow["Text"].ToString();
                objLog.Debug("CENTRAL:Get document library list. Started ");

                Pagination pagination = new Pagination();
                if (CentralController.Instance.PageRecordCount > 0)
                {
                    pagination.StartIndex = (ActivePage - 1) * CentralController.Instance.PageRecordCount;
                    pagination.PageRecordCount = CentralController.Instance.PageRecordCount;
                    pagination.SortBy = GetSortByColumnName();
                    pagination.SortByAsc = ListViewSortOrder == SortOrder.Ascending;
                    pagination.nextQueryString = string.Empty;
                }
                else
                {
                    pagination = null;
                }

                IItemCollection items = CentralController.Instance.CentralContext.GetItems(new Uri(folderUrl), pagination, (string[])null);
                objItemList = items.ItemList;
                totalCountofFiles = items.TotalCount;
                FillListView();
            }
            catch (BusinessException ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }
        }

        /// <summary>
        /// Fetches every library of the site in one call, with no paging and no content type
        /// filter; IncludeLibrary does the filtering when the rows are built.
        /// </summary>
        private void GetDocumentLibraryList()
        {
            objDocLibrary = CentralController.Instance.CentralContext.GetDocumentLibraries((Pagination)null, (IEnumerable<IContentType>)null).ToList();
        }

        /// <summary>
        /// Looks up the server field by the header text of column SortOn; a header missing from
        /// sortFieldMapper yields null, because TryGetValue sets its out value to the default.
        /// </summary>
        private string GetSortByColumnName()
        {
            string sortField = string.Empty;
            sortFieldMapper.TryGetValue(lvwFiles.Columns[SortOn].Text, out sortField);
            return sortField;
        }

        /// <summary>
        /// Builds an anchored, case-insensitive pattern from the search text: after escaping, *
        /// becomes .* and ? becomes .?, so ? matches zero or one character. For example "rep*"
        /// becomes ^REP.*$ and matches "Report", while "a?c" matches both "ac" and "abc". All other
        /// regex characters stay literal.
        /// </summary>
        private bool wildCardSearch(string searchText, string fileName)
        {
            string pattern = Regex.Escape(searchText.ToUpper());
            pattern = pattern.Replace("\\*", ".*").Replace("\\?", ".?");
            pattern = "^" + pattern + "$";
            return Regex.IsMatch(fileName.ToUpper(), pattern);
        }

        /// <summary>
        /// Takes the text after the first # and reformats it as short date plus short time in the
        /// current culture. Input without # returns an empty string; text after # that does not
        /// convert shows an error box and is returned as it stands, since result already holds it.
        /// </summary>
        private string GetDateTimeString(string pstrValue)
        {
            objLog.Debug("CENTRAL:Get Date Time String Started parameter pstrValue: " + pstrValue);
            string result = string.Empty;
            try
            {
                int separatorIndex = pstrValue.IndexOf("#");
                if (separatorIndex > -1)
                {
                    result = pstrValue.Substring(separatorIndex + 1);
                    DateTime dateValue = Convert.ToDateTime(result);
                    result = dateValue.ToShortDateString() + " " + dateValue.ToShortTimeString();
                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL:Get Date Time String. Success ");
            return result;
        }

        /// <summary>
        /// Confirms the typed name belongs to a listed row by joining each row's name to the
        /// Look-in URL and comparing the result with _fileName, ignoring case, so HandleDoubleClick
        /// must set _fileName first. Only rows currently in the list are checked, so a file on
        /// another page is not found.
        /// </summary>
        private bool IsFileExist(ListView listView)
        {
            objLog.Debug("CENTRAL: Does File Exists.. Started");
            bool fileExists = false;
            string fileUrl = string.Empty;
            foreach (ListViewItem item in listView.Items)
            {
                fileUrl = UtilityFunctions.CombineUrl(_selectedLookInRow["Text"].ToString(), item.Text);
                if (fileUrl.Equals(_fileName, StringComparison.InvariantCultureIgnoreCase))
                {
                    fileExists = true;
                    break;
                }
            }
            objLog.Debug("CENTRAL: Does File Exists. Success");
            return fileExists;
        }

        /// <summary>
        /// Clears the list and redraws it from the libraries or from the current page, depending on
        /// mblndocumentLibraries. With nothing to show it returns right after clearing, leaving the
        /// list empty.
        /// </summary>
        private void FillListView()
        {
            objLog.Debug("CENTRAL:Fill List of files.. Started ");
            lvwFiles.Items.Clear();
            EnableDisableUpButton();
            lvwFiles.SmallImageList = imgFileIcons;
            if (mblndocumentLibraries)
            {
                if (objDocLibrary == null || objDocLibrary.Count <= 0)
                {
                    return;
                }
                FillListViewWithLibraries();
            }
            else
            {
                if (objItemList == null || objItemList.Count <= 0)
                {
                    return;
                }
                FillListViewWithFiles(false);
            }
            objLog.Debug("CENTRAL:Fill List of files. Success ");
        }

        /// <summary>
        /// With isSearch the full, unpaged list is filtered by the search box. Otherwise the
        /// current page is shown.
        /// </summary>
        private void FillListViewWithFiles(bool isSearch)
        {
            string checkoutUser = string.Empty;
            string filterExtensions = _filterByExtensions;
            string fileName = string.Empty;
            string modified = string.Empty;
            string status = string.Empty;
            string created = string.Empty;
            string author = string.Empty;
            string objectType = string.Empty;
            string extension = string.Empty;
            // Rows are built with a fixed sub-item layout: name, status, modified, created,
            // author, type (added by SetImageOfListViewItem) and file id at index 6.
            // HandleDoubleClick reads index 6 and ListViewSelection reads the type as the
            // second-to-last sub-item, so this order must be kept.
            ListView.ListViewItemCollection listItems = lvwFiles.Items;
            List<IItem> items;

            if (isSearch)
            {
                items = objAllItemList;
            }
            else
            {
                items = objItemList;
            }

            // The search fetch's progress dialog is closed here, as soon as results are about to
            // be drawn.
            if (progressDialog != null)
            {
                progressDialog.Close();
            }

            DateTime dateValue;
            foreach (IItem item in items)
            {
                checkoutUser = string.Empty;
                fileName = string.Empty;
                modified = string.Empty;
                status = string.Empty;
                created = string.Empty;
                author = string.Empty;
                objectType = string.Empty;
                extension = string.Empty;

                // The display name is the last path segment of ows_FileRef, so "/lib/sub/a.txr"
                // gives "a.txr".
                if (item.Properties.ContainsKey("ows_FileRef") && item.Properties["ows_FileRef"] != null)
                {
                    fileName = item.Properties["ows_FileRef"].ToString();
                    fileName = fileName.Substring(fileName.LastIndexOf("/") + 1);
                }

                // In search mode a row is skipped when its name without extension fails the
                // wildcard match; a blank search box keeps every row.
                if (isSearch && !string.IsNullOrWhiteSpace(txtSearchBox.Text) && !wildCardSearch(txtSearchBox.Text, Path.GetFileNameWithoutExtension(fileName)))
                {
                    continue;
                }

                if (item.Properties.ContainsKey("ows_CheckoutUser") && item.Properties["ows_CheckoutUser"] != null)
                {
                    checkoutUser = item.Properties["ows_CheckoutUser"].ToString();
                }
                if (item.Properties.ContainsKey("ows_FSObjType") && item.Properties["ows_FSObjType"] != null)
                {
                    objectType = item.Properties["ows_FSObjType"].ToString();
                }

                extension = Path.GetExtension(fileName);
                extension = extension.ToUpperInvariant();
                filterExtensions = filterExtensions.ToUpperInvariant();

                // Folders (ows_FSObjType "1") always pass this step. Other items are dropped when
                // only folders are wanted, kept whenever the SupportingFile flag is set, and
                // otherwise kept only if their extension plus a comma appears in the filter: with
                // ".TXR,.XLS," the file "a.xls" passes, while "a.xlsx" looks for ".XLSX," and is
                // dropped.
                bool includeItem = true;
                if (objectType != "1")
                {
                    objLog.Debug("CENTRAL:  folder selction is true");
                    if (_getFolderOnly)
                    {
                        includeItem = false;
                    }
                    else if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.SupportingFile)) > 0)
                    {
                        includeItem = true;
                    }
                    else if (filterExtensions.IndexOf(extension + ",") < 0)
                    {
                        includeItem = false;
                    }
                }

                // For the two shuttle calling apps, when .XLS is among the allowed extensions,
                // non-folder items of the DataTemplateDoc content type are dropped even when their
                // extension matched.
                if (CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.txSHUTTLE || CentralController.Instance.CallingProductInfo.enuCallingApp == EnuCallingApp.runSHUTTLE)
                {
                    objLog.Debug("CENTRAL:  calling app TxShuttle or runShuttle");
                    if (filterExtensions.IndexOf(".XLS,", StringComparison.InvariantCultureIgnoreCase) >= 0 && !objectType.Equals("1"))
                    {
                        if (item.Properties.ContainsKey("ows_ContentType") && item.Properties["ows_ContentType"] != null)
                        {
                            string contentType = item.Properties["ows_ContentType"].ToString();
                            if (contentType.Equals("DataTemplateDoc", StringComparison.InvariantCultureIgnoreCase))
                            {
                                includeItem = false;
                            }
                        }
                    }
                }

                if (!includeItem)
                {
                    continue;
                }

                ListViewItem listItem = new ListViewItem(fileName);
                string fileId = string.Empty;
                // The name is also kept in the first sub-item's Tag; FilterFilesForSelectedFolder
                // appends this Tag to the Look-in URL when a folder row is opened.
                listItem.SubItems[0].Tag = fileName;

                if (item.Properties.ContainsKey("ows_Status") && item.Properties["ows_Status"] != null)
                {
                    status = item.Properties["ows_Status"].ToString();
                }
                listItem.SubItems.Add(status);

                if (item.Properties.ContainsKey("ows_Last Modified") && item.Properties["ows_Last Modified"] != null)
                {
                    // Timestamps are parsed with the invariant culture and shown in local time in
                    // the current culture's format.
                    DateTime.TryParse(item.Properties["ows_Last Modified"].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dateValue);
                    modified = dateValue.ToLocalTime().ToString();
                }
                listItem.SubItems.Add(modified);

                if (item.Properties.ContainsKey("ows_Created Date") && item.Properties["ows_Created Date"] != null)
                {
                    DateTime.TryParse(item.Properties["ows_Created Date"].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dateValue);
                    created = dateValue.ToLocalTime().ToString();
                }
                listItem.SubItems.Add(created);

                if (item.Properties.ContainsKey("vti_author") && item.Properties["vti_author"] != null)
                {
                    author = item.Properties["vti_author"].ToString();
                    // A pipe-separated author value is reduced to one part: for Office365 the
                    // first part shaped like an e-mail address, otherwise the second part, so
                    // "a|b|c" becomes "b". If no part matches in the Office365 case, the whole
                    // value stays.
                    if (author.Contains("|"))
                    {
                        if (CentralController.Instance.AuthenticationType == Constants.Authtype.Office365)
                        {
                            string[] authorParts = author.Split('|');
                            foreach (string authorPart in authorParts)
                            {
                                Regex emailRegex = new Regex("^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$", RegexOptions.Compiled);
                                if (emailRegex.IsMatch(authorPart))
                                {
                                    author = authorPart;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            author = author.Split('|')[1];
                        }
                    }
                }
                listItem.SubItems.Add(author);

                SetImageOfListViewItem(listItem, objectType, fileName, checkoutUser);

                if (item.Properties.ContainsKey("FileId") && item.Properties["FileId"] != null)
                {
                    fileId = item.Properties["FileId"].ToString();
                }
                // For folders the UniqueId replaces FileId when present, so the hidden id sub-item
                // holds the folder's own id.
                if (objectType.Equals("1") && item.Properties.ContainsKey("UniqueId") && item.Properties["UniqueId"] != null)
                {
                    fileId = item.Properties["UniqueId"].ToString();
                }
                listItem.SubItems.Add(fileId);
                listItems.Add(listItem);
            }
        }

        /// <summary>
        /// Adds one row per library that IncludeLibrary accepts for FileTypeValue, skipping the
        /// library titled "Central Zip Files". Rows get the same seven sub-items as file rows with
        /// the type set to Folder, so selection and double-click treat a library like a folder.
        /// </summary>
        private void FillListViewWithLibraries()
        {
            string libraryTitle = string.Empty;
            string contentTypeName = string.Empty;
            ListViewItem listItem = null;
            foreach (IDocumentLibrary library in objDocLibrary)
            {
                libraryTitle = library.Title;
                contentTypeName = library.ContentTypes[0].Name;
                if (libraryTitle.Equals("Central Zip Files", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }
                if (!IncludeLibrary(library.ContentTypes))
                {
                    continue;
                }

                listItem = new ListViewItem(libraryTitle);
                if (library.ServerRelativeUrl != null && library.ServerRelativeUrl.LastIndexOf("/") != -1)
                {
                    // The Tag keeps the last segment of the server-relative URL including its
                    // slash, so "/sites/x/DataFiles" gives "/DataFiles"; a URL without a slash
                    // leaves the Tag null.
                    listItem.SubItems[0].Tag = library.ServerRelativeUrl.Substring(library.ServerRelativeUrl.LastIndexOf("/"));
                }
                listItem.SubItems.Add(string.Empty);
                listItem.SubItems.Add(string.Empty);
                listItem.SubItems.Add(string.Empty);
                listItem.SubItems.Add(string.Empty);
                listItem.SubItems.Add(MstrFolder);
                listItem.SubItems.Add(string.Empty);
                listItem.ImageKey = "DocumentLibrary.bmp";
                lvwFiles.Items.Add(listItem);
            }
        }

        /// <summary>
        /// Appends the type sub-item and picks the icon key. Anything up to a # in the object type
        /// is stripped first, and "1" means folder. Extension tests run in order, and the link
        /// forms must come before the prefix tests: ".qsq(link)" also starts with ".qsq" and would
        /// otherwise get the plain query icon.
        /// </summary>
        private void SetImageOfListViewItem(ListViewItem plvItem, string pstrFSObjType, string pstrFileName, string pstrCheckedOut)
        {
            objLog.Debug("CENTRAL:Setting Image Of ListeViewItem. Started. Parameeters pstrFSObjType: " + pstrFSObjType + ", pstrFileName: " + pstrFileName + ", pstrCheckedOut" + pstrCheckedOut);
            string extension = Path.GetExtension(pstrFileName);
            string imageKey = string.Empty;
            pstrFSObjType = pstrFSObjType.Substring(pstrFSObjType.IndexOf("#") + 1);
            if (pstrFSObjType == "1")
            {
                objLog.Debug("CENTRAL:folder type");
                pstrFSObjType = MstrFolder;
                imageKey = MstrFolder;
            }
            else
            {
                pstrFSObjType = MstrFile;
                if (extension.Equals(".txr(multi)", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:Multiple Shuttle File");
                    imageKey = "MultiplralneDorFile";
                }
                else if (extension.Equals(".txr(link)", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:Linked Shuttle File");
                    imageKey = "LinkedShuttleFile";
                }
                else if (extension.Equals(".txr", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL: Shuttle File");
                    imageKey = "ShuttleFile";
                }
                else if (extension.StartsWith(".xlt", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:XL Template");
                    imageKey = "XLTemplate";
                }
                else if (extension.StartsWith(".xls", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:XL WorkBook");
                    imageKey = "XLWorkbook";
                }
                else if (extension.StartsWith(".Doc", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL: DocFile");
                    imageKey = "DocFile";
                }
                else if (extension.Equals(".qsq(link)", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:Linked Query File");
                    imageKey = "LinkedQueryFile";
                }
                else if (extension.StartsWith(".qsq", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL: QueryFile");
                    imageKey = "QueryFile";
                }
                else if (extension.StartsWith(".wssln", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL: workflow solution");
                    imageKey = "DS_Pkg";
                }
                else
                {
                    objLog.Debug("CENTRAL: MiscFile");
                    imageKey = "MiscFile";
                }

                // The suffix is added whenever the checkout user differs from
                // DBNull.Value.ToString(); folders never get it.
                if (pstrCheckedOut != DBNull.Value.ToString())
                {
                    imageKey += "_CheckedOut";
                }
            }
            plvItem.SubItems.Add(pstrFSObjType);
            plvItem.ImageKey = imageKey;
            objLog.Debug("CENTRAL:Setting Image Of ListeViewItem. Success");
        }

        /// <summary>
        /// Accepts a library when any of its content type names, upper-cased, is in the list
        /// GetContentTypeForFileType returns for FileTypeValue; ArrayList.Contains compares strings
        /// exactly, so the case of that list's entries matters. A library with no content types is
        /// rejected.
        /// </summary>
        private bool IncludeLibrary(IList<IContentType> pstrContentTypes)
        {
            bool include = false;
            ArrayList allowedContentTypes = UtilityFunctions.GetContentTypeForFileType(FileTypeValue);
            for (int index = 0; index < pstrContentTypes.Count; index++)
            {
                if (allowedContentTypes.Contains(pstrContentTypes[index].Name.ToUpper()))
                {
                    include = true;
                    break;
                }
            }
            return include;
        }

        /// <summary>
        /// Creates six visible columns with field-like keys; the file id added as a seventh
        /// sub-item has no column and stays hidden. ListViewSelection looks for the ows_FSObjType
        /// key, and the header texts must be the same resources used as keys in
        /// InitializeSortOnFields.
        /// </summary>
        private void CreateListViewColumns()
        {
            objLog.Debug("CENTRAL:Create list View Columns. Started ");
            lvwFiles.Columns.Add("ows_FileRef", CentralResource.IDG_Name, 150);
            lvwFiles.Columns.Add("ows_Status", CentralResource.IDG_Status, 100);
            lvwFiles.Columns.Add("ows_LastModified", CentralResource.IDG_DateModified, 100);
            lvwFiles.Columns.Add("ows_Created", CentralResource.IDG_DateCreated, 100);
            lvwFiles.Columns.Add("ows_CreatedDate", CentralResource.IDG_CreatedBy, 100);
            lvwFiles.Columns.Add("ows_FSObjType", CentralResource.IDG_Type, 100);
            objLog.Debug("CENTRAL:Create list View Columns. Success ");
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this must run only once per form, and two
        /// headers sharing the same resource text would also throw.
        /// </summary>
        private void InitializeSortOnFields()
        {
            sortFieldMapper.Add(CentralResource.IDG_Name, "Title");
            sortFieldMapper.Add(CentralResource.IDG_Status, "Status");
            sortFieldMapper.Add(CentralResource.IDG_DateModified, "Modified");
            sortFieldMapper.Add(CentralResource.IDG_DateCreated, "Created");
            sortFieldMapper.Add(CentralResource.IDG_CreatedBy, "Author");
            sortFieldMapper.Add(CentralResource.IDG_Type, "DocIcon");
        }

        /// <summary>
        /// Only when FileTypeValue is exactly QueryFile is the link extension appended, after
        /// making sure a comma separates it; any other type returns the value unchanged.
        /// </summary>
        private string AddLinkforQuery(string pstrValue)
        {
            string result = pstrValue;
            if (_fileTypeValue == (int)DocLib.EnuFileType.QueryFile)
            {
                if (!pstrValue.EndsWith(","))
                {
                    pstrValue += ",";
                }
                result = pstrValue + ".qsq(link)";
            }
            return result;
        }

        /// <summary>
        /// Three outcomes: a folder or library row navigates into it; a file row builds the file
        /// URL from the Look-in URL and the file name box, checks it against the listed rows,
        /// follows link files and sets DialogResult OK; with no selection in folder mode inside a
        /// library, the current folder is returned. Errors are shown and swallowed, so the dialog
        /// stays open.
        /// </summary>
        private void HandleDoubleClick(ListView listView)
        {
            try
            {
                objLog.Debug("CENTRAL: Click on list view file. Started");
                if (listView.SelectedItems.Count > 0)
                {
                    if (mintFolderSelectedIndex > -1)
                    {
                        if (mblndocumentLibraries)
                        {
                            // At the library list, the chosen library's title and Tag path are
                            // recorded on DocLib before navigating.
                            _docLib.Title = listView.Items[mintFolderSelectedIndex].SubItems[0].Text;
                            _docLib.Path = listView.Items[mintFolderSelectedIndex].SubItems[0].Tag.ToString();
                        }
                        FileId = listView.Items[listView.SelectedItems[0].Index].SubItems[6].Text;
                        // Navigation here only extends the Look-in URL; this method does not
                        // reload the list.
                        FilterFilesForSelectedFolder(listView.Items[mintFolderSelectedIndex].SubItems[0].Tag.ToString());
                    }
                    else
                    {
                        // _fileName is built from the file name box rather than the row, so typed
                        // text counts; IsFileExist then checks that it matches a listed row.
                        _fileName = UtilityFunctions.CombineUrl(_selectedLookInRow["Text"].ToString(), "/" + txtFilename.Text);
                        if (listView.SelectedItems != null && listView.SelectedItems[0].Index != -1)
                        {
                            if (listView.Items[listView.SelectedItems[0].Index].SubItems.Count > 6)
                            {
                                FileId = listView.Items[listView.SelectedItems[0].Index].SubItems[6].Text;
                            }
                        }

                        bool fileExists = IsFileExist(listView);
                        if (fileExists)
                        {
                            objLog.Debug("CENTRAL: file exists");
                            // Link files (.txr(multi), .txr(link), .qsq(link)) are read, and
                            // _fileName and FileId are replaced with the target they name.
                            if (Path.GetExtension(_fileName).Equals(".txr(multi)", StringComparison.InvariantCultureIgnoreCase) || Path.GetExtension(_fileName).Equals(".txr(link)", StringComparison.InvariantCultureIgnoreCase))
                            {
                                SetMultiplralneDorFilePath();
                            }
                            else if (Path.GetExtension(_fileName).Equals(".qsq(link)", StringComparison.InvariantCultureIgnoreCase))
                            {
                                SetMultipleQueryFilePath();
                            }
                            // Setting DialogResult on a modally shown form closes it; None keeps
                            // it open after the error message.
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            MessageBox.Show(CentralResource.IDM_ValidFile, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DialogResult = DialogResult.None;
                        }
                    }
                }
                else if (_folderSelection)
                {
                    if (!mblndocumentLibraries)
                    {
                        string docLibId = string.Empty;
                        objLog.Debug("CENTRAL: folder selection");
                        // In folder mode the returned name is the current folder URL. When no id
                        // was picked up yet, the library id is looked up in DocLibIds by the URL
                        // up to its last slash, so ".../DataFiles/" gives ".../DataFiles"; a
                        // missing key leaves FileId null.
                        _fileName = _selectedLookInRow["Text"].ToString();
                        if (string.IsNullOrEmpty(FileId))
                        {
                            int lastSlashIndex = _fileName.LastIndexOf('/');
                            string libraryUrl = lastSlashIndex > -1 ? _fileName.Substring(0, lastSlashIndex) : _fileName;
                            CentralController.Instance.DocLibIds.TryGetValue(libraryUrl, out docLibId);
                            FileId = docLibId;
                        }
                        DialogResult = DialogResult.OK;
                        // Defaults are saved only when the check box is ticked.
                        if (chkSetAsDefault.Checked)
                        {
                            SaveAsDefaults();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL: Click on list view file. Success");
        }

        /// <summary>
        /// Stores DocLib, with Path set to the chosen folder URL, as the default for each file-type
        /// flag present in FileTypeValue, then persists all defaults in one call. Only
        /// BusinessException is wrapped.
        /// </summary>
        private void SaveAsDefaults()
        {
            objLog.Debug("CENTRAL: SaveAsDefaults. Started");
            try
            {
                _docLib.Path = _fileName;
                if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.ShuttleFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.ShuttleFilesPath = DocLib;
                }
                if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.DataFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.DataFilesPath = DocLib;
                }
                if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.Template)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.DataTemplatesPath = DocLib;
                }
                if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.SupportingFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.SupportingDocsPath = DocLib;
                }
                if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.QueryFilesPath = DocLib;
                }
                if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryTemplate)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.QueryTemplatesPath = DocLib;
                }
                if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.WorkflowPackages)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.WorkflowPkgPath = DocLib;
                }
                CentralController.Instance.UserDefaultsInstance.SaveDefaultPathsToRalneDor();
            }
            catch (BusinessException ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }
            objLog.Debug("CENTRAL: SaveAsDefaults. Success");
        }

        /// <summary>
        /// Loads the link file by parent library id and FileId as GUIDs and, if that throws for any
        /// reason, by URL; without a FileId it goes straight to the URL. The file is read as an XML
        /// data set whose first row's FilePath becomes _fileName, and its FileId replaces FileId
        /// when that column exists. Any retrieval error is wrapped in BubbleUiException11.
        /// </summary>
        private void SetMultiplralneDorFilePath()
        {
            objLog.Debug("CENTRAL: Set Multiple Shuttle File Path. Started");
            DataSet linkData = null;
            IFile linkFile = null;
            try
            {
                if (!string.IsNullOrEmpty(FileId))
                {
                    try
                    {
                        linkFile = CentralController.Instance.objContext.GetDocument(new Guid(UtilityFunctions.GetParentDocLibId(_fileName)), new Guid(FileId));
                    }
                    catch
                    {
                        linkFile = CentralController.Instance.objContext.GetDocument(new Uri(_fileName));
                    }
                }
                else
                {
                    linkFile = CentralController.Instance.objContext.GetDocument(new Uri(_fileName));
                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }

            // Reading expects at least one table with one row and a FilePath column.
            linkData = UnicodedXml.ReadUnicodedXml(linkFile.FileStream);
            _fileName = linkData.Tables[0].Rows[0]["FilePath"].ToString();
            if (linkData.Tables[0].Columns.Contains("FileId"))
            {
                FileId = linkData.Tables[0].Rows[0]["FileId"].ToString();
            }
            linkData.Dispose();
            objLog.Debug("CENTRAL: Set Multiple Shuttle File Path. Success");
        }

        /// <summary>
        /// Same resolution as SetMultiplralneDorFilePath for query links. Only BusinessException is
        /// wrapped here; other errors reach the caller's handler.
        /// </summary>
        private void SetMultipleQueryFilePath()
        {
            objLog.Debug("CENTRAL: Set Multiple query script File Path. Started");
            DataSet linkData = null;
            IFile linkFile = null;
            try
            {
                if (!string.IsNullOrEmpty(FileId))
                {
                    try
                    {
                        linkFile = CentralController.Instance.objContext.GetDocument(new Guid(UtilityFunctions.GetParentDocLibId(_fileName)), new Guid(FileId));
                    }
                    catch
                    {
                        linkFile = CentralController.Instance.objContext.GetDocument(new Uri(_fileName));
                    }
                }
                else
                {
                    linkFile = CentralController.Instance.objContext.GetDocument(new Uri(_fileName));
                }
            }
            catch (BusinessException ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }

            // Same link layout as the shuttle variant: FilePath from the first row, FileId only
            // when that column exists.
            linkData = UnicodedXml.ReadUnicodedXml(linkFile.FileStream);
            _fileName = linkData.Tables[0].Rows[0]["FilePath"].ToString();
            if (linkData.Tables[0].Columns.Contains("FileId"))
            {
                FileId = linkData.Tables[0].Rows[0]["FileId"].ToString();
            }
            linkData.Dispose();
            objLog.Debug("CENTRAL: Set Multiple query script File Path. Success");
        }

        /// <summary>
        /// Extends the Look-in URL in place with the folder's Tag and a slash; the trailing slash
        /// matches the form of the URLs built in InitializeLookinList.
        /// </summary>
        private void FilterFilesForSelectedFolder(string pstrFolderName)
        {
            objLog.Debug("CENTRAL: Filter File for selected folder. Started");
            string folderPath = pstrFolderName + "/";
            _selectedLookInRow["Text"] = UtilityFunctions.CombineUrl(_selectedLookInRow["Text"].ToString(), folderPath);
            objLog.Debug("CENTRAL: Filter File for selected folder. Success");
        }

        /// <summary>
        /// Up is enabled whenever the list shows a library's contents and disabled at the library
        /// list. It also applies the folder-mode captions and disables the view combo in
        /// folder-only mode or at the library list; nothing here enables that combo again.
        /// </summary>
        private void EnableDisableUpButton()
        {
            objLog.Debug("CENTRAL:Enable Disable Up Button Started");
            bool enableUp = false;
            if (!mblndocumentLibraries)
            {
                enableUp = true;
            }
            btnUp.Enabled = enableUp;
            if (_folderSelection)
            {
                objLog.Debug("CENTRAL: Folder selection true");
                txtFilename.Text = CentralResource.IDC_FolderSelection;
                this.Text = CentralResource.IDS_SelFolder;
            }
            if (_getFolderOnly || mblndocumentLibraries)
            {
                cboFileType.Enabled = false;
            }
            objLog.Debug("CENTRAL:Enable Disable Up Button: Success");
        }

        /// <summary>
        /// The page count is the ceiling of total over page size: 120 items at 50 per page gives 3.
        /// ActivePage is stepped back once if it exceeds that count. Previous is enabled only past
        /// page 1 and Next only before the last page, which keeps the arrow handlers in range. With
        /// paging off both arrows are disabled.
        /// </summary>
        private void RefreshPaginationControls()
        {
            if (CentralController.Instance.PageRecordCount <= 0)
            {
                SetImageProperties();
                return;
            }

            decimal pageCount = Math.Ceiling((decimal)totalCountofFiles / (decimal)CentralController.Instance.PageRecordCount);
            pagesOfGrid = (int)pageCount;
            if (ActivePage > pagesOfGrid)
            {
                ActivePage--;
            }

            if (ActivePage == 1)
            {
                pBoxPrevious.Enabled = false;
                pBoxPrevious.Image = Properties.Resources.Previous_disable_grey;
            }
            else
            {
                pBoxPrevious.Enabled = true;
                pBoxPrevious.Image = Properties.Resources.Previous_Green;
            }

            if (ActivePage >= pagesOfGrid)
            {
                pBoxNext.Enabled = false;
                pBoxNext.Image = Properties.Resources.next_disable_grey;
            }
            else
            {
                pBoxNext.Enabled = true;
                pBoxNext.Image = Properties.Resources.Next_Green;
            }
        }

        /// <summary>
        /// Search mode needs the whole folder. The first time, it is fetched on a thread-pool task
        /// behind a cancellable, modeless progress dialog; the continuation runs on the window's
        /// thread, stores the list and draws the filtered view unless the fetch was cancelled.
        /// Later searches in the same folder reuse objAllItemList. The method must be called on the
        /// window's thread, since the continuation is scheduled on its synchronization context.
        /// </summary>
        private void GetAllFilesForSearch()
        {
            try
            {
                SetImageProperties();
                // An empty cached list counts as missing and is fetched again.
                if (objAllItemList == null || objAllItemList.Count() <= 0)
                {
                    progressDialog = new ProgressDialogWithCancel();
                    progressDialog.DialogCanceled += new EventHandler(objDialog_DialogCanceled);
                    cToken = new CancellationTokenSource();
                    itemCollection = null;

                    Task tempTask = Task.Factory.StartNew(() => GetAllItemsFromCentral(cToken.Token), cToken.Token, TaskCreationOptions.None, TaskScheduler.Default);
                    progressDialog.Show();
                    tempTask.ContinueWith(taskObject =>
                    {
                        // GetAllItemsFromCentral cancels the token on any error and never lets the
                        // task fault, so checking the token is how failed fetches are skipped
                        // here.
                        if (!tempTask.IsCanceled && !cToken.IsCancellationRequested)
                        {
                            objAllItemList = itemCollection.ItemList;
                            totalCountofFiles = itemCollection.TotalCount;
                            FillFilteredListView();
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else
                {
                    FillFilteredListView();
                }
            }
            catch (BusinessException ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }
            catch (AggregateException ex)
            {
                objLog.Error("Task Cancelled:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Also reached through BeginInvoke from the fetch's error path; the token is cancelled
        /// before closing so the continuation does not draw the results.
        /// </summary>
        private void objDialog_DialogCanceled(object sender, System.EventArgs e)
        {
            cToken.Cancel();
            progressDialog.Close();
        }

        /// <summary>
        /// Fetches every item of the current folder without paging. Any exception, including
        /// cancellation, is routed to objDialog_DialogCanceled on the window thread and not
        /// rethrown.
        /// </summary>
        private void GetAllItemsFromCentral(CancellationToken cts)
        {
            try
            {
                DataRowView selectedRowView = (DataRowView)cboLookin.SelectedItem;
                _selectedLookInRow = selectedRowView.Row;
                string folderUrl = _selectedLookInRow["Text"].ToString();
                objLog.Debug("CENTRAL:Get document library list. Started ");
                // A null pagination fetches the folder in one request; the cancellation check
                // comes only after it, so cancelling does not interrupt the request itself.
                itemCollection = CentralController.Instance.CentralContext.GetItems(new Uri(folderUrl), (Pagination)null, (string[])null);
                cts.ThrowIfCancellationRequested();
            }
            catch (Exception)
            {
                cToken.Cancel();
                // BeginInvoke posts the handler to the window's thread, where the progress dialog
                // is closed.
                BeginInvoke(new EventHandler(objDialog_DialogCanceled), null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Redraws the list from the cached full list in search mode, applying the search box
        /// filter.
        /// </summary>
        private void FillFilteredListView()
        {
            objLog.Debug("CENTRAL:Fill List of files.. Started ");
            lvwFiles.Items.Clear();
            EnableDisableUpButton();
            lvwFiles.SmallImageList = imgFileIcons;
            if (objAllItemList != null && objAllItemList.Count >= 0)
            {
                FillListViewWithFiles(true);
            }
            objLog.Debug("CENTRAL:Fill List of files. Success ");
        }

        /// <summary>
        /// Runs for both selection and deselection events. It resets the folder index, then records
        /// the row's index when its type sub-item, second from the end because the id comes last,
        /// reads Folder. The file name box shows the row's name, or the folder caption in
        /// folder-only mode.
        /// </summary>
        private void ListViewSelection(object selectionChangedArgs)
        {
            try
            {
                ListViewItemSelectionChangedEventArgs e = selectionChangedArgs as ListViewItemSelectionChangedEventArgs;
                objLog.Debug("CENTRAL: LvwFiles ItemSelectionChanged event Started");
                mintFolderSelectedIndex = -1;
                if (e.Item.ListView.Columns.ContainsKey("ows_FSObjType"))
                {
                    if (e.Item.SubItems[e.Item.SubItems.Count - 2].Text.Equals(MstrFolder))
                    {
                        mintFolderSelectedIndex = e.ItemIndex;
                    }
                }
                if (_getFolderOnly)
                {
                    objLog.Debug("CENTRAL: get folders only");
                    txtFilename.Text = CentralResource.IDC_FolderSelection;
                }
                else
                {
                    txtFilename.Text = e.Item.Text;
                }
                objLog.Debug("CENTRAL: LvwFiles ItemSelectionChanged event Success");
            }
            catch (Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        private void lblFileName_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The image list keys set here must match the keys
        /// chosen in SetImageOfListViewItem and FillListViewWithLibraries, and indexes 18 and 19
        /// serve as the column sort arrows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgOpenFromWeb11));
            this.cboFileType = new ComboBox();
            this.txtFilename = new TextBox();
            this.lblFileName = new Label();
            this.lblFileType = new Label();
            this.btnCancel = new Button();
            this.lblLookin = new Label();
            this.imgFileIcons = new ImageList(this.components);
            this.cboLookin = new ComboBox();
            this.chkSetAsDefault = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.btnOpen = new Button();
            this.pnlOpenFileDialog = new Panel();
            this.lvwFiles = new ListView();
            this.pnlNavigation = new Panel();
            this.pBoxNext = new PictureBox();
            this.pBoxPrevious = new PictureBox();
            this.pnlSearch = new Panel();
            this.pcbErase = new PictureBox();
            this.txtSearchBox = new TextBox();
            this.pcbSearchFile = new PictureBox();
            this.label2 = new Label();
            this.btnUp = new Button();
            this.pnlOpenFileDialog.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            ((ISupportInitialize)(this.pBoxNext)).BeginInit();
            ((ISupportInitialize)(this.pBoxPrevious)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((ISupportInitialize)(this.pcbErase)).BeginInit();
            ((ISupportInitialize)(this.pcbSearchFile)).BeginInit();
            this.SuspendLayout();
            // 
            // cboFileType
            // 
            resources.ApplyResources(this.cboFileType, "cboFileType");
            this.cboFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFileType.FormattingEnabled = true;
            this.cboFileType.Name = "cboFileType";
            this.toolTip1.SetToolTip(this.cboFileType, resources.GetString("cboFileType.ToolTip"));
            this.cboFileType.SelectedIndexChanged += new EventHandler(this.CboFileType_SelectedIndexChanged);
            // 
            // txtFilename
            // 
            resources.ApplyResources(this.txtFilename, "txtFilename");
            this.txtFilename.Name = "txtFilename";
            this.toolTip1.SetToolTip(this.txtFilename, resources.GetString("txtFilename.ToolTip"));
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            this.toolTip1.SetToolTip(this.lblFileName, resources.GetString("lblFileName.ToolTip"));
            this.lblFileName.Click += new EventHandler(this.lblFileName_Click);
            // 
            // lblFileType
            // 
            resources.ApplyResources(this.lblFileType, "lblFileType");
            this.lblFileType.Name = "lblFileType";
            this.toolTip1.SetToolTip(this.lblFileType, resources.GetString("lblFileType.ToolTip"));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // lblLookin
            // 
            resources.ApplyResources(this.lblLookin, "lblLookin");
            this.lblLookin.Name = "lblLookin";
            this.toolTip1.SetToolTip(this.lblLookin, resources.GetString("lblLookin.ToolTip"));
            // 
            // imgFileIcons
            // 
            this.imgFileIcons.ImageStream = ((ImageListStreamer)(resources.GetObject("imgFileIcons.ImageStream")));
            this.imgFileIcons.TransparentColor = Color.Transparent;
            this.imgFileIcons.Images.SetKeyName(0, "ShuttleFile");
            this.imgFileIcons.Images.SetKeyName(1, "ShuttleFile_CheckedOut");
            this.imgFileIcons.Images.SetKeyName(2, "XLTemplate");
            this.imgFileIcons.Images.SetKeyName(3, "XLTemplate_CheckedOut");
            this.imgFileIcons.Images.SetKeyName(4, "XLWorkbook");
            this.imgFileIcons.Images.SetKeyName(5, "XLWorkbook_CheckedOut");
            this.imgFileIcons.Images.SetKeyName(6, MstrFolder);
            this.imgFileIcons.Images.SetKeyName(7, "FolderLevelUp");
            this.imgFileIcons.Images.SetKeyName(8, "MiscFile");
            this.imgFileIcons.Images.SetKeyName(9, "DocFile");
            this.imgFileIcons.Images.SetKeyName(10, "MiscFile_CheckOut");
            this.imgFileIcons.Images.SetKeyName(11, "MultiplralneDorFile");
            this.imgFileIcons.Images.SetKeyName(12, "LinkedShuttleFile");
            this.imgFileIcons.Images.SetKeyName(13, "QueryFile");
            this.imgFileIcons.Images.SetKeyName(14, "LinkedQueryFile");
            this.imgFileIcons.Images.SetKeyName(15, "DocumentLibrary.bmp");
            this.imgFileIcons.Images.SetKeyName(16, "DS_Pkg");
            this.imgFileIcons.Images.SetKeyName(17, "DS_Pkg_CheckedOut");
            this.imgFileIcons.Images.SetKeyName(18, "Asc");
            this.imgFileIcons.Images.SetKeyName(19, "Desc");
            // 
            // cboLookin
            // 
            resources.ApplyResources(this.cboLookin, "cboLookin");
            this.cboLookin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLookin.FormattingEnabled = true;
            this.cboLookin.Name = "cboLookin";
            this.toolTip1.SetToolTip(this.cboLookin, resources.GetString("cboLookin.ToolTip"));
            this.cboLookin.SelectedIndexChanged += new EventHandler(this.CboLookin_SelectedIndexChanged);
            // 
            // chkSetAsDefault
            // 
            resources.ApplyResources(this.chkSetAsDefault, "chkSetAsDefault");
            this.chkSetAsDefault.Name = "chkSetAsDefault";
            this.toolTip1.SetToolTip(this.chkSetAsDefault, resources.GetString("chkSetAsDefault.ToolTip"));
            this.chkSetAsDefault.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.toolTip1.SetToolTip(this.btnOpen, resources.GetString("btnOpen.ToolTip"));
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new EventHandler(this.BtnOpen_Click);
            // 
            // pnlOpenFileDialog
            // 
            resources.ApplyResources(this.pnlOpenFileDialog, "pnlOpenFileDialog");
            this.pnlOpenFileDialog.Controls.Add(this.lvwFiles);
            this.pnlOpenFileDialog.Controls.Add(this.pnlNavigation);
            this.pnlOpenFileDialog.Controls.Add(this.pnlSearch);
            this.pnlOpenFileDialog.Name = "pnlOpenFileDialog";
            this.toolTip1.SetToolTip(this.pnlOpenFileDialog, resources.GetString("pnlOpenFileDialog.ToolTip"));
            // 
            // lvwFiles
            // 
            resources.ApplyResources(this.lvwFiles, "lvwFiles");
            this.lvwFiles.Cursor = Cursors.Hand;
            this.lvwFiles.FullRowSelect = true;
            this.lvwFiles.HideSelection = false;
            this.lvwFiles.MultiSelect = false;
            this.lvwFiles.Name = "lvwFiles";
            this.lvwFiles.SmallImageList = this.imgFileIcons;
            this.toolTip1.SetToolTip(this.lvwFiles, resources.GetString("lvwFiles.ToolTip"));
            this.lvwFiles.UseCompatibleStateImageBehavior = false;
            this.lvwFiles.View = View.Details;
            this.lvwFiles.ColumnClick += new ColumnClickEventHandler(this.lvwFiles_ColumnClick);
            this.lvwFiles.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.LvwFiles_ItemSelectionChanged);
            this.lvwFiles.DoubleClick += new EventHandler(this.LvwFiles_DoubleClick);
            // 
            // pnlNavigation
            // 
            resources.ApplyResources(this.pnlNavigation, "pnlNavigation");
            this.pnlNavigation.Controls.Add(this.pBoxNext);
            this.pnlNavigation.Controls.Add(this.pBoxPrevious);
            this.pnlNavigation.Cursor = Cursors.Default;
            this.pnlNavigation.Name = "pnlNavigation";
            this.toolTip1.SetToolTip(this.pnlNavigation, resources.GetString("pnlNavigation.ToolTip"));
            // 
            // pBoxNext
            // 
            resources.ApplyResources(this.pBoxNext, "pBoxNext");
            this.pBoxNext.Image = Properties.Resources.Next_Green;
            this.pBoxNext.Name = "pBoxNext";
            this.pBoxNext.TabStop = false;
            this.toolTip1.SetToolTip(this.pBoxNext, resources.GetString("pBoxNext.ToolTip"));
            this.pBoxNext.Click += new EventHandler(this.pBoxNext_Click);
            // 
            // pBoxPrevious
            // 
            resources.ApplyResources(this.pBoxPrevious, "pBoxPrevious");
            this.pBoxPrevious.Cursor = Cursors.Hand;
            this.pBoxPrevious.Image = Properties.Resources.Previous_Green;
            this.pBoxPrevious.Name = "pBoxPrevious";
            this.pBoxPrevious.TabStop = false;
            this.toolTip1.SetToolTip(this.pBoxPrevious, resources.GetString("pBoxPrevious.ToolTip"));
            this.pBoxPrevious.Click += new EventHandler(this.pBoxPrevious_Click);
            // 
            // pnlSearch
            // 
            resources.ApplyResources(this.pnlSearch, "pnlSearch");
            this.pnlSearch.Controls.Add(this.pcbErase);
            this.pnlSearch.Controls.Add(this.txtSearchBox);
            this.pnlSearch.Controls.Add(this.pcbSearchFile);
            this.pnlSearch.Controls.Add(this.label2);
            this.pnlSearch.Name = "pnlSearch";
            this.toolTip1.SetToolTip(this.pnlSearch, resources.GetString("pnlSearch.ToolTip"));
            // 
            // pcbErase
            // 
            resources.ApplyResources(this.pcbErase, "pcbErase");
            this.pcbErase.Cursor = Cursors.Hand;
            this.pcbErase.Image = Properties.Resources.Erase_new;
            this.pcbErase.Name = "pcbErase";
            this.pcbErase.TabStop = false;
            this.toolTip1.SetToolTip(this.pcbErase, resources.GetString("pcbErase.ToolTip"));
            this.pcbErase.Click += new EventHandler(this.pcbErase_Click);
            // 
            // txtSearchBox
            // 
            resources.ApplyResources(this.txtSearchBox, "txtSearchBox");
            this.txtSearchBox.Name = "txtSearchBox";
            this.toolTip1.SetToolTip(this.txtSearchBox, resources.GetString("txtSearchBox.ToolTip"));
            this.txtSearchBox.KeyPress += new KeyPressEventHandler(this.txtSearchBox_KeyPress);
            // 
            // pcbSearchFile
            // 
            resources.ApplyResources(this.pcbSearchFile, "pcbSearchFile");
            this.pcbSearchFile.Cursor = Cursors.Hand;
            this.pcbSearchFile.Image = Properties.Resources.btn_Ok;
            this.pcbSearchFile.Name = "pcbSearchFile";
            this.pcbSearchFile.TabStop = false;
            this.toolTip1.SetToolTip(this.pcbSearchFile, resources.GetString("pcbSearchFile.ToolTip"));
            this.pcbSearchFile.Click += new EventHandler(this.pctBox_SearchFile_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.ImageList = this.imgFileIcons;
            this.btnUp.Name = "btnUp";
            this.toolTip1.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.BtnUp_Click);
            // 
            // DlgOpenFromWeb11
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlOpenFileDialog);
            this.Controls.Add(this.chkSetAsDefault);
            this.Controls.Add(this.cboLookin);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lblFileType);
            this.Controls.Add(this.lblLookin);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFilename);
            this.Controls.Add(this.cboFileType);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOpenFromWeb11";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pnlOpenFileDialog.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.pnlNavigation.PerformLayout();
            ((ISupportInitialize)(this.pBoxNext)).EndInit();
            ((ISupportInitialize)(this.pBoxPrevious)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((ISupportInitialize)(this.pcbErase)).EndInit();
            ((ISupportInitialize)(this.pcbSearchFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void lvwAllFiles_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the current sort column again flips the order; any other column starts
        /// ascending. In paged mode the server sorts again and the view returns to page 1; in
        /// search mode the cached rows are sorted locally by _lvwColumnSorter.
        /// </summary>
        private void lvwFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ClearImageIndex();

            if (e.Column == SortOn)
            {
                ListViewSortOrder = ListViewSortOrder == SortOrder.Ascending ?
                                    SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                ListViewSortOrder = SortOrder.Ascending;
            }

            SortOn = e.Column;
            lvwFiles.Columns[SortOn].ImageIndex = ListViewSortOrder == SortOrder.Ascending ? 19 : 18;

            if (OpenFileDialogMode == DialogMode.Pagination)
            {
                ActivePage = 1;
                GetFilesByPagination();
                RefreshPaginationControls();
            }
            else
            {
                _lvwColumnSorter.SortColumn = SortOn;
                _lvwColumnSorter.Order = ListViewSortOrder;
                lvwFiles.Sort();
            }
        }

        /// <summary>
        /// Removes the arrow from every header before one is set on the clicked column.
        /// </summary>
        private void ClearImageIndex()
        {
            foreach (ColumnHeader _ch in lvwFiles.Columns)
            {
                _ch.ImageIndex = -1;
                _ch.TextAlign = HorizontalAlignment.Center;
            }
        }

        private void lvwAllFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListViewSelection(e);
        }

        private void LvwFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListViewSelection(e);
        }

        private void LvwFiles_DoubleClick(object sender, EventArgs e)
        {
            HandleDoubleClick(lvwFiles);
        }

        /// <summary>
        /// Switching to search mode attaches the local sorter before the rows are added.
        /// </summary>
        private void pctBox_SearchFile_Click(object sender, EventArgs e)
        {
            OpenFileDialogMode = DialogMode.Search;
            lvwFiles.ListViewItemSorter = _lvwColumnSorter;
            GetAllFilesForSearch();
        }

        /// <summary>
        /// Leaves search mode: the local sorter is removed so the server's order is kept, and page
        /// 1 of the current folder is reloaded.
        /// </summary>
        private void pcbErase_Click(object sender, EventArgs e)
        {
            OpenFileDialogMode = DialogMode.Pagination;
            lvwFiles.ListViewItemSorter = null;
            txtSearchBox.Text = string.Empty;
            ActivePage = 1;
            GetFilesByPagination();
            RefreshPaginationControls();
        }

        /// <summary>
        /// Previous is disabled on page 1 by RefreshPaginationControls, so ActivePage does not drop
        /// below 1 from here.
        /// </summary>
        private void pBoxPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                ActivePage = ActivePage - 1;
                GetFilesByPagination();
                RefreshPaginationControls();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Next is disabled on the last page by RefreshPaginationControls, so ActivePage does not
        /// pass pagesOfGrid from here.
        /// </summary>
        private void pBoxNext_Click(object sender, EventArgs e)
        {
            try
            {
                ActivePage = ActivePage + 1;
                GetFilesByPagination();
                RefreshPaginationControls();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads from page 1 with the current sort column and order.
        /// </summary>
        private void ApplySorting_Click(object sender, EventArgs e)
        {
            ActivePage = 1;
            GetFilesByPagination();
            RefreshPaginationControls();
        }

        /// <summary>
        /// Enter runs the search only while the search button is enabled, so it can do nothing a
        /// click could not; the key is then marked handled.
        /// </summary>
        private void txtSearchBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!txtSearchBox.AcceptsReturn && pcbSearchFile.Enabled)
                {
                    pctBox_SearchFile_Click(null, null);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Cuts the last segment off the Look-in URL in place and keeps the trailing slash, so
        /// ".../DataFiles/Sub/" becomes ".../DataFiles/". This method does not reload the list.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL:Navigate to Folder that is one level up. Started");
                string folderUrl = _selectedLookInRow["Text"].ToString();
                if (folderUrl.EndsWith("/", StringComparison.InvariantCultureIgnoreCase))
                {
                    folderUrl = folderUrl.Substring(0, folderUrl.Length - 1);
                }
                folderUrl = folderUrl.Substring(0, folderUrl.LastIndexOf("/", StringComparison.InvariantCultureIgnoreCase) + 1);
                _selectedLookInRow["Text"] = folderUrl;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL:Navigate to Folder that is one level up. Success");
        }

        /// <summary>
        /// At the default SelectedTabindex of 0 this behaves exactly like a double-click on
        /// lvwFiles.
        /// </summary>
        private void BtnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: button open click event. Started");
                if (SelectedTabindex == 0)
                {
                    LvwFiles_DoubleClick(null, null);
                }
                else
                {
                    lvwAllFiles_DoubleClick(null, null);
                }
                objLog.Debug("CENTRAL: button open click event. Success");
            }
            catch (Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Clearing _fileName makes FileName return an empty string after Cancel.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: button cancel click event. Started");
                _fileName = string.Empty;
                DialogResult = DialogResult.Cancel;
                objLog.Debug("CENTRAL: button cancel click event. Success");
            }
            catch (Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Entry point for every listing: clears the search cache and box, takes the bound row as
        /// the current folder, then fetches and draws it. Any error closes the dialog after the
        /// message is shown.
        /// </summary>
        private void CboLookin_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL:Combo lookin Selected index changed. Started");

                DataRowView _selectedRowView = (DataRowView)cboLookin.SelectedItem;

                // Clearing the cache forces the next search to fetch this folder again.
                objAllItemList = null;
                lvwFiles.Items.Clear();
                txtSearchBox.Text = string.Empty;

                _selectedLookInRow = _selectedRowView.Row;

                GetFileList(_selectedLookInRow["Text"].ToString());
                FillListView();

                if (SelectedTabindex == 1)
                {
                    GetAllFilesForSearch();
                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(this, ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            objLog.Debug("CENTRAL:Combo lookin Selected index changed. Success");
        }

        /// <summary>
        /// Reloads the current folder only when the view actually changes and a folder is already
        /// selected; during FillData the row is still null, so the initial selection loads nothing.
        /// </summary>
        private void CboFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: Combo file type selected index changed event. Started");

                int _allDocumentViewIndex = Convert.ToInt32(EnuviewDisplayName.AllDocuments);
                string _oldViewName = _viewDisplayName;

                if (cboFileType.SelectedIndex == _allDocumentViewIndex)
                {
                    _viewDisplayName = astrViewDisplayNames[_allDocumentViewIndex];
                }
                else
                {
                    _viewDisplayName = astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.MyFiles)];
                }

                if (_viewDisplayName != _oldViewName)
                {
                    if (_selectedLookInRow != null)
                    {
                        GetFileList(_selectedLookInRow["Text"].ToString());
                        FillListView();
                    }
                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(this, ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL: Combo file type selected index changed event. Success");
        }
    }
}
