using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The supporting documents published with a data file or query script: files already in the
    /// "Supporting Files" library, and local files uploaded there with a new file id.
    /// </summary>
    public class SupportingDoc : Document
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Dictionary<string, FileIdDetails> _supportingDocumentsPath = new Dictionary<string, FileIdDetails>();

        public SupportingDoc()
        {
            ParentLib.Title = "Supporting Files";
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "SupportingFiles/");
        }

        /// <summary>
        /// Local files picked with AddNewDocs, by local path
        /// </summary>
        public Dictionary<string, FileIdDetails> SupportingDocumentsPath
        {
            get { return _supportingDocumentsPath; }
        }

        public override EnuStepToDoAfterPublish Publish()
        {
            return EnuStepToDoAfterPublish.None;
        }

        /// <summary>
        /// Lets the user pick a file of the supporting files library and adds it to the list
        /// </summary>
        public void AddExistingDocs(ref List<FileIdDetails> plstSupportingDocuments)
        {
            string strPath = string.Empty;
            string strFileId = string.Empty;
            UtilityFunctions.SelectFromDocLibrary(DocLib.EnuFileType.SupportingFile, false, false, ref strPath, ParentLib, ref strFileId);
            if (!string.IsNullOrEmpty(strPath) && !plstSupportingDocuments.Exists(x => x.FilePath.Equals(strPath)))
                plstSupportingDocuments.Add(new FileIdDetails { FilePath = strPath, FileId = strFileId });
        }

        /// <summary>
        /// Lets the user pick local files; each gets the file id it will carry on the server
        /// </summary>
        public void AddNewDocs(ref SupportingDoc pobjSupportingDoc)
        {
            using (OpenFileDialog objDialog = new OpenFileDialog { Multiselect = true })
            {
                if (objDialog.ShowDialog(MobjOwnerForm) != DialogResult.OK)
                    return;
                foreach (string strFile in objDialog.FileNames)
                    if (!pobjSupportingDoc.SupportingDocumentsPath.ContainsKey(strFile))
                        pobjSupportingDoc.SupportingDocumentsPath.Add(strFile, new FileIdDetails { FilePath = strFile, FileId = Guid.NewGuid().ToString() });
            }
        }

        /// <summary>
        /// Server destination (in ParentLib) to local path of each file to upload; server files
        /// only when pblnIncludeServerFiles
        /// </summary>
        public Hashtable GetFilesPath(bool pblnIncludeServerFiles)
        {
            Hashtable hstFilesPath = new Hashtable();
            foreach (FileIdDetails objFile in _supportingDocumentsPath.Values)
                if (pblnIncludeServerFiles || !UtilityFunctions.IsServerFile(objFile.FilePath))
                    hstFilesPath[GetDestination(objFile)] = objFile.FilePath;
            return hstFilesPath;
        }

        /// <summary>
        /// Meta info of the local files for the zip upload, a row per file
        /// </summary>
        public DataTable GetFileMetaInfo()
        {
            DataTable dtMetaInfo = DocumentProperties.Table("SupportingFiles", GetDocumentMetaInfo(new FileIdDetails { FilePath = string.Empty })).Clone();
            foreach (FileIdDetails objFile in _supportingDocumentsPath.Values)
                dtMetaInfo.Rows.Add(GetDocumentMetaInfo(objFile).Values.Select(Convert.ToString).ToArray());
            return dtMetaInfo;
        }

        public override void UploadDoconOffice365()
        {
            foreach (FileIdDetails objFile in _supportingDocumentsPath.Values)
            {
                try
                {
                    DocumentProperties.Upload(objFile.FilePath, GetDestination(objFile), GetDocumentMetaInfo(objFile));
                }
                catch (Exception ex)
                {
                    objLog.Error("CENTRAL: " + ex.Message, ex);
                    throw new BubbleUiException11(ex.Message, ex);
                }
            }
        }

        private string GetDestination(FileIdDetails pobjFile)
        {
            return UtilityFunctions.CombineUrl(ParentLib.Path, Path.GetFileName(pobjFile.FilePath));
        }

        private Dictionary<string, object> GetDocumentMetaInfo(FileIdDetails pobjFile)
        {
            return new Dictionary<string, object>
            {
                { DocLib.MetaInfoColumns.Title, Path.GetFileNameWithoutExtension(pobjFile.FilePath) },
                { DocLib.MetaInfoColumns.Vti_title, Path.GetFileNameWithoutExtension(pobjFile.FilePath) },
                { DocLib.MetaInfoColumns.ContentType, DocLib.ContentTypes.SupportingDocuments },
                { DocLib.MetaInfoColumns.Url, GetDestination(pobjFile) },
                { DocLib.MetaInfoColumns.Guid, pobjFile.FileId }
            };
        }
    }
}
