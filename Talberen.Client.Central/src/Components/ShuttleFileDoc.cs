/*
 * Represents a transaction script kept on the server, with its run flags and metadata. Open
 * fetches the server properties through DocumentProperties.Fetch, and ReadMetaInfo copies them in,
 * loading the script list when MetaInfoFilePath is set. GetDocumentMetaInfo builds the reverse set
 * for the upload and the zip table. GetGrantedAction derives the run, submit and revise rights
 * from Runable, CreatedBy and the Runner role, so it depends on Open and Roles.FillUserRoles
 * having run first. Publish does no work and leaves the local file open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using log4net;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Transaction script kept in the server "TRANSACTION Scripts" library (ShuttleFiles), with its
    /// run settings, data template, review process and supporting documents as metadata. A
    /// script that belongs to a multiple script names that file in MetaInfoFilePath.
    /// </summary>
    public class ShuttleFileDoc : Document
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// GetGrantedAction replaces this object on each call, and FileActions exposes the current
        /// one.
        /// </summary>
        private ActionsOnFile _fileActions = new ActionsOnFile();

        public ShuttleFileDoc()
        {
            ParentLib.Title = "TRANSACTION Scripts";
            // Reads the login's ApplicationUrl, so sign-in details must exist before construction.
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "ShuttleFiles/");
        }

        /// <summary>
        /// These flags default to false and are read back with Flag, which gives false for absent
        /// or non-boolean text.
        /// </summary>
        public bool Runable { get; set; }
        public bool RunnerRequired { get; set; }
        public bool AutoPost { get; set; }
        public bool SystemPost { get; set; }
        public bool IsMultiple { get; set; }

        /// <summary>
        /// Set while the open document is read again from the server: only its metadata is read
        /// </summary>
        public bool reopen { get; set; }

        public string CreatedBy { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the query script's "V1.0", the version starts empty.
        /// </summary>
        public string Version { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public string DataReviewProcess { get; set; } = string.Empty;
        public string DataSourceName { get; set; } = string.Empty;
        public string DataTemplatePath { get; set; } = string.Empty;
        public string MetaInfoFilePath { get; set; } = string.Empty;
        public string SupportingDocuments { get; set; } = string.Empty;
        public string SupportingDocumentsList { get; set; } = string.Empty;

        /// <summary>
        /// Scripts of the multiple script (FileName, FilePath), when IsMultiple
        /// </summary>
        public DataTable DtMetaInfo { get; set; }

        public ActionsOnFile FileActions
        {
            get { return _fileActions; }
        }

        public override EnuStepToDoAfterPublish Publish()
        {
            // Returning KeepLocalFileOpen tells the caller to leave the local file in place.
            objLog.Debug("CENTRAL:Inside  Publish ");
            return EnuStepToDoAfterPublish.KeepLocalFileOpen;
        }

        /// <summary>
        /// Reads the script (FILEURL, optional FILEID and PARENTGUID) and its metadata from the
        /// server. The stream goes back in fileProperties["DataStream"], except on reopen.
        /// </summary>
        public override void Open(Dictionary<string, object> fileProperties)
        {
            // Only FileName takes the URL here; this class has no FilePath.
            FileName = fileProperties["FILEURL"].ToString();
            objLog.Debug("CENTRAL: open Started. parameters pstrFileName: " + FileName);
            // Local files, and server files outside this site's transaction library, return
            // without touching any property.
            if (!UtilityFunctions.IsServerFile(FileName) || !UtilityFunctions.IsFileOfCurrentSite(FileName, DocLib.EnuFileType.ShuttleFile))
                return;
            try
            {
                // With reopen set, only the properties are fetched and no DataStream is returned.
                ReadMetaInfo(DocumentProperties.Fetch(fileProperties, reopen));
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed; fields that ReadMetaInfo set before the
                // failure keep their new values.
                objLog.Error("CENTRAL :" + ex.Message, ex);
            }
            objLog.Debug("CENTRAL: open Success.");
        }

        private void ReadMetaInfo(Dictionary<string, object> docMetaInfo)
        {
            // A property set with one entry or fewer counts as no metadata.
            if (docMetaInfo == null || docMetaInfo.Count <= 1)
                return;
            CreatedBy = UtilityFunctions.RemoveEscSeqs(DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Vti_author));
            Title = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Title);
            Version = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Vti_sourcecontrolversion);
            Status = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Status);
            // A flag is true only for text that bool.TryParse accepts as true. For example, "True"
            // gives true, while "1" or "yes" gives false.
            Runable = DocumentProperties.Flag(docMetaInfo, DocLib.MetaInfoColumns.Runable);
            RunnerRequired = DocumentProperties.Flag(docMetaInfo, DocLib.MetaInfoColumns.RunnerRequired);
            AutoPost = DocumentProperties.Flag(docMetaInfo, DocLib.MetaInfoColumns.AutoPost);
            SystemPost = DocumentProperties.Flag(docMetaInfo, DocLib.MetaInfoColumns.SystemPost);
            DataReviewProcess = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.DataReviewProcess);
            DataSourceName = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.DataSourceName);
            DataTemplatePath = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.DataTemplatePath);
            SupportingDocuments = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.SupportingDocuments);
            SupportingDocumentsList = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.SupportingDocumentsList);
            MetaInfoFilePath = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.MetaInfoFilePath);
            // A malformed Guid or ListID throws a FormatException, which Open catches.
            if (DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Guid).Length > 0)
                UniqueID = new Guid(DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Guid));
            // ListID repoints ParentLib to the library that actually holds the script.
            if (DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.ListID).Length > 0)
                ParentLib.Populate(new Guid(DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.ListID)));
            IsMultiple = MetaInfoFilePath.Length > 0;
            // For a multiple script, the meta info file is downloaded and the first table of its
            // XML becomes DtMetaInfo; otherwise DtMetaInfo is null.
            DtMetaInfo = IsMultiple ? UnicodedXml.ReadUnicodedXml(CentralController.Instance.objContext.GetDocument(new Uri(MetaInfoFilePath)).FileStream).Tables[0] : null;
        }

        /// <summary>
        /// Sets what the user may do with the script opened with the given data file or template:
        /// run it when it is runnable and the user is a runner; submit it for review while it is
        /// not runnable, and revise it once it is, when the user created it.
        /// </summary>
        public void GetGrantedAction(Document pobjDocument)
        {
            objLog.Debug("CENTRAL: Granted Action of client for shuttle file Started.");
            // Starts from a fresh ActionsOnFile so that no right from an earlier call remains.
            _fileActions = new ActionsOnFile();
            // The empty check on CreatedBy matters because "".IndexOf("") returns 0: without it,
            // an empty user name would make anyone the creator of a script with no author. A local
            // file always counts as the user's own.
            bool blnCreator = !UtilityFunctions.IsServerFile(FileName) ||
                (!string.IsNullOrEmpty(CreatedBy) && CreatedBy.IndexOf(CentralController.Instance.objLoginDetails.UserName, StringComparison.OrdinalIgnoreCase) >= 0);
            // Run needs three things together: a runnable script, the Runner role and a document
            // passed in. Passing null never grants Run.
            _fileActions.Run = Runable && Roles.CurrentUersRoles.Runner && pobjDocument != null;
            // Submit and Revise exclude each other through Runable. For example, a creator whose
            // script is not yet runnable may only submit it, and once it is runnable may only
            // revise it. A user who is not the creator gets neither.
            _fileActions.Submit = !Runable && blnCreator;
            _fileActions.Revise = Runable && blnCreator;
            objLog.Debug("CENTRAL: Granted Action of client for shuttle file Success.");
        }

        /// <summary>
        /// Meta info of the script for the zip upload
        /// </summary>
        public DataTable GetFileMetaInfo()
        {
            // The table name is "ShuttleFiles_" plus the file name without its extension, one row
            // of string columns.
            return DocumentProperties.Table("ShuttleFiles_" + Path.GetFileNameWithoutExtension(FileName), GetDocumentMetaInfo());
        }

        public override void UploadDoconOffice365()
        {
            try
            {
                // Uploads the local FileName to FileDestination. Failures are logged and rethrown
                // as BubbleUiException11.
                DocumentProperties.Upload(FileName, FileDestination, GetDocumentMetaInfo());
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }

        internal Dictionary<string, object> GetDocumentMetaInfo()
        {
            // The four run flags stay bools, so the zip table and the server hold "True" or
            // "False", which Flag reads back on the next Open.
            return new Dictionary<string, object>
            {
                { DocLib.MetaInfoColumns.Title, Title },
                { DocLib.MetaInfoColumns.Vti_title, Title },
                { DocLib.MetaInfoColumns.LinkFileName, Path.GetFileName(FileName) },
                { DocLib.MetaInfoColumns.DataTemplatePath, DataTemplatePath },
                { DocLib.MetaInfoColumns.DataSourceName, DataSourceName },
                { DocLib.MetaInfoColumns.DataReviewProcess, DataReviewProcess },
                { DocLib.MetaInfoColumns.Runable, Runable },
                { DocLib.MetaInfoColumns.RunnerRequired, RunnerRequired },
                { DocLib.MetaInfoColumns.AutoPost, AutoPost },
                { DocLib.MetaInfoColumns.SystemPost, SystemPost },
                { DocLib.MetaInfoColumns.MetaInfoFilePath, MetaInfoFilePath },
                { DocLib.MetaInfoColumns.SupportingDocumentsList, SupportingDocumentsList },
                { DocLib.MetaInfoColumns.SupportingDocuments, SupportingDocuments },
                { DocLib.MetaInfoColumns.ContentType, DocLib.ContentTypes.ShuttleFileDoc },
                { DocLib.MetaInfoColumns.Url, FileDestination },
                { DocLib.MetaInfoColumns.Guid, UniqueID.ToString() }
            };
        }
    }
}
