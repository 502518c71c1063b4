/*
 * Lets a user browse a site's document libraries and folders in a modal form and return the URL of
 * a chosen file or folder, plus an id, to the caller. The caller builds the form with a bit-flag
 * file type, sets FolderSelection, GetFolderOnly and FilterByExtensions, and then calls LoadData.
 * LoadData runs OpenFromWeb on a BackgroundWorker behind a progress dialog; OpenFromWeb builds the
 * columns, the view choices and a one-row Look In table, whose binding raises
 * CboLookin_SelectedIndexChanged to fetch items and fill the list. The current folder URL lives in
 * the "Text" column of _selectedLookInRow and is rewritten by folder navigation and BtnUp_Click,
 * while objItemList, objDocLibrary, ActivePage and totalCountofFiles hold the last fetch and the
 * paging state. Opening an item goes through LvwFiles_DoubleClick, which moves into a folder,
 * checks and returns a file (resolving link files through their XML content), or returns the
 * current folder in folder-selection mode.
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
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// Summary description for DlgOpenFromWeb.
    /// </summary>
    public class DlgOpenFromWeb : System.Windows.Forms.Form
    {
        #region CLASS MEMBERS
        /// <summary>
        /// Shared by every method in the form: each writes a Debug entry on entry and exit and an
        /// Error entry with a "CENTRAL" prefix when it catches an exception.
        /// </summary>
        private static readonly log4net.ILog objLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Text written into the type subitem of folder and library rows.
        /// LvwFiles_ItemSelectionChanged compares that subitem with this value to decide whether a
        /// row is a folder, so the two must stay equal. It is also the image key for folders.
        /// </summary>
        private const string MstrFolder = "Folder";
        private const string MstrFile = "File";
        /// <summary>
        /// Created and shown modally by LoadData, and closed by GetFileListComplete when the worker
        /// finishes, which is what returns control from LoadData.
        /// </summary>
        private BackGroundProgressDlg objBackGroundProgressDlg;
        /// <summary>
        /// Exists only for the span of LoadData; the finally block there clears it once the
        /// progress dialog has closed.
        /// </summary>
        private System.ComponentModel.BackgroundWorker objBackgroundWorker;
        /// <summary>
        /// Created in OpenFromWeb and attached to lvwFiles; LvwFiles_ColumnClick changes its column
        /// and order, so a column click before LoadData has run would find it null.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// The single row of the Look In table. Its "Text" column is the folder URL currently
        /// shown; FilterFilesForSelectedFolder and BtnUp_Click rewrite it in place. It stays null
        /// until the first Look In selection, so a view change before then triggers no fetch.
        /// </summary>
        private System.Data.DataRow _selectedLookInRow = null;
        /// <summary>
        /// Name of the current view. The constructor sets it to "My Files" and FillData then
        /// selects "All Documents", so the first selection change counts as a real change.
        /// </summary>
        private string _viewDisplayName = string.Empty;
        /// <summary>
        /// The enum values double as indexes into astrViewDisplayNames and as item positions in
        /// cboFileType, because FillData adds the names in this order.
        /// </summary>
        private enum EnuviewDisplayName
        {
            AllDocuments = 0,
            MyFiles = 1
        }
        /// <summary>
        /// Sized to the two enum members; the constructor fills both slots before FillData reads
        /// them.
        /// </summary>
        private string[] astrViewDisplayNames = new string[2];
        /// <summary>
        /// Bit flags built from DocLib.EnuFileType. The lookin path, the progress text, the
        /// filtering and the saved defaults all test bits of this value, while setStringMessage and
        /// AddLinkforQuery need an exact single value.
        /// </summary>
        private int _fileTypeValue = -1;

        /// <summary>
        /// Path for selected file
        /// </summary>
        private string _fileName = string.Empty;

        /// <summary>
        /// Is Dialog for selecting Folder
        /// </summary>
        private bool _folderSelection = false;

        /// <summary>
        /// Set to true if you need only folder struct, w/o files
        /// </summary>
        private bool _getFolderOnly = false;

        /// <summary>
        /// Filter By Extension Array Ex: [.TXR,.qsq(link)]
        /// </summary>
        private string _filterByExtensions = string.Empty;
        /// <summary>
        /// Holds files, folders or libraries. Each row carries seven subitems: name, status,
        /// modified, created, author, type and file id. Only six columns exist, so the id at index
        /// 6 is carried but not displayed.
        /// </summary>
        private System.Windows.Forms.ListView lvwFiles;
        private System.Windows.Forms.ComboBox cboFileType;
        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblFileType;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblLookin;
        private System.Windows.Forms.ImageList imgFileIcons;
        private System.Windows.Forms.Button btnUp;
        /// <summary>
        /// Bound to a one-row DataTable with "Text" (folder URL) and "Value" (file type flag)
        /// columns, so SelectedItem is a DataRowView.
        /// </summary>
        private System.Windows.Forms.ComboBox cboLookin;
        /// <summary>
        /// True when the list shows the site's document libraries instead of a folder's contents.
        /// It selects the fill routine, disables Up and the view combo, and changes what a
        /// double-click does.
        /// </summary>
        private bool mblndocumentLibraries = false;
        /// <summary>
        /// InitializeLookinList populates it with a library title for the file type. Opening a
        /// library row sets its Title and Path, and SaveAsDefaults stores it as the default for the
        /// file type.
        /// </summary>
        private Talberen.Client.Central.Components.DocLib _docLib = new DocLib();
        /// <summary>
        /// Libraries from the last site-level fetch; read by FillListViewWithLibraries.
        /// </summary>
        private List<Talberen.Central.Client.Common.IDocumentLibrary> objDocLibrary = null;
        /// <summary>
        /// Items from the last folder fetch, one page when paging is on; read by
        /// FillListViewWithFiles.
        /// </summary>
        private List<Talberen.Central.Client.Common.IItem> objItemList = null;
        /// <summary>
        /// Index of the selected row when that row is a folder or library, otherwise -1.
        /// LvwFiles_DoubleClick branches on it.
        /// </summary>
        private int mintFolderSelectedIndex = -1;
        /// <summary>
        /// Shown by InitializeLookinList in the folder modes; when checked on a folder-selection
        /// OK, SaveAsDefaults runs.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSetAsDefault;
        /// <summary>
        /// Holds the page number links and the "Displaying x - y of z" label; while it is hidden,
        /// the list view moves up and grows to take its space.
        /// </summary>
        private Panel pnlPagination;
        private Label lblDisplayCount;
        private LinkLabel LinkPrev;
        private LinkLabel lnkSecLabel;
        private LinkLabel linkNext;
        private LinkLabel lnkThirdLabel;
        private LinkLabel LnkFirstLabel;
        private ToolTip toolTip1;
        /// <summary>
        /// One-based number of the page shown. GetFilesInDocumentLibrary resets it to 1; the page
        /// links and the previous and next links change it.
        /// </summary>
        int ActivePage = 1;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Total page count, computed in RefreshPaginationControls from totalCountofFiles and the
        /// page size.
        /// </summary>
        public int pagesOfGrid { get; set; }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region PROPERTIES

        public DlgOpenFromWeb(int pFileTypeValue)
        {
            // Setup failures are logged and shown rather than thrown, so a caller can receive a
            // form whose controls are only partly initialised.
            objLog.Debug("CENTRAL: Constructor: Started parameter pFileTypeValue: " + pFileTypeValue);
            try
            {
                InitializeComponent();
                // Must be set before LoadData, since InitializeLookinList and setStringMessage
                // read it on the worker.
                this.FileTypeValue = pFileTypeValue;

                // A page size of zero or less turns paging off; GetFilesInDocumentLibrary then
                // also hides the panel for each folder fetch.
                if (CentralController.Instance.PageRecordCount > 0)
                {
                    pnlPagination.Visible = true;
                }
                else
                {
                    pnlPagination.Visible = false;
                }

                // Slots are indexed by the enum so FillData and CboFileType_SelectedIndexChanged
                // can find the names by position.
                this.astrViewDisplayNames[(int)EnuviewDisplayName.AllDocuments] = "All Documents";
                this.astrViewDisplayNames[(int)EnuviewDisplayName.MyFiles] = "My Files";
                this._viewDisplayName = this.astrViewDisplayNames[(int)EnuviewDisplayName.MyFiles];
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL: Constructor: Started parameter pFileTypeValue: " + pFileTypeValue);
        }

        /// <summary>
        /// URL of the chosen file or folder. It is empty after Cancel; for link files it is
        /// replaced by the target path read from the link's XML.
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// When true and Open is pressed with no row selected inside a folder, the dialog returns
        /// the current folder URL. EnableDisableUpButton also retitles the form and sets the file
        /// name text. Set it before LoadData.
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
        /// When true, non-folder items are dropped from the list, paging is bypassed and the view
        /// combo is disabled, so the user sees folders only.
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
        /// Set on open from subitem 6 of the selected row, that is FileId, or UniqueId for folders.
        /// For link files the value comes from the link's XML when that has a FileId column.
        /// </summary>
        public string FileId
        {
            get;
            set;
        }

        /// <summary>
        /// Comma-separated extensions that a file must match. Matching looks for the extension
        /// followed by a comma, so the setter makes sure the list ends with one. For example,
        /// ".qsq" with FileTypeValue QueryFile becomes ".qsq,.qsq(link)," and FillListViewWithFiles
        /// upper-cases both sides before searching.
        /// </summary>
        public string FilterByExtensions
        {
            get
            {
                return _filterByExtensions;
            }
            set
            {
                // Runs first so that the appended ".qsq(link)" entry also gets the closing comma
                // added below. A null value throws at the first member call.
                value = AddLinkforQuery(value);
                value.ToUpperInvariant();
                if (!value.EndsWith(","))
                {
                    value += ",";
                }

                _filterByExtensions = value;
            }
        }

        /// <summary>
        /// Exposes the library the user chose. After SaveAsDefaults, its Path holds the folder URL
        /// saved as the default.
        /// </summary>
        public Talberen.Client.Central.Components.DocLib DocLib
        {
            get { return _docLib; }
        }

        private int FileTypeValue
        {
            get
            {
                return this._fileTypeValue;
            }
            set
            {
                this._fileTypeValue = value;
            }
        }
        #endregion
        #region Methods

        #region Methods to initialize data

        /// <summary>
        /// Initialize the lookin combobox depending upon filetype value
        /// </summary>
        private void InitializeLookinList()
        {
            // Builds the one-row Look In source from the bits set in FileTypeValue. Binding it
            // selects that row, which fetches and fills the list.
            objLog.Debug("CENTRAL: Initialize Lookin List Started");
            this.cboLookin.Items.Clear();
            // The checkbox is made visible here for the folder modes but is not hidden otherwise,
            // so its hidden state has to come from the designer resources.
            if (_folderSelection || _getFolderOnly)
            {
                this.chkSetAsDefault.Visible = true;
            }

            // Stays empty, and the type stays -1, when no known bit is set in FileTypeValue; the
            // row is then added with those values.
            string ParentDocLibPath = string.Empty;
            int intParentDocLibType = -1;

            // "Text" becomes the display member and the working folder URL; "Value" keeps the file
            // type flag of the chosen library.
            System.Data.DataTable dtLookin = new System.Data.DataTable();
            dtLookin.Columns.Add("Text", typeof(string));
            dtLookin.Columns.Add("Value", typeof(int));

            System.Data.DataRow NewRow = dtLookin.NewRow();

            // The checks run in a fixed order, and each match overwrites the path and type. With
            // ShuttleFile|DataFile, for example, the row points at "/DataFiles/" while Populate is
            // called for both libraries.
            if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.ShuttleFile)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/ShuttleFiles/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.ShuttleFile);

                _docLib.Populate("TRANSACTION Scripts");
            }

            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.DataFile)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/DataFiles/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.DataFile);

                _docLib.Populate("Data Files");
            }

            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.Template)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/Data Templates/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.Template);
                _docLib.Populate("Data Templates");
            }

            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.SupportingFile)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/SupportingFiles/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.SupportingFile);
                _docLib.Populate("Supporting Files");
            }

            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.ArchiveFile)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/RunCompletedDataFiles/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.ArchiveFile);
                _docLib.Populate("Completed Data Files");
            }

            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryFile)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/QueryFiles/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.QueryFile);
                _docLib.Populate("QUERY scripts");
            }

            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryTemplate)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/QueryTemplates/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.QueryTemplate);
                _docLib.Populate("Query Templates");
            }

            //add solution package
            if ((FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.WorkflowPackages)) > 0)
            {
                ParentDocLibPath = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/SolutionPackages/");
                intParentDocLibType = Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.WorkflowPackages);
                _docLib.Populate("Solution Packages");
            }

            // Whatever the last matching block chose ends up as the only Look In entry.
            NewRow["Text"] = ParentDocLibPath;
            NewRow["Value"] = intParentDocLibType;

            dtLookin.Rows.Add(NewRow);
            // Display and value members are set before DataSource, so the first selection already
            // reads the right columns.
            this.cboLookin.DisplayMember = dtLookin.Columns[0].ToString();
            this.cboLookin.ValueMember = dtLookin.Columns[1].ToString();
            // Assigning the source selects the first row, which raises
            // CboLookin_SelectedIndexChanged and runs the first fetch and list fill from inside
            // OpenFromWeb.
            this.cboLookin.DataSource = dtLookin;
            objLog.Debug("CENTRAL: Initialize Lookin List Success");
        }

        /// <summary>
        /// Load data to dlg with background proress bar
        /// </summary>
        public void LoadData()
        {
            // The worker is started before the progress dialog is created. RunWorkerCompleted is
            // posted to the calling thread's synchronization context, so when LoadData runs on the
            // UI thread, GetFileListComplete cannot run until ShowDialog pumps messages, and by
            // then objBackGroundProgressDlg is assigned.
            try
            {
                // Start the asynchronous operation.
                objBackgroundWorker = new System.ComponentModel.BackgroundWorker();
                // Cancellation and progress are switched on, but no handler here reports progress
                // or checks for cancellation.
                objBackgroundWorker.WorkerSupportsCancellation = true;
                objBackgroundWorker.WorkerReportsProgress = true;
                objBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OpenFromWeb);
                objBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.GetFileListComplete);
                objBackgroundWorker.RunWorkerAsync();
                // The message depends on FileTypeValue and the folder flags, so those must be set
                // before LoadData is called.
                objBackGroundProgressDlg = new BackGroundProgressDlg();
                setStringMessage(objBackGroundProgressDlg);
                // Blocks until GetFileListComplete closes the progress dialog, so LoadData returns
                // only after the list is filled or the load has failed.
                objBackGroundProgressDlg.ShowDialog();
            }
            finally
            {
                // Both handlers have already run by this point, so the reference is only dropped.
                objBackgroundWorker = null;
            }
        }

        private void setStringMessage(BackGroundProgressDlg objDialog)
        {
            // Casts the flags to a single enum value. A combined value such as
            // ShuttleFile|DataFile matches no case and leaves the dialog's own default message.
            switch ((Talberen.Client.Central.Components.DocLib.EnuFileType)this.FileTypeValue)
            {
                case Talberen.Client.Central.Components.DocLib.EnuFileType.ShuttleFile:
                    {
                        if (_folderSelection || _getFolderOnly)
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressScriptFolder;
                        }
                        else
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressScript;
                        }

                        break;
                    }

                case Talberen.Client.Central.Components.DocLib.EnuFileType.Template:
                case Talberen.Client.Central.Components.DocLib.EnuFileType.DataFile:
                    {
                        if (_folderSelection || _getFolderOnly)
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressDataFolder;
                        }
                        else
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressDataFile;
                        }

                        break;
                    }

                case Talberen.Client.Central.Components.DocLib.EnuFileType.SupportingFile:
                    {
                        if (_folderSelection || _getFolderOnly)
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressSupFolder;
                        }
                        else
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressSupFile;
                        }

                        break;
                    }

                case Talberen.Client.Central.Components.DocLib.EnuFileType.ArchiveFile:
                    {
                        if (_folderSelection || _getFolderOnly)
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressRunCompFolder;
                        }
                        else
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressRunComp;
                        }

                        break;
                    }

                case Talberen.Client.Central.Components.DocLib.EnuFileType.QueryFile:
                    {
                        if (_folderSelection || _getFolderOnly)
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryFolder;
                        }
                        else
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryFile;
                        }

                        break;
                    }

                case Talberen.Client.Central.Components.DocLib.EnuFileType.QueryTemplate:
                    {
                        if (_folderSelection || _getFolderOnly)
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryTemp;
                        }
                        else
                        {
                            objDialog.StrTextMessage = CentralResource.IDM_ProgressQueryTempFile;
                        }

                        break;
                    }

                case Talberen.Client.Central.Components.DocLib.EnuFileType.WorkflowPackages:
                    {
                        // Solution packages get the same text in file and folder modes.
                        objDialog.StrTextMessage = CentralResource.IDM_ProgressSolPack;
                        break;
                    }
            }
        }

        private void GetFileListComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the progress dialog ends its ShowDialog in LoadData on both success and
            // failure.
            objBackGroundProgressDlg.Close();
            // e.Error carries the BubbleUiException thrown by OpenFromWeb; on success nothing more
            // happens here.
            if (e.Error != null)
            {
                objLog.Error("CENTRAL :" + e.Error.StackTrace);
                MessageBox.Show(e.Error.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed load closes this dialog as well, so the caller's ShowDialog, if any,
                // returns without a selection.
                Close();
            }
        }

        private void OpenFromWeb(object sender, DoWorkEventArgs e)
        {
            try
            {
                // DoWork handler. The order matters: FillData creates the columns before
                // InitializeLookinList binds the Look In table, because that binding fills the
                // list.
                objLog.Debug("CENTRAL: DlgOpenFromSite Load Started");
                //build form when document library is selected
                FillData();
                // Triggers the first fetch and fill through CboLookin_SelectedIndexChanged.
                InitializeLookinList();
                // The sorter is attached after the first fill; LvwFiles_ColumnClick depends on it
                // existing.
                this.lvwColumnSorter = new ListViewColumnSorter();
                this.lvwFiles.ListViewItemSorter = this.lvwColumnSorter;
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                // Rethrowing makes the worker pass the failure to GetFileListComplete through
                // e.Error, which reports it and closes the form.
                throw new BubbleUiException(CentralResource.IDM_Fill_List_Error, ex);
            }
            objLog.Debug("CENTRAL: DlgOpenFromSite Load Success");
        }

        /// <summary>
        /// Create the list columns and fill the view combobox
        /// </summary>
        private void FillData()
        {
            // Adds the six columns and both view names in enum order so that SelectedIndex maps
            // back to EnuviewDisplayName.
            objLog.Debug("CENTRAL: Show File list on form (fill data) Started");
            this.CreateListViewColumns();
            this.cboFileType.Items.Clear();
            this.cboFileType.Items.Add(this.astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.AllDocuments)]);
            this.cboFileType.Items.Add(this.astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.MyFiles)]);

            // Raises CboFileType_SelectedIndexChanged. The name changes from "My Files" to "All
            // Documents", but _selectedLookInRow is still null at this point, so no fetch happens.
            this.cboFileType.SelectedItem = this.astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.AllDocuments)];
            this.txtFilename.Focus();
            objLog.Debug("CENTRAL: Show File list on form (fill data) Success");
        }

        /// <summary>
        /// Get File list for the given folder
        /// </summary>
        private void GetFileList(string pstrFolder)
        {
            // Loads data for a URL without filling the list view; callers follow it with
            // FillListView.
            objLog.Debug("CENTRAL: Get filelist for particular folder Started, parameter  pstrFolder :" + pstrFolder);
            this.Cursor = Cursors.WaitCursor;
            // The site URL itself, compared ignoring case, means the root, where libraries are
            // listed instead of files.
            if (pstrFolder.Equals(CentralController.Instance.SiteURL, StringComparison.InvariantCultureIgnoreCase))
            {
                this.mblndocumentLibraries = true;
                GetDocumentLibraryList();
                this.pnlPagination.Visible = false;
                // With paging hidden, the list view takes the panel's place and the taller height
                // of 221, against 201 when the panel shows.
                this.lvwFiles.Location = new Point(pnlPagination.Location.X, pnlPagination.Location.Y);
                this.lvwFiles.Height = 221;
            }
            else
            {
                this.mblndocumentLibraries = false;
                // Any other URL is treated as a library or folder whose items are fetched, paged
                // if configured.
                GetFilesInDocumentLibrary(pstrFolder);
            }

            this.Cursor = Cursors.Arrow;
            objLog.Debug("CENTRAL: Get filelist for particular folder Success");
        }

        /// <summary>
        /// Get Files in Document library
        /// </summary>
        private void GetFilesInDocumentLibrary(string pstrFolder)
        {
            // Fetches the first page of a folder, or the whole folder when paging is off or only
            // folders are wanted, and sets up the paging controls for it.
            objLog.Debug("CENTRAL:Get document library list. Started ");
            try
            {
                // A first-page request: start index 0, the configured page size, no sort and no
                // continuation string; ActivePage goes back to 1 because a new folder always
                // starts on page one.
                Pagination objPagination = new Pagination();
                if (CentralController.Instance.PageRecordCount > 0 && !GetFolderOnly)
                {
                    objPagination.StartIndex = 0;
                    objPagination.PageRecordCount = CentralController.Instance.PageRecordCount;
                    ActivePage = 1;
                    objPagination.SortBy = string.Empty;
                    objPagination.nextQueryString = string.Empty;
                }
                else
                {
                    // Passing null instead of a page request is how the fetch is asked for the
                    // folder without paging; the panel is hidden and the list enlarged.
                    objPagination = null;
                    this.pnlPagination.Visible = false;
                    this.lvwFiles.Location = new Point(pnlPagination.Location.X, pnlPagination.Location.Y);
                    this.lvwFiles.Height = 221;
                }
                // Only BusinessException is wrapped below; other exceptions from the fetch
                // propagate unchanged to the caller.
                IItemCollection objItemColl = CentralController.Instance.CentralContext.GetItems(new System.Uri(pstrFolder), objPagination, null);
                objItemList = objItemColl.ItemList;
                // TotalCount is the full number of items in the folder, not the length of this
                // page; it drives the page count and the "of z" in the label.
                totalCountofFiles = objItemColl.TotalCount;

                if (CentralController.Instance.PageRecordCount > 0 && !GetFolderOnly)
                {
                    //update controls
                    SetPaginationControlsforFirstTime(objItemColl);
                }
            }
            catch (BusinessException objException)
            {
                objLog.Error("CENTRAL: " + objException.Message, objException);
                throw new BubbleUiException(CentralResource.IDM_Central_Generic, objException);
            }
            objLog.Debug("CENTRAL:Get document library list. Success ");
        }
        private void SetPaginationControlsforFirstTime(IItemCollection objItemColl)
        {
            // Shows the count label and page links after a first-page fetch. It has three layouts:
            // several pages, a single page of items, and an empty folder.
            try
            {
                if (CentralController.Instance.PageRecordCount > 0 && !GetFolderOnly)
                {
                    // Several pages. With PageRecordCount 50, TotalCount 120 and ActivePage 1, the
                    // end is min(50, 120) = 50, so the label reads "Displaying 1 - 50 of 120
                    // Items".
                    if (objItemColl.TotalCount > CentralController.Instance.PageRecordCount)
                    {
                        int endrecordCount = (ActivePage * CentralController.Instance.PageRecordCount) > totalCountofFiles ? totalCountofFiles : (ActivePage * CentralController.Instance.PageRecordCount);
                        this.lblDisplayCount.Text = string.Format("Displaying {0} - {1} of {2} Items", ((ActivePage - 1) * CentralController.Instance.PageRecordCount) + 1, endrecordCount, objItemColl.TotalCount);

                        this.pnlPagination.Visible = true;
                        this.RefreshPaginationControls();

                        // The list shifts down to 63 and shrinks to 201 to leave room for the
                        // visible panel.
                        this.lvwFiles.Location = new Point(12, 63);
                        this.lvwFiles.Height = 201;
                        this.lblDisplayCount.Visible = true;
                    }
                    else
                    {
                        // One page: the number and previous/next links are hidden, but the panel
                        // stays visible for the count label.
                        this.lnkSecLabel.Visible = false;
                        this.lnkThirdLabel.Visible = false;
                        this.LinkPrev.Visible = false;
                        this.linkNext.Visible = false;
                        this.LnkFirstLabel.Visible = false;
                        this.pnlPagination.Visible = true;
                        // For example, 12 items with a page size of 50 reads "Displaying 1 - 12 of
                        // 12 Items".
                        if (objItemColl.TotalCount > 0)
                        {
                            this.lvwFiles.Location = new Point(12, 63);
                            this.lvwFiles.Height = 201;
                            this.lblDisplayCount.Visible = true;
                            this.lblDisplayCount.Text = string.Format("Displaying {0} - {1} of {2} Items", 1, objItemColl.TotalCount, objItemColl.TotalCount);
                        }
                        else
                        {
                            // An empty folder hides the whole panel and gives its space back to
                            // the list.
                            this.pnlPagination.Visible = false;
                            this.lblDisplayCount.Visible = false;
                            this.lvwFiles.Location = new Point(pnlPagination.Location.X, pnlPagination.Location.Y);
                            this.lvwFiles.Height = 221;
                        }
                    }
                    // Underlines whichever page link shows ActivePage; in the single-page layout
                    // the links are hidden anyway.
                    this.HighlightSelectedPage();
                }
            }
            catch (BusinessException objException)
            {
                objLog.Error("CENTRAL: " + objException.Message, objException);
                throw new BubbleUiException(CentralResource.IDM_Central_Generic, objException);
            }
        }
        private void GetFilesByPagination()
        {
            try
            {
                // Reads the current folder from the single Look In row, which may have been
                // changed by folder navigation since it was bound.
                DataRowView row = (DataRowView)this.cboLookin.SelectedItem;
                _selectedLookInRow = row.Row;
                string pstrFolder = _selectedLookInRow["Text"].ToString();

                objLog.Debug("CENTRAL:Get document library list. Started ");
                Pagination objPagination = new Pagination();
                if (CentralController.Instance.PageRecordCount > 0)
                {
                    // Zero-based start of the page, for example page 3 with 50 per page starts at
                    // 100.
                    objPagination.StartIndex = (ActivePage - 1) * CentralController.Instance.PageRecordCount;
                    objPagination.PageRecordCount = CentralController.Instance.PageRecordCount;
                    objPagination.SortBy = string.Empty;
                    objPagination.nextQueryString = string.Empty;
                }
                else
                {
                    objPagination = null;
                }
                // Unlike GetFilesInDocumentLibrary, this neither resets ActivePage nor checks
                // GetFolderOnly; it is reached only from the page links.
                IItemCollection objItemColl = CentralController.Instance.CentralContext.GetItems(new System.Uri(pstrFolder), objPagination, null);
                objItemList = objItemColl.ItemList;
                totalCountofFiles = objItemColl.TotalCount;
                // Refills the list at once; the caller then updates the links and the label
                // through RefreshPaginationControls.
                FillListView();
            }
            catch (BusinessException objException)
            {
                objLog.Error("CENTRAL: " + objException.Message, objException);
                throw new BubbleUiException(CentralResource.IDM_Central_Generic, objException);
            }
        }
        /// <summary>
        /// Get Document Library List
        /// </summary>
        private void GetDocumentLibraryList()
        {
            // Fetches every library on the site with no filters; which ones are shown is decided
            // later by FillListViewWithLibraries and IncludeLibrary.
            objDocLibrary = CentralController.Instance.CentralContext.GetDocumentLibraries(null, null).ToList<IDocumentLibrary>();
        }

        /// <summary>
        /// Create ListView Columns
        /// </summary>
        private void CreateListViewColumns()
        {
            // Column keys only identify the columns; the values shown come from the properties
            // read in FillListViewWithFiles, in column order: name, status, modified, created,
            // author, type.
            objLog.Debug("CENTRAL:Create list View Columns. Started ");
            // LvwFiles_ItemSelectionChanged looks up the "ows_FSObjType" key to decide whether the
            // type subitem can be read.
            this.lvwFiles.Columns.Add("ows_FileRef", CentralResource.IDG_Name, 150);
            this.lvwFiles.Columns.Add("ows_Status", CentralResource.IDG_Status, 100);
            this.lvwFiles.Columns.Add("ows_LastModified", CentralResource.IDG_DateModified, 100);
            this.lvwFiles.Columns.Add("ows_Created", CentralResource.IDG_DateCreated, 100);
            this.lvwFiles.Columns.Add("ows_CreatedDate", CentralResource.IDG_CreatedBy, 100);
            this.lvwFiles.Columns.Add("ows_FSObjType", CentralResource.IDG_Type, 100);
            objLog.Debug("CENTRAL:Create list View Columns. Success ");
        }

        /// <summary>
        /// Fill List view with appropriate records
        /// </summary>
        private void FillListView()
        {
            // Rebuilds the list from whichever source the last GetFileList call filled, chosen by
            // mblndocumentLibraries.
            objLog.Debug("CENTRAL:Fill List of files.. Started ");
            this.lvwFiles.Items.Clear();
            // Runs before the early returns, so the Up button, title and view combo are updated
            // even when the list ends up empty.
            this.EnableDisableUpButton();
            this.lvwFiles.SmallImageList = this.imgFileIcons;
            // A null or empty source leaves the list cleared and returns before the success log
            // entry.
            if (this.mblndocumentLibraries)
            {
                if (this.objDocLibrary == null || this.objDocLibrary.Count <= 0)
                {
                    return;
                }

                FillListViewWithLibraries();
            }
            else
            {
                if (this.objItemList == null || this.objItemList.Count <= 0)
                {
                    return;
                }

                FillListViewWithFiles();
            }

            objLog.Debug("CENTRAL:Fill List of files. Success ");
        }

        /// <summary>
        /// Fill List view with Files
        /// </summary>
        private void FillListViewWithFiles()
        {
            // Turns each fetched item into a list row after deciding whether it qualifies under
            // the folder mode, the file type flags and the extension filter.
            string strCheckOutUser = string.Empty;
            string pstrFilterByExtensions = _filterByExtensions;
            string pstrFileName = string.Empty;
            string pstrLastModified = string.Empty;
            string pstrStatus = string.Empty;
            string pstrCreatedDate = string.Empty;
            string pstrLastModifiedBy = string.Empty;
            string pstrFSObjType = string.Empty;
            string pstrExtn = string.Empty;
            //pstrFilterByExtensions looks like this: ".qry,.qsq(link)"
            foreach (IItem objItem in this.objItemList)
            {

                // Reset per item so that values from the previous item never carry over when a
                // property is missing.
                strCheckOutUser = string.Empty;
                pstrFileName = string.Empty;
                pstrLastModified = string.Empty;
                pstrStatus = string.Empty;
                pstrCreatedDate = string.Empty;
                pstrLastModifiedBy = string.Empty;
                pstrFSObjType = string.Empty;
                pstrExtn = string.Empty;

                if (objItem.Properties.ContainsKey("ows_CheckoutUser") && objItem.Properties["ows_CheckoutUser"] != null)
                {
                    strCheckOutUser = objItem.Properties["ows_CheckoutUser"].ToString();
                }

                if (objItem.Properties.ContainsKey("ows_FSObjType") && objItem.Properties["ows_FSObjType"] != null)
                {
                    pstrFSObjType = objItem.Properties["ows_FSObjType"].ToString();
                }

                if (objItem.Properties.ContainsKey("ows_FileRef") && objItem.Properties["ows_FileRef"] != null)
                {
                    // Keeps only the text after the last '/', so "/sites/a/DataFiles/b.xls" gives
                    // "b.xls"; without a '/', LastIndexOf returns -1 and the whole value is kept.
                    pstrFileName = objItem.Properties["ows_FileRef"].ToString();
                    pstrFileName = pstrFileName.Substring(pstrFileName.LastIndexOf("/") + 1);
                }

                // GetExtension takes everything from the last '.', so "x.qsq(link)" yields
                // ".QSQ(LINK)" after upper-casing, which lets link files be filtered by their full
                // suffix.
                pstrExtn = System.IO.Path.GetExtension(pstrFileName);
                pstrExtn = pstrExtn.ToUpperInvariant();
                pstrFilterByExtensions = pstrFilterByExtensions.ToUpperInvariant();


                // Folders (FSObjType "1") always qualify here so the user can navigate; only
                // non-folder items are tested below.
                bool blnFileQualified = true;
                if (!(pstrFSObjType == "1"))//"1==folder used in mysite/sharepoint 2010
                {
                    objLog.Debug("CENTRAL:  folder selction is true");
                    if (_getFolderOnly)
                    {
                        blnFileQualified = false;
                    }
                    else
                    {
                        // Supporting files ignore the extension filter. Otherwise the extension
                        // must appear followed by a comma: ".QSQ" searches for ".QSQ,", so the
                        // filter ".QRY,.QSQ(LINK)," rejects a plain .qsq file while accepting
                        // "x.qsq(link)".
                        if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.SupportingFile)) > 0)
                        {
                            blnFileQualified = true;
                        }
                        else if (pstrFilterByExtensions.IndexOf(pstrExtn + ",") < 0)
                        {
                            blnFileQualified = false;
                        }
                    }
                }

                // For the two shuttle calling apps, a non-folder item whose content type is
                // DataTemplateDoc is dropped when the filter includes ".XLS," (matched ignoring
                // case), even if its extension passed.
                if (CentralController.Instance.CallingProductInfo.enuCallingApp == Talberen.Client.Central.Components.EnuCallingApp.TxShuttle || CentralController.Instance.CallingProductInfo.enuCallingApp == Talberen.Client.Central.Components.EnuCallingApp.runSHUTTLE)
                {
                    objLog.Debug("CENTRAL:  calling app TxShuttle or runShuttle");
                    if (pstrFilterByExtensions.IndexOf(".XLS,", System.StringComparison.InvariantCultureIgnoreCase) >= 0 && !pstrFSObjType.Equals("1"))
                    {
                        if (objItem.Properties.ContainsKey("ows_ContentType") && objItem.Properties["ows_ContentType"] != null)
                        {
                            string ContentType = objItem.Properties["ows_ContentType"].ToString();
                            if (ContentType.Equals("DataTemplateDoc", System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                blnFileQualified = false;
                            }
                        }
                    }
                }

                if (blnFileQualified)
                {
                    // The row text is the bare file name; txtFilename copies it on selection, and
                    // IsFileExist matches against it.
                    System.Windows.Forms.ListViewItem lvItem1 = new System.Windows.Forms.ListViewItem(pstrFileName);
                    string strFileId = string.Empty;
                    // Tag on subitem 0 keeps the name; for library rows the same slot holds the
                    // URL segment used for navigation.
                    lvItem1.SubItems[0].Tag = pstrFileName;

                    if (objItem.Properties.ContainsKey("ows_Status") && objItem.Properties["ows_Status"] != null)
                    {
                        pstrStatus = objItem.Properties["ows_Status"].ToString();
                    }

                    lvItem1.SubItems.Add(pstrStatus);

                    // Dates are parsed with the invariant culture and shown in local time. If
                    // parsing fails, TryParse leaves a default DateTime, and that value is
                    // converted and shown.
                    if (objItem.Properties.ContainsKey("ows_Last Modified") && objItem.Properties["ows_Last Modified"] != null)
                    {
                        DateTime result;
                        DateTime.TryParse(objItem.Properties["ows_Last Modified"].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
                        pstrLastModified = result.ToLocalTime().ToString();
                    }

                    lvItem1.SubItems.Add(pstrLastModified);

                    if (objItem.Properties.ContainsKey("ows_Created Date") && objItem.Properties["ows_Created Date"] != null)
                    {
                         DateTime result;
                        DateTime.TryParse(objItem.Properties["ows_Created Date"].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
                        pstrCreatedDate = result.ToLocalTime().ToString();
                    }


                    lvItem1.SubItems.Add(pstrCreatedDate);

                    if (objItem.Properties.ContainsKey("vti_author") && objItem.Properties["vti_author"] != null)
                    {
                        // A value containing '|' is split: with Office 365 sign-in, the first
                        // segment that looks like an e-mail address is shown; otherwise segment 1
                        // is taken, so "a|b|c" shows "b".
                        pstrLastModifiedBy = objItem.Properties["vti_author"].ToString();
                        if (pstrLastModifiedBy.Contains("|"))
                        {
                            // If no segment matches the pattern, the loop ends without a break and
                            // the raw unsplit value is shown.
                            if (CentralController.Instance.AuthenticationType == Constants.Authtype.Office365)
                            {
                                var splitmail = pstrLastModifiedBy.Split('|');
                                foreach (var mail in splitmail)
                                {
                                   
                                    // Accepts a local part of letters, digits, '_', '-' and '.',
                                    // then '@', then dotted domain labels or a bracketed numeric
                                    // prefix, then a 2 to 4 letter or 1 to 3 digit ending.
                                    Regex regexemail = new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$", RegexOptions.Compiled);
                                    if (regexemail.IsMatch(mail))
                                    {
                                        pstrLastModifiedBy = mail;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The string contains '|', so Split yields at least two parts and
                                // index 1 exists.
                                pstrLastModifiedBy = pstrLastModifiedBy.Split('|')[1];
                            }
                        }
                    }

                    lvItem1.SubItems.Add(pstrLastModifiedBy);

                    // Must run before the file id is added: it appends the type as subitem 5,
                    // which puts the id at index 6, where LvwFiles_DoubleClick reads it and
                    // ItemSelectionChanged finds the type at Count - 2.
                    this.SetImageOfListViewItem(lvItem1, pstrFSObjType, pstrFileName, strCheckOutUser);
                    if (objItem.Properties.ContainsKey("FileId") && objItem.Properties["FileId"] != null)
                    {
                        strFileId = objItem.Properties["FileId"].ToString();
                    }
                    // For folders, UniqueId replaces any FileId value.
                    if (pstrFSObjType.Equals("1") && objItem.Properties.ContainsKey("UniqueId") && objItem.Properties["UniqueId"] != null)
                    {
                        strFileId = objItem.Properties["UniqueId"].ToString();
                    }
                    // Added even when empty, so every file row has exactly seven subitems.
                    lvItem1.SubItems.Add(strFileId);

                    this.lvwFiles.Items.Add(lvItem1);
                }


            }//end of for loop
        }

        /// <summary>
        /// Fill list View with document library
        /// </summary>
        private void FillListViewWithLibraries()
        {
            // Lists the libraries whose content types fit FileTypeValue, skipping the "Central Zip
            // Files" library (compared ignoring case), and shapes each row like a folder row.
            string pstrTitle = string.Empty;
            string pstrContenttype = string.Empty;
            System.Windows.Forms.ListViewItem lvItem1 = null;
            foreach (Talberen.Central.Client.Common.IDocumentLibrary objDocLib in this.objDocLibrary)
            {
                pstrTitle = objDocLib.Title;
                pstrContenttype = objDocLib.ContentTypes[0].Name;
                //Supposed to discard CentralZipFiles
                if (!pstrTitle.Equals("Central Zip Files", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Libraries are kept when at least one of their content types maps to the file
                    // type; see IncludeLibrary.
                    if (IncludeLibrary(objDocLib.ContentTypes))
                    {
                        // The row text is the library title, which LvwFiles_DoubleClick copies
                        // into _docLib.Title.
                        lvItem1 = new System.Windows.Forms.ListViewItem(pstrTitle);
                        if (objDocLib.ServerRelativeUrl != null)
                        {
                            if (objDocLib.ServerRelativeUrl.LastIndexOf("/") != -1)
                            {
                                // Keeps the last URL segment with its leading slash, so
                                // "/sites/a/DataFiles" tags "/DataFiles". A null URL or one
                                // without '/' leaves Tag null.
                                lvItem1.SubItems[0].Tag = objDocLib.ServerRelativeUrl.Substring(objDocLib.ServerRelativeUrl.LastIndexOf("/"));
                            }
                        }

                        lvItem1.SubItems.Add(string.Empty);
                        lvItem1.SubItems.Add(string.Empty);
                        lvItem1.SubItems.Add(string.Empty);
                        lvItem1.SubItems.Add(string.Empty);
                        // Puts "Folder" at index 5, the Count - 2 position, so selecting a library
                        // sets mintFolderSelectedIndex like a folder.
                        lvItem1.SubItems.Add(MstrFolder);
                        lvItem1.SubItems.Add(string.Empty);
                        // Matches a key set on imgFileIcons in InitializeComponent.
                        lvItem1.ImageKey = "DocumentLibrary.bmp";

                        this.lvwFiles.Items.Add(lvItem1);
                    }
                }
            }
        }

        /// <summary>
        /// Check if Library is to be included in the form
        /// </summary>
        /// <param name="pstrContentTypes"></param>
        /// <returns></returns>
        private bool IncludeLibrary(IList<IContentType> pstrContentTypes)
        {
            // Returns true as soon as one content type, upper-cased with the current culture, is
            // found in the list for the file type; an empty content type list returns false.
            bool blnLibraryIncluded = false;
            // The list is built from the flag value, so combined flags produce whatever that
            // helper returns for the combination.
            ArrayList arl = UtilityFunctions.GetContentTypeForFileType(this.FileTypeValue);
            for (int intCtr = 0; intCtr < pstrContentTypes.Count; intCtr++)
            {
                // Contains compares objects with Equals, so an entry only matches when it equals
                // the upper-cased name exactly.
                if (arl.Contains(pstrContentTypes[intCtr].Name.ToUpper()))
                {
                    blnLibraryIncluded = true;
                    break;
                }
            }

            return blnLibraryIncluded;
        }

        /// <summary>
        /// Return Local DateTime string for value of DateTime Object in the format "#MM/DD/YYYY HH:MM:SS AM(PM)"
        /// </summary>
        /// <param name="pstrValue">String in the fromat 'Date#ServerDateTimeString'</param>
        /// <returns>String in local time format</returns>
        private string GetDateTimeString(string pstrValue)
        {
            // Takes the text after the first '#', parses it with the current culture and returns
            // short date plus short time; input without '#' returns an empty string.
            objLog.Debug("CENTRAL:Get Date Time String Started parameter pstrValue: " + pstrValue);
            string pstrRetVal = string.Empty;
            try
            {
                int intSeparatorIndex = pstrValue.IndexOf("#");
                if (intSeparatorIndex > -1)
                {
                    pstrRetVal = pstrValue.Substring(intSeparatorIndex + 1);
                    // If this parse throws, the catch shows the message and the method returns the
                    // raw substring after '#', not an empty string.
                    DateTime objLocalTime = System.Convert.ToDateTime(pstrRetVal);
                    pstrRetVal = objLocalTime.ToShortDateString() + " " + objLocalTime.ToShortTimeString();
                }
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL:Get Date Time String. Success ");
            return pstrRetVal;
        }

        /// <summary>
        /// Method to set the listview item's image key
        /// </summary>
        /// <param name="plvItem">ListView Item to set the image</param>
        /// <param name="pstrFSObjType">FSObjType i.e 1 as Folder and 0 as file</param>
        /// <param name="pstrFileName">String filename</param>
        /// <param name="pstrCheckedOut">Checkout status 1 as Checkedout and 0 as Checked In</param>
        private void SetImageOfListViewItem(System.Windows.Forms.ListViewItem plvItem, string pstrFSObjType, string pstrFileName, string pstrCheckedOut)
        {
            // Sets the image key of a file row and appends its type text ("Folder" or "File") as
            // the next subitem.
            objLog.Debug("CENTRAL:Setting Image Of ListeViewItem. Started. Parameeters pstrFSObjType: " + pstrFSObjType + ", pstrFileName: " + pstrFileName + ", pstrCheckedOut" + pstrCheckedOut);
            string pstrExt = System.IO.Path.GetExtension(pstrFileName);
            string pstrImageKey = string.Empty;

            // Drops everything up to the first '#', so "12#1" becomes "1"; without '#', IndexOf
            // returns -1 and the whole value is kept.
            pstrFSObjType = pstrFSObjType.Substring(pstrFSObjType.IndexOf("#") + 1);
            if (pstrFSObjType == "1")
            {
                objLog.Debug("CENTRAL:folder type");
                pstrFSObjType = MstrFolder;
                pstrImageKey = MstrFolder;
            }
            else
            {
                pstrFSObjType = MstrFile;
                // The exact .txr(multi), .txr(link) and .txr tests come before the prefix tests,
                // so link and multi files keep their own icons.
                if (pstrExt.Equals(".txr(multi)", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:Multiple Shuttle File");
                    pstrImageKey = "MultiplralneDorFile";
                }
                else if (pstrExt.Equals(".txr(link)", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:Linked Shuttle File");
                    pstrImageKey = "LinkedShuttleFile";
                }
                else if (pstrExt.Equals(".txr", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL: Shuttle File");
                    pstrImageKey = "ShuttleFile";
                }

                else if (pstrExt.StartsWith(".xlt", StringComparison.InvariantCultureIgnoreCase))
                {
                    // StartsWith also covers longer extensions such as ".xltx", and the .xls
                    // branch below covers ".xlsx" and ".xlsm".
                    objLog.Debug("CENTRAL:XL Template");
                    pstrImageKey = "XLTemplate";
                }
                else if (pstrExt.StartsWith(".xls", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL:XL WorkBook");
                    pstrImageKey = "XLWorkbook";
                }

                else if (pstrExt.StartsWith(".Doc", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Compared ignoring case, so ".docx" and ".DOC" both match.
                    objLog.Debug("CENTRAL: DocFile");
                    pstrImageKey = "DocFile";
                }
                else if (pstrExt.Equals(".qsq(link)", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Tested before StartsWith(".qsq"), which would otherwise also match
                    // ".qsq(link)".
                    objLog.Debug("CENTRAL:Linked Query File");
                    pstrImageKey = "LinkedQueryFile";
                }
                else if (pstrExt.StartsWith(".qsq", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL: QueryFile");
                    pstrImageKey = "QueryFile";
                }
                else if (pstrExt.StartsWith(".wssln", StringComparison.InvariantCultureIgnoreCase))
                {
                    objLog.Debug("CENTRAL: workflow solution");
                    pstrImageKey = "DS_Pkg";
                }

                else
                {
                    objLog.Debug("CENTRAL: MiscFile");
                    pstrImageKey = "MiscFile";
                }
                // DBNull.Value.ToString() returns an empty string, so any non-empty checkout user
                // adds the suffix, turning "ShuttleFile" into "ShuttleFile_CheckedOut".
                if (pstrCheckedOut != System.DBNull.Value.ToString())
                {
                    pstrImageKey += "_CheckedOut";
                }
            }

            // Becomes subitem 5 of a file row because four subitems were added before this call.
            plvItem.SubItems.Add(pstrFSObjType);
            //Set it's key
            plvItem.ImageKey = pstrImageKey;
            objLog.Debug("CENTRAL:Setting Image Of ListeViewItem. Success");
        }
        #endregion

        #region UI Control Actions

        /// <summary>
        /// Triggered when cboFileType index is changed
        /// </summary>
        private void CboFileType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 maps to "All Documents" and any other index to "My Files"; the list is
            // fetched again only when the name actually changes.
            try
            {
                objLog.Debug("CENTRAL: Combo file type selected index changed event. Started");
                int intAllDocumentsViewIndex = Convert.ToInt32(EnuviewDisplayName.AllDocuments);
                string pstrPreviousViewDisplayName = this._viewDisplayName;
                //Update the view name
                if (this.cboFileType.SelectedIndex == intAllDocumentsViewIndex)
                {
                    this._viewDisplayName = astrViewDisplayNames[intAllDocumentsViewIndex];
                }
                else
                {
                    this._viewDisplayName = astrViewDisplayNames[Convert.ToInt32(EnuviewDisplayName.MyFiles)];
                }

                // Selecting the view that is already active does nothing, which also covers the
                // programmatic selection in FillData.
                if (this._viewDisplayName != pstrPreviousViewDisplayName)
                {
                    // Before the first Look In selection there is no folder to reload, so the
                    // change only updates the name.
                    if (_selectedLookInRow != null)
                    {
                        this.GetFileList(_selectedLookInRow["Text"].ToString());
                        this.FillListView();
                    }
                }
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL: Combo file type selected index changed event. Success");

        }

        /// <summary>
        /// Triggered when btnOpen when clicked
        /// </summary>
        private void BtnOpen_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: button open click event. Started");
                // LvwFiles_DoubleClick does not read its arguments, so Open behaves exactly like a
                // double-click; btnOpen is the AcceptButton, so Enter also lands here.
                this.LvwFiles_DoubleClick(null, null);
                objLog.Debug("CENTRAL: button open click event. Success");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Triggered when btnCancel when clicked
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: button cancel click event. Started");
                // Clears any path picked earlier, so a caller reading FileName after Cancel gets
                // an empty string.
                _fileName = string.Empty;
                // The designer also gives btnCancel a Cancel DialogResult and makes it the
                // CancelButton, so Esc closes the dialog the same way.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                objLog.Debug("CENTRAL: button cancel click event. Success");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Triggered when item selection is changed in the listview.
        /// </summary>
        private void LvwFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: LvwFiles ItemSelectionChanged event Started");

                // Reset on every event; the event also fires for deselection and e.IsSelected is
                // not checked, so this follows whichever item the last event named.
                this.mintFolderSelectedIndex = -1;
                if (e.Item.ListView.Columns.ContainsKey("ows_FSObjType"))
                {
                    // Count - 2 is the type subitem (index 5 of 7) for both file and library rows.
                    if ((e.Item.SubItems[e.Item.SubItems.Count - 2].Text).Equals(MstrFolder))
                    {
                        this.mintFolderSelectedIndex = e.ItemIndex;
                    }
                }

                // In folder-only mode the file name box shows the folder-selection text instead of
                // the item name.
                if (_getFolderOnly)
                {
                    objLog.Debug("CENTRAL: get folders only");
                    this.txtFilename.Text = CentralResource.IDC_FolderSelection;
                }
                else
                {
                    this.txtFilename.Text = e.Item.Text;
                }
                objLog.Debug("CENTRAL: LvwFiles ItemSelectionChanged event Success");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        private string AddLinkforQuery(string pstrValue)
        {
            // Appends the link variant of the query extension when FileTypeValue is exactly
            // QueryFile (a combined flag does not match); for example ".qsq" becomes
            // ".qsq,.qsq(link)". Other values are returned unchanged.
            string newvalue = pstrValue;
            if (_fileTypeValue == Convert.ToInt32(Talberen.Client.Central.Components.DocLib.EnuFileType.QueryFile))
            {
                if (!pstrValue.EndsWith(","))
                {
                    pstrValue += ",";
                }

                // The comma added above separates the entries; FilterByExtensions adds the final
                // one.
                newvalue = pstrValue + ".qsq(link)";
            }
            return newvalue;
        }

        /// <summary>
        /// Triggered when lvwFiles item is double clicked
        /// </summary>
        private void LvwFiles_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Three outcomes: a selected folder or library changes the path, a selected file
                // is checked and returned, and no selection in folder-selection mode returns the
                // current folder.
                objLog.Debug("CENTRAL: Click on list view file. Started");
                if (this.lvwFiles.SelectedItems.Count > 0)
                {
                    if (this.mintFolderSelectedIndex > -1)
                    {
                        // At the library level, the chosen library becomes _docLib so
                        // SaveAsDefaults can store it later.
                        if (this.mblndocumentLibraries)
                        {
                            _docLib.Title = this.lvwFiles.Items[mintFolderSelectedIndex].SubItems[0].Text;
                            _docLib.Path = this.lvwFiles.Items[mintFolderSelectedIndex].SubItems[0].Tag.ToString();
                        }
                        // For library rows subitem 6 is an empty string, so FileId becomes empty.
                        FileId = lvwFiles.Items[lvwFiles.SelectedItems[0].Index].SubItems[6].Text;
                        // Only the path in the Look In row changes here; the tag of a library row
                        // begins with '/', and a folder row's tag is its bare name.
                        this.FilterFilesForSelectedFolder(this.lvwFiles.Items[mintFolderSelectedIndex].SubItems[0].Tag.ToString());
                    }
                    else
                    {
                        // Built from the typed or selected text, so a typed name is accepted only
                        // if IsFileExist finds a row with that name.
                        _fileName = UtilityFunctions.CombineUrl(_selectedLookInRow["Text"].ToString(), "/" + this.txtFilename.Text);
                        if (lvwFiles.SelectedItems != null && lvwFiles.SelectedItems[0].Index != -1)
                        {
                            // MAXLEN is 6 - 0,1,2,3,4,5
                            if (this.lvwFiles.Items[lvwFiles.SelectedItems[0].Index].SubItems.Count > 6)
                            {
                                // Folder and library rows also have seven subitems, so this is
                                // skipped only for rows built some other way.
                                FileId = this.lvwFiles.Items[lvwFiles.SelectedItems[0].Index].SubItems[6].Text;
                            }
                        }

                        // Compares the built URL with the URL of every row, ignoring case; an
                        // empty list always fails the check.
                        bool blnFileExists = this.IsFileExist();

                        if (blnFileExists)
                        {
                            objLog.Debug("CENTRAL: file exists");
                            //If selected file is multiple shuttle file
                            if (System.IO.Path.GetExtension(_fileName).Equals(".txr(multi)", StringComparison.InvariantCultureIgnoreCase) || System.IO.Path.GetExtension(_fileName).Equals(".txr(link)", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Link and multi files are small XML documents; this swaps
                                // _fileName and FileId for the target they point to before the
                                // dialog returns.
                                SetMultiplralneDorFilePath();
                            }
                            else if (System.IO.Path.GetExtension(_fileName).Equals(".qsq(link)", StringComparison.InvariantCultureIgnoreCase))
                            {
                                SetMultipleQueryFilePath();
                            }

                            // Setting DialogResult on a modal form closes it after the handler
                            // returns.
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else
                        {
                            //Remove persisting critical dialog window when a file is not selected and Enter (clicks on the "Ok" button) is entered.
                            MessageBox.Show(CentralResource.IDM_ValidFile, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // None keeps the dialog open so the user can correct the name after
                            // the error message.
                            this.DialogResult = System.Windows.Forms.DialogResult.None;
                        }
                    }
                }
                else
                {
                    if (this._folderSelection)
                    {
                        if (!this.mblndocumentLibraries)
                        {
                            objLog.Debug("CENTRAL: folder selection");
                            // Returns the folder currently shown, including any subfolders entered
                            // by double-click.
                            _fileName = _selectedLookInRow["Text"].ToString();
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            // DialogResult is already OK, so if SaveAsDefaults fails the error is
                            // shown by the catch below and the dialog still closes with OK.
                            if (this.chkSetAsDefault.Checked)
                            {
                                this.SaveAsDefaults();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL: Click on list view file. Success");
        }

        /// <summary>
        /// Save default file or folder path value
        /// </summary>
        private void SaveAsDefaults()
        {
            // Stores the chosen folder as the default location for each file type bit set in
            // FileTypeValue, then persists all defaults in one call.
            objLog.Debug("CENTRAL: SaveAsDefaults. Started");
            try
            {
                // The same DocLib object is assigned to every matching default, so all of them
                // share this Path.
                _docLib.Path = _fileName;
                if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.ShuttleFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.ShuttleFilesPath = this.DocLib;
                }

                if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.DataFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.DataFilesPath = this.DocLib;
                }

                if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.Template)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.DataTemplatesPath = this.DocLib;
                }

                if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.SupportingFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.SupportingDocsPath = this.DocLib;
                }

                if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryFile)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.QueryFilesPath = this.DocLib;
                }

                if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.QueryTemplate)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.QueryTemplatesPath = this.DocLib;
                }

                //add solution package path setting
                if ((this.FileTypeValue & Convert.ToInt32(DocLib.EnuFileType.WorkflowPackages)) > 0)
                {
                    CentralController.Instance.UserDefaultsInstance.WorkflowPkgPath = this.DocLib;
                }

                // Runs even when no branch matched, saving the defaults unchanged.
                CentralController.Instance.UserDefaultsInstance.SaveDefaultPathsToRalneDor();
            }
            catch (BusinessException objException)
            {
                objLog.Error("CENTRAL: " + objException.Message, objException);
                throw new BubbleUiException(CentralResource.IDM_Central_Generic, objException);
            }
            objLog.Debug("CENTRAL: SaveAsDefaults. Success");
        }

        /// <summary>
        /// Method to check wether given file is exits on the listview or not
        /// </summary>
        /// <returns>True - if file exits else false</returns>
        private bool IsFileExist()
        {
            // Linear scan; returns true at the first row whose combined URL equals _fileName
            // ignoring case.
            objLog.Debug("CENTRAL: Does File Exists.. Started");
            bool blnIsFileExist = false;
            string pstrListFile = string.Empty;
            foreach (ListViewItem lvItem in this.lvwFiles.Items)
            {
                // Each row name is combined with the current folder the same way the selection
                // was, so only rows in the folder shown can match.
                pstrListFile = UtilityFunctions.CombineUrl(_selectedLookInRow["Text"].ToString(), lvItem.Text);
                if (pstrListFile.Equals(this._fileName, StringComparison.InvariantCultureIgnoreCase))
                {
                    blnIsFileExist = true;
                    break;
                }
            }
            objLog.Debug("CENTRAL: Does File Exists. Success");
            return blnIsFileExist;
        }

        /// <summary>
        /// In case of multiple shuttle file we need to get the filePath from xml
        /// </summary>
        private void SetMultiplralneDorFilePath()
        {
            // Downloads the link file and replaces _fileName, and FileId when present, with the
            // values from the first row of its first table.
            objLog.Debug("CENTRAL: Set Multiple Shuttle File Path. Started");
            DataSet objDataset = null;
            Talberen.Central.Client.Common.IFile objFile = null;
            try
            {
                // With an id, the file is fetched by library and item GUIDs, the library id being
                // derived from the FileId.
                if (!string.IsNullOrEmpty(this.FileId))
                {
                    try
                    {
                        // A failed lookup, including a FileId that is not a GUID, falls back to
                        // fetching by URL.
                        objFile = CentralController.Instance.objContext.GetDocument(new Guid(UtilityFunctions.GetParentDocLibId(this.FileId)), new Guid(this.FileId));
                    }
                    catch
                    {
                        objFile = CentralController.Instance.objContext.GetDocument(new System.Uri(_fileName));
                    }
                }
                else
                {
                    objFile = CentralController.Instance.objContext.GetDocument(new System.Uri(_fileName));
                }
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(CentralResource.IDM_Central_Generic, ex);
            }
            // The XML must have at least one table with at least one row and a "FilePath" column;
            // the FileId column is optional.
            objDataset = UnicodedXml.ReadUnicodedXml(objFile.FileStream);
            // The caller then sees the target path in FileName rather than the link file's own
            // URL.
            _fileName = objDataset.Tables[0].Rows[0]["FilePath"].ToString();
            if (objDataset.Tables[0].Columns.Contains("FileId"))
            {
                FileId = objDataset.Tables[0].Rows[0]["FileId"].ToString();
            }

            objDataset.Dispose();
            objLog.Debug("CENTRAL: Set Multiple Shuttle File Path. Success");
        }

        /// <summary>
        /// In case of multiple query file we need to get the filePath from xml
        /// </summary>
        private void SetMultipleQueryFilePath()
        {
            // Same flow as SetMultiplralneDorFilePath, except that the parent library id is
            // derived from _fileName and only BusinessException is wrapped.
            objLog.Debug("CENTRAL: Set Multiple query script File Path. Started");
            DataSet objDataset = null;
            Talberen.Central.Client.Common.IFile objFile = null;
            try
            {
                if (!string.IsNullOrEmpty(FileId))
                {
                    try
                    {
                        // Any failure of the id-based lookup falls back to fetching by URL.
                        objFile = CentralController.Instance.objContext.GetDocument(new Guid(UtilityFunctions.GetParentDocLibId(_fileName)), new Guid(FileId));
                    }
                    catch
                    {
                        objFile = CentralController.Instance.objContext.GetDocument(new System.Uri(_fileName));
                    }
                }
                else
                {
                    objFile = CentralController.Instance.objContext.GetDocument(new System.Uri(_fileName));
                }
            }
            catch (BusinessException objException)
            {
                objLog.Error("CENTRAL: " + objException.Message, objException);
                throw new BubbleUiException(CentralResource.IDM_Central_Generic, objException);
            }
            // The first row of the first table supplies the target "FilePath", and "FileId" when
            // that column exists.
            objDataset = UnicodedXml.ReadUnicodedXml(objFile.FileStream);
            _fileName = objDataset.Tables[0].Rows[0]["FilePath"].ToString();
            if (objDataset.Tables[0].Columns.Contains("FileId"))
            {
                FileId = objDataset.Tables[0].Rows[0]["FileId"].ToString();
            }

            objDataset.Dispose();
            objLog.Debug("CENTRAL: Set Multiple query script File Path. Success");
        }

        /// <summary>
        /// When a folder is selected filter file in that folder
        /// </summary>
        /// <param name="pstrFolderName">Subfolder to change working path </param>
        private void FilterFilesForSelectedFolder(string pstrFolderName)
        {
            // Steps into a subfolder by rewriting the Look In row in place; the combo shows the
            // same row, so its text follows.
            objLog.Debug("CENTRAL: Filter File for selected folder. Started");
            // The trailing slash makes the path name a folder, which BtnUp_Click relies on when it
            // strips one level.
            string pstrSubFolderPath = pstrFolderName + "/";
            _selectedLookInRow["Text"] = UtilityFunctions.CombineUrl(_selectedLookInRow["Text"].ToString(), pstrSubFolderPath);
            objLog.Debug("CENTRAL: Filter File for selected folder. Success");
        }

        /// <summary>
        /// Triggered when BtnUp is clicked
        /// </summary>
        private void BtnUp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Moves the Look In path one level up by string surgery on the URL.
                objLog.Debug("CENTRAL:Navigate to Folder that is one level up. Started");
                //Get Current
                string pstrCurrentSubFolder = _selectedLookInRow["Text"].ToString();

                //Remove appended Slash
                if (pstrCurrentSubFolder.EndsWith("/", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Strips one trailing slash so that the last slash found below is the parent
                    // separator.
                    pstrCurrentSubFolder = pstrCurrentSubFolder.Substring(0, pstrCurrentSubFolder.Length - 1);
                }

                // Keeps everything up to and including the last '/', so "A/B/C/" becomes "A/B/";
                // with no '/', the path becomes an empty string.
                pstrCurrentSubFolder = pstrCurrentSubFolder.Substring(0, pstrCurrentSubFolder.LastIndexOf("/", StringComparison.InvariantCultureIgnoreCase) + 1);
                _selectedLookInRow["Text"] = pstrCurrentSubFolder;

            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL:Navigate to Folder that is one level up. Success");
        }

        /// <summary>
        /// Method to enable up button
        /// </summary>
        private void EnableDisableUpButton()
        {
            // Runs on every list fill: Up is enabled only inside libraries, and the folder modes
            // reset the file name text and title.
            objLog.Debug("CENTRAL:Enable Disable Up Button Started");
            bool blnEnable = false;

            // At the library level there is nowhere higher to go.
            if (!this.mblndocumentLibraries)
            {
                blnEnable = true;
            }

            this.btnUp.Enabled = blnEnable;
            if (this._folderSelection)
            {
                objLog.Debug("CENTRAL: Folder selection true");
                this.txtFilename.Text = CentralResource.IDC_FolderSelection;
                this.Text = CentralResource.IDS_SelFolder;
            }

            // This method only ever disables the view combo; nothing here enables it again.
            if (this._getFolderOnly || this.mblndocumentLibraries)
            {
                this.cboFileType.Enabled = false;
            }
            objLog.Debug("CENTRAL:Enable Disable Up Button: Success");
        }

        /// <summary>
        /// Triggered when cboLookin index is changed
        /// </summary>
        private void CboLookin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Raised by the binding in InitializeLookinList and by user selection; the row is
                // kept so later navigation can edit its "Text".
                objLog.Debug("CENTRAL:Combo lookin Selected index changed. Started");
                //Get selected row

                DataRowView row = (DataRowView)this.cboLookin.SelectedItem;
                // SelectedItem is a DataRowView because the combo is bound to a DataTable.
                _selectedLookInRow = row.Row;
                this.GetFileList(_selectedLookInRow["Text"].ToString());
                this.FillListView();
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed load closes the dialog rather than leaving an empty browser.
                Close();
            }
            objLog.Debug("CENTRAL:Combo lookin Selected index changed. Success");
        }

        /// <summary>
        /// Sort Column 
        /// </summary>
        private void LvwFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column reverses the order; clicking another column sorts it
            // ascending.
            objLog.Debug("CENTRAL:Column click of Listview file for sorting. Started");
            try
            {
                // The sorter is the one attached in OpenFromWeb, so its state persists between
                // clicks.
                System.Windows.Forms.ListView lv = (System.Windows.Forms.ListView)sender;
                //Determine if clicked column is already the column that is being sorted.	
                if (e.Column == this.lvwColumnSorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (this.lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    {
                        this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    this.lvwColumnSorter.SortColumn = e.Column;
                    this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
                // Perform the sort with these new sort options.
                lv.Sort();
                // Reassigns the sorter that Sort has just used.
                lv.ListViewItemSorter = this.lvwColumnSorter;
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error);
            }
            objLog.Debug("CENTRAL:Column click of Listview file for sorting. Success");
        }

        private void LnkFirstLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shared by the three page number links; the page number is read from the clicked
            // link's text.
            try
            {
                if (sender != null)
                {
                    LinkLabel pg = (LinkLabel)sender;
                    // Non-numeric text makes Convert throw, which the catch below shows as an
                    // error.
                    this.ActivePage = Convert.ToInt16(pg.Text);

                    // Fetches the page first, then recalculates the links and label for it.
                    this.GetFilesByPagination();
                    RefreshPaginationControls();


                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }


        private void RefreshPaginationControls()
        {
            // Page count rounds up, for example 120 items at 50 per page gives ceil(2.4) = 3
            // pages.
            decimal totalpages = Math.Ceiling((decimal)totalCountofFiles / CentralController.Instance.PageRecordCount);
            this.pagesOfGrid = (int)totalpages;
            // If the total has shrunk below the active page, the page moves back by one.
            if (ActivePage > this.pagesOfGrid)
            {
                ActivePage -= 1;
            }

            // With page 3 of 50 per page and 120 items, the start is 101 and the end min(150, 120)
            // = 120.
            int endrecordCount = (ActivePage * CentralController.Instance.PageRecordCount) > totalCountofFiles ? totalCountofFiles : (ActivePage * CentralController.Instance.PageRecordCount);
            this.lblDisplayCount.Text = string.Format("Displaying {0} - {1} of {2} Items", ((ActivePage - 1) * CentralController.Instance.PageRecordCount) + 1, endrecordCount, totalCountofFiles);

            //Modify IDs on the Links 
            this.ModifyIdentifiersOnLinks();
            // disable the previous link on the first page
            if (ActivePage == 1)
            {
                // Previous is disabled on page one and Next on the last page, so clicking them
                // cannot leave the range 1 to pagesOfGrid.
                this.LinkPrev.Enabled = false;
            }
            else
            {
                this.LinkPrev.Enabled = true;
            }
            // disable the next link on the last page
            if (!(ActivePage < pagesOfGrid))
            {
                this.linkNext.Enabled = false;
            }
            else
            {
                this.linkNext.Enabled = true;

            }
            // highlight the selected page number
            this.HighlightSelectedPage();
        }

        private void HighlightSelectedPage()
        {
            // Underlines the link whose text equals ActivePage and clears the other two; if none
            // matches, the underlines are left as they were.
            if (this.LnkFirstLabel.Text.Equals(ActivePage.ToString()))
            {
                this.LnkFirstLabel.LinkBehavior = LinkBehavior.AlwaysUnderline;
                this.lnkSecLabel.LinkBehavior = LinkBehavior.NeverUnderline;
                this.lnkThirdLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            }
            if (this.lnkSecLabel.Text.Equals(ActivePage.ToString()))
            {
                this.LnkFirstLabel.LinkBehavior = LinkBehavior.NeverUnderline;
                this.lnkSecLabel.LinkBehavior = LinkBehavior.AlwaysUnderline;
                this.lnkThirdLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            }
            if (this.lnkThirdLabel.Text.Equals(ActivePage.ToString()))
            {
                this.lnkThirdLabel.LinkBehavior = LinkBehavior.AlwaysUnderline;
                this.lnkSecLabel.LinkBehavior = LinkBehavior.NeverUnderline;
                this.LnkFirstLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            }
        }

        private void ModifyIdentifiersOnLinks()
        {
            // Picks a window of up to three page numbers around ActivePage. With 10 pages, page 1
            // shows 1-3, page 5 shows 4-6, and page 10 shows 8-10 because it is past pagesOfGrid -
            // 2.
            int intStart = 1;
            // With three pages or fewer the window always starts at 1 and shows every page.
            if (pagesOfGrid > 3 && ActivePage > 1)
            {
                intStart = ActivePage - 1;
            }
            if (pagesOfGrid > 3 && ActivePage > (pagesOfGrid - 2))
            {
                intStart = pagesOfGrid - 2;
            }

            // first label
            if (intStart <= pagesOfGrid && pagesOfGrid > 1)
            {
                // The first number is shown only when there are at least two pages.
                this.LnkFirstLabel.Text = intStart.ToString();
                this.LnkFirstLabel.Visible = true;
            }
            else
            {
                this.LnkFirstLabel.Visible = false;
            }

            // Second Label
            if (!((intStart + 1) > pagesOfGrid))
            {
                this.lnkSecLabel.Text = (intStart + 1).ToString();
                this.lnkSecLabel.Visible = true;
                // Each link is placed after the previous one using its measured width; these
                // offsets sit inside flowLayoutPanel1.
                this.lnkSecLabel.Location = new Point(200 + this.LnkFirstLabel.Size.Width, 8);
            }
            else
            {
                this.lnkSecLabel.Visible = false;
            }

            // Third Label
            if (!((intStart + 2) > pagesOfGrid))
            {
                this.lnkThirdLabel.Location = new Point(215 + this.lnkSecLabel.Size.Width, 8);
                this.lnkThirdLabel.Text = (intStart + 2).ToString();
                this.lnkThirdLabel.Visible = true;
                this.linkNext.Location = new Point(239 + this.lnkThirdLabel.Size.Width, 8);
            }
            else
            {
                this.lnkThirdLabel.Visible = false;
                // When the third number is hidden, Next takes its place after the second link.
                this.linkNext.Location = new Point(215 + this.lnkSecLabel.Size.Width, 8);
            }

            // prev and next links
            if (pagesOfGrid > 1)
            {
                // Previous and Next are shown only when there is more than one page.
                this.linkNext.Visible = true;
                this.LinkPrev.Visible = true;
            }
            else
            {
                this.linkNext.Visible = false;
                this.LinkPrev.Visible = false;
            }
        }

        private void LinkPrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link is disabled on page one, so this stays at 1 or above.
                ActivePage -= 1;
                this.GetFilesByPagination();
                RefreshPaginationControls();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void linkNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link is disabled on the last page, so this stays within pagesOfGrid.
                ActivePage += 1;
                this.GetFilesByPagination();
                RefreshPaginationControls();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(ex.Message, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Total item count of the current folder from the last fetch, used for the page count and
        /// the "of z" part of the label.
        /// </summary>
        public int totalCountofFiles { get; set; }

        private void LnkFirstLabel_MouseHover(object sender, EventArgs e)
        {
            // Shared hover handler for the three page number links; it shows the page number as a
            // tooltip.
            toolTip1.ToolTipTitle = string.Empty;
            toolTip1.Show(((LinkLabel)sender).Text, ((LinkLabel)sender));
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list and the tooltip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOpenFromWeb));
            this.lvwFiles = new System.Windows.Forms.ListView();
            this.cboFileType = new System.Windows.Forms.ComboBox();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblLookin = new System.Windows.Forms.Label();
            this.imgFileIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnUp = new System.Windows.Forms.Button();
            this.cboLookin = new System.Windows.Forms.ComboBox();
            this.chkSetAsDefault = new System.Windows.Forms.CheckBox();
            this.pnlPagination = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.LinkPrev = new System.Windows.Forms.LinkLabel();
            this.LnkFirstLabel = new System.Windows.Forms.LinkLabel();
            this.lnkSecLabel = new System.Windows.Forms.LinkLabel();
            this.lnkThirdLabel = new System.Windows.Forms.LinkLabel();
            this.linkNext = new System.Windows.Forms.LinkLabel();
            this.lblDisplayCount = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlPagination.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwFiles
            // 
            resources.ApplyResources(this.lvwFiles, "lvwFiles");
            this.lvwFiles.MultiSelect = false;
            this.lvwFiles.Name = "lvwFiles";
            this.lvwFiles.UseCompatibleStateImageBehavior = false;
            this.lvwFiles.View = System.Windows.Forms.View.Details;
            this.lvwFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LvwFiles_ColumnClick);
            this.lvwFiles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.LvwFiles_ItemSelectionChanged);
            this.lvwFiles.DoubleClick += new System.EventHandler(this.LvwFiles_DoubleClick);
            // 
            // cboFileType
            // 
            this.cboFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileType.FormattingEnabled = true;
            resources.ApplyResources(this.cboFileType, "cboFileType");
            this.cboFileType.Name = "cboFileType";
            this.cboFileType.SelectedIndexChanged += new System.EventHandler(this.CboFileType_SelectedIndexChanged);
            // 
            // txtFilename
            // 
            resources.ApplyResources(this.txtFilename, "txtFilename");
            this.txtFilename.Name = "txtFilename";
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // lblFileType
            // 
            resources.ApplyResources(this.lblFileType, "lblFileType");
            this.lblFileType.Name = "lblFileType";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.BtnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblLookin
            // 
            resources.ApplyResources(this.lblLookin, "lblLookin");
            this.lblLookin.Name = "lblLookin";
            // 
            // imgFileIcons
            // 
            this.imgFileIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFileIcons.ImageStream")));
            this.imgFileIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgFileIcons.Images.SetKeyName(0, "ShuttleFile");
            this.imgFileIcons.Images.SetKeyName(1, "ShuttleFile_CheckedOut");
            this.imgFileIcons.Images.SetKeyName(2, "XLTemplate");
            this.imgFileIcons.Images.SetKeyName(3, "XLTemplate_CheckedOut");
            this.imgFileIcons.Images.SetKeyName(4, "XLWorkbook");
            this.imgFileIcons.Images.SetKeyName(5, "XLWorkbook_CheckedOut");
            this.imgFileIcons.Images.SetKeyName(6, "Folder");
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
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.ImageList = this.imgFileIcons;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // cboLookin
            // 
            this.cboLookin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLookin.FormattingEnabled = true;
            resources.ApplyResources(this.cboLookin, "cboLookin");
            this.cboLookin.Name = "cboLookin";
            this.cboLookin.SelectedIndexChanged += new System.EventHandler(this.CboLookin_SelectedIndexChanged);
            // 
            // chkSetAsDefault
            // 
            resources.ApplyResources(this.chkSetAsDefault, "chkSetAsDefault");
            this.chkSetAsDefault.Name = "chkSetAsDefault";
            this.chkSetAsDefault.UseVisualStyleBackColor = true;
            // 
            // pnlPagination
            // 
            resources.ApplyResources(this.pnlPagination, "pnlPagination");
            this.pnlPagination.Controls.Add(this.flowLayoutPanel1);
            this.pnlPagination.Controls.Add(this.lblDisplayCount);
            this.pnlPagination.Name = "pnlPagination";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.LinkPrev);
            this.flowLayoutPanel1.Controls.Add(this.LnkFirstLabel);
            this.flowLayoutPanel1.Controls.Add(this.lnkSecLabel);
            this.flowLayoutPanel1.Controls.Add(this.lnkThirdLabel);
            this.flowLayoutPanel1.Controls.Add(this.linkNext);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // LinkPrev
            // 
            resources.ApplyResources(this.LinkPrev, "LinkPrev");
            this.LinkPrev.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LinkPrev.Name = "LinkPrev";
            this.LinkPrev.TabStop = true;
            this.LinkPrev.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkPrev_LinkClicked);
            // 
            // LnkFirstLabel
            // 
            resources.ApplyResources(this.LnkFirstLabel, "LnkFirstLabel");
            this.LnkFirstLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LnkFirstLabel.Name = "LnkFirstLabel";
            this.LnkFirstLabel.TabStop = true;
            this.LnkFirstLabel.Tag = "On";
            this.LnkFirstLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkFirstLabel_LinkClicked);
            this.LnkFirstLabel.MouseHover += new System.EventHandler(this.LnkFirstLabel_MouseHover);
            // 
            // lnkSecLabel
            // 
            resources.ApplyResources(this.lnkSecLabel, "lnkSecLabel");
            this.lnkSecLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSecLabel.Name = "lnkSecLabel";
            this.lnkSecLabel.TabStop = true;
            this.lnkSecLabel.Tag = "Off";
            this.lnkSecLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkFirstLabel_LinkClicked);
            this.lnkSecLabel.MouseHover += new System.EventHandler(this.LnkFirstLabel_MouseHover);
            // 
            // lnkThirdLabel
            // 
            resources.ApplyResources(this.lnkThirdLabel, "lnkThirdLabel");
            this.lnkThirdLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkThirdLabel.Name = "lnkThirdLabel";
            this.lnkThirdLabel.TabStop = true;
            this.lnkThirdLabel.Tag = "Off";
            this.lnkThirdLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkFirstLabel_LinkClicked);
            this.lnkThirdLabel.MouseHover += new System.EventHandler(this.LnkFirstLabel_MouseHover);
            // 
            // linkNext
            // 
            resources.ApplyResources(this.linkNext, "linkNext");
            this.linkNext.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkNext.Name = "linkNext";
            this.linkNext.TabStop = true;
            this.linkNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNext_LinkClicked);
            // 
            // lblDisplayCount
            // 
            resources.ApplyResources(this.lblDisplayCount, "lblDisplayCount");
            this.lblDisplayCount.Name = "lblDisplayCount";
            // 
            // DlgOpenFromWeb
            // 
            this.AcceptButton = this.btnOpen;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlPagination);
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
            this.Controls.Add(this.lvwFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOpenFromWeb";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.pnlPagination.ResumeLayout(false);
            this.pnlPagination.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
