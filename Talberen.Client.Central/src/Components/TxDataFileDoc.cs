/*
 * Models one data file kept in the central "Data Files" library as a set of metadata fields, and
 * moves those fields between the server, the client and local cache files. Open fetches the file
 * through CentralController.Instance.objContext, copies the server's document properties into the
 * private fields and then works out the current user's roles on the file. GetGrantedAction reads
 * those same fields, together with a ShuttleFileDoc, to set the Run and Submit flags, so its
 * answer depends on what Open last loaded. The upload methods, GetFileMetaInfo and
 * GetDocumentMetaInfo turn the fields back into property maps or a one-row table. A failed
 * post-run upload is written to a CachedDataFileUpload instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Builds on Document. FileName, FileDestination, UniqueID, ParentLib and FileDescription are
    /// not declared in this class and come from that base. Most public methods log a debug line on
    /// entry and exit, and wrap any failure in BubbleUiException11 after logging it.
    /// </summary>
    public class TxDataFileDoc : Document
    {
        #region Private Members

        /// <summary>
        /// One logger is shared by all instances and named after this type. Every message it writes
        /// carries the "CENTRAL" prefix.
        /// </summary>
        private static readonly log4net.ILog objLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Every string field starts empty rather than null. Callers such as GetGrantedAction call
        /// Equals and StartsWith on these values without a null check.
        /// </summary>
        private string _comments = string.Empty;
        private string _dueDate = string.Empty;
        private string _reviewer = string.Empty;
        private string _lastModified = string.Empty;
        private string _approvalDate = string.Empty;
        private string _createdBy = string.Empty;
        private string _taskLink = string.Empty;
        private string _version = string.Empty;
        private string _title = string.Empty;
        /// <summary>
        /// Open sets this from the ScheduleDateTime and RunDateTime properties. GetGrantedAction
        /// withholds Run on server files while it is true.
        /// </summary>
        private bool _isFileScheduled = false;
        private string _supportingDocuments = string.Empty;
        private string _supportingDocumentsList = string.Empty;
        private string _filePath = string.Empty;
        private string _fileLocalPath = string.Empty;
        private string _shuttleFilePath = string.Empty;
        private string _shuttleFileVersion = string.Empty;
        /// <summary>
        /// Starts as "DataFileDoc" so that a document that was never opened still passes the
        /// content-type test in GetGrantedAction. Open replaces it with the server's content type
        /// name.
        /// </summary>
        private string _contentType = "DataFileDoc";
        /// <summary>
        /// Holds a list in which each name ends with ";". SetReviewerMetaData appends to it, and
        /// CheckRunOnError searches it for "name;".
        /// </summary>
        private string _runOnErrorTxrName = string.Empty;
        private string _sapObject = string.Empty;
        private bool _autoPost = false;
        private bool _systemPost = false; 
        private string _sapClient = string.Empty;
        private string _sapSystemID = string.Empty;
        private string _approvalDenied = string.Empty;
        /// <summary>
        /// The SaveToRalnedor property reads and writes this field, which this class does not
        /// consult itself.
        /// </summary>
        private bool _saveToRalnedor = false;
        private bool _markRunAsComplete = false;
        private string _runner = string.Empty;
        private string _status = string.Empty;
        /// <summary>
        /// Open sets this from UtilityFunctions.CheckWorkFlowInProgress, and
        /// InitialiseDocumentDefaults clears it.
        /// </summary>
        private bool _isWorkFlowInProgress = false;
        /// <summary>
        /// GetGrantedAction recomputes the Run and Submit flags on this object each time it is
        /// called. Clone shares the same instance between the copy and the original.
        /// </summary>
        ActionsOnFile _fileActions = new ActionsOnFile();
        /// <summary>
        /// GetUserRolesListOnFile receives this by ref at the end of Open, so that call may replace
        /// the instance. GetGrantedAction reads CreatorOfFile from it.
        /// </summary>
        UserRolesOnFile _userRolesOnFile = new UserRolesOnFile();
        /// <summary>
        /// Loaded by Open and sent by UploadDocAfterRun and the failure cache. It is a separate
        /// value from DataReviewProcessforO365.
        /// </summary>
        private string _dataReviewProcess = string.Empty;
        private string _dataReviewProcessforO365 = string.Empty;
        private string _sheetName = string.Empty;
        private string _runReason = string.Empty;

        /// <summary>
        /// Zero means no runner was resolved. Open stores 0 when the Runner text is not a number,
        /// and -1 only when the text itself parses to -1.
        /// </summary>
        private int _runnerId = 0;

        /// <summary>
        /// GetDocumentMetaInfo sends this value under the "DataReviewProcess" key. Open never fills
        /// it, so it holds only what a caller sets.
        /// </summary>
        public string DataReviewProcessforO365
        {
            get { return _dataReviewProcessforO365; }
            set { _dataReviewProcessforO365 = value; }
        }
        #endregion Private Members

        #region Properties

        /// <summary>
        /// Numeric user id taken from the first part of the Runner property when Open parses it,
        /// for example 7 from "7;#x".
        /// </summary>
        public int RunnerId
        {
            get { return _runnerId; }
            set { _runnerId = value; }
        }

        /// <summary>
        /// When both schedule properties are present, RunDateTime is checked after ScheduleDateTime
        /// and decides the value.
        /// </summary>
        public bool IsFileScheduled
        {
            get { return _isFileScheduled; }
            set { _isFileScheduled = value; }
        }

        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        public string DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }

        /// <summary>
        /// Holds the full user name that UtilityFunctions.GetFullUserName resolves from the first
        /// ";"-separated part of the server value. This is not the raw property text.
        /// </summary>
        public string Reviewer
        {
            get { return _reviewer; }
            set { _reviewer = value; }
        }

        public string LastModified
        {
            get { return _lastModified; }
            set { _lastModified = value; }
        }

        public string ApprovalDate
        {
            get { return _approvalDate; }
            set { _approvalDate = value; }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        public string TaskLink
        {
            get { return _taskLink; }
            set { _taskLink = value; }
        }

        /// <summary>
        /// Comes from the server's "_UIVersionString" property. InitialiseDocumentDefaults clears
        /// it.
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Comes from "vti_title" on the server. When the file has no usable properties, it falls
        /// back to the file name without its extension.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Open loads this only together with SupportingDocumentsList. If either key is missing or
        /// null on the server, neither field changes.
        /// </summary>
        public string SupportingDocuments
        {
            get { return _supportingDocuments; }
            set { _supportingDocuments = value; }
        }

        public string SupportingDocumentsList
        {
            get { return _supportingDocumentsList; }
            set { _supportingDocumentsList = value; }
        }

        /// <summary>
        /// Open sets this and FileName to the same URL. GetGrantedAction tests its start against
        /// the archive library path to decide whether anything may be granted.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// This will hold the local file path for publish file path change 
        /// </summary>
        public string FileLocalPath
        {
            get { return _fileLocalPath; }
            set { _fileLocalPath = value; }
        }

        /// <summary>
        /// Path of the shuttle file tied to this data file, copied to and from the
        /// "ShuttleFilePath" property.
        /// </summary>
        public string ShuttleFilePath
        {
            get { return _shuttleFilePath; }
            set { _shuttleFilePath = value; }
        }

        public string ShuttleFileVersion
        {
            get { return _shuttleFileVersion; }
            set { _shuttleFileVersion = value; }
        }

        /// <summary>
        /// GetGrantedAction grants actions only when this starts with "DataFileDoc", ignoring case.
        /// UploadDocAfterRun and the failure cache send this value, while the other writers
        /// hard-code "DataFileDoc".
        /// </summary>
        public string ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        /// <summary>
        /// See _runOnErrorTxrName for the format. CheckRunOnError reads it through this property.
        /// </summary>
        public string RunOnErrorTxrName
        {
            get { return _runOnErrorTxrName; }
            set { _runOnErrorTxrName = value; }
        }

        /// <summary>
        /// Sent to the server under the key "TCode".
        /// </summary>
        public string SAPObject
        {
            get { return _sapObject; }
            set { _sapObject = value; }
        }

        /// <summary>
        /// Open reads SAPSystemID and SAPClient only when this comes back true. Unlike most fields,
        /// it falls back to false whenever the property is missing or empty.
        /// </summary>
        public bool AutoPost
        {
            get { return _autoPost; }
            set { _autoPost = value; }
        }

        public string SAPClient
        {
            get { return _sapClient; }
            set { _sapClient = value; }
        }

        public string SAPSystemID
        {
            get { return _sapSystemID; }
            set { _sapSystemID = value; }
        }

        /// <summary>
        /// Handled like AutoPost, except that no extra keys are read when it is true.
        /// </summary>
        public bool SystemPost
        {
            get { return _systemPost; }
            set { _systemPost = value; }
        }

        /// <summary>
        /// Loaded from the server property named "ApprovalError", not "ApprovalDenied". It changes
        /// only when that value is non-empty.
        /// </summary>
        public string ApprovalDenied
        {
            get { return _approvalDenied; }
            set { _approvalDenied = value; }
        }

        public string DataReviewProcess
        {
            get { return _dataReviewProcess; }
            set { _dataReviewProcess = value; }
        }

        public bool SaveToRalnedor
        {
            get { return _saveToRalnedor; }
            set { _saveToRalnedor = value; }
        }

        public bool MarkRunAsComplete
        {
            get { return _markRunAsComplete; }
            set { _markRunAsComplete = value; }
        }

        /// <summary>
        /// Holds either a full user name resolved from a numeric id or the raw server text when no
        /// id could be parsed. See Open for the cases.
        /// </summary>
        public string Runner
        {
            get { return _runner; }
            set { _runner = value; }
        }

        /// <summary>
        /// The object is replaceable, but GetGrantedAction writes to whatever instance is here at
        /// the time of the call.
        /// </summary>
        public ActionsOnFile FileActions
        {
            get { return _fileActions; }
            set { _fileActions = value; }
        }

        public UserRolesOnFile UserRolesOnFile
        {
            get { return _userRolesOnFile; }
            set { _userRolesOnFile = value; }
        }

        public string SheetName
        {
            get { return _sheetName; }
            set { _sheetName = value; }
        }

        /// <summary>
        /// Loaded only when non-empty, and sent back under "RunReason" by every writer.
        /// </summary>
        public string RunReason
        {
            get { return _runReason; }
            set { _runReason = value; }
        }

        /// <summary>
        /// Internal, because it is set only from the workflow check in Open and cleared by
        /// InitialiseDocumentDefaults.
        /// </summary>
        internal bool IsWorkFlowInProgress
        {
            get { return _isWorkFlowInProgress; }
            set { _isWorkFlowInProgress = value; }
        }

        /// <summary>
        /// Loaded from the "Status" property. UploadDoc and UploadDocAfterRun send it back
        /// unchanged.
        /// </summary>
        internal string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion

        #region Constructor

        public TxDataFileDoc()
        {
            ParentLib.Title = "Data Files";
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "DataFiles/");
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Shows the modal publish wizard for this document and returns the step the caller should
        /// take next. Yes and No both reload this document from FileDestination through Open, which
        /// refreshes every field from the server. Any other result skips the reload. Every path
        /// that does not throw returns OpenFileFromServer.
        /// </summary>
        public override EnuStepToDoAfterPublish Publish()
        {
            try
            {
                objLog.Debug("CENTRAL: publish Started");

                Talberen.Client.Central.Dialogs.DlgDataFilePublishWizard objPublishWizard =
                    new Talberen.Client.Central.Dialogs.DlgDataFilePublishWizard(this);

                EnuStepToDoAfterPublish objStepAfterPublish = EnuStepToDoAfterPublish.None;

                System.Windows.Forms.DialogResult objDialogResult =
                    objPublishWizard.ShowDialog();
                Dictionary<string, object> objProps;
                if (objDialogResult == System.Windows.Forms.DialogResult.Yes)
                {

                    // The map carries only "DataFileURL", so Open looks the file up by URL and
                    // never by template id.
                    objProps = new Dictionary<string, object>();
                    objProps.Add("DataFileURL", FileDestination);
                    Open(objProps);

                    objStepAfterPublish = EnuStepToDoAfterPublish.OpenFileFromServer;
                }
                else if (objDialogResult == System.Windows.Forms.DialogResult.No)
                {
                    objProps = new Dictionary<string, object>();
                    objProps.Add("DataFileURL", FileDestination);
                    Open(objProps);

                    objStepAfterPublish = EnuStepToDoAfterPublish.OpenFileFromServer;
                }
                else
                {
                    objStepAfterPublish = EnuStepToDoAfterPublish.OpenFileFromServer;
                }
                objLog.Debug("CENTRAL: publish Success");
                return objStepAfterPublish;

            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                // The original exception is kept as the inner exception, so callers that catch
                // BubbleUiException11 can still reach it.
                throw new BubbleUiException11(e.Message, e);
            }
        }

        /// <summary>
        /// Shows the save-to-Ralnedor dialog for this document. Returns true only for OK, so Cancel
        /// or closing the window gives false.
        /// </summary>
        public bool TrackFile()
        {
            try
            {
                objLog.Debug("CENTRAL: Track File Started");
                // The dialog receives this instance and can read or change its properties before
                // the result is returned.
                Dialogs.DlgSaveToRalnedor objTrackFile = new Dialogs.DlgSaveToRalnedor(this);
                System.Windows.Forms.DialogResult sResult = objTrackFile.ShowDialog();
                bool blnResult = false;
                if (sResult == System.Windows.Forms.DialogResult.OK)
                {
                    blnResult = true;
                }
                objTrackFile = null;
                objLog.Debug("CENTRAL: Track File Success");
                return blnResult;
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }

        /// <summary>
        /// this function checks out the file based on type: local/central
        /// </summary>
        public void CheckOutDocument()
        {
            try{
                objLog.Debug("CENTRAL: Check Out Document started");
                // Calls the inherited overload with the current FileName, so Open or a caller must
                // have set FileName first.
                CheckOutDocument(this.FileName);
                objLog.Debug("CENTRAL: Check Out Document Success");
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }

        public void DiscardCheckOut()
        {
        }

        /// <summary>
        /// this method will be used to open office file, like *.txr
        /// </summary>
        /// <param name="fileProperties">properties holding the absolute path of file or local file path</param>
        public override void Open(Dictionary<string, object> fileProperties)
        {
            string pstrXLFileName = string.Empty;
            // With a null map nothing is loaded and the fields keep their current values. Only the
            // final debug line runs.
            if (fileProperties != null)
            {
                // "DataFileURL" is required. This lookup sits outside the try block, so a missing
                // key raises KeyNotFoundException straight to the caller.
                pstrXLFileName = fileProperties["DataFileURL"].ToString();
                objLog.Debug("CENTRAL: Open Embedded script from Excel Started. parameters pstrXLFileName: " + pstrXLFileName);
                // FileName and _filePath both take the server URL. Later checks such as
                // GetGrantedAction and the workflow lookup use these two fields.
                FileName = pstrXLFileName;
                _filePath = pstrXLFileName;

                string strFileExt = System.IO.Path.GetExtension(FileName);

                // The file type defaults to DataFile and switches to ArchiveFile when the URL
                // contains the archive library path. The site check below then tests against the
                // right library.
                DocLib.EnuFileType enFileType = DocLib.EnuFileType.DataFile;
                if (FileName.Contains(DocLib.GetDocumentLibPaths(DocLib.EnuFileType.ArchiveFile)))
                {
                    enFileType = DocLib.EnuFileType.ArchiveFile;
                }
                // A URL from another site skips all loading, so every field keeps the value it had
                // before this call.
                if (UtilityFunctions.IsFileOfCurrentSite(FileName, enFileType))
                {
                    objLog.Debug("CENTRAL: file is of current site");
                    Dictionary<string, object> objDictionary = null;

                    try
                    {
                        if (UtilityFunctions.IsFileOfCurrentSite(FileName, enFileType))
                        {

                            IFile objFile = null;
                            // When a template id is supplied, the file is looked up by library id
                            // and item id. The value must be a boxed Guid, because the cast throws
                            // otherwise and the catch below handles that.
                            if (fileProperties.ContainsKey("DatatemplateGuid") &&
                                fileProperties["DatatemplateGuid"] != null)
                            {
                                try
                                {
                                    objFile =
                                        CentralController.Instance.objContext.GetDocument(new Guid(UtilityFunctions.GetParentDocLibId(pstrXLFileName)),
                                                                                          (Guid)
                                                                                          fileProperties["DatatemplateGuid"]);

                                    if (objFile == null)
                                    {
                                        throw new Exception("File could not be downloaded");
                                    }
                                }
                                catch (Exception exObject)
                                {
                                    objFile =
                                        CentralController.Instance.objContext.GetDocument(
                                            new Uri(fileProperties["DataFileURL"].ToString()));
                                    if (objFile == null)
                                    {
                                        throw new Exception("File could not be downloaded");
                                    }
                                }
                            }
                            else
                            {

                                objFile = CentralController.Instance.objContext.GetDocument(new Uri(fileProperties["DataFileURL"].ToString()));
                                if (objFile == null)
                                {
                                    throw new Exception("File could not be downloaded");
                                }
                            }

                            objDictionary = objFile.DocumentProps;
                            // Hands the downloaded stream back to the caller through the same
                            // dictionary. Dictionary.Add throws when "DataStream" is already
                            // present, for example when a caller reuses one map for two Open
                            // calls, and the outer catch then resets the fields.
                            fileProperties.Add("DataStream", objFile.FileStream);
                            ContentType = objFile.contentType.Name;
                            // Returning here skips GetUserRolesListOnFile, so the roles object
                            // keeps its previous contents. The finally block still runs.
                            if (objDictionary == null)
                            {
                                objLog.Debug("CENTRAL: document property null");
                                return;
                            }

                            // A property map with more than one entry is read field by field. A
                            // map with zero or one entry is treated as having no metadata and goes
                            // to InitialiseDocumentDefaults.
                            if (objDictionary.Count > 1)
                            {
                                // Each block below overwrites its field only when the key is
                                // present and the value is not null. A missing property therefore
                                // leaves that field as it was before this Open.
                                if (objDictionary.ContainsKey("Comments"))
                                {
                                    if (objDictionary["Comments"] != null)
                                    {
                                        _comments = objDictionary["Comments"].ToString();
                                    }
                                }

                                // The key is the column's internal name, in which "_x0020_" stands
                                // for a space.
                                if (objDictionary.ContainsKey("Created_x0020_By"))
                                {
                                    if (objDictionary["Created_x0020_By"] != null)
                                    {
                                        // check if Author  name contains # as it is a user name
                                        //and we wouls like to display only user name as result.
                                        _createdBy = UtilityFunctions.RemoveEscSeqs(objDictionary["Created_x0020_By"].ToString());
                                    }
                                }

                                if (objDictionary.ContainsKey("Status"))
                                {
                                    if (objDictionary["Status"] != null)
                                    {
                                        _status = objDictionary["Status"].ToString();
                                    }
                                }

                                if (objDictionary.ContainsKey("vti_title"))
                                {
                                    if (objDictionary["vti_title"] != null)
                                    {
                                        _title = objDictionary["vti_title"].ToString();
                                    }
                                }

                                if (objDictionary.ContainsKey("_UIVersionString"))
                                {
                                    if (objDictionary["_UIVersionString"] != null)
                                    {
                                        _version = objDictionary["_UIVersionString"].ToString();
                                    }
                                }

                                if (objDictionary.ContainsKey("ShuttleFilePath"))
                                {
                                    if (objDictionary["ShuttleFilePath"] != null)
                                    {
                                        _shuttleFilePath = objDictionary["ShuttleFilePath"].ToString();
                                    }
                                }

                                // A non-empty ScheduleDateTime marks the file as scheduled.
                                if (objDictionary.ContainsKey("ScheduleDateTime"))
                                {
                                    if (objDictionary["ScheduleDateTime"] != null)
                                    {
                                        IsFileScheduled = !string.IsNullOrEmpty(objDictionary["ScheduleDateTime"].ToString());
                                    }
                                }

                                // For example, ScheduleDateTime "x" with RunDateTime "" leaves the
                                // flag false, because this second check overwrites the first.
                                if (objDictionary.ContainsKey("RunDateTime"))
                                {
                                    if (objDictionary["RunDateTime"] != null)
                                    {
                                        IsFileScheduled = !string.IsNullOrEmpty(objDictionary["RunDateTime"].ToString());
                                    }
                                }

                                if (objDictionary.ContainsKey("ShuttleFileVersion"))
                                {
                                    if (objDictionary["ShuttleFileVersion"] != null)
                                    {
                                        _shuttleFileVersion = objDictionary["ShuttleFileVersion"].ToString();
                                    }
                                }

                                // Both keys must exist and both values must be non-null. Otherwise
                                // neither supporting-document field is touched.
                                if (objDictionary.ContainsKey("SupportingDocumentsList") &&
                                    objDictionary.ContainsKey("SupportingDocuments"))
                                {
                                    if (objDictionary["SupportingDocumentsList"] != null &&
                                        objDictionary["SupportingDocuments"] != null)
                                    {
                                        _supportingDocumentsList = objDictionary["SupportingDocumentsList"].ToString();
                                        _supportingDocuments = objDictionary["SupportingDocuments"].ToString();
                                    }
                                }

                                if (objDictionary.ContainsKey("Reviewer"))
                                {
                                    if (objDictionary["Reviewer"] != null)
                                    {
                                        objLog.Debug("CENTRAL: Meta data Contains key for reviewer ");

                                        // Only the part before the first ";" is resolved. For
                                        // example, "12;#x" passes "12" to GetFullUserName, and an
                                        // empty value leaves the reviewer unchanged.
                                        string strReviewer = objDictionary["Reviewer"].ToString();
                                        if (!string.IsNullOrEmpty(strReviewer))
                                        {
                                            strReviewer = strReviewer.Split(';')[0];
                                            _reviewer =
                                                 UtilityFunctions.GetFullUserName(strReviewer);
                                        }
                                    }
                                }

                                if (objDictionary.ContainsKey("RunOnErrorTxrName"))
                                {
                                    if (objDictionary["RunOnErrorTxrName"] != null)
                                    {
                                        _runOnErrorTxrName =
                                            objDictionary["RunOnErrorTxrName"].ToString();
                                    }
                                }

                                if (objDictionary.ContainsKey("Runner"))
                                {
                                    if (objDictionary["Runner"] != null)
                                    {
                                        // The value is either "id;#name" or plain text. iRunner
                                        // starts at -1, but TryParse sets it to 0 on failure.
                                        string strRunner = objDictionary["Runner"].ToString();
                                        Int32 iRunner = -1;

                                        // With a ";" the first part must be numeric.
                                        // Convert.ToInt32 throws FormatException on text such as
                                        // "x;#y", and the outer catch then resets the fields to
                                        // defaults.
                                        if (strRunner.Contains(";"))
                                        {
                                            iRunner =
                                                Convert.ToInt32(strRunner.Split(';')[0]);
                                        }
                                        else
                                        {
                                            Int32.TryParse(strRunner, out iRunner);
                                        }

                                        RunnerId = iRunner;

                                        // A usable id is resolved to a full name, and only the
                                        // text after the first "#" is kept. For example, "7;#x"
                                        // gives id 7, and a resolved name without "#" is kept
                                        // whole because IndexOf returns -1 and Substring(0)
                                        // follows.
                                        if (iRunner != -1 && iRunner != 0)
                                        {
                                            strRunner = UtilityFunctions.GetFullUserName(iRunner.ToString());
                                            strRunner =
                                                strRunner.Substring(strRunner.IndexOf('#') + 1);
                                        }

                                        // When no id was found, for example with "abc", RunnerId
                                        // is 0 and the raw text "abc" becomes the runner.
                                        _runner = strRunner;
                                    }
                                }

                                // Convert.ToBoolean accepts "True" or "False" in any case and
                                // throws FormatException on other text such as "1", which falls to
                                // the outer catch.
                                if (objDictionary.ContainsKey("AutoPost"))
                                {
                                    if (objDictionary["AutoPost"] != null)
                                    {
                                        if (objDictionary["AutoPost"].ToString().Length > 0)
                                        {
                                            objLog.Debug("CENTRAL: Meta data Contains key for AutoPost and not empty ");
                                            _autoPost =
                                            Convert.ToBoolean(objDictionary["AutoPost"].ToString());

                                            // When AutoPost is true, the SAPSystemID and SAPClient
                                            // keys must also be present and non-null. Otherwise
                                            // the lookup or ToString throws, and the outer catch
                                            // resets the fields.
                                            if (_autoPost)
                                            {
                                                _sapSystemID = objDictionary["SAPSystemID"].ToString();
                                                _sapClient = objDictionary["SAPClient"].ToString();
                                            }
                                        }
                                        else
                                        {
                                            _autoPost = false;
                                        }
                                    }
                                    else
                                    {
                                        _autoPost = false;
                                    }
                                }
                                else
                                {
                                    _autoPost = false;
                                }

                                // An empty value leaves the previous DataReviewProcess in place,
                                // unlike AutoPost and SystemPost, which fall back to false.
                                if (objDictionary.ContainsKey("DataReviewProcess"))
                                {
                                    if (objDictionary["DataReviewProcess"] != null)
                                    {
                                        if (objDictionary["DataReviewProcess"].ToString().Length > 0)
                                        {
                                            objLog.Debug("CENTRAL: Meta data Contains key for DataReviewProcess and not empty ");
                                            _dataReviewProcess = objDictionary["DataReviewProcess"].ToString();
                                        }
                                    }
                                }

                                // Parsed with the same Convert.ToBoolean rules as AutoPost. A
                                // missing, null or empty value sets false.
                                if (objDictionary.ContainsKey("SystemPost"))
                                {
                                    if (objDictionary["SystemPost"] != null)
                                    {
                                        if (objDictionary["SystemPost"].ToString().Length > 0)
                                        {
                                            objLog.Debug("CENTRAL: Meta data Contains key for SystemPost and not empty ");
                                            _systemPost =
                                            Convert.ToBoolean(objDictionary["SystemPost"].ToString());
                                        }
                                        else
                                        {
                                            _systemPost = false;
                                        }
                                    }
                                    else
                                    {
                                        _systemPost = false;
                                    }
                                }
                                else
                                {
                                    _systemPost = false;
                                }

                                // Only a non-empty "ApprovalError" value replaces _approvalDenied.
                                if (objDictionary.ContainsKey("ApprovalError"))
                                {
                                    if (objDictionary["ApprovalError"] != null)
                                    {
                                        string strApprovalDenied = objDictionary["ApprovalError"].ToString();
                                        if (!string.IsNullOrEmpty(strApprovalDenied))
                                        {
                                            objLog.Debug("CENTRAL: Meta data Contains key for ApprovalDenied and not empty ");

                                            _approvalDenied = objDictionary["ApprovalError"].ToString();
                                        }
                                    }
                                }

                                // Only a non-empty "RunReason" value replaces _runReason.
                                if (objDictionary.ContainsKey("RunReason"))
                                {
                                    if (objDictionary["RunReason"] != null)
                                    {
                                        string strRunReason = objDictionary["RunReason"].ToString();
                                        if (!string.IsNullOrEmpty(strRunReason))
                                        {
                                            objLog.Debug("CENTRAL: Meta data Contains key for ApprovalDenied and not empty ");

                                            _runReason = objDictionary["RunReason"].ToString();
                                        }
                                    }
                                }

                                // update member value to UniqueID which is sharepoint col
                                if (objDictionary.ContainsKey(DocLib.MetaInfoColumns.Guid))
                                {
                                    // The Guid constructor throws FormatException on malformed
                                    // text, which ends up in the outer catch.
                                    if (objDictionary[DocLib.MetaInfoColumns.Guid] != null)
                                    {
                                        objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                        UniqueID = new Guid(objDictionary[DocLib.MetaInfoColumns.Guid].ToString());
                                    }
                                }

                                if (objDictionary.ContainsKey("ListID"))
                                {
                                    if (objDictionary["ListID"] != null)
                                    {
                                        objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                        // The server's list id is passed to ParentLib.Populate
                                        // after the constructor has set the library's title and
                                        // path.
                                        ParentLib.Populate(new Guid(objDictionary["ListID"].ToString()));
                                    }
                                }
                                // Queried with the URL stored in _filePath, after all the metadata
                                // has been copied.
                                _isWorkFlowInProgress = UtilityFunctions.CheckWorkFlowInProgress(_filePath);

                            }
                            else
                            {
                                // When there is no usable metadata, the title is taken from the
                                // file name. See InitialiseDocumentDefaults.
                                InitialiseDocumentDefaults();
                            }

                        }

                        // Runs after both the metadata path and the defaults path, using the
                        // CreatedBy and Reviewer values that path just left.
                        GetUserRolesListOnFile(CreatedBy, Reviewer, ref _userRolesOnFile);
                    }
                    catch (Exception e)
                    {
                        InitialiseDocumentDefaults();
                        objLog.Error("CENTRAL :" + e.Message, e);
                        System.Windows.Forms.MessageBox.Show(e.Message, CentralResource.IDC_ralneDor, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    }
                    finally
                    {
                        objDictionary = null;
                    }
                }
            }

            // Logged on every path that reaches the end, including other-site URLs and errors
            // handled above.
            objLog.Debug("CENTRAL: Open Embedded script from Excel Success.");
        }
        /// <summary>
        /// To initiate default document properties.
        /// </summary>
        private void InitialiseDocumentDefaults()
        {
            // Only the fields listed here are reset. _status, _dataReviewProcess, _systemPost,
            // _runReason, _runnerId, _isFileScheduled and _contentType, among others, keep their
            // current values.
            _comments = string.Empty;
            _createdBy = string.Empty;
            // Taken from the stored path. For example, ".../DataFiles/Posting.xlsx" gives
            // "Posting", and an empty path gives an empty title.
            _title = Path.GetFileNameWithoutExtension(_filePath);
            _version = string.Empty;
            _shuttleFilePath = string.Empty;
            _shuttleFileVersion = string.Empty;
            _supportingDocumentsList = string.Empty;
            _supportingDocuments = string.Empty;
            _reviewer = string.Empty;
            _runOnErrorTxrName = string.Empty;
            _runner = string.Empty;
            _autoPost = false;
            _sapClient = string.Empty;
            _sapSystemID = string.Empty;
            _approvalDenied = string.Empty;
            _isWorkFlowInProgress = false;
            _sheetName = string.Empty;
        }

        /// <summary>
        /// This sets permission values in IDS Controls
        /// </summary>
        /// <param name="pobjShuttleFileDoc"></param>
        public void GetGrantedAction(ShuttleFileDoc pobjShuttleFileDoc)
        {
            try
            {
                // Sets Run and Submit from the file's location, content type and schedule, the
                // shuttle file's flags and the current user's roles. It reads fields that Open
                // fills, so calling it before Open uses the defaults.
                objLog.Debug("CENTRAL: Granted Action of client for Data files  XLS Started.");
                // Localcopy is the archive path of document library
                string strLocalCopy = DocLib.GetDocumentLibPaths(DocLib.EnuFileType.ArchiveFile);
                // this case is when file is in archive , it can be 
                //viewed but not ran or start approval
                // or file may be a local file
                _fileActions.Run = false;
                // Both flags are cleared first, so each call starts fresh. Archived files, other
                // content types, and users or shuttle files that fail the checks below end with
                // both flags false.
                _fileActions.Submit = false;

                // The archive-path test on FilePath is case-sensitive, so an archive URL with
                // different casing can pass here. It is then caught by the case-insensitive test
                // on FileName below.
                if (!(FilePath.StartsWith(strLocalCopy)))
                {
                    //check content type
                    if (ContentType.StartsWith("DataFileDoc",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        //if server path
                        if (UtilityFunctions.IsServerFile(FileName))
                        {
                            objLog.Debug("CENTRAL: Server file.");
                            // This repeats the archive check on FileName with both sides
                            // upper-cased, so it ignores case.
                            if (
                                !(FileName.ToUpperInvariant()
                                .Contains(DocLib.GetDocumentLibPaths(DocLib.EnuFileType.ArchiveFile).ToUpperInvariant())))
                            {
                                // For a server file, the shuttle file must be runnable and the
                                // current user must hold the Runner role before anything is
                                // granted.
                                if (pobjShuttleFileDoc.Runable)
                                {
                                    if (Roles.CurrentUersRoles.Runner)
                                    {
                                        objLog.Debug("CENTRAL: Shuttle file runnable true and user is runner.");
                                        //if user is runner
                                        if (pobjShuttleFileDoc.RunnerRequired)
                                        {
                                            // Activate Run button
                                            if (!IsFileScheduled && !pobjShuttleFileDoc.AutoPost && !pobjShuttleFileDoc.SystemPost)
                                            {
                                                // When a run on errors is permitted, Run is granted
                                                // only to the user recorded as Runner, compared
                                                // without case. When it is not permitted, the
                                                // creator of the file gets Submit instead. For
                                                // example, a file that is not scheduled, with
                                                // neither post flag set and the preference on, gives
                                                // Run to the matching runner and nothing to anyone
                                                // else.
                                                if (CheckRunOnError(pobjShuttleFileDoc))
                                                {
                                                    if (
                                                        Runner.Equals(CentralController.Instance.objLoginDetails.UserName,
                                                                      StringComparison.
                                                                          InvariantCultureIgnoreCase))
                                                    {
                                                        objLog.Debug("CENTRAL: run on errors true.");
                                                        _fileActions.Run = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (this.UserRolesOnFile.CreatorOfFile)
                                                    {
                                                        _fileActions.Submit = true;
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // When no particular runner is required, any runner
                                            // may run the file, provided it is not scheduled.
                                            if (!IsFileScheduled)
                                            {
                                                _fileActions.Run = true;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            objLog.Debug("CENTRAL: Local file.");

                            // Local files skip the schedule and post-flag checks. A runner gets
                            // Submit when the shuttle file requires a runner and Run when it does
                            // not.
                            if (Roles.CurrentUersRoles.Runner)
                            {
                                if (pobjShuttleFileDoc.Runable)
                                {
                                    if (pobjShuttleFileDoc.RunnerRequired)
                                    {
                                        objLog.Debug("CENTRAL: user is runner, shuttle file doc runnable and RunnerRequired true .");
                                        _fileActions.Submit = true;

                                    }
                                    else
                                    {
                                        _fileActions.Run = true;
                                    }
                                }
                            }
                        }
                    }
                }
                objLog.Debug("CENTRAL: Granted Action of client for Data files  XLS Success.");
            }
            catch (Exception e)
            {
                // Wraps the exception like the other public methods, after logging it.
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }

        /// <summary>
        /// This sets the approval flag properties
        /// </summary>
        /// <param name="pdtblArgs"></param>
        /// <param name="pstrTxrName"></param>
        public bool SetReviewerMetaData(DataTable pdtblArgs, string pstrTxrName)
        {
            // Records the transaction script name as run on errors when the site does not allow
            // such runs and the first row of the table reports an error.
            objLog.Debug("CENTRAL: Setting Reviewer MetaData Started.");
            // Requires at least one row whose "XL_CheckedOut" text parses as a boolean. This and
            // the "RunError" read sit outside the try block, so their failures reach the caller.
            bool blnCheckedOut = Convert.ToBoolean(pdtblArgs.Rows[0]["XL_CheckedOut"].ToString());
            bool blnRunOnErrorAllowed = false;
            bool blnRunOnError = false;

            // A missing or unparsable site preference counts as false, which means "RunError" is
            // read from the table.
            bool.TryParse(SitePreference.GetPreference("GenRunTransactionScriptswitherrors"), out blnRunOnErrorAllowed);
            if (!blnRunOnErrorAllowed)
            {
                blnRunOnError = Convert.ToBoolean(pdtblArgs.Rows[0]["RunError"].ToString());
            }

            // For run errors
            string strRunOnErrorTxrFileName = string.Empty;


            bool blnSuccess = true;
            string strCheckinReviewComments = string.Empty;
            try
            {
                if (blnRunOnError)
                {
                    // Both parts are trimmed and a ";" is added. For example, "A.txr;" plus "
                    // B.txr " gives "A.txr;B.txr;". Repeated calls with the same name add it
                    // again.
                    _runOnErrorTxrName = _runOnErrorTxrName.Trim() + pstrTxrName.Trim() + ";";
                }
            }
            catch (Exception e)
            {
                // Only the append is guarded. Its failure is logged and reported by returning
                // false rather than by throwing.
                objLog.Error("CENTRAL :" + e.Message, e);
                blnSuccess = false;
            }
            objLog.Debug("CENTRAL: Setting Reviewer MetaData Success.");
            return blnSuccess;
        }

        /// <summary>
        /// Uploads the document from local machine to SP on Select Service
        /// </summary>
        public override void UploadDoc()
        {
            objLog.Debug("CENTRAL: Upload Doc Started.");
            Dictionary<string, object> map = null;
            string strDestinationPath = FileDestination;
            string strFileVersion = "1";
            // The status taken here is written under the "Status" key below.
            string strStatus = Status;
            try
            {
                map = new Dictionary<string, object>();

                if (map.Count > 1)
                {
                    strStatus = map["Status"].ToString();
                }
                map.Clear();

                // Keys match the server's property names. The title is written both as "vti_title"
                // and as "Title", and the content type id is a fixed value.
                map.Add("LinkFileName", Path.GetFileName(FileName));
                map.Add("vti_title", Title);
                map.Add("Title", Title);
                map.Add("Reviewer", Reviewer);
                map.Add("ApprovalDate", string.Empty);
                map.Add("TaskDueDate", DueDate);
                map.Add("Comments", Comments);
                map.Add("SupportingDocumentsList", SupportingDocumentsList);
                map.Add("SupportingDocuments", SupportingDocuments);
                map.Add("RunOnErrorTxrName", RunOnErrorTxrName);
                map.Add("ShuttleFilePath", _shuttleFilePath);
                map.Add("ShuttleFileVersion", ShuttleFileVersion);
                map.Add("ContentType", "DataFileDoc");
                map.Add("ContentTypeId", "0x0101005925722AF397436E80A261E55958AAEE00A9F5F78C250B414F817495974817ABB900B48FD5D8BC2E4C7DB4AE499439C88464");
                map.Add("TCode", SAPObject);
                // AutoPost and SystemPost are stored as boxed booleans, not text.
                map.Add("AutoPost", AutoPost);
                map.Add("SAPSystemID", SAPSystemID);
                map.Add("SAPClient", SAPClient);
                map.Add("SystemPost", SystemPost);
                map.Add("SheetName", SheetName);
                map.Add("Status", strStatus);
                map.Add("RunReason", RunReason);
                map.Add("Description", FileDescription);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL :" + e.Message, e);
                // Only the message is kept. The new exception has no inner exception, so the
                // original stack trace appears only in the log.
                throw new Exception(e.Message);
            }
            objLog.Debug("CENTRAL: Upload Doc Success.");
        }

        /// <summary>
        /// Returns a one-row table holding this document's metadata. Its column names match the
        /// server property keys, and every column is typed as string.
        /// </summary>
        public DataTable GetFileMetaInfo()
        {
            objLog.Debug("CENTRAL: Get meta info Started");
            DataTable objTable = null;
            try
            {
                // Path.GetFileNameWithoutExtension("DataFiles") gives "DataFiles", which becomes
                // the table name.
                objTable = new DataTable(Path.GetFileNameWithoutExtension("DataFiles"));
                objTable.Columns.Add("Title", Type.GetType("System.String"));
                objTable.Columns.Add("vti_title", Type.GetType("System.String"));
                objTable.Columns.Add("LinkFileName", Type.GetType("System.String"));
                objTable.Columns.Add("TCode", Type.GetType("System.String"));
                objTable.Columns.Add("Reviewer", Type.GetType("System.String"));
                objTable.Columns.Add("TaskDueDate", Type.GetType("System.String"));
                objTable.Columns.Add("Comments", Type.GetType("System.String"));
                objTable.Columns.Add("SupportingDocumentsList", Type.GetType("System.String"));
                objTable.Columns.Add("SupportingDocuments", Type.GetType("System.String"));
                objTable.Columns.Add("RunOnErrorTxrName", Type.GetType("System.String"));
                objTable.Columns.Add("ShuttleFilePath", Type.GetType("System.String"));
                objTable.Columns.Add("ShuttleFileVersion", Type.GetType("System.String"));
                objTable.Columns.Add("ContentType", Type.GetType("System.String"));
                objTable.Columns.Add("Url", Type.GetType("System.String"));
                objTable.Columns.Add("AutoPost", Type.GetType("System.String"));
                objTable.Columns.Add("SAPSystemID", Type.GetType("System.String"));
                objTable.Columns.Add("SAPClient", Type.GetType("System.String"));
                objTable.Columns.Add("SystemPost", Type.GetType("System.String"));
                objTable.Columns.Add("SheetName", Type.GetType("System.String"));
                objTable.Columns.Add("RunReason", Type.GetType("System.String"));
                objTable.Columns.Add("Description", Type.GetType("System.String"));
                objTable.Columns.Add(DocLib.MetaInfoColumns.Guid, Type.GetType("System.String"));

                DataRow objNewRow = objTable.NewRow();
                objNewRow["Title"] = this.Title;
                // Title field is linked with file name
                objNewRow["vti_title"] = this.Title;
                objNewRow["LinkFileName"] = Path.GetFileName(FileName);
                objNewRow["TCode"] = SAPObject;
                objNewRow["Reviewer"] = Reviewer;
                objNewRow["TaskDueDate"] = DueDate;
                objNewRow["Comments"] = Comments;
                objNewRow["SupportingDocumentsList"] = SupportingDocumentsList;
                objNewRow["SupportingDocuments"] = SupportingDocuments;
                objNewRow["RunOnErrorTxrName"] = RunOnErrorTxrName;
                objNewRow["ShuttleFilePath"] = ShuttleFilePath;
                objNewRow["ShuttleFileVersion"] = ShuttleFileVersion;
                // The content type is fixed here, whatever ContentType currently holds.
                objNewRow["ContentType"] = "DataFileDoc";
                objNewRow["Url"] = FileDestination;
                // The boolean values become "True" or "False" when stored in their string columns.
                objNewRow["AutoPost"] = AutoPost;
                objNewRow["SAPSystemID"] = SAPSystemID;
                objNewRow["SAPClient"] = SAPClient;
                objNewRow["SystemPost"] = SystemPost;
                objNewRow["SheetName"] = SheetName;
                // The Guid is stored as text, whereas GetDocumentMetaInfo stores the Guid object
                // itself.
                objNewRow[DocLib.MetaInfoColumns.Guid] = UniqueID.ToString();
                objNewRow["RunReason"] = RunReason;
                objNewRow["Description"] = FileDescription;

                objTable.Rows.Add(objNewRow);          
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return objTable;
        }
        #region Common Processes

        /// <summary>
        /// Passes all three arguments unchanged to the inherited UpdateUploadedFileInformation,
        /// adding logging and BubbleUiException11 wrapping around it.
        /// </summary>
        public void UpdateUploadedDataFileInformation(string pstrFileName, bool pblCanCheckOut, bool pblnIsFileCheckedOut)
        {
            try
            {
                objLog.Debug("CENTRAL: Update Uploaded DataFile Information Started.");
                UpdateUploadedFileInformation(pstrFileName, pblCanCheckOut, pblnIsFileCheckedOut);
                objLog.Debug("CENTRAL: Update Uploaded DataFile Information Success.");
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }

        /// <summary>
        /// Saves the local file at FileLocalPath to FileDestination with fresh metadata, sets the
        /// metadata again and checks the file in. When the upload fails, the metadata is cached
        /// locally and an exception is thrown.
        /// </summary>
        public void UploadDocAfterRun()
        {
            objLog.Debug("CENTRAL: Upload Doc After Run Started.");

            Dictionary<string, object> map = null;
            string strDestinationPath = FileDestination;
            // The current login name is recorded as the runner of this upload, not the Runner
            // field.
            string strUserName = CentralController.Instance.objLoginDetails.UserName;
            try
            {
                map = new Dictionary<string, object>();

                // map then refers to the same dictionary as xitem.Properties, so the Clear and the
                // additions below change that object as well.
                var xitem = CentralController.Instance.objContext.GetDocumentProperties(new Uri(FileDestination));
                map = xitem != null ? xitem.Properties : map;
                //set property for checkin has to be done once only
                if (xitem != null && map.Count > 1)
                {
                    CentralController.Instance.objContext.CheckoutDocument(FileDestination);
                    map.Clear();
                }

                // The link name comes from the local copy's file name, whereas UploadDoc uses
                // FileName.
                map.Add("LinkFileName", Path.GetFileName(FileLocalPath));
                map.Add("vti_title", Title);
                map.Add("Reviewer", Reviewer);
                map.Add("TaskDueDate", DueDate);
                map.Add("Comments", Comments);
                map.Add("SupportingDocumentsList", SupportingDocumentsList);
                map.Add("SupportingDocuments", SupportingDocuments);
                map.Add("RunOnErrorTxrName", RunOnErrorTxrName);
                map.Add("ShuttleFilePath", ShuttleFilePath);
                map.Add("ShuttleFileVersion", ShuttleFileVersion);
                map.Add("ContentType", _contentType);
                map.Add("RunReason", RunReason);
                map.Add("Runner", strUserName);
                map.Add("AutoPost", AutoPost);
                map.Add("SAPSystemID", SAPSystemID);
                map.Add("SAPClient", SAPClient);
                map.Add("SystemPost", SystemPost);
                if (!string.IsNullOrEmpty("DataReviewProcess"))
                {
                    objLog.Debug("CENTRAL : in Meta info DataReviewProcess exists");
                    map.Add("DataReviewProcess", _dataReviewProcess);
                }
                if (!string.IsNullOrEmpty("Status"))
                {
                    objLog.Debug("CENTRAL : in Meta info Status exists");
                    map.Add("Status", _status);
                }
                // The local file is opened read-only but shares read and write access, so another
                // process holding it open does not block the upload. The stream stays open through
                // all three calls until the using block ends.
                using (FileStream fs = File.Open(FileLocalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The order is save, then set metadata, then check in. The library id passed
                    // to SaveDocument is parsed from FileDestination and must be valid Guid text.
                    CentralController.Instance.objContext.SaveDocument(FileDestination, fs, map, new Guid(UtilityFunctions.GetParentDocLibId(FileDestination)));
                    CentralController.Instance.objContext.SetDocumentMetaInfo(FileDestination, map);
                    CentralController.Instance.objContext.CheckInDocument(FileDestination);
                }
            }
            catch (BusinessException ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                FillFailedFileInCachedFile();

                throw new Exception(CentralResource.IDM_Central_Generic);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL :" + e.Message, e);
                // Any other failure is cached the same way and rethrown with its message only.
                FillFailedFileInCachedFile();

                throw new Exception(e.Message);
            }
            finally
            {
                objLog.Debug("CENTRAL: Upload Doc After Run Success.");
            }
        }

        /// <summary>
        /// To cache file which issued while uploading file to central.
        /// </summary>
        private void FillFailedFileInCachedFile()
        {
            // Writes the pending upload's metadata and local path to XML through
            // CachedDataFileUpload.WriteXml, so the upload can be repeated later.
            objLog.Debug("CENTRAL: Exception occured while uploading file on central ~ Caching is in progress");
            CachedDataFileUpload objCachedDataFileUpload = null;
            objCachedDataFileUpload = new CachedDataFileUpload();

            objCachedDataFileUpload.DataReviewProcess = DataReviewProcess;
            objCachedDataFileUpload.ContentTypeName = ContentType;
            objCachedDataFileUpload.Comments = Comments;
            // The boolean flags are stored as "True" or "False" text.
            objCachedDataFileUpload.AutoPost = AutoPost.ToString();
            objCachedDataFileUpload.FileDestination = FileDestination;
            objCachedDataFileUpload.LocalDataFileName = FileLocalPath;
            objCachedDataFileUpload.Reviewer = Reviewer;
            // The cache stores the Runner field, whereas UploadDocAfterRun sends the login user
            // name.
            objCachedDataFileUpload.Runner = Runner;
            objCachedDataFileUpload.RunOnErrorTxrName = RunOnErrorTxrName;
            objCachedDataFileUpload.RunReason = RunReason;
            objCachedDataFileUpload.SAPClient = SAPClient;
            objCachedDataFileUpload.SAPSystemID = SAPSystemID;
            objCachedDataFileUpload.SheetName = SheetName;
            objCachedDataFileUpload.ShuttleFilePath = ShuttleFilePath;
            objCachedDataFileUpload.ShuttleFileVersion = ShuttleFileVersion;
            objCachedDataFileUpload.Status = Status;
            objCachedDataFileUpload.SupportingDocuments = SupportingDocuments;
            objCachedDataFileUpload.SupportingDoucmentList = SupportingDocumentsList;
            objCachedDataFileUpload.SystemPost = SystemPost.ToString();
            objCachedDataFileUpload.Title = Title;
            objCachedDataFileUpload.WriteXml();

            objLog.Debug("CENTRAL: Exception occured while uploading file on central ~ Caching is completed");
        }

        /// <summary>
        /// Check out is important as version chages on SS 7.3 as soon as file is checked out.
        /// Required to read info incase file is not checked out. 
        /// </summary>
        /// <returns></returns>
        public bool IsFileCheckedOutByUser()
        {
            try
            {
                // Calls the inherited overload with the current FileName and wraps any failure.
                return IsFileCheckedOutByUser(this.FileName);
            }
            catch (System.Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }
        /// <summary>
        /// Clones TxDataFileDoc using MemberwiseClone
        /// </summary>
        /// <returns>TxDataFileDoc Object</returns>
        public TxDataFileDoc Clone()
        {
            try
            {
                // The copy is shallow. The strings are immutable, but _fileActions and
                // _userRolesOnFile are the same objects in both copies, so GetGrantedAction on one
                // changes the flags seen by the other.
                return (TxDataFileDoc)this.MemberwiseClone();
            }
            catch (System.Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }
        private bool CheckRunOnError(ShuttleFileDoc pobjShuttleFileDoc)
        {
            try
            {
                // Returns true when the site allows runs on errors, or when the shuttle file's
                // name is not recorded in RunOnErrorTxrName.
                objLog.Debug("CENTRAL:  Check run on error from server and from metadata Started.");
                string strRunOnErrorTxrName = RunOnErrorTxrName;
                string strFileName = pobjShuttleFileDoc.FileName;

                bool blnCanRunOnError = false;
                bool blnRunOnErrorAllowed = false;

                // A missing or unparsable preference counts as false, which leads to the list
                // check.
                bool.TryParse(SitePreference.GetPreference("GenRunTransactionScriptswitherrors"), out blnRunOnErrorAllowed);
                if (blnRunOnErrorAllowed)
                {
                    objLog.Debug("CENTRAL: runonerrors is allowed from server .");
                    blnCanRunOnError = true;
                }
                else if (!strRunOnErrorTxrName.Contains(strFileName + ";"))
                {
                    blnCanRunOnError = true;
                }
                objLog.Debug("CENTRAL:  Check run on error from server and from metadata Success. returns " + blnCanRunOnError);
                return blnCanRunOnError;
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }
        #endregion
        #endregion Public Members

        #region Private Members

        /// <summary>
        /// Collects the document properties as a name value collection
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, object> GetDocumentMetaInfo()
        {
            Dictionary<string, object> objValues = new Dictionary<string, object>();

            try
            {
                // The keys match the property names used by the other writers. "Description" comes
                // from FileDescription, and "DataReviewProcess" comes from
                // DataReviewProcessforO365.
                objValues.Add("Title", Title);
                objValues.Add("LinkFileName", Path.GetFileName(FileName));
                objValues.Add("TCode", SAPObject);
                objValues.Add("Comments", Comments);
                // UniqueID is added as a Guid object, not as text.
                objValues.Add(DocLib.MetaInfoColumns.Guid, UniqueID);
                objValues.Add("ContentType", "DataFileDoc");
                objValues.Add("Url", FileDestination);
                objValues.Add("TaskDueDate", DueDate);
                objValues.Add("SupportingDocumentsList", SupportingDocumentsList);
                objValues.Add("SupportingDocuments", SupportingDocuments);
                objValues.Add("Reviewer", Reviewer);
                objValues.Add("RunOnErrorTxrName", RunOnErrorTxrName);
                objValues.Add("ShuttleFilePath", ShuttleFilePath);
                objValues.Add("ShuttleFileVersion", ShuttleFileVersion);
                objValues.Add("AutoPost", AutoPost);
                objValues.Add("SAPSystemID", SAPSystemID);
                objValues.Add("SAPClient", SAPClient);
                objValues.Add("SystemPost", SystemPost);
                objValues.Add("SheetName", SheetName);
                objValues.Add("RunReason", RunReason);
                objValues.Add("Description", FileDescription);
                objValues.Add("DataReviewProcess", DataReviewProcessforO365);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL :" + e.Message, e);
                // As in UploadDoc, only the message survives in the rethrown exception.
                throw new Exception(e.Message);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return objValues;
        }

        /// <summary>
        /// Uploads the file at FileName to FileDestination with the values from
        /// GetDocumentMetaInfo. Failures are logged and rethrown to the caller.
        /// </summary>
        public override void UploadDoconOffice365()
        {
            FileStream _objOfficeFileStream = null;

              try
            {
                // The metadata is gathered before the file is opened. A failure here never leaves
                // a stream to close.
                Dictionary<string, object> objValues = GetDocumentMetaInfo();
                 // FileName must be a local path here. The stream shares read and write access so
                 // that another open handle does not block reading.
                 _objOfficeFileStream = new FileStream(FileName.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // The target library id is parsed from FileDestination. Malformed id text raises
                // FormatException, which is wrapped in BubbleUiException11.
                CentralController.Instance.objContext.UploadDocument(FileDestination.ToString(),
                      _objOfficeFileStream, objValues, new Guid(UtilityFunctions.GetParentDocLibId(FileDestination.ToString())));
                _objOfficeFileStream.Close();
              
               
            }
            catch (System.Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
            finally
            {
                // The stream is also closed when the upload throws. After the Close on the success
                // path, this second Close has no further effect.
                if (_objOfficeFileStream != null)
                {
                    _objOfficeFileStream.Close();
                }
            }
        }

        #endregion Private Members
    }
}
