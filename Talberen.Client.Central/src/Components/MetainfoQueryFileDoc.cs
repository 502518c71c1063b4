/*
 * Holds the metadata of a query script in the site's query scripts library and turns it into the
 * forms the upload and listing code consume. A new instance starts with empty strings, version
 * "V1.0", an undefined usage level and a creator taken from the logged-in user name, and the
 * constructor points the inherited parent library at the QueryFiles library of the current site.
 * UploadDoc writes the metadata into the properties dictionary of the item found at
 * FileDestination. UploadDoconOffice365 streams the local file to FileDestination with the
 * dictionary built by GetDocumentMetaInfo, and GetFileMetaInfo returns much the same values as a
 * one-row DataTable. All of these read FileName and FileDestination from the base document, and
 * the two upload methods build a Uri, a Guid or a FileStream from them, so they throw when those
 * values are empty.
 */
using System;
using System.Data;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;
using log4net;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using Talberen.Client.Central.Components;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Stores meta information for query files
    /// </summary>
    public class MetainfoQueryFileDoc : Document
    {
        private string _comments = string.Empty; //Meta Info Value
        private string _dueDate = string.Empty; //Meta Info Value
        private string _reviewer = string.Empty; //Meta Info Value
        private string _lastModified = string.Empty; //Meta Info Value
        private string _approvalDate = string.Empty; //Meta Info Value
        /// <summary>
        /// Field initializers run before the constructor body, so the user name is read from the
        /// controller's login details at construction time; if those details are not yet set,
        /// creating the object throws.
        /// </summary>
        private string _createdBy = CentralController.Instance.objLoginDetails.UserName;
        private string _taskLink = string.Empty; //Meta Info Value
        private string _version = "V1.0"; //Meta Info Value
        private string _title = string.Empty; //Meta Info Value
        private string _supportingDocuments = string.Empty;
        private string _supportingDocumentsList = string.Empty;
        private string _dataTemplatePath = string.Empty; //Meta Info Value
        private string _dataTemplateVersion = string.Empty; //Meta Info Value
        private string _localPath = string.Empty;
        private string _filePath = string.Empty;
        private string _dataSource = string.Empty;
        /// <summary>
        /// Stays NotDefined until a caller sets it; UploadDoc and GetDocumentMetaInfo write it out
        /// by its enum name through ToString.
        /// </summary>
        private EnuQuerySystemUsageLevel _systemUsageLevel = EnuQuerySystemUsageLevel.NotDefined;
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This constructor initializes new instance of the class
        /// </summary>
        public MetainfoQueryFileDoc()
        {
            // The title is the one DocLib gives to EnuFileType.QueryFile, but this URL is built
            // from SiteURL with a trailing slash rather than from the application URL DocLib uses.
            ParentLib.Title = "QUERY scripts";
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "QueryFiles/");
        } 

        /// <summary>
        /// Written out under the DataSourceName column in all three metadata methods.
        /// </summary>
        public string DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// Comments column
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// DueDate column
        /// </summary>
        public string DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }

        /// <summary>
        /// Reviewer column
        /// </summary>
        public string Reviewer
        {
            get { return _reviewer; }
            set { _reviewer = value; }
        }

        /// <summary>
        /// LastModified
        /// </summary>
        public string LastModified
        {
            get { return _lastModified; }
            set { _lastModified = value; }
        }

        /// <summary>
        /// Approval date
        /// </summary>
        public string ApprovalDate
        {
            get { return _approvalDate; }
            set { _approvalDate = value; }
        }

        /// <summary>
        /// Created by
        /// </summary>
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        /// <summary>
        /// TaskLink
        /// </summary>
        public string TaskLink
        {
            get { return _taskLink; }
            set { _taskLink = value; }
        }

        /// <summary>
        /// Version
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// SupportingDocuments
        /// </summary>
        public string SupportingDocuments
        {
            get { return _supportingDocuments; }
            set { _supportingDocuments = value; }
        }

        /// <summary>
        /// SupportingDocumentsList
        /// </summary>
        public string SupportingDocumentsList
        {
            get { return _supportingDocumentsList; }
            set { _supportingDocumentsList = value; }
        }

        /// <summary>
        /// DataTemplatePath
        /// </summary>
        public string DataTemplatePath
        {
            // UploadDoc stores this value under the DataTemplatePath column, while GetFileMetaInfo
            // and GetDocumentMetaInfo store the same value under QueryTemplatePath.
            get { return _dataTemplatePath; }
            set { _dataTemplatePath = value; }
        }

        /// <summary>
        /// DataTemplateVersion
        /// </summary>
        public string DataTemplateVersion
        {
            // Follows the same split as DataTemplatePath: DataTemplateVersion in UploadDoc,
            // QueryTemplateVersion in the other two metadata methods.
            get { return _dataTemplateVersion; }
            set { _dataTemplateVersion = value; }
        }

        public string LocalPath
        {
            get
            {
                return _localPath;
            }

            set
            {
                _localPath = value;
            }
        }

        public string FilePath
        {
            get
            {
                return _filePath;
            }

            set
            {
                _filePath = value;
            }
        }

        /// <summary>
        /// File System usage propertyl
        /// </summary>
        public EnuQuerySystemUsageLevel SystemUsageLevel
        {
            get { return _systemUsageLevel; }
            set { _systemUsageLevel = value; }
        }


        /// <summary>
        /// This method publishes the document and sets the after publish step to open local document again.
        /// </summary>
        /// <returns>Step to do after file is getting downloaded from the server.</returns>
        public override Document.EnuStepToDoAfterPublish Publish()
        {
            objLog.Debug("CENTRAL:Inside  Publish ");
            // No server call is made here; the only effect is the returned step, which tells the
            // caller to keep the local file open after publishing.
            return Document.EnuStepToDoAfterPublish.KeepLocalFileOpen;
        }


        /// <summary>
        /// This method prepares the properties of the current document.
        /// </summary>
        /// <exception cref="BubbleUiException11">BubbleUiException11</exception>
        public override void UploadDoc()
        {

            ICentralContext objContext = CentralController.Instance.CentralContext;
            objLog.Debug("CENTRAL: Upload Document Started");
            System.Collections.Generic.Dictionary<string, object> objProp = null;
            string strCheckedInValue = "1";
            try
            {
                string strUrl = FileDestination;
                IItem objDocument;
                // The Uri constructor throws for an empty or relative destination, and that error
                // reaches the general catch below rather than the BusinessException one.
                objDocument = objContext.GetDocumentProperties(new Uri(strUrl));
                objProp = objDocument.Properties;
                // Both branches are followed by the Clear below, so an existing record and a new
                // one end up with the same freshly built set of values and nothing read from the
                // server is kept.
                if (objProp.Count > 1)
                {
                    //Document existing record
                    objProp.Clear();
                }
                else
                {
                    // New  Record
                }
                objProp.Clear();
                objProp.Add(DocLib.MetaInfoColumns.Vti_title, Title); //Dropdown on Assemble UI
                objProp.Add(DocLib.MetaInfoColumns.Title, Title);
                objProp.Add(DocLib.MetaInfoColumns.LinkFileName, Path.GetFileName(this.FileName));
                objProp.Add(DocLib.MetaInfoColumns.Reviewer, Reviewer);
                // ApprovalDate is always written as an empty string, whatever the ApprovalDate
                // property holds.
                objProp.Add(DocLib.MetaInfoColumns.ApprovalDate, string.Empty);
                objProp.Add(DocLib.MetaInfoColumns.TaskDueDate, DueDate);
                objProp.Add(DocLib.MetaInfoColumns.Comments, Comments);
                objProp.Add(DocLib.MetaInfoColumns.SupportingDocumentsList, SupportingDocumentsList);
                objProp.Add(DocLib.MetaInfoColumns.SupportingDocuments, SupportingDocuments);
                objProp.Add(DocLib.MetaInfoColumns.DataTemplatePath, DataTemplatePath);
                objProp.Add(DocLib.MetaInfoColumns.DataTemplateVersion, DataTemplateVersion);
                objProp.Add(DocLib.MetaInfoColumns.SystemUsageLevel, SystemUsageLevel.ToString());
                objProp.Add(DocLib.MetaInfoColumns.ContentType, DocLib.ContentTypes.MetaInfoQueryFileDoc);
                // The content type name and its id are written as a pair, both taken from DocLib's
                // constants for the query meta-info document.
                objProp.Add(DocLib.MetaInfoColumns.ContentTypeId, DocLib.ContentTypeIDs.MetaInfoQueryFileDoc);
                objProp.Add(DocLib.MetaInfoColumns.Description, FileDescription);
                objProp.Add(DocLib.MetaInfoColumns.DataSourceName, DataSource);
            }
            catch (BusinessException e)
            {
                objLog.Error("CENTRAL: " + e.Message, e);
                // Business errors are reported with the resource message for document properties,
                // with the original exception kept as the inner one.
                throw new BubbleUiException11(CentralResource.IDM_Document_Properties, e);
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL :" + e.Message, e);
                // Any other error is rethrown as a new Exception that carries only the message
                // text, without the original as its inner exception.
                throw new Exception(e.Message);
            }
            finally
            {
                objLog.Debug("CENTRAL: Upload Document Success");
            }
        }
        
        /// <summary>
        /// This method uploads the current document.
        /// </summary>
        public override void UploadDoconOffice365()
        {
            // Uploads the local file to FileDestination with the metadata from
            // GetDocumentMetaInfo. The target library id is parsed from the destination URL. All
            // failures, including a parsed id that is not a GUID, are logged and rethrown.
            FileStream fileStream = null;
            try
            {
                // The metadata dictionary is built before the file is opened, so a failure while
                // building it is raised before any file handle exists.
                Dictionary<string, object> dictionary = this.GetDocumentMetaInfo();
                // The file is opened for reading only and shares reading and writing, so another
                // process may hold it open while it is uploaded.
                using (fileStream = new FileStream(this.FileName.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The using block closes the stream whether the upload returns or throws, and
                    // the catch below then wraps the error.
                    CentralController.Instance.objContext.UploadDocument(this.FileDestination.ToString(), fileStream, dictionary, new Guid(UtilityFunctions.GetParentDocLibId(this.FileDestination.ToString())));
                }
            }
            catch (Exception Err)
            {
                objLog.Error("CENTRAL: " + Err.Message, Err);
                throw new BubbleUiException11(Err.Message, Err);
            }
            finally
            {

            }
        }

        /// <summary>
        /// This method gets the meta information for current document.
        /// </summary>
        /// <exception cref="Exception">Exception</exception>
        public DataTable GetFileMetaInfo()
        {
            objLog.Debug("CENTRAL: Get meta info Started");

            DataTable objDt = null;
            try
            {
                // The name has no extension, so GetFileNameWithoutExtension returns it unchanged
                // and the table is named "ShuttleFiles_MetaInfro".
                objDt = new DataTable(Path.GetFileNameWithoutExtension("ShuttleFiles_MetaInfro"));
                // All fourteen columns are strings; the Comments column is added but never filled
                // below, so in the returned row it holds DBNull.
                objDt.Columns.Add(DocLib.MetaInfoColumns.Title, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.Vti_title, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.LinkFileName, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.ApprovalDate, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.Comments, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.ContentType, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.Url, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.SupportingDocumentsList, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.SupportingDocuments, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.QueryTemplatePath, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.QueryTemplateVersion, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.SystemUsageLevel, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.DataSourceName, Type.GetType("System.String"));
                objDt.Columns.Add(DocLib.MetaInfoColumns.Guid, Type.GetType("System.String"));
                DataRow objDr = objDt.NewRow();
                objDr[DocLib.MetaInfoColumns.Title] = Title;
                objDr[DocLib.MetaInfoColumns.Vti_title] = Title;
                objDr[DocLib.MetaInfoColumns.LinkFileName] = Path.GetFileName(this.FileName);
                objDr[DocLib.MetaInfoColumns.ApprovalDate] = string.Empty;
                // The enum value is assigned to a string column, and the DataTable converts it
                // when the row is stored.
                objDr[DocLib.MetaInfoColumns.SystemUsageLevel] = SystemUsageLevel;
                objDr[DocLib.MetaInfoColumns.SupportingDocumentsList] = SupportingDocumentsList;
                objDr[DocLib.MetaInfoColumns.SupportingDocuments] = SupportingDocuments;
                // The query template columns take the values of DataTemplatePath and
                // DataTemplateVersion.
                objDr[DocLib.MetaInfoColumns.QueryTemplatePath] = DataTemplatePath;
                objDr[DocLib.MetaInfoColumns.QueryTemplateVersion] = DataTemplateVersion;
                objDr[DocLib.MetaInfoColumns.ContentType] = DocLib.ContentTypes.MetaInfoQueryFileDoc;
                objDr[DocLib.MetaInfoColumns.Url] = this.FileDestination;
                objDr[DocLib.MetaInfoColumns.DataSourceName] = DataSource;
                // The id is stored as a string here, while GetDocumentMetaInfo stores the UniqueID
                // value itself.
                objDr[DocLib.MetaInfoColumns.Guid] = this.UniqueID.ToString();
                objDt.Rows.Add(objDr);
                objDr = null;
            }
            catch (Exception e)
            {
                objLog.Error("CENTRAL :" + e.Message, e);
                // As in UploadDoc, only the message is passed on and the original exception is not
                // attached.
                throw new Exception(e.Message);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return objDt;
        }

        /// <summary>
        /// Builds the twelve metadata entries that UploadDoconOffice365 sends with the file. Unlike
        /// UploadDoc, it writes Url, FileId and the QueryTemplate columns, and it leaves out the
        /// reviewer, dates, comments, description and content type id. The collection initializer
        /// calls Add for each pair, so a repeated key would throw ArgumentException; every key here
        /// is distinct, because "Title" and "vti_title" differ.
        /// </summary>
        internal Dictionary<string, object> GetDocumentMetaInfo()
        {
            return new Dictionary<string, object>
            {
                { DocLib.MetaInfoColumns.Title, this.Title },
                { DocLib.MetaInfoColumns.Vti_title, this.Title },
                { DocLib.MetaInfoColumns.LinkFileName, Path.GetFileName(this.FileName) },
                { DocLib.MetaInfoColumns.ContentType, DocLib.ContentTypes.MetaInfoQueryFileDoc },
                { DocLib.MetaInfoColumns.Url, this.FileDestination }, 
                { DocLib.MetaInfoColumns.SupportingDocumentsList, this.SupportingDocumentsList },
                { DocLib.MetaInfoColumns.SupportingDocuments, this.SupportingDocuments },
                { DocLib.MetaInfoColumns.QueryTemplatePath, this.DataTemplatePath },
                { DocLib.MetaInfoColumns.QueryTemplateVersion, this.DataTemplateVersion },
                { DocLib.MetaInfoColumns.SystemUsageLevel, this.SystemUsageLevel.ToString() },
                { DocLib.MetaInfoColumns.DataSourceName, this.DataSource },
                { DocLib.MetaInfoColumns.Guid, this.UniqueID }
            };
        }
    }
}
