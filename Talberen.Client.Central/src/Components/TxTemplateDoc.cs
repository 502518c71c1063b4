/*
 * Represents a data template document in the Data Files library. It carries title, comments,
 * shuttle file path and shuttle file version values, fills them from server metadata when opened,
 * and turns them back into metadata for upload. Open takes DataTemplateURL from the caller's
 * property dictionary. For a server file of the current site it downloads the file by guid or by
 * URL, hands the stream back under DataStream and copies known metadata fields into the instance.
 * GetFileMetaInfo and GetDocumentMetaInfo package the same fields with FileDestination and
 * UniqueID, as a one-row DataTable or as a dictionary. UploadDoconOffice365 sends the local file
 * together with that dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using Talberen.Client.Central.Utilities;
using Talberen.Client.Central.Properties;
using static Talberen.Client.Central.Components.DocLib;
using Talberen.Central.Client.Common;
using ICSharpCode.SharpZipLib.Zip;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// FileName, FileDestination, UniqueID and ParentLib are instance members that this class uses
    /// but does not declare, so they come from Document.
    /// </summary>
    public class TxTemplateDoc : Document
    {
        /// <summary>
        /// One logger shared by all instances, keyed to the declaring type; every message is
        /// prefixed with CENTRAL.
        /// </summary>
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private string _comments = string.Empty;
        private string _createdBy = string.Empty;
        /// <summary>
        /// Keeps "V1.0" unless Open finds a non-null _UIVersionString in the server metadata.
        /// </summary>
        private string _version = "V1.0";
        private string _title = string.Empty;
        private string _filePath = String.Empty;
        /// <summary>
        /// Open reads these two shuttle values from metadata, and both metadata builders write them
        /// back out.
        /// </summary>
        private string _shuttleFilePath = String.Empty;
        private string _shuttleFileVersion = string.Empty;

        /// <summary>
        /// Reads CentralController.Instance.objLoginDetails.ApplicationUrl, so the login details
        /// must be set before any instance is created, or this throws.
        /// </summary>
        public TxTemplateDoc()
        {
            ParentLib.Title = "Data Files";
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "DataFiles/");
        }
        #region Public Property


        public string Comments
        {
            get { return this._comments; }
            set { this._comments = value; }
        }

        public string CreatedBy
        {
            get { return this._createdBy; }
            set { this._createdBy = value; }
        }

        public string Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        public string FilePath
        {
            get
            {
                return this._filePath;
            }
            set
            {
                this._filePath = value;
            }
        }

        /// <summary>
        /// Gets/Sets ShuttleFilePath property
        /// </summary>
        public string ShuttleFilePath
        {
            get
            {
                return this._shuttleFilePath;
            }
            set
            {
                this._shuttleFilePath = value;
            }
        }

        /// <summary>
        /// Gets/Sets ShuttleFileVersion property
        /// </summary>
        public string ShuttleFileVersion
        {
            get
            {
                return this._shuttleFileVersion;
            }
            set
            {
                this._shuttleFileVersion = value;
            }
        }
        #endregion

        /// <summary>
        /// Publishes the document by running the upload step.
        /// </summary>
        public override Document.EnuStepToDoAfterPublish Publish()
        {
            // Always returns None, so the caller has no further step to take after publishing.
            UploadDoc();
            return Document.EnuStepToDoAfterPublish.None;
        }

        /// <summary>
        /// Builds the meta info of the document for the upload
        /// </summary>
        public override void UploadDoc()
        {

            objLog.Debug("CENTRAL: Upload Document Started");
            Dictionary<string, object> metaInfo = null;
            String destinationPathOnServer = FileDestination;
            String retryAttempt = "1";
            try
            {
                metaInfo = new Dictionary<string, Object>();
                if (metaInfo.Count > 1)
                {
                    objLog.Debug("CENTRAL: metaInfo.Count > 1 ");
                    metaInfo.Clear();
                }
                else
                { }
                metaInfo.Clear();
                // Title goes in twice, under vti_title and Title. On any exception the handler
                // below logs it and throws a new plain Exception that carries only the message, so
                // the original type survives only in the log.
                metaInfo.Add("vti_title", Title);
                metaInfo.Add("Title", Title);
                metaInfo.Add("ShuttleFilePath", ShuttleFilePath);
                metaInfo.Add("ShuttleFileVersion", ShuttleFileVersion);
                metaInfo.Add("Comments", Comments);
                metaInfo.Add("ContentType", "DataTemplateDoc");
                metaInfo.Add("ContentTypeId", "0x0101005925722AF397436E80A261E55958AAEE00A9F5F78C250B414F817495974817ABB9");
                metaInfo.Add("Status", "Data Template");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                throw new Exception(ex.Message);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
        }

        /// <summary>
        /// Method to get MetaInfo info (driver for DataTable afterwards), for Package to be uploaded to Datafiles library 
        /// </summary>
        /// <returns></returns>
        public DataTable GetFileMetaInfo()
        {
            objLog.Debug("CENTRAL: Get meta info Started");

            DataTable metaInfoDataTable = null;
            try
            {
                // "Data Templates" has no extension, so the table is simply named "Data
                // Templates".
                metaInfoDataTable = new DataTable(Path.GetFileNameWithoutExtension("Data Templates"));
                metaInfoDataTable.Columns.Add("Title", System.Type.GetType("System.String"));
                metaInfoDataTable.Columns.Add("vti_title", System.Type.GetType("System.String"));
                metaInfoDataTable.Columns.Add("ShuttleFilePath", System.Type.GetType("System.String"));
                metaInfoDataTable.Columns.Add("ShuttleFileVersion", System.Type.GetType("System.String"));
                metaInfoDataTable.Columns.Add("Comments", System.Type.GetType("System.String"));
                metaInfoDataTable.Columns.Add("ContentType", System.Type.GetType("System.String"));
                metaInfoDataTable.Columns.Add("Url", System.Type.GetType("System.String"));
                metaInfoDataTable.Columns.Add("Status", System.Type.GetType("System.String"));
                // This column holds UniqueID as a string, unlike GetDocumentMetaInfo, which stores
                // the Guid itself.
                metaInfoDataTable.Columns.Add(MetaInfoColumns.Guid, System.Type.GetType("System.String"));

                //Add new Row
                DataRow row = metaInfoDataTable.NewRow();
                row["Title"] = Title;
                row["vti_title"] = Title;
                row["ShuttleFilePath"] = ShuttleFilePath;
                row["ShuttleFileVersion"] = ShuttleFileVersion;
                row["Comments"] = Comments;
                row["ContentType"] = "DataTemplateDoc";
                // Url comes from FileDestination, so it must be set before this is called for the
                // row to point anywhere.
                row["Url"] = FileDestination;
                row["Status"] = "Data Template";
                row[MetaInfoColumns.Guid] = UniqueID.ToString();
                // The table always holds exactly one row, which describes this document.
                metaInfoDataTable.Rows.Add(row);

            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                throw new Exception(ex.Message);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return metaInfoDataTable;
        }

        /// <summary>
        /// This method caters to 
        /// 1. Open from server, which downloads the document. Rest of the code is same needed at runtime. 
        /// </summary>
        /// <param name="fileProperties"></param>
        public override void Open(Dictionary<string, Object> fileProperties)
        {
            string pstrFileName = string.Empty;
            // When fileProperties is null nothing happens at all, not even logging.
            if (fileProperties != null)
            {
                // A missing DataTemplateURL key throws KeyNotFoundException here, before any try
                // block, so it reaches the caller unwrapped.
                pstrFileName = fileProperties["DataTemplateURL"].ToString();
                objLog.Debug("CENTRAL: open Started. parameters pstrFileName: " + pstrFileName);
                FileName = pstrFileName;
                FilePath = pstrFileName;
                string fileExt = Path.GetExtension(FileName);
                // A local file stops here, with only FileName and FilePath set to the URL.
                if (UtilityFunctions.IsServerFile(pstrFileName))
                {
                    Dictionary<string, object> docMetaInfo = null;
                    try
                    {
                        // A server file that belongs to another site is neither downloaded nor
                        // read; only the success line is logged.
                        if (UtilityFunctions.IsFileOfCurrentSite(FileName, DocLib.EnuFileType.Template))
                        {
                            objLog.Debug("CENTRAL : file is of current site ");
                            IFile objFile = null;
                            // The guid lookup is tried only when DatatemplateGuid is present,
                            // non-null and non-empty; otherwise the URL is used directly.
                            if (fileProperties.ContainsKey("DatatemplateGuid") && fileProperties["DatatemplateGuid"] != null && fileProperties["DatatemplateGuid"].ToString().Length > 0)
                            {

                                try
                                {
                                    // Any failure here falls into the catch below and is retried
                                    // by URL: a malformed guid string, a library id that cannot be
                                    // derived, or a null result.
                                    objFile = CentralController.Instance.objContext.GetDocument(new Guid(UtilityFunctions.GetParentDocLibId(pstrFileName)), new Guid(fileProperties["DatatemplateGuid"].ToString()));
                                    if (objFile == null)
                                    {
                                        throw new Exception("File could not be downloaded");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure of the fallback is not caught here; the outer
                                    // catch logs it and passes it on.
                                    objFile = CentralController.Instance.objContext.GetDocument(new Uri(fileProperties["DataTemplateURL"].ToString()));
                                    if (objFile == null)
                                    {
                                        throw new Exception("File could not be downloaded");
                                    }
                                }
                            }
                            else
                            {
                                objFile = CentralController.Instance.objContext.GetDocument(new Uri(fileProperties["DataTemplateURL"].ToString()));
                                if (objFile == null)
                                {
                                    throw new Exception("File could not be downloaded");
                                }
                            }
                            docMetaInfo = objFile.DocumentProps;
                            // The downloaded stream goes back to the caller through the same
                            // dictionary. Add throws if DataStream is already present, and the
                            // outer catch wraps that error.
                            fileProperties.Add("DataStream", objFile.FileStream);
                            // With null properties the method returns early and skips the success
                            // log, but the stream has already been handed back.
                            if (docMetaInfo == null)
                            {
                                objLog.Debug("CENTRAL : document properties null");
                                return;
                            }
                            else
                            {
                                // With one metadata entry or none nothing is copied, so every
                                // field keeps its earlier value.
                                if (docMetaInfo.Count > 1)
                                {
                                    // Each field below is copied only when its key is present and
                                    // its value is non-null; anything absent leaves the field as
                                    // it was.
                                    if (docMetaInfo.ContainsKey("Created_x0020_By"))
                                    {
                                        if (docMetaInfo["Created_x0020_By"] != null)
                                        {
                                            // The creator name is passed through
                                            // UtilityFunctions.RemoveEscSeqs before it is stored.
                                            this._createdBy = UtilityFunctions.RemoveEscSeqs(docMetaInfo["Created_x0020_By"].ToString());
                                        }
                                    }
                                    if (docMetaInfo.ContainsKey("Status"))
                                    {
                                        if (docMetaInfo["Status"] != null)
                                        {
                                            string temp = docMetaInfo["Status"].ToString();
                                            temp = temp.Replace(" ", string.Empty);
                                        }
                                    }
                                    if (docMetaInfo.ContainsKey("Title"))
                                    {
                                        if (docMetaInfo["Title"] != null)
                                        {
                                            this._title = docMetaInfo["Title"].ToString();
                                        }
                                    }
                                    if (docMetaInfo.ContainsKey("_UIVersionString"))
                                    {
                                        if (docMetaInfo["_UIVersionString"] != null)
                                        {
                                            // This replaces the "V1.0" default with the server's
                                            // version string.
                                            this._version = docMetaInfo["_UIVersionString"].ToString();
                                        }
                                    }
                                    if (docMetaInfo.ContainsKey("ShuttleFilePath"))
                                    {
                                        if (docMetaInfo["ShuttleFilePath"] != null)
                                        {
                                            this._shuttleFilePath = docMetaInfo["ShuttleFilePath"].ToString();
                                        }
                                    }
                                    if (docMetaInfo.ContainsKey("ShuttleFileVersion"))
                                    {
                                        if (docMetaInfo["ShuttleFileVersion"] != null)
                                        {
                                            this._shuttleFileVersion = docMetaInfo["ShuttleFileVersion"].ToString();
                                        }
                                    }
                                    if (docMetaInfo.ContainsKey(MetaInfoColumns.Guid))
                                    {
                                        if (docMetaInfo[MetaInfoColumns.Guid] != null)
                                        {
                                            objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                            // A malformed guid throws FormatException. The outer
                                            // catch then stops reading and passes it on, so ListID
                                            // is never applied, while the fields above stay set.
                                            this.UniqueID = new Guid(docMetaInfo[MetaInfoColumns.Guid].ToString());
                                        }
                                    }

                                    if (docMetaInfo.ContainsKey("ListID"))
                                    {
                                        if (docMetaInfo["ListID"] != null)
                                        {
                                            objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                            // ListID is parsed as a guid and passed to
                                            // ParentLib.Populate. A malformed value throws after
                                            // UniqueID and the other fields have already been set.
                                            this.ParentLib.Populate(new Guid(docMetaInfo["ListID"].ToString()));
                                        }
                                    }

                                }
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        // A failed download or metadata read is logged and passed on to the
                        // caller.
                        objLog.Error("CENTRAL :" + ex.Message, ex);
                        // The original exception is kept as the inner exception of
                        // BubbleUiException11, so the caller can still see its type.
                        throw new BubbleUiException11(ex.Message, ex);
                    }
                    finally
                    {
                        // This drops only the local reference; the stream added to fileProperties
                        // stays with the caller.
                        docMetaInfo = null;
                    }
                }
                objLog.Debug("CENTRAL: open Success.");
            }
        }


        /// <summary>
        /// Uploads the local file FileName to FileDestination with GetDocumentMetaInfo. The library
        /// id is derived from the destination. Errors are logged and then passed on to the
        /// caller.
        /// </summary>
        public override void UploadDoconOffice365()
        {
            //create filestream
            FileStream ds = null;

            try
            {
                Dictionary<string, object> metaInfo = GetDocumentMetaInfo();
                // FileMode.Open needs the file to exist. It is opened for reading only and shares
                // reading and writing, so another process may hold it open.
                ds = new FileStream(FileName.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The target library id is derived from FileDestination itself, so the destination
                // must sit inside a library that GetParentDocLibId can resolve.
                CentralController.Instance.objContext.UploadDocument(this.FileDestination.ToString(), ds, metaInfo, new Guid(UtilityFunctions.GetParentDocLibId(this.FileDestination.ToString())));
                // If an exception skips this line, the finally block below closes the stream; a
                // second Close on a FileStream has no effect.
                ds.Close();

            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                throw;
            }
            finally
            {
                if (ds != null)
                {
                    ds.Close();
                }
            }
        }

        /// <summary>
        /// Holds the same fields as GetFileMetaInfo except vti_title, with UniqueID stored as a
        /// Guid value instead of a string. UploadDoconOffice365 sends this dictionary to the
        /// server.
        /// </summary>
        internal Dictionary<string, object> GetDocumentMetaInfo()
        {
            Dictionary<string, object> metaInfo = new Dictionary<string, Object>();

            try
            {

                metaInfo.Add("Title", Title);
                metaInfo.Add("ShuttleFilePath", ShuttleFilePath);
                metaInfo.Add("ShuttleFileVersion", ShuttleFileVersion);
                metaInfo.Add("Comments", Comments);
                metaInfo.Add(MetaInfoColumns.Guid, UniqueID);
                metaInfo.Add("ContentType", "DataTemplateDoc");
                metaInfo.Add("Status", "Data Template");
                // The destination URL is carried in the metadata as well as being passed
                // separately to UploadDocument.
                metaInfo.Add("Url", FileDestination);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                throw new Exception(ex.Message);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return metaInfo;
        }

    }
}
