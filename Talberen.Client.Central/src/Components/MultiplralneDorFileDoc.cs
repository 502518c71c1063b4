/*
 * Describes a document for the "Multiple TRANSACTION Scripts" library and builds the metadata that
 * accompanies it. Callers set Title, SAPObject, RecordingMode, MetaInfoFilePath and
 * IsDocumentUploadType, together with the inherited FileName and FileDestination.
 * GetDocumentMetaInfo turns these into the dictionary that UploadDoconOffice365 sends with the
 * bytes of FileName. GetFileMetaInfo returns a one-row DataTable of nearly the same values.
 * UploadDoc only logs, and Publish logs and asks for the local file to stay open.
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
    public class MultiplralneDorFileDoc : Document
    {
        private string _dataReviewProcess = string.Empty;
        private string _sapObject = string.Empty;
        private string _recordingMode = string.Empty;
        private string _metaInfoFilePath = string.Empty;
        private string _title = string.Empty;
        private string _filePath = string.Empty;
        /// <summary>
        /// This is the only non-string field and defaults to false; it goes into the table's
        /// Boolean column and into the metadata dictionary as a bool.
        /// </summary>
        private bool _isDocumentUploadType = false;

        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Built in class to create MultiplralneDorFileDoc class object this overridden class method will directly assign the path and type of library to MultiplralneDorFileDoc class.
        /// </summary>
        public MultiplralneDorFileDoc()
        {
            ParentLib.Title = "Multiple TRANSACTION Scripts";
            // Unlike MultipleQueryFileDoc, the library folder is resolved against the login's
            // ApplicationUrl rather than SiteURL; ToString() throws if ApplicationUrl is null.
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "MultiplralneDorFiles/");
        }

        public string DataReviewProcess
        {
            get { return _dataReviewProcess; }
            set { _dataReviewProcess = value; }
        }

        public string SAPObject
        {
            get { return _sapObject; }
            set { _sapObject = value; }
        }
        public string MetaInfoFilePath
        {
            get { return _metaInfoFilePath; }
            set { _metaInfoFilePath = value; }
        }
        public string RecordingMode
        {
            get { return _recordingMode; }
            set { _recordingMode = value; }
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

        public bool IsDocumentUploadType
        {
            get { return _isDocumentUploadType; }
            set { _isDocumentUploadType = value; }
        }

       

        public override EnuStepToDoAfterPublish Publish()
        {
            objLog.Debug("CENTRAL:Inside  Publish ");
            return EnuStepToDoAfterPublish.KeepLocalFileOpen;
        }

        public override void UploadDoc()
        {
            // No upload happens in this method; only the log entry is written.
            objLog.Debug("CENTRAL: Upload Document Started");
        }

        public DataTable GetFileMetaInfo()
        {
            objLog.Debug("CENTRAL: Get meta info Started");

            DataTable dataTable = null;
            
            try
            {
                // Dummy data tble which includes columns not exactly what we pass for the upload.
                dataTable = new DataTable("ShuttleFiles_Multi" + Path.GetFileNameWithoutExtension(FileName));
                dataTable.Columns.Add("Title", Type.GetType("System.String"));
                dataTable.Columns.Add("vti_title", Type.GetType("System.String"));
                dataTable.Columns.Add("LinkFileName", Type.GetType("System.String"));
                // SAPObject is exported under the key TCode, both here and in GetDocumentMetaInfo.
                dataTable.Columns.Add("TCode", Type.GetType("System.String"));
                dataTable.Columns.Add("MetaInfoFilePath", Type.GetType("System.String"));
                dataTable.Columns.Add("ContentType", Type.GetType("System.String"));
                dataTable.Columns.Add("Url", Type.GetType("System.String"));
                dataTable.Columns.Add("RecordingMode", Type.GetType("System.String"));
                // IsDocumentUploadType is the one Boolean column; every other column holds
                // strings.
                dataTable.Columns.Add("IsDocumentUploadType", Type.GetType("System.Boolean"));
                dataTable.Columns.Add(DocLib.MetaInfoColumns.Guid, Type.GetType("System.String"));

                DataRow dataRow = dataTable.NewRow();
                dataRow["Title"] = Title;
                dataRow["vti_title"] = Title;
                dataRow["LinkFileName"] = Path.GetFileName(FileName.ToString());
                dataRow["TCode"] = SAPObject;
                dataRow["MetaInfoFilePath"] = MetaInfoFilePath;
                dataRow["ContentType"] = "MultiplralneDorDoc";
                dataRow["Url"] = this.FileDestination;
                dataRow["RecordingMode"] = this.RecordingMode;
                dataRow["IsDocumentUploadType"] = this.IsDocumentUploadType;
                dataRow[DocLib.MetaInfoColumns.Guid] = UniqueID;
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
            // Differs from the GetFileMetaInfo row: there is no vti_title, a Description entry
            // comes from the inherited FileDescription, and UniqueID is kept as a Guid rather than
            // text.
            Dictionary<string, object> documentMetaInfo = new Dictionary<string, object>();
            try
            {
                documentMetaInfo.Add("Title", Title);
                documentMetaInfo.Add("LinkFileName", Path.GetFileName(FileName.ToString()));
                documentMetaInfo.Add("TCode", SAPObject);
                documentMetaInfo.Add("RecordingMode", RecordingMode);
                documentMetaInfo.Add("Description", FileDescription);
                documentMetaInfo.Add("MetaInfoFilePath", MetaInfoFilePath);
                documentMetaInfo.Add(DocLib.MetaInfoColumns.Guid, UniqueID);
                documentMetaInfo.Add("ContentType", "MultiplralneDorDoc");
                documentMetaInfo.Add("Url", FileDestination);
                documentMetaInfo.Add("IsDocumentUploadType", IsDocumentUploadType);
               
            }
            catch { }
            // A failure partway through, such as a null FileName, is discarded, and the entries
            // added up to that point are returned.
            return documentMetaInfo; 
            
       }


        /// <summary>
        /// Uploads the local file at FileName to FileDestination. Failures are logged and
        /// rethrown.
        /// </summary>
        public override void UploadDoconOffice365()
        {
            try
            {
                // The metadata is built first. A null FileName therefore yields a partial
                // dictionary here and then throws when the stream is opened, where it is logged
                // and rethrown.
                Dictionary<string, object> metaData = GetDocumentMetaInfo();

                // The bytes come from FileName itself, whereas MultipleQueryFileDoc reads them
                // from a separate UploadSourcePath.
                using (FileStream fStream = new FileStream(this.FileName.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    CentralController.Instance.objContext.UploadDocument(this.FileDestination.ToString(), fStream, metaData, new Guid(UtilityFunctions.GetParentDocLibId(this.FileDestination.ToString())));
                }
                
            }
            catch (Exception ex)
            {

                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);

            }

        }


        

    }
}
