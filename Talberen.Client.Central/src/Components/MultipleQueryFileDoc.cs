/*
 * Describes a query-script document for the "Multiple QUERY Scripts" library and turns its
 * settable string properties into the metadata stored with it on the server. The constructor
 * points ParentLib at the MultipleQueryFiles folder under the site URL. Callers then fill the
 * properties and the inherited FileName and FileDestination before asking for metadata or an
 * upload. GetDocumentMetaInfo builds the key/value map that UploadDoconOffice365 sends together
 * with the bytes read from UploadSourcePath. GetFileMetaInfo returns the same values as a one-row
 * DataTable, and UploadDoc clears and refills the property dictionary the server returns for
 * FileDestination.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using log4net;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Common.MetaData;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// FileName, FileDestination and UniqueID come from the Document base and are read by every
    /// metadata method here, so FileName must be non-null before GetFileMetaInfo or UploadDoc is
    /// called.
    /// </summary>
    public class MultipleQueryFileDoc : Document
    {
        /// <summary>
        /// Every string field starts as an empty string rather than null, so an unset property goes
        /// into the metadata as empty text.
        /// </summary>
        private String _inputDocuments = string.Empty;
        private String _inputFilesFolderPath = string.Empty;
        private string _tablesUsed = string.Empty;
        private string _metaInfoFilePath = string.Empty;
        private string _title = string.Empty;
        private string _filePath = string.Empty;
        private string _dataSource = string.Empty;
        private string _uploadSourcePath = string.Empty;

        /// <summary>
        /// One logger is shared by all instances; in a static initializer, GetCurrentMethod returns
        /// the type initializer, whose DeclaringType is this class.
        /// </summary>
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Built in class to create MultipleQueryFileDoc class object this overridden class method will directly assign the path and type of library to MultipleQueryFileDoc class.
        /// </summary>
        public MultipleQueryFileDoc()
        {
            // Sets the inherited ParentLib, so every new instance targets the MultipleQueryFiles
            // folder under CentralController.Instance.SiteURL as it stands at construction time.
            ParentLib.Title = "Multiple QUERY Scripts";
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "MultipleQueryFiles/");
        }
        #region Properties

        public String DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }
        public String InputDocuments
        {
            get { return _inputDocuments; }
            set { _inputDocuments = value; }
        }
        public String InputFilesFolderPath
        {
            get { return _inputFilesFolderPath; }
            set { _inputFilesFolderPath = value; }
        }

        public string TablesUsed
        {
            get { return _tablesUsed; }
            set { _tablesUsed = value; }
        }

        public string MetaInfoFilePath
        {
            get { return _metaInfoFilePath; }
            set { _metaInfoFilePath = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public string UploadSourcePath
        {
            get { return _uploadSourcePath; }
            set { _uploadSourcePath = value; }
        }
        #endregion Properties

        public override EnuStepToDoAfterPublish Publish()
        {
            objLog.Debug("CENTRAL:Inside  Publish ");
            // Publish does no work beyond logging and tells the caller to leave the local file
            // open afterwards.
            return EnuStepToDoAfterPublish.KeepLocalFileOpen;
        }

        public override void UploadDoc()
        {
            objLog.Debug("CENTRAL: Upload Document Started");
           
            System.Collections.Generic.Dictionary<string, object> fileProperties = null;
            Talberen.Central.Client.Common.IItem objProperties;
            ICentralContext oContext = CentralController.Instance.CentralContext;
            
            try
            {
                // new Uri throws UriFormatException for an empty or relative FileDestination and
                // ArgumentNullException for null; both reach the general catch below.
                string servFilePath = this.FileDestination;

                objProperties = oContext.GetDocumentProperties(new Uri(servFilePath));
                fileProperties = objProperties.Properties;

                if (fileProperties.Count > 1)
                {
                    fileProperties.Clear();
                }
                fileProperties.Clear();
                // The dictionary returned by the server is emptied and refilled with this
                // document's values, so keys the server already had cannot make Add throw a
                // duplicate-key ArgumentException.
                fileProperties.Add("vti_title", Title);
                fileProperties.Add("Title", Title);
                fileProperties.Add("LinkFileName", Path.GetFileName(this.FileName));
                fileProperties.Add("TablesUsed", TablesUsed);
                fileProperties.Add("InputFiles", InputDocuments);
                fileProperties.Add("InputFilesFolderPath", InputFilesFolderPath);
                fileProperties.Add("MetaInfoFilePath", MetaInfoFilePath);
                fileProperties.Add("ContentType", "MultipleQueryDoc");
                // ContentTypeId is a fixed string sent only from this method; GetFileMetaInfo and
                // GetDocumentMetaInfo leave it out, and they add a Url entry that this method
                // lacks.
                fileProperties.Add("ContentTypeId", "0x010100CAA088D93E0543E8BC7D6DAB04F7AE43");
                fileProperties.Add("DataSourceName", DataSource);
                // The Guid is stored as text under the column name defined by
                // DocLib.MetaInfoColumns.Guid, whereas GetDocumentMetaInfo stores the Guid value
                // itself.
                fileProperties.Add(DocLib.MetaInfoColumns.Guid, UniqueID.ToString());

               
            }
            catch (Talberen.Central.Client.Helpers.BusinessException bex)
            {
                // Business errors are reported with the resource text for document properties and
                // keep the original exception as the inner one; any other exception passes on its
                // own message.
                objLog.Error("CENTRAL: " + bex.Message, bex);
                throw new BubbleUiException11(Talberen.Client.Central.Resources.CentralResource.IDM_Document_Properties, bex);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }

            finally
            {
                objLog.Debug( "CENTRAL: Upload Document Success");
            }
        }

        public override void UploadDoconOffice365()
        {
            FileStream fStream = null;
            try
            {
                // The metadata is built before the stream opens. The bytes come from
                // UploadSourcePath, while FileName only supplies the LinkFileName entry.
                Dictionary<string, object> metaData = GetDocumentMetaInfo();
                // FileShare.ReadWrite lets the file be read even while another handle still has it
                // open for reading or writing; the using block closes the stream once the upload
                // call returns or throws.
                using (fStream = new FileStream(this.UploadSourcePath.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    // The same FileDestination string serves as the upload target and as the input
                    // to GetParentDocLibId, whose result is parsed into the library Guid passed
                    // along with the stream and metadata.
                    CentralController.Instance.objContext.UploadDocument(this.FileDestination.ToString(), fStream, metaData, new Guid(UtilityFunctions.GetParentDocLibId(this.FileDestination.ToString())));
                }
               
            }
            catch (Exception ex)
            {

                // Any failure, such as a missing file or a library id that is not a Guid, is
                // logged and passed on to the caller.
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);

            }

        }

        public DataTable GetFileMetaInfo()
        {
            objLog.Debug("CENTRAL: Get meta info Started");

            DataTable dataTable = null;

            try
            {
                // Dummy data tble which includes columns not exactly what we pass for the upload.
                dataTable = new DataTable("QueryFiles_Multi" + Path.GetFileNameWithoutExtension(FileName));
                dataTable.Columns.Add("Title", Type.GetType("System.String"));
                dataTable.Columns.Add("vti_title", Type.GetType("System.String"));
                dataTable.Columns.Add("LinkFileName", Type.GetType("System.String"));
               
                dataTable.Columns.Add("TablesUsed", Type.GetType("System.String"));
                dataTable.Columns.Add("InputFiles", Type.GetType("System.String"));
                dataTable.Columns.Add("InputFilesFolderPath", Type.GetType("System.String"));
                dataTable.Columns.Add("MetaInfoFilePath", Type.GetType("System.String"));
                dataTable.Columns.Add("ContentType", Type.GetType("System.String"));
                // Url holds FileDestination. This column and DataSourceName are the only ones
                // beyond the property values sent by UploadDoc, and there is no ContentTypeId
                // column.
                dataTable.Columns.Add("Url", Type.GetType("System.String"));
                dataTable.Columns.Add("DataSourceName", Type.GetType("System.String"));
                dataTable.Columns.Add(DocLib.MetaInfoColumns.Guid, typeof(string));

                DataRow dataRow = dataTable.NewRow();
                dataRow["Title"] = Title;
                dataRow["vti_title"] = Title;
                dataRow["LinkFileName"] = Path.GetFileName(FileName.ToString());
                dataRow["TablesUsed"] = TablesUsed;
                dataRow["InputFiles"] = InputDocuments;
                dataRow["InputFilesFolderPath"] = InputFilesFolderPath;
                dataRow["MetaInfoFilePath"] = MetaInfoFilePath;
                dataRow["ContentType"] = "MultipleQueryDoc";
                dataRow["Url"] = this.FileDestination;
                dataRow["DataSourceName"] = this.DataSource;
                dataRow[DocLib.MetaInfoColumns.Guid] = UniqueID;
                // When no exception occurs, the returned table holds exactly one row.
                dataTable.Rows.Add(dataRow);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
            objLog.Debug("CENTRAL: Upload Document Success");
            return dataTable;
        }

        internal Dictionary<string, object> GetDocumentMetaInfo()
        {
            // Holds the same keys and values as the GetFileMetaInfo row, except that UniqueID is
            // kept as a Guid; UploadDoconOffice365 sends this map as the item metadata.
            Dictionary<string, object> documentMetaInfo = new Dictionary<string, object>();
            try
            {
                documentMetaInfo.Add("Title", Title);
                documentMetaInfo.Add("vti_title", Title);
                documentMetaInfo.Add("LinkFileName", Path.GetFileName(FileName.ToString()));
                documentMetaInfo.Add("TablesUsed", TablesUsed);
                documentMetaInfo.Add("InputFiles", InputDocuments);
                documentMetaInfo.Add("InputFilesFolderPath", InputFilesFolderPath);
                documentMetaInfo.Add("MetaInfoFilePath", MetaInfoFilePath);
                documentMetaInfo.Add("ContentType", "MultipleQueryDoc");
                documentMetaInfo.Add("Url", FileDestination);
                documentMetaInfo.Add("DataSourceName", DataSource);
                documentMetaInfo.Add(DocLib.MetaInfoColumns.Guid, UniqueID);
               
            }
            catch { }
            return documentMetaInfo;

        }

    }
}
