/*
 * Describes the meta info file of a transaction script and turns its fields into the server
 * property set. That set is used both for the direct cloud upload and for the zip upload table.
 * GetDocumentMetaInfo builds the single dictionary that GetFileMetaInfo and UploadDoconOffice365
 * share, so a column added there reaches both paths. Publish does no work and leaves the local
 * file open.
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
    /// Meta info file of a transaction script (content type MetaInfoShuttleFileDoc) in the
    /// "TRANSACTION Scripts" library: title, reviewer, comments, data template and supporting
    /// documents of the script it describes.
    /// </summary>
    public class MetainfoShuttleFileDoc : Document
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MetainfoShuttleFileDoc()
        {
            ParentLib.Title = "TRANSACTION Scripts";
            // Reads the login's ApplicationUrl, so sign-in details must exist before this document
            // is created; a null ApplicationUrl throws here.
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.objLoginDetails.ApplicationUrl.ToString(), "ShuttleFiles/");
        }

        public string Title { get; set; } = string.Empty;
        public string Comments { get; set; } = string.Empty;
        public string Reviewer { get; set; } = string.Empty;
        public string DataReviewProcess { get; set; } = string.Empty;
        public string DataTemplatePath { get; set; } = string.Empty;
        public string DataTemplateVersion { get; set; } = string.Empty;
        public string SupportingDocuments { get; set; } = string.Empty;
        public string SupportingDocumentsList { get; set; } = string.Empty;

        public override EnuStepToDoAfterPublish Publish()
        {
            objLog.Debug("CENTRAL:Inside  Publish ");
            return EnuStepToDoAfterPublish.KeepLocalFileOpen;
        }

        /// <summary>
        /// Meta info of the file for the zip upload
        /// </summary>
        public DataTable GetFileMetaInfo()
        {
            // The table name is "ShuttleFiles_MetaInfo" plus the file name without its extension.
            // For example, C:\x\Run1.xml gives ShuttleFiles_MetaInfoRun1. Every value becomes a
            // string column.
            return DocumentProperties.Table("ShuttleFiles_MetaInfo" + Path.GetFileNameWithoutExtension(FileName), GetDocumentMetaInfo());
        }

        public override void UploadDoconOffice365()
        {
            try
            {
                // Uploads the local file FileName to FileDestination with the meta info as its
                // properties. Any failure is logged and rethrown as BubbleUiException11 with the
                // same message.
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
            // Title is written to both the Title and Vti_title columns, and LinkFileName gets only
            // the name part of FileName. Url and Guid tie the server item to FileDestination and
            // UniqueID, and ContentType marks the item as a meta info file.
            return new Dictionary<string, object>
            {
                { DocLib.MetaInfoColumns.Title, Title },
                { DocLib.MetaInfoColumns.Vti_title, Title },
                { DocLib.MetaInfoColumns.LinkFileName, Path.GetFileName(FileName) },
                { DocLib.MetaInfoColumns.Reviewer, Reviewer },
                { DocLib.MetaInfoColumns.Comments, Comments },
                { DocLib.MetaInfoColumns.DataReviewProcess, DataReviewProcess },
                { DocLib.MetaInfoColumns.DataTemplatePath, DataTemplatePath },
                { DocLib.MetaInfoColumns.DataTemplateVersion, DataTemplateVersion },
                { DocLib.MetaInfoColumns.SupportingDocumentsList, SupportingDocumentsList },
                { DocLib.MetaInfoColumns.SupportingDocuments, SupportingDocuments },
                { DocLib.MetaInfoColumns.ContentType, DocLib.ContentTypes.MetaInfoShuttleFileDoc },
                { DocLib.MetaInfoColumns.Url, FileDestination },
                { DocLib.MetaInfoColumns.Guid, UniqueID.ToString() }
            };
        }
    }
}
