/*
 * Represents a query template in the QueryTemplates library and carries its title, version,
 * creator, and the path and version of the query that uses it. Open loads these values from the
 * server's property bag for the given FILEURL. UploadDoconOffice365 sends the local file back with
 * metadata that GetDocumentMetaInfo builds from the same fields. GetFileMetaInfo returns that
 * metadata as a one-row table. Publish calls UploadDoc, which only writes log lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Talberen.Client.Central.Utilities;
using log4net;
using System.Reflection;

namespace Talberen.Client.Central.Components
{
    public class QsTemplateDoc11 : Document
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region Attributes
        string _createdBy = string.Empty;
        /// <summary>
        /// Holds V1.0 until Open finds a non-null _UIVersionString property on the server document.
        /// </summary>
        string _version = "V1.0";
        string _title = string.Empty;
        string _filePath = string.Empty;
        string _queryFilePath = string.Empty;
        string _queryFileVersion = string.Empty;
        #endregion

        #region Construction Destruction

        /// <summary>
        /// Constructor of QS_TemplateDoc
        /// </summary>
        public QsTemplateDoc11()
        {
            ParentLib.Title = "Query Templates";
            // SiteURL is joined by plain concatenation, so it needs its own trailing slash for the
            // path to name the QueryTemplates folder.
            ParentLib.Path = CentralController.Instance.SiteURL + "QueryTemplates/";
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// User who created the Query Template
        /// </summary>
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        /// <summary>
        /// Version of Query Template which used to referred by Queries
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
        /// Files path
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Query File Path where this template is being used
        /// </summary>
        public string QueryFilePath
        {
            get { return _queryFilePath; }
            set { _queryFilePath = value; }
        }

        /// <summary>
        /// Version of the Query wher this template is being used
        /// </summary>
        public string QueryFileVersion
        {
            get { return _queryFileVersion; }
            set { _queryFileVersion = value; }
        }
        #endregion

        #region Member Functions

        /// <summary>
        /// Function that would upload the file to given Server URl
        /// </summary>
        public override Document.EnuStepToDoAfterPublish Publish()
        {
            UploadDoc();
            return EnuStepToDoAfterPublish.None;
        }

        /// <summary>
        /// Upload Document - Not in USE
        /// </summary>
        public override void UploadDoc()
        {
            objLog.Debug("CENTRAL: Upload Document Started");
            objLog.Debug("CENTRAL: Upload Document Success");

        }

        /// <summary>
        /// Retrieves the meta data of Query template/QueryFilePath
        /// </summary>
        /// <returns>DataTable with MetaInfo</returns>
        public DataTable GetFileMetaInfo()
        {
            objLog.Debug("CENTRAL: Get meta info Started");

            DataTable dt = null;
            try
            {
                // The table is named QueryTemplates and holds a single row built from this
                // instance's fields, so it reflects whatever Open or the setters last stored.
                dt = new DataTable(Path.GetFileNameWithoutExtension("QueryTemplates"));
                dt.Columns.Add("Title", Type.GetType("System.String"));
                dt.Columns.Add("vti_title", Type.GetType("System.String"));
                dt.Columns.Add("QueryFilePath", Type.GetType("System.String"));
                dt.Columns.Add("QueryFileVersion", Type.GetType("System.String"));
                dt.Columns.Add("ContentType", Type.GetType("System.String"));
                dt.Columns.Add("Url", Type.GetType("System.String"));
                dt.Columns.Add("Status", Type.GetType("System.String"));
                dt.Columns.Add(DocLib.MetaInfoColumns.Guid, Type.GetType("System.String"));
                DataRow r = dt.NewRow();
                r["Title"] = Title;
                r["vti_title"] = Title;
                r["QueryFilePath"] = QueryFilePath;
                r["QueryFileVersion"] = QueryFileVersion;
                r["ContentType"] = "QueryTemplateDoc";
                // FileDestination and UniqueID come from the Document base. The Guid column stores
                // UniqueID as text.
                r["Url"] = FileDestination;
                r["Status"] = "Query Template";
                r[DocLib.MetaInfoColumns.Guid] = UniqueID.ToString();
                dt.Rows.Add(r);
            }
            catch (Exception exception)
            {
                objLog.Error("CENTRAL: " + exception.Message, exception);
                throw new BubbleUiException11(exception.Message, exception);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return dt;

        }

        /// <summary>
        /// Function that performs actions after Open event of document.
        /// Currently retrieves meta data and sets that to current instance variables
        /// </summary>
        /// <param name="fileProperties">File properties with FILEURL, PARENTGUID and FILEID</param>
        public override void Open(Dictionary<string, object> fileProperties)
        {
            object objFileName, objFileId, objParentGuid;
            objFileName = string.Empty;
            objFileId = string.Empty;
            objParentGuid = string.Empty;

            // TryGetValue sets the out value to null when a key is missing. Without FILEID,
            // objFileId is therefore null, and the lookup below goes by URL.
            fileProperties.TryGetValue("FILEURL", out objFileName);
            fileProperties.TryGetValue("PARENTGUID", out objParentGuid);
            fileProperties.TryGetValue("FILEID", out objFileId);
            // The indexer requires FILEURL. Unlike the other keys, a missing FILEURL throws here,
            // before the try block, and the error reaches the caller.
            objFileName = fileProperties["FILEURL"].ToString();

            this.FileName = objFileName.ToString();
            this.FilePath = objFileName.ToString();
            
            Talberen.Central.Client.Common.IFile centralDocument = null;
            string strExtension = Path.GetExtension(this.FileName);

            objLog.Debug("CENTRAL: open Started. parameters pstrFileName: " + this.FileName);

            // Only a server file belonging to the current site is read. For any other path the
            // fields keep their current values, and only the start and success messages are
            // logged.
            if (UtilityFunctions.IsServerFile(this.FileName))
            {
                Dictionary<string, Object> webPartPropertyBag = null; ;
                try
                {
                    if (UtilityFunctions.IsFileOfCurrentSite(this.FileName, DocLib.EnuFileType.QueryTemplate))
                    {

                        if (objFileId == null)
                        {
                            centralDocument = CentralController.Instance.CentralContext.GetDocument(new Uri(this.FileName));
                            webPartPropertyBag = centralDocument.DocumentProps;
                        }
                        else
                        {
                            // When a FILEID is present, the document is fetched by the parent
                            // library GUID and the file GUID. A missing PARENTGUID, or text that
                            // is not a GUID, throws here and is handled by the catch below.
                            centralDocument = CentralController.Instance.CentralContext.GetDocument(new Guid(objParentGuid.ToString()), new Guid(objFileId.ToString()));
                            if (centralDocument != null)
                            {
                                webPartPropertyBag = centralDocument.DocumentProps;
                            }
                        }

                        if (webPartPropertyBag == null)
                        {
                            objLog.Debug("CENTRAL : Document properties null");
                            // Returning here skips the success log line at the end.
                            return;
                        }
                        
                        // A bag with one property or none is treated as carrying no metadata, and
                        // every field is left unchanged.
                        if (webPartPropertyBag.Count > 1)
                        {

                            if (webPartPropertyBag.ContainsKey("Created_x0020_By"))
                            {
                                if (webPartPropertyBag["Created_x0020_By"] != null)
                                {
                                    _createdBy = UtilityFunctions.RemoveEscSeqs(webPartPropertyBag["Created_x0020_By"].ToString());
                                }
                            }

                            if (webPartPropertyBag.ContainsKey(DocLib.MetaInfoColumns.Guid))
                            {
                                if (webPartPropertyBag[DocLib.MetaInfoColumns.Guid] != null)
                                {
                                    UniqueID = new Guid(webPartPropertyBag[DocLib.MetaInfoColumns.Guid].ToString());
                                }

                            }
                            string strStatus = string.Empty;
                            if (webPartPropertyBag.ContainsKey("Status"))
                            {
                                if (webPartPropertyBag["Status"] != null)
                                {
                                    strStatus = webPartPropertyBag["Status"].ToString();
                                    // Spaces are removed, so for example Query Template becomes
                                    // QueryTemplate.
                                    strStatus = strStatus.Replace(" ", string.Empty);
                                }
                            }

                            if (webPartPropertyBag.ContainsKey("vti_title"))
                            {
                                if (webPartPropertyBag["vti_title"] != null)
                                {
                                    _title = webPartPropertyBag["vti_title"].ToString();
                                }
                            }

                            if (webPartPropertyBag.ContainsKey("_UIVersionString"))
                            {
                                if (webPartPropertyBag["_UIVersionString"] != null)
                                {
                                    _version = webPartPropertyBag["_UIVersionString"].ToString();
                                }
                            }

                            if (webPartPropertyBag.ContainsKey("QueryFilePath"))
                            {
                                if (webPartPropertyBag["QueryFilePath"] != null)
                                {
                                    _queryFilePath = webPartPropertyBag["QueryFilePath"].ToString();
                                }
                            }

                            if (webPartPropertyBag.ContainsKey("QueryFileVersion"))
                            {
                                if (webPartPropertyBag["QueryFileVersion"] != null)
                                {
                                    _queryFileVersion = webPartPropertyBag["QueryFileVersion"].ToString();
                                }

                            }
                            // UniqueID can be set twice: this UniqueId key is read after the Guid
                            // column, so its value wins when both are present.
                            if (webPartPropertyBag.ContainsKey("UniqueId"))
                            {
                                if (webPartPropertyBag["UniqueId"] != null)
                                {
                                    objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                    UniqueID = new Guid(webPartPropertyBag["UniqueId"].ToString());
                                }
                            }
                            if (webPartPropertyBag.ContainsKey("ListID"))
                            {
                                if (webPartPropertyBag["ListID"] != null)
                                {
                                    objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                    // ParentLib is populated from the GUID stored in ListID.
                                    ParentLib.Populate(new Guid(webPartPropertyBag["ListID"].ToString()));
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Errors here are logged and not rethrown, so a failed read keeps whatever
                    // fields were set before the failure. The finally then drops the document and
                    // property bag references.
                    objLog.Error("CENTRAL :" + exception.Message, exception);
                }
                finally { centralDocument = null; webPartPropertyBag = null; }
            }

            objLog.Debug("CENTRAL: open Success");
        }

        /// <summary>
        /// Upload document for Office 365
        /// </summary>
        public override void UploadDoconOffice365()
        {
            // Uploads the local FileName to FileDestination with the metadata from
            // GetDocumentMetaInfo. FileMode.Open requires the file to exist. Failures are logged
            // and rethrown to the caller.
            FileStream fileStream = null; ;
            try
            {

                // Metadata is taken from the current fields before the file is opened, so Title
                // and the query path and version must already be set, by Open or the setters, for
                // the upload to carry them.
                Dictionary<string, Object> metaInfoDic = GetDocumentMetaInfo();
                using (fileStream = new FileStream(this.FileName.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                        // The parent library id is derived from the destination path. new Guid
                        // throws FormatException if that text is not a GUID, and the catch then
                        // rethrows it as BubbleUiException11.
                        CentralController.Instance.objContext.UploadDocument(FileDestination.ToString(), fileStream, metaInfoDic, new Guid(UtilityFunctions.GetParentDocLibId(this.FileDestination.ToString())));
                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }

        /// <summary>
        /// Get meta info of the query template
        /// </summary>
        /// <returns>Meta data of the query template</returns>
        internal Dictionary<string, Object> GetDocumentMetaInfo()
        {
            objLog.Debug("CENTRAL: Get meta info Started");

            Dictionary<string, Object> metaInfo = null;
            try
            {
                // Uses the same keys and values as the GetFileMetaInfo row, except that the Guid
                // entry holds UniqueID as a Guid value rather than its string form.
                metaInfo = new Dictionary<string, object>();
                metaInfo.Add("Title", Title);
                metaInfo.Add("vti_title", Title);
                metaInfo.Add("QueryFilePath", QueryFilePath);
                metaInfo.Add("QueryFileVersion", QueryFileVersion);
                metaInfo.Add("ContentType", "QueryTemplateDoc");
                metaInfo.Add("Url", FileDestination);
                metaInfo.Add("Status", "Query Template");
                metaInfo.Add(DocLib.MetaInfoColumns.Guid, UniqueID);
            }
            catch (Exception exception)
            {
                objLog.Error("CENTRAL: " + exception.Message, exception);
                throw new BubbleUiException11(exception.Message, exception);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return metaInfo;

        }

        #endregion
    }
}
