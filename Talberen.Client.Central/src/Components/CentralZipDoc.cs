using System;
using System.Reflection;
using System.IO;
using System.Data;
using System.Net.Sockets;
using System.Collections;
using System.Threading.Tasks;
using Talberen.Central.Client.Common;
using log4net;
using Talberen.Client.Central.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// This class is used to zip the files
    /// </summary>
    public class CentralZipDoc :Document
    {           
        /// <summary>
        /// Common logger object
        /// </summary>
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private string _createdBy = string.Empty;
        private string _version = "V1.0";
        private string _title = string.Empty;
        private string _filePath = string.Empty;
        private string _xmlfilePath = string.Empty;
        private string _fileDestination = string.Empty;

        public CentralZipDoc()
        {
            //Gets the by default doc library of this file
            ParentLib.Title = "Central Zip Files";

            //Gets the url of the library
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "CENTRALZipFiles/");
        }
        /// <summary>
        /// Gets or sets the file created by user
        /// </summary>
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        /// <summary>
        /// Gets or sets the version of file
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Gets or sets the title of the file
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Gets or sets the file path
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        /// <summary>
        /// Gets or sets the Metainfo xml file path
        /// </summary>
        public string XmlfilePath
        {
            get { return _xmlfilePath; }
            set { _xmlfilePath = value; }
        }

        public override EnuStepToDoAfterPublish Publish()
        {
            UploadDoc();
            return EnuStepToDoAfterPublish.None;
        }

        /// <summary>
        /// Uploads the current doc to the server
        /// </summary>
        public override void UploadDoc()
        {
            objLog.Debug("CENTRAL: Upload Document Started");
            string strClientNameOnDestination = FileDestination;
                      
             try
            {
                using (FileStream fs = new FileStream(_filePath, FileMode.Open))
                {
                    CentralController.Instance.CentralContext.UploadDocument(fs);
                }

            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL :" + exp.Message,exp);
                if (exp.InnerException is SocketException)
                {
                    throw new Exception(Resources.CentralResource.IDM_UploadError + exp.Message, exp);
                }
                else
                {
                    throw new Exception(exp.Message);
                }
            }
                   
            objLog.Debug("CENTRAL: Upload Document Success");
            
        }

        public override void Open(Dictionary<string, object> fileProperties)
        {
            try
            {
                //configure the _filePath
                _filePath = DocLib.InstanceDraftFolderPath + DateTime.Now.Ticks.ToString() + ".zip";

                _fileDestination = UtilityFunctions.CombineUrl(ParentLib.Path, Path.GetFileName(_filePath));
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
        }
      /// <summary>
      /// Creates the Xml file with metadata information of the current document
      /// </summary>
      /// <param name="pobjDocuments"></param>
        public void CreateXMLForUpload(List<Document> pobjDocuments)
        {
            try
            {
                string strFile = string.Empty;

                //create information in the form of dataset
                DataSet dst = new DataSet();
                DataTable dtMetaInfo = null;

                foreach (Document objDocument in pobjDocuments)
                {
                    if (objDocument is ShuttleFileDoc)                   
                        dtMetaInfo = (objDocument as ShuttleFileDoc).GetFileMetaInfo();
                    else if (objDocument is TxTemplateDoc)
                        dtMetaInfo = (objDocument as TxTemplateDoc).GetFileMetaInfo();
                    else if (objDocument is MetainfoShuttleFileDoc)
                        dtMetaInfo = (objDocument as MetainfoShuttleFileDoc).GetFileMetaInfo();
                    else if (objDocument is TxDataFileDoc)
                        dtMetaInfo = (objDocument as TxDataFileDoc).GetFileMetaInfo();
                    else if (objDocument is MultiplralneDorFileDoc)
                        dtMetaInfo = (objDocument as MultiplralneDorFileDoc).GetFileMetaInfo();
                    else if (objDocument is QueryFileDoc11)
                        dtMetaInfo = (objDocument as QueryFileDoc11).GetFileMetaInfo();
                    else if (objDocument is QsTemplateDoc11)
                        dtMetaInfo = (objDocument as QsTemplateDoc11).GetFileMetaInfo();
                    else if (objDocument is QsInputFileDocs11)
                        dtMetaInfo = (objDocument as QsInputFileDocs11).GetFileMetaInfo();
                    else if (objDocument is MultipleQueryFileDoc)
                        dtMetaInfo = (objDocument as MultipleQueryFileDoc).GetFileMetaInfo();
                    else if (objDocument is MetainfoQueryFileDoc)
                        dtMetaInfo = (objDocument as MetainfoQueryFileDoc).GetFileMetaInfo();
                    else if (objDocument is SupportingDoc)
                        dtMetaInfo = (objDocument as SupportingDoc).GetFileMetaInfo();
                    else if (objDocument is QsDataDictionaryDoc11)
                        dtMetaInfo = (objDocument as QsDataDictionaryDoc11).GetFileMetaInfo();
                    
                    dst.Tables.Add(dtMetaInfo.Copy());
                    dtMetaInfo = null;
                }

                strFile = DocLib.InstanceDraftFolderPath + "XML.Xml";

                if (System.IO.File.Exists(strFile) == true)
                {
                    System.IO.File.Delete(strFile);
                }

                //write dataset as xml file
                dst.WriteXml(strFile);

                dst.Dispose();

                XmlfilePath = strFile;
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
        }

        /// <summary>
        /// Core zipping library is used to create zip files
        /// </summary>
        /// <param name="phstDocumentFilePath"></param>
        public void ZipFiles(Hashtable phstDocumentFilePath)
        {
            try
            {
                objLog.Debug("CENTRAL :Zip files started.");

                //Add Xml file path to hashtable for zipping
                phstDocumentFilePath.Add(XmlfilePath, XmlfilePath);
                ZipBase.ZipDiskFile(phstDocumentFilePath, _filePath);

                //check whether zip is valid or not.
                if (ZipBase.CheckZipFile(_filePath) == false)
                {
                    System.Windows.Forms.MessageBox.Show("Invalid ziRp file");
                    throw new InvalidDataException("Invalid zip file: " + _filePath);
                }
                objLog.Debug("CENTRAL :Zip files succeed.");

            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
        }

        /// <summary>
        /// Uploads the given documents to the server
        /// </summary>
        /// <param name="objDocuments">List of documents to be uploaded to the server</param>
        internal void UploadDocOnOffice365(List<Document> objDocuments)
        {
            var textDocs = from x in objDocuments where (x is SupportingDoc || x is TxDataFileDoc || x is TxTemplateDoc) select x;
            //do the upload for Text doc files in parallel
            if (textDocs.Count() > 0)
                Parallel.ForEach(textDocs.ToList(), (objDocument) =>
                    {
                        objDocument.UploadDoconOffice365();
                        lock (objDocuments)
                        {
                            objDocuments.Remove(objDocument);
                        }
                    }
                );

            foreach (Document objDocument in objDocuments)
            {
                objDocument.UploadDoconOffice365();
            }
        }
    }    
}
