using System;
using System.Reflection;
using System.IO;
using Talberen.Central.Client.Common;
using Talberen.Client.Central.Utilities;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Dialogs;
using System.Collections.Generic;
using Talberen.Central.Client.Helpers;
using log4net;


namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// This is a Virtual document librart Class
    /// How to :  DocLib objShuttleFileLib = new DocLib(DocLib.EnuFileType.ShuttleFile);
    /// </summary>
    public class DocLib
    {

        /// <summary>
        /// This enumeration is enum of types of file available on server
        /// </summary>
        public enum EnuFileType
        {
            /// <summary>
            /// This represent the list of shuttle files.
            /// </summary>
            ShuttleFile = 1,
            /// <summary>
            /// This represent the list of data files.
            /// </summary>
            DataFile = 2,
            /// <summary>
            /// This represent the list of supporting files.
            /// </summary>
            SupportingFile = 4,
            /// <summary>
            /// This represent the list of template.
            /// </summary>
            Template = 8,
            /// <summary>
            /// This represents list of archive file list i.e. completed data files.
            /// </summary>
            ArchiveFile = 16,
            /// <summary>
            /// This represent the list of shuttle files that are part of multiple items list.
            /// </summary>
            MultipleFile = 32,
            /// <summary>
            /// This represent the list of query fiels
            /// </summary>
            QueryFile = 64,
            /// <summary>
            /// This represents list of query template list.
            /// </summary>
            QueryTemplate = 128,
            /// <summary>
            /// This representa query data file list.
            /// </summary>
            QueryDataFile = 256,
            /// <summary>
            /// This represents Central zip file list.
            /// </summary>
            ZipFile = 512,
            /// <summary>
            /// This represents query input file list.
            /// </summary>
            QueryInputFiles = 1024,
            /// <summary>
            /// This represents multiple query file list.
            /// </summary>
            MultipleQueryFile = 2048,
            /// <summary>
            /// This represents multiple solution package file list.
            /// </summary>
            WorkflowPackages = 4096,
        }

        /// <summary>
        /// Meta info coulmn properties
        /// </summary>
        public struct MetaInfoColumns
        {
            /// <summary>
            /// Values are the column names used when reading and writing document properties on the
            /// server, so changing a value changes which column is touched, while renaming a member
            /// does not. Several members differ from their values, for example Vti_author is
            /// "Created_x0020_By", Guid is "FileId" and ApprovalDenied is "ApprovalError"; match
            /// server data by value, not by member name.
            /// </summary>
            public const string Vti_title = "vti_title";
            public const string Title = "Title";
            public const string Vti_author = "Created_x0020_By";
            public const string LinkFileName = "LinkFileName";
            public const string TCode = "TCode";
            public const string RecordingMode = "RecordingMode";
            public const string Reviewer = "Reviewer";
            public const string ApprovalDate = "ApprovalDate";
            public const string TaskDueDate = "TaskDueDate";
            public const string Comments = "Comments";
            public const string DataReviewProcess = "DataReviewProcess";
            public const string SupportingDocumentsList = "SupportingDocumentsList";
            public const string SupportingDocuments = "SupportingDocuments";
            public const string DataTemplatePath = "DataTemplatePath";
            public const string DataTemplateVersion = "DataTemplateVersion";
            public const string ContentType = "ContentType";
            public const string ContentTypeId = "ContentTypeId";
            public static string Guid = "FileId";
            public static string AccessDenied = "AccessDenied";
            public const string MetaInfoFilePath = "MetaInfoFilePath";
            public const string MultiplralneDorDoc = "MultiplralneDorDoc";
            public const string Vti_timelastmodified = "Last_x0020_Modified";
            public const string Status = "Status";
            public const string Vti_sourcecontrolversion = "_UIVersionString";
            public const string Vti_backlinkinfo = "vti_backlinkinfo";
            public const string ShuttleFilePath = "ShuttleFilePath";
            public const string ShuttleFileVersion = "ShuttleFileVersion";
            public const string RunOnErrorTxrName = "RunOnErrorTxrName";
            public const string QueryFilePath = "QueryFilePath";
            public const string QueryFileVersion = "QueryFileVersion";
            public const string SAPSystemID = "SAPSystemID";
            public const string SAPClient = "SAPClient";
            public const string DictionaryType = "DictionaryType";
            public const string SystemUsageLevel = "SystemUsageLevel";
            public const string InputFiles = "InputFiles";
            public const string InputFilesFolderPath = "InputFilesFolderPath";
            public const string QueryTemplatePath = "QueryTemplatePath";
            public const string QueryTemplateVersion = "QueryTemplateVersion";
            public const string AutoPost = "AutoPost";
            public const string ApprovalDenied = "ApprovalError";
            public const string SystemPost = "SystemPost";
            public const string Runable = "Runable";
            public const string RunnerRequired = "RunnerRequired";
            public const string Runner = "Runner";
            public const string SheetName = "SheetName";
            public const string Url = "Url";
            public const string DataSourceName = "DataSourceName";
            public const string RunReason = "RunReason";
            public const string Vti_Description = "vti_description";
            public const string Description = "Description";
            public const string ScheduleDateTime = "ScheduleDateTime";
            public const string RunDateTime = "RunDateTime";
            public const string PublishAsWebService = "PublishAsWebService";
            public const string TablesUsed = "TablesUsed";
            public const string UniqueId = "UniqueId";
            public const string ListID = "ListID";
            public const string IsDocumentUploadType = "IsDocumentUploadType";
        }

        /// <summary>
        /// Shared by every DocLib and by the static draft methods. It stays null until
        /// InitializeCurrentInstanceDraft succeeds, and after that it always ends with a backslash
        /// because file names are appended to it by plain concatenation.
        /// </summary>
        private static string _instanceDraftFolderPath = null;
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// The default constructor leaves path and title empty and Id as Guid.Empty.
        /// </summary>
        private string _path = string.Empty;
        private string _title = string.Empty;
        private Guid _id = Guid.Empty;

        /// <summary>
        /// This is a default constructor of DocLib class.
        /// </summary>
        public DocLib()
        {
        }

        /// <summary>
        /// This is a parameterized constructor of DocLib class.
        /// </summary>
        /// <param name="pstrPath">Path of the doc library</param>
        public DocLib(string pstrPath)
        {
            // The path is stored as given, with no check that it names a library; Title and Id
            // stay empty.
            _path = pstrPath;
        }

        /// <summary>
        /// This is a parameterized constructor of DocLib class.
        /// </summary>
        /// <param name="objEnuFileType">File type</param>
        public DocLib(EnuFileType objEnuFileType)
        {
            // Reads the login details of the running controller, so this constructor can only be
            // used after login. A null ApplicationUrl makes ToString throw here, before any
            // mapping happens.
            string strSitePath = CentralController.Instance.objLoginDetails.ApplicationUrl.ToString();
            // Each category maps to a display title and a library folder under the application
            // URL. The enum values are powers of two, but a combined value such as ShuttleFile |
            // DataFile matches no case and falls to default.
            switch (objEnuFileType)
            {
                case EnuFileType.ShuttleFile:
                    _title = "TRANSACTION Scripts";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "ShuttleFiles");
                    break;
                case EnuFileType.DataFile:
                    _title = "Data Files";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "DataFiles");
                    break;
                case EnuFileType.SupportingFile:
                    _title = "Supporting Files";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "SupportingFiles");
                    break;
                // Templates live in the same library and carry the same title as data files, so a
                // DocLib built for Template cannot be told apart from one built for DataFile.
                case EnuFileType.Template:
                    _title = "Data Files";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "DataFiles");
                    break;
                case EnuFileType.ArchiveFile:
                    _title = "Completed Data Files";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "RunCompletedDataFiles");
                    break;
                case EnuFileType.MultipleFile:
                    _title = "Multiple TRANSACTION Scripts";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "MultiplralneDorFiles");
                    break;
                case EnuFileType.QueryFile:
                    _title = "QUERY scripts";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "QueryFiles");
                    break;
                case EnuFileType.QueryTemplate:
                    _title = "Query Templates";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "QueryTemplates");
                    break;
                case EnuFileType.QueryDataFile:
                    _title = "QUERY Data Files";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "QueryDataFiles");
                    break;
                case EnuFileType.ZipFile:
                    _title = "Central Zip Files";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "CENTRALZipFiles");
                    break;
                case EnuFileType.QueryInputFiles:
                    _title = "Query Input Files";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "QueryInputFiles");
                    break;
                case EnuFileType.MultipleQueryFile:
                    _title = "Multiple QUERY Scripts";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "MultipleQueryFiles");
                    break;
                case EnuFileType.WorkflowPackages:
                    _title = "Solution Packages";
                    _path = UtilityFunctions.CombineUrl(strSitePath, "SolutionPackages");
                    break;
                // An unmatched value is not an error here; Title and Path stay empty, so callers
                // that need a path should check for an empty Path.
                default:
                    break;
            }
        }

        /// <summary>
        /// Process-wide, not per instance. Setting it does not create or check the folder, and
        /// DownloadFileToDraftsFolder expects the value to end with a separator.
        /// </summary>
        public static string InstanceDraftFolderPath
        {
            get
            {
                return _instanceDraftFolderPath;
            }
            set
            {
                _instanceDraftFolderPath = value;
            }
        }

        public string Path
        {
            get
            {
                return _path;
            }
            
            set
            {
                _path = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                _title = value;
            }
        }

        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// This function display the open file dialog from web and loads the file content.
        /// </summary>
        /// <param name="pintFileTypeValue">Defines what type of files dialog has to load.</param>
        /// <param name="pstrFilterByExtension">Defines what exntions of files it should show.</param>
        /// <param name="pobjOwner">Owner of the dialog</param>
        /// <returns>The file name that is selected in open dialog.</returns>
        /// <exception cref="BubbleUiException11">BubbleUiException11</exception>
        public string ShowOpenFileDialog(int pintFileTypeValue, string pstrFilterByExtension, System.Windows.Forms.Form pobjOwner)
        {
            // Returns an empty string when the user cancels. Title, Path and Id of this instance
            // are replaced only on OK, so after a cancel they keep their earlier values.
            string strFileName = string.Empty;
            try
            {
                objLog.Debug("CENTRAL: ShowOpenFileDialog Started");
                DlgOpenFromWeb11 DlgOpenFile = new DlgOpenFromWeb11(pintFileTypeValue);
                DlgOpenFile.Owner = pobjOwner;
                DlgOpenFile.FilterByExtensions = pstrFilterByExtension;
                DlgOpenFile.LoadData();
                if (DlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // After OK this object describes the library the user picked in the dialog,
                    // which may differ from the category it was constructed for.
                    Title = DlgOpenFile.DocLib.Title;
                    Path = DlgOpenFile.DocLib.Path;
                    Id = DlgOpenFile.DocLib.Id;
                    strFileName = DlgOpenFile.FileName;
                }
                objLog.Debug("CENTRAL: Open File Dialog : Success, file name " + strFileName);
            }
            catch (ObjectDisposedException O)
            {
                // An ObjectDisposedException is logged and swallowed, so the caller gets whatever
                // file name had been captured before it. Every other exception is wrapped in
                // BubbleUiException11.
                objLog.Error("CENTRAL: " + O.Message, O);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
            return strFileName;
        }

        /// <summary>
        /// This function display the open file dialog from web and loads the file content.
        /// </summary>
        /// <param name="pintFileTypeValue">Defines what type of files dialog has to load.</param>
        /// <param name="pstrFilterByExtension">Defines what exntions of files it should show.</param>
        /// <returns>The file name that is selected in open dialog.</returns>
        /// <exception cref="BubbleUiException11">BubbleUiException11</exception>
        public string ShowOpenFileDialog(int pintFileTypeValue, string pstrFilterByExtension)
        {
            // A null owner leaves the dialog without an owner form.
            return ShowOpenFileDialog(pintFileTypeValue, pstrFilterByExtension, null);
        }

        /// <summary>
        /// This function display the open file dialog from web and loads the file content.
        /// </summary>
        /// <param name="pintFileTypeValue">Defines what type of files dialog has to load.</param>
        /// <param name="pstrFilterByExtension">Defines what exntions of files it should show.</param>
        /// <param name="pobjOwner">Owner of the dialog</param>
        /// <returns>The file name that is selected in open dialog.</returns>
        /// <exception cref="BubbleUiException11">BubbleUiException11</exception>
        public Dictionary<string, object> OpenFileDialog(int pintFileTypeValue, string pstrFilterByExtension, System.Windows.Forms.Form pobjOwner)
        {
            // Stays null when the user cancels or the dialog is disposed early, so callers must
            // null-check the result before reading keys.
            Dictionary<string, object> objTx = null;
            try
            {
                objLog.Debug("CENTRAL: ShowOpenFileDialog Started");
                string strFileName = string.Empty;
                DlgOpenFromWeb11 DlgOpenFile = new DlgOpenFromWeb11(pintFileTypeValue);
                DlgOpenFile.Owner = pobjOwner;
                DlgOpenFile.FilterByExtensions = pstrFilterByExtension;
                DlgOpenFile.LoadData();
                if (DlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Title = DlgOpenFile.DocLib.Title;
                    Path = DlgOpenFile.DocLib.Path;
                    Id = DlgOpenFile.DocLib.Id;
                    objTx = new Dictionary<string, object>();
                    // Callers read these keys by exact, case-sensitive name: FILEURL, FILEID and
                    // PARENTGUID.
                    objTx.Add("FILEURL", DlgOpenFile.FileName);
                    objTx.Add("FILEID", DlgOpenFile.FileId);
                    // The parent library id comes from parsing the selected file URL, not from the
                    // Id copied from the dialog's DocLib above.
                    objTx.Add("PARENTGUID", UtilityFunctions.GetParentDocLibId(DlgOpenFile.FileName));
                }
                objLog.Debug("CENTRAL: Open File Dialog : Success, file name " + strFileName);
            }
            catch (ObjectDisposedException O)
            {
                objLog.Error("CENTRAL: " + O.Message, O);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
            return objTx;
        }

        /// <summary>
        /// This method populate the library data
        /// </summary>
        /// <param name="pguidListID">Unique ID</param>
        public void Populate(Guid pguidListID)
        {
            // Each Populate overload sets one field and leaves the others untouched.
            _id = pguidListID;
        }

        /// <summary>
        /// This method populates the library data
        /// </summary>
        /// <param name="pstrTitle">Document library title.</param>
        public void Populate(string pstrTitle)
        {
            _title = pstrTitle;
        }

        /// <summary>
        /// Builds the URL of a category's library from CentralController.SiteURL, always ending
        /// with a slash. Example: a SiteURL of "S" or "S/" with ShuttleFile gives
        /// "S/ShuttleFiles/". A value that matches no branch, combined flags included, leaves the
        /// folder empty and yields the site URL plus one slash.
        /// </summary>
        public static string GetDocumentLibPaths(DocLib.EnuFileType penuFileType)
        {
            try
            {
                objLog.Debug("CENTRAL: GetDocumentLibPaths Started,  parameter penuFileType :" + penuFileType);
                string strDocumentLibPaths = string.Empty;
                string strDocumentLibtype = string.Empty;
                if (penuFileType == DocLib.EnuFileType.ShuttleFile)
                {
                    strDocumentLibtype = "ShuttleFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.DataFile || penuFileType == DocLib.EnuFileType.Template )
                {
                    strDocumentLibtype = "DataFiles/";
                }
                else if(penuFileType == DocLib.EnuFileType.ArchiveFile)
                {
                    strDocumentLibtype = "RunCompletedDataFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.MultipleFile)
                {
                    strDocumentLibtype = "MultiplralneDorFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.QueryFile)
                {
                    strDocumentLibtype = "QueryFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.QueryTemplate)
                {
                    strDocumentLibtype = "QueryTemplates/";
                }
                else if (penuFileType == DocLib.EnuFileType.QueryDataFile)
                {
                    strDocumentLibtype = "QueryDataFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.ZipFile)
                {
                    strDocumentLibtype = "CentralZipFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.SupportingFile)
                {
                    strDocumentLibtype = "SupportingFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.QueryInputFiles)
                {
                    strDocumentLibtype = "QueryInputFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.MultipleQueryFile)
                {
                    strDocumentLibtype = "MultipleQueryFiles/";
                }
                else if (penuFileType == DocLib.EnuFileType.WorkflowPackages)
                {
                    strDocumentLibtype = "SolutionPackages/";
                }


                // Trimming both sides keeps exactly one slash at the join, whether or not SiteURL
                // ends with one.
                strDocumentLibPaths = CentralController.Instance.SiteURL.TrimEnd('/') + '/' + strDocumentLibtype.TrimStart('/');

                objLog.Debug("CENTRAL:GetDocumentLibPaths Success");
                return strDocumentLibPaths;
            }
            catch (BusinessException Ex)
            {
                // Business errors are shown with the generic resource text, while other errors
                // carry their own message into BubbleUiException11.
                objLog.Error("CENTRAL: " + Ex.Message, Ex);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, Ex);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(e.Message, e);
            }
        }

        /// <summary>
        /// This method deletes the current document object from drafts folder.
        /// </summary>
        public static void DeleteCurrentInstanceDraft()
        {
            // Removes the whole draft folder with everything in it. Failures are logged and not
            // rethrown, including a null path when the folder was never initialized and files that
            // are still locked. The stored path is not cleared afterwards.
            objLog.Debug("CENTRAL: DeleteCurrentInstanceDraft Started");
            try
            {
                Directory.Delete(_instanceDraftFolderPath, true);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL :" + e.Message, e);
            }
            objLog.Debug("CENTRAL:DeleteCurrentInstanceDraft Success");
        }

        /// <summary>
        /// This method create the draft folder location.
        /// </summary>
        /// <param name="pstrAppDataPath">Draft folder path</param>
        /// <exception cref="BubbleUiException11">BubbleUiException11</exception>
        public static void InitializeCurrentInstanceDraft(string pstrAppDataPath)
        {
            try
            {
                objLog.Debug("CENTRAL: InitializeCurrentInstanceDraft Started");
                // Layout is <pstrAppDataPath>\ralneDorDrafts\<ticks>, so each initialization gets
                // its own subfolder under one shared drafts root. Two calls in the same tick land
                // in the same folder, because CreateDirectory does not fail when the folder
                // already exists.
                string strInstanceELogMArcoFolderPath = System.IO.Path.Combine(pstrAppDataPath, "ralneDorDrafts");
                strInstanceELogMArcoFolderPath = System.IO.Path.Combine(strInstanceELogMArcoFolderPath, DateTime.Now.Ticks.ToString());
                Directory.CreateDirectory(strInstanceELogMArcoFolderPath);
                // The field is assigned only after CreateDirectory succeeds, so a failure leaves
                // the previous path in place.
                _instanceDraftFolderPath = strInstanceELogMArcoFolderPath + "\\";
                objLog.Debug("CENTRAL: InitializeCurrentInstanceDraft Success");
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new Talberen.Client.Central.Utilities.BubbleUiException11(e.Message, e);
            }
        }

        /// <summary>
        /// This method download the file to drafts folder.
        /// </summary>
        /// <param name="pstrFileName">File name</param>
        /// <returns>Draft folder location</returns>
        /// <exception cref="BubbleUiException11">BubbleUiException11</exception>
        public static string DownloadFileToDraftsFolder(string pstrFileName)
        {
            objLog.Debug("CENTRAL: DownloadFileToDraftsFolder Started");
            IFile objCurrentfile = null;
            if(UtilityFunctions.IsServerFile(pstrFileName))
                if (UtilityFunctions.IsFileOfCurrentSite(pstrFileName, DocLib.EnuFileType.ShuttleFile))
                {
                    try
                    {
                        try
                        {
                            // Only the file name is kept. Two server files with the same name from
                            // different folders therefore map to the same draft file, and the
                            // later download replaces the earlier one.
                            string strDestFolder = _instanceDraftFolderPath + System.IO.Path.GetFileName(pstrFileName);

                            //Fix: TrackId: 642 In use case where save and download files have same name it throws an exception as file already exists
                            if (File.Exists(strDestFolder))
                            {
                                File.Delete(strDestFolder);
                            }


                            // new Uri throws on a string that is not an absolute URI; that is
                            // caught below and reported as a failed download.
                            objCurrentfile = CentralController.Instance.CentralContext.GetDocument(new Uri(pstrFileName));
                            if (objCurrentfile != null)
                            {
                                using (FileStream dest = File.Create(strDestFolder))
                                {
                                    objCurrentfile.FileStream.CopyTo(dest);
                                }
                            }
                            // The parameter is reused as the result, so from here on it holds the
                            // local draft path instead of the server URL.
                            pstrFileName = strDestFolder;
                        }
                        catch (Exception e)
                        {
                            objLog.Error("CENTRAL :" + e.Message, e);
                            // On failure the message still shows the server URL, because the
                            // parameter is reassigned only after the copy.
                            throw new BubbleUiException11(string.Format(CentralResource.IDM_FileNotDownloaded, pstrFileName), e);
                        }
                    }
                    finally
                    {
                        // Only the local reference is dropped here; the server stream is not
                        // disposed in this method.
                        objCurrentfile = null;
                    }

                }
                else
                {
                    objLog.Error("CENTRAL : File doe snot belong to current site");
                    throw new BubbleUiException11(string.Format(CentralResource.IDM_FileNotDownloaded, pstrFileName));
                }
            objLog.Debug("CENTRAL: DownloadFileToDraftsFolder Success pstrFileName" + pstrFileName);
            return pstrFileName;
        }


        /// <summary>
        /// This method gets the content stream of a server file.
        /// </summary>
        /// <param name="pstrFileName">File url</param>
        /// <returns>File content stream, or null</returns>
        /// <exception cref="BubbleUiException11">BubbleUiException11</exception>
        public static Stream GetFileForMultipleScrips(string pstrFileName)
        {
            objLog.Debug("CENTRAL: DownloadFileToDraftsFolder Started");
            IFile objCurrentfile = null;
            Stream stream = null;
            if (UtilityFunctions.IsServerFile(pstrFileName))
            {
                try
                {                 
                    objCurrentfile = CentralController.Instance.CentralContext.GetDocument(new Uri(pstrFileName));
                    if (objCurrentfile != null)
                    {
                        stream = objCurrentfile.FileStream;
                    }
                }
                catch (Exception e)
                {
                    objLog.Error("CENTRAL :" + e.Message, e);
                    throw new BubbleUiException11(string.Format(CentralResource.IDM_FileNotDownloaded, pstrFileName), e);
                }
            }
            objLog.Debug("CENTRAL: DownloadFileToDraftsFolder Success pstrFileName" + pstrFileName);
            return stream;
        }

        /// <summary>
        /// This structure defines the avalible doc library content types.
        /// </summary>
        public struct ContentTypes
        {
            /// <summary>
            /// Shuttle file content type.
            /// </summary>
            public const string ShuttleFileDoc = "ShuttleFileDoc";
            /// <summary>
            /// Data file doc type.
            /// </summary>
            public const string DataFileDoc = "DataFileDoc";
            /// <summary>
            /// meta info shuttle file doc.
            /// </summary>
            public const string MetaInfoShuttleFileDoc = "MetaInfoShuttleFileDoc";
            /// <summary>
            /// query file doc type.
            /// </summary>
            public const string MetaInfoQueryFileDoc = "MetaInfoQueryFileDoc";
            /// <summary>
            /// Data template file doc type.
            /// </summary>
            public const string DataTemplateDoc = "DataTemplateDoc";
            /// <summary>
            /// Multile shuttle file doc type.
            /// </summary>
            public const string MultiplralneDorDoc = "MultiplralneDorDoc";
            /// <summary>
            /// Multiple query file type.
            /// </summary>
            public const string MultipleQueryDoc = "MultipleQueryDoc";
            /// <summary>
            /// Query file type.
            /// </summary>
            public const string QueryFileDoc = "QueryFileDoc";
            /// <summary>
            /// data dictionary file type.
            /// </summary>
            public const string DataDictionaryDoc = "DataDictionaryDoc";
            /// <summary>
            /// query input file type.
            /// </summary>
            public const string QueryInputDoc = "QueryInputDoc";
            /// <summary>
            /// query main file type.
            /// </summary>
            public const string QueryTemplateDoc = "QueryTemplateDoc";

            public const string CompletedDataFileDoc = "CompletedDataFileDoc";
            /// <summary>
            ///Solution packge doc type
            /// </summary>
            public const string WorkflowFileDoc = "WorkflowFileDoc";
            /// <summary>
            /// The member name differs from its value; server data carries "SupportingFileDoc".
            /// </summary>
            public const string SupportingDocuments = "SupportingFileDoc";       
        }

        /// <summary>
        /// This structure defines the avalible doc library content type id.
        /// </summary>
        internal struct ContentTypeIDs
        {
            /// <summary>
            /// Content type ids, one per ContentTypes member of the same name.
            /// MetainfoQueryFileDoc.UploadDoc writes the id next to the matching ContentType value,
            /// so the two must stay paired. CompletedDataFileDoc, WorkflowFileDoc and
            /// SupportingDocuments have no id here.
            /// </summary>
            internal const string DataFileDoc = "0x0101005925722AF397436E80A261E55958AAEE00A9F5F78C250B414F817495974817ABB900B48FD5D8BC2E4C7DB4AE499439C88464";
            internal const string DataTemplateDoc = "0x0101005925722AF397436E80A261E55958AAEE00A9F5F78C250B414F817495974817ABB9";
            internal const string ShuttleFileDoc = "0x0101005925722AF397436E80A261E55958AAEE00D78164F893844A9190547B233052798B00D6194D704D5C40E1B1AA196FBCA5BADC";
            internal const string MetaInfoQueryFileDoc = "0x0101005925722AF397436E80A261E55958AAEE00B34D860C8D664A2E85F426D8A70FC17500B3BFE4D978FC49EA87BBC7FA1011AFCC";
            internal const string MetaInfoShuttleFileDoc = "0x0101005925722AF397436E80A261E55958AAEE00D78164F893844A9190547B233052798B005562FA9E9A6E476187A2EF2877915EDA";
            internal const string MultipleQueryDoc = "0x010100CAA088D93E0543E8BC7D6DAB04F7AE43";
            internal const string MultiplralneDorDoc = "0x010100E1C129CE368B4C6088EFB00D993BDE80";
            internal const string DataDictionaryDoc = "0x0101005925722AF397436E80A261E55958AAEE00E089F020A08F4B64AE5486B06E74CB9E";
            internal const string QueryInputDoc = "0x0101008D8059B133CE4F35BCC0463DF3BF2BB5";
            internal const string QueryTemplateDoc = "0x0101005925722AF397436E80A261E55958AAEE00169C53FACDEE48D5B7349F44564DDB7C";
            internal const string QueryFileDoc = "0x0101005925722AF397436E80A261E55958AAEE00B34D860C8D664A2E85F426D8A70FC17500FB879C1E097943CC84E0ECE0C488281D";
        }
    }
}
