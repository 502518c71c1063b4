/*
 * Keeps a table that pairs local copies of query input files with their server URLs and moves
 * those files between this client and the QueryInputFiles library. Open reads the FILEURL entry,
 * lists the items under that server folder, downloads each one into the drafts folder and rebuilds
 * ServerFilePaths from the results. UploadDoconOffice365, GetFileMetaInfo and GetFilesPath then
 * walk that same table, so they see whatever rows Open or a caller last stored there. Each item's
 * metadata combines properties fetched through the shared CentralController context with the
 * QueryFilePath and QueryFileVersion set on this instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using Talberen.Client.Central.Utilities;
using Talberen.Central.Client.Common;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// This class represents the Document of QS_InputFileDocs Library. inherits from Document
    /// </summary>
    public class QsInputFileDocs11 : Document
    {
        #region Attributes

        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Rows carry LocalPath and ServerPath strings. Every upload, metadata and path method
        /// reads these two columns by name, so a table assigned through the setter must have them
        /// too.
        /// </summary>
        private DataTable _serverFilePaths;
        private Dictionary<string, string> _dictServerFilePaths;
        private string _title = string.Empty;
        private string _queryFilePath = string.Empty;
        private string _queryFileVersion = string.Empty;
        Dictionary<string, string> _inputDocumentsPath = new Dictionary<string, string>();
        #endregion

        #region Construction Destruction

        /// <summary>
        /// Constructor of QS_InputfileDoc
        /// </summary>
        public QsInputFileDocs11()
        {
            ParentLib.Title = "Query Input Files";
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "QueryInputFiles/");

            // The table starts with LocalPath, ServerPath and QueryFileName columns and no rows.
            // Open later replaces it with a table that has only the first two columns.
            InitializeServerPathTable();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This contains logical Object from query file to respective Server Path.
        /// This will be like<LocalFilePath, url>
        /// </summary>
        public DataTable ServerFilePaths
        {
            get { return _serverFilePaths; }
            set { _serverFilePaths = value; }
        }

        /// <summary>
        /// title
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Note: Not in USE
        /// </summary>
        public Dictionary<string, string> DictServerFilePaths
        {
            get { return _dictServerFilePaths; }
            set { _dictServerFilePaths = value; }
        }

        /// <summary>
        /// FilePath of a Query
        /// </summary>
        public string QueryFilePath
        {
            get { return _queryFilePath; }
            set { _queryFilePath = value; }
        }

        /// <summary>
        /// QueryFileVersion of a Query
        /// </summary>
        public string QueryFileVersion
        {
            get { return _queryFileVersion; }
            set { _queryFileVersion = value; }
        }
        
      /// <summary>
        /// Initiated during upload, this contains complete path of Input Documents to be  uploaded in 
        /// key-value pair. Key would be Path to upload, value will be Path to get from local.
        /// </summary>
        public Dictionary<string, string> InputDocumentsPath
        {
            get
            {
                return _inputDocumentsPath;
            }
            set
            {
                _inputDocumentsPath = value;
            }
        }

        #endregion

        #region Member Functions
        /// <summary>
        /// Upload all the files that are specified in ServerFilePaths
        /// </summary>
        public override EnuStepToDoAfterPublish Publish()
        {
            UploadDoc();
            // KeepLocalFileOpen is returned after the upload pass; the template document returns
            // None instead.
            return EnuStepToDoAfterPublish.KeepLocalFileOpen;
        }

        /// <summary>
        /// Upload Documnet - Common function
        /// </summary>
        public override void UploadDoc()
        {
            objLog.Debug("Client CENTRAL: Upload Document Started");
            Dictionary<string, object> metaInfo = null;
            IItem item = null;
            string strFilePath;
            string strServerPath;
            string strFileName;
            // Each row is handled separately. The inner catch logs a failure and the loop goes on
            // to the next row, and the finally clears item and metaInfo so no value carries over
            // into the next row.
            foreach (DataRow dataRow in ServerFilePaths.Rows)
            {
                strFilePath = dataRow["LocalPath"].ToString().Trim();
                strServerPath = dataRow["ServerPath"].ToString().Trim();
                strFileName = Path.GetFileName(strServerPath);
                try
                {
                    try
                    {
                        item = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(strServerPath));
                        if (item != null)
                        {
                            metaInfo = item.Properties;
                            // A document that already has more than one property is left
                            // unchanged, and its row is skipped.
                            if (metaInfo.Count > 1)
                            {
                                objLog.Debug("Client CENTRAL: metaInfo.Count > 1 ");
                                continue;
                            }
                        }
                        // From here the server's own property dictionary is cleared and refilled.
                        // Title and vti_title get the full server path, whereas
                        // GetDocumentMetaInfo uses only the file name.
                        metaInfo.Clear();
                        metaInfo.Add("vti_title", strServerPath);
                        metaInfo.Add("Title", strServerPath);
                        metaInfo.Add("LinkFileName", strFileName);
                        metaInfo.Add("QueryFilePath", QueryFilePath);
                        metaInfo.Add("QueryFileVersion", QueryFileVersion);
                        metaInfo.Add("ContentType", "QueryInputDoc");
                        // The content type name is paired with this fixed content type id string.
                        metaInfo.Add("ContentTypeId", "0x0101008D8059B133CE4F35BCC0463DF3BF2BB5");
                    }
                    catch (Exception ex)
                    {
                        objLog.Error("CENTRAL :" + ex.Message, ex);
                    }
                }
                finally { item = null; metaInfo = null; }
            }
            objLog.Debug("Client CENTRAL: Upload Document Success");
        }
        /// <summary>
        /// Builds the upload metadata for one ServerFilePaths row. If the server has the document,
        /// its property dictionary is cleared and reused; otherwise the new dictionary created
        /// above is filled. A document with several properties is only logged here, not skipped.
        /// Errors are logged, and the dictionary as it stands at that point is returned, so the
        /// caller can receive one that is only partly filled.
        /// </summary>
        internal Dictionary<string, object> GetDocumentMetaInfo(DataRow inputDataRow)
        {
            Dictionary<string, object> metaInfo = new Dictionary<string, object>();

            IItem item = null;
            try
            {
                string strFilePath = inputDataRow["LocalPath"].ToString().Trim();
                string strServerPath = inputDataRow["ServerPath"].ToString().Trim();
                string strFileName = Path.GetFileName(strServerPath);
              
                item = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(strServerPath));
                if (item != null)
                {
                    metaInfo = item.Properties;
                    if (metaInfo.Count > 1)
                    {
                        objLog.Debug("Client CENTRAL: metaInfo.Count > 1 ");
                    }
                }
                metaInfo.Clear();
                // Example: for a ServerPath ending in /QueryInputFiles/data.csv, Title, vti_title
                // and LinkFileName all become data.csv.
                metaInfo.Add("vti_title", strFileName);
                metaInfo.Add("Title", strFileName);
                metaInfo.Add("LinkFileName", strFileName);
                metaInfo.Add("QueryFilePath", QueryFilePath);
                metaInfo.Add("QueryFileVersion", QueryFileVersion);
                metaInfo.Add("ContentType", "QueryInputDoc");
                metaInfo.Add("ContentTypeId", "0x0101008D8059B133CE4F35BCC0463DF3BF2BB5");
            }
            catch (Exception ex)
            {
                objLog.Error(ex);
            }
            return metaInfo;
        }

        /// <summary>
        /// Upload Document for Office 365
        /// </summary>
        public override void UploadDoconOffice365()
        {
            // One try block wraps the whole loop, so a failing row stops the remaining uploads.
            // The error is logged and rethrown to the caller as BubbleUiException11.
            FileStream fileStream = null;
            try
            {
                string strFilePath = string.Empty;
                string strServerPath = string.Empty;
                Dictionary<string, Object> metaInfoDic;
                // Metadata for a row is built before its local file is opened, so the server
                // lookup in GetDocumentMetaInfo runs first for every row.
                foreach (DataRow dataRow in ServerFilePaths.Rows)
                {
                    metaInfoDic = GetDocumentMetaInfo(dataRow);
                    strFilePath = dataRow["LocalPath"].ToString().Trim();
                    strServerPath = dataRow["ServerPath"].ToString().Trim();
                    // FileShare.ReadWrite lets the file be read while another process still has it
                    // open for writing. The using block closes the stream before the next row is
                    // processed.
                    using (fileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // The parent library id is derived from the server path. new Guid throws
                        // FormatException if that text is not a GUID, and the outer catch then
                        // ends the loop.
                        CentralController.Instance.objContext.UploadDocument(strServerPath, fileStream, metaInfoDic, new Guid(UtilityFunctions.GetParentDocLibId(strServerPath)));
                    }
                }
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }
       
        /// <summary>
        /// Gets the concerned InputFile documents meta information
        /// </summary>
        /// <returns>InputFile documents meta information</returns>
        public DataTable GetFileMetaInfo()
        {
            objLog.Debug("Client CENTRAL: Get meta info Started");

            DataTable dt = null;
            IItem item = null;
            Dictionary<string, object> metaInfo = null;
            try
            {
                // GetFileNameWithoutExtension returns a name with no extension unchanged, so the
                // table is named QueryInputFiles.
                dt = new DataTable(Path.GetFileNameWithoutExtension("QueryInputFiles"));
                dt.Columns.Add("Title", Type.GetType("System.String"));
                dt.Columns.Add("vti_title", Type.GetType("System.String"));
                dt.Columns.Add("LinkFileName", Type.GetType("System.String"));
                dt.Columns.Add("QueryFilePath", Type.GetType("System.String"));
                dt.Columns.Add("QueryFileVersion", Type.GetType("System.String"));
                dt.Columns.Add("ContentType", Type.GetType("System.String"));
                dt.Columns.Add("Url", Type.GetType("System.String"));

                DataRow dr;
                string strFilePath;
                string strServerPath;
                string strFileName;
                Uri uri;
                string url;
                // Produces one output row for each ServerFilePaths row whose server document is
                // missing or has at most one property. As in UploadDoc, documents with more
                // properties are skipped.
                foreach (DataRow i in ServerFilePaths.Rows)
                {
                    strFilePath = i["LocalPath"].ToString().Trim();
                    strServerPath = i["ServerPath"].ToString().Trim();
                    uri = new Uri(strServerPath);
                    // Segments.Last() is the final piece of the path. For a path ending in
                    // /QueryInputFiles/data.csv it is data.csv; for a path ending in a slash it
                    // keeps that trailing slash.
                    url = uri.Segments.Last();

                    item = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(strServerPath));
                    if (item != null)
                    {
                        metaInfo = item.Properties;
                        if (metaInfo.Count > 1)
                        {
                            objLog.Debug("Client CENTRAL: metaInfo.Count > 1 ");
                            continue;
                        }
                    }
                    dr = dt.NewRow();
                    dr["Title"] = url;
                    dr["vti_title"] = url;
                    dr["LinkFileName"] = Path.GetFileName(url);
                    dr["QueryFilePath"] = QueryFilePath;
                    dr["QueryFileVersion"] = QueryFileVersion;
                    dr["ContentType"] = "QueryInputDoc";
                    dr["Url"] = strServerPath;
                    dt.Rows.Add(dr);
                }
            }

            catch (Exception exception)
            {
                // Any failure, including a ServerPath that is not a valid URI, discards the whole
                // table and is rethrown as BubbleUiException11. UploadDoc, by contrast, carries on
                // with the next row.
                objLog.Error("Client CENTRAL: " + exception.Message, exception);
                throw new BubbleUiException11(exception.Message, exception);

            }
            objLog.Debug("Client CENTRAL: Upload Document Success");
            return dt;
        }

        /// <summary>
        /// Function that performs actions after Open event of document.
        /// Currently retrieves files from provided URl and open file.
        /// </summary>
        /// <param name="fileProperties">File properties; FILEURL holds the server path of the input files</param>
        public override void Open(Dictionary<string, object> fileProperties)
        {
            try
            {
                string strFileName = string.Empty;

                // FILEURL is the server folder that holds the input files. A missing key throws
                // KeyNotFoundException, which the catch below wraps.
                strFileName = fileProperties["FILEURL"].ToString();

                objLog.Debug("CENTRAL: open Started. parameters pstrFileName: " + strFileName);  

               
                objLog.Debug("Client CENTRAL: open Started. parameters pstrInputFilePath: " + strFileName);


                // GetFileList replaces ServerFilePaths, so any rows set before Open are lost.
                this.GetFileList(strFileName);

                objLog.Debug("Client CENTRAL: open Success");
            }
            catch (Exception exception)
            {
                objLog.Error("Client CENTRAL: " + exception.Message, exception);
                throw new BubbleUiException11(exception.Message, exception);            
            }
        }
       
        /// <summary>
        /// Gets the path of the Input Files.
        /// </summary>
        /// <param name="pblnIncludeServerFile">bool parameter to include Server File</param>
        /// <returns>Hash Table</returns>
        internal Hashtable GetFilesPath(bool pblnIncludeServerFile)
        {
            Hashtable hashTable = null;
            try
            {
                // Keys are the trimmed ServerPath values and values are the untrimmed LocalPath
                // values. If two rows share a server path, Hashtable.Add throws, and that error is
                // rethrown as BubbleUiException11.
                hashTable = new Hashtable();
                string filePath = string.Empty;
                foreach (DataRow dr in this.ServerFilePaths.Rows)
                {
                    filePath = dr["LocalPath"].ToString();
                    // When pblnIncludeServerFile is false, rows whose local path is itself a
                    // server file, as IsServerFile judges it, are left out.
                    if (!pblnIncludeServerFile)
                        if (UtilityFunctions.IsServerFile(filePath))
                            continue;

                    hashTable.Add(dr["ServerPath"].ToString().Trim(), filePath);
                }
            }
            catch (Exception exception)
            {
                objLog.Error("Client CENTRAL: " + exception.Message, exception);
                throw new BubbleUiException11(exception.Message, exception);
            }
            return hashTable;
        }

        /// <summary>
        /// Downloads and fills the data in ServerFilePaths.
        /// </summary>
        /// <param name="pstrInputFilePath">Input server path</param>
        private void GetFileList(string pstrInputFilePath)
        {
            string strFileDownloadFolder = string.Empty;
            string strPath = string.Empty;
            string strTitle = string.Empty;
            DataRow row = null;
            try
            {
                objLog.Debug("Client CENTRAL: Get File List Started. parameters pstrInputFilePath: " + pstrInputFilePath);

                // The rebuilt table has only LocalPath and ServerPath, without the QueryFileName
                // column that the constructor adds.
                this._serverFilePaths = new DataTable();
                _serverFilePaths.Columns.Add("LocalPath", typeof(string));
                _serverFilePaths.Columns.Add("ServerPath", typeof(string));

                IItemCollection centralInputFilesItemCollection = CentralController.Instance.CentralContext.GetItems(new Uri(pstrInputFilePath), null);
                var list = centralInputFilesItemCollection.ItemList;
                foreach (IItem item in list)
                {
                    row = _serverFilePaths.NewRow();
                    strFileDownloadFolder = string.Empty;

                    // Title is preferred and vti_title is the fallback. An item with neither key
                    // throws KeyNotFoundException, which aborts the whole list through the catch.
                    if (item.Properties.ContainsKey("Title"))
                    {
                        strTitle = item.Properties["Title"].ToString();
                    }
                    else
                    {
                        strTitle = item.Properties["vti_title"].ToString();
                    }

                    // Example: the folder URL combined with the title data.csv gives the item's
                    // server path. That file is downloaded into the drafts folder, and the
                    // returned local path is stored beside it in the row.
                    strPath = UtilityFunctions.CombineUrl(pstrInputFilePath, strTitle);
                    strFileDownloadFolder = DocLib.DownloadFileToDraftsFolder(strPath);
                    row["LocalPath"] = strFileDownloadFolder;
                    row["ServerPath"] = strPath;
                    _serverFilePaths.Rows.Add(row);
                }

                objLog.Debug("Client CENTRAL: Get File List Success.");
            }
            catch (Exception ex)
            {
                objLog.Error("Client CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }

        /// <summary>
        /// This function would initialize DataTable.
        /// </summary>
        private void InitializeServerPathTable()
        {
            try 
	        {	        
                objLog.Debug("Client CENTRAL: Initialize Server Path Table Started.");

                 _serverFilePaths = new DataTable();
                _serverFilePaths.Columns.Add("LocalPath", typeof(string));
                _serverFilePaths.Columns.Add("ServerPath", typeof(string));
                _serverFilePaths.Columns.Add("QueryFileName", typeof(string));
                
                objLog.Debug("Client CENTRAL: Initialize Server Path Table Success.");
            }
	        catch (Exception exception)
	        {
                objLog.Error("Client CENTRAL: " + exception.Message, exception);
                throw new BubbleUiException11(exception.Message, exception);            
	        }
        }

        #endregion
    }

}
