/*
 * Represents a query script kept on the server and moves its metadata between the document's
 * properties and the server. Open fetches the server properties through DocumentProperties.Fetch,
 * and ReadMetaInfo copies them in, also loading the script list when the script is part of a
 * multiple script. GetDocumentMetaInfo goes the other way, feeding both the direct upload and the
 * zip table. SetSystemUsageLevelSettings and GetGrantedAction rely on SystemUsageLevel and
 * CreatedBy, so they reflect the server values only when called after Open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using log4net;
using Talberen.Central.Client.Common;
using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Query script kept in the server "QUERY scripts" library (QueryFiles), with its template,
    /// input files, tables, data source and system usage level as metadata.
    /// </summary>
    public class QueryFileDoc11 : Document
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// GetGrantedAction replaces this object on each call, so FileActions always shows the most
        /// recent decision.
        /// </summary>
        private ActionsOnFile _fileActions = new ActionsOnFile();

        public QueryFileDoc11()
        {
            ParentLib.Title = "QUERY scripts";
            // The library path is built from the controller's SiteURL, whereas the transaction
            // script documents use the login's ApplicationUrl.
            ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "QueryFiles/");
        }

        public string CreatedBy { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// "V1.0" only lasts until ReadMetaInfo runs. After that, the version comes from the
        /// server's source-control version, and it is empty if the server has none.
        /// </summary>
        public string Version { get; set; } = "V1.0";
        public string Status { get; set; } = string.Empty;
        public string DataSource { get; set; } = string.Empty;
        public string FilePath { get; set; } = string.Empty;
        public string LocalPath { get; set; } = string.Empty;
        public string InputDocuments { get; set; } = string.Empty;
        public string InputFilesFolderPath { get; set; } = string.Empty;
        public string MetaInfoFilePath { get; set; } = string.Empty;
        public string QueryTemplatePath { get; set; } = string.Empty;
        public string QueryTemplateVersion { get; set; } = string.Empty;
        public string SupportingDocuments { get; set; } = string.Empty;
        public string SupportingDocumentsList { get; set; } = string.Empty;
        public string TablesUsed { get; set; } = string.Empty;

        /// <summary>
        /// Local file uploaded in place of the script, as the host reports it
        /// </summary>
        public string UploadSourcePath { get; set; } = string.Empty;

        /// <summary>
        /// ReadMetaInfo sets this to true exactly when MetaInfoFilePath is non-empty.
        /// </summary>
        public bool IsMultiple { get; set; }
        public bool IsPublishAsWebServiceSupported { get; set; }

        /// <summary>
        /// Set while the open document is read again from the server: only its metadata is read
        /// </summary>
        public bool Reopen { get; set; }

        /// <summary>
        /// Most rows a run returns; 0 is no limit
        /// </summary>
        public int MaxResultRows { get; set; }
        /// <summary>
        /// Stays 0 when the usage level or its TimeOut value is missing or not an integer.
        /// </summary>
        public int TimeOut { get; set; }
        public EnuQuerySystemUsageLevel SystemUsageLevel { get; set; }

        /// <summary>
        /// Local path of each script of a multiple script to the file uploaded for it
        /// </summary>
        public Hashtable HstMultipleUploadPath { get; set; } = new Hashtable();

        /// <summary>
        /// Scripts of the multiple script (FileName, FilePath), when IsMultiple
        /// </summary>
        public DataTable DtMetaInfo { get; set; }

        public ActionsOnFile FileActions
        {
            get { return _fileActions; }
        }

        /// <summary>
        /// Shows the publish wizard; a published script is opened again from the server.
        /// </summary>
        public override EnuStepToDoAfterPublish Publish()
        {
            objLog.Debug("CENTRAL: publish Started");
            // The using block disposes the wizard once its modal dialog closes.
            using (DlgQueryFilePublishWizard objPublishWizard = new DlgQueryFilePublishWizard(this))
            {
                System.Windows.Forms.DialogResult objResult = objPublishWizard.ShowDialog(MobjOwnerForm);
                // Both Yes and No mean the wizard published the script, so the server copy is
                // opened. Any other result, such as Cancel, keeps the local file.
                return objResult == System.Windows.Forms.DialogResult.Yes || objResult == System.Windows.Forms.DialogResult.No
                    ? EnuStepToDoAfterPublish.OpenFileFromServer : EnuStepToDoAfterPublish.KeepLocalFileOpen;
            }
        }

        /// <summary>
        /// Reads the script (FILEURL, optional FILEID and PARENTGUID) and its metadata from the
        /// server. The stream goes back in fileProperties["DataStream"], except on reopen.
        /// </summary>
        public override void Open(Dictionary<string, object> fileProperties)
        {
            // FileName and FilePath both take the URL, including when it points to a local file.
            FileName = FilePath = fileProperties["FILEURL"].ToString();
            objLog.Debug("CENTRAL: open Started. parameters pstrFileName: " + FileName);
            // Local files, and server files outside this site's query library, stop here with
            // their properties unchanged.
            if (!UtilityFunctions.IsServerFile(FileName) || !UtilityFunctions.IsFileOfCurrentSite(FileName, DocLib.EnuFileType.QueryFile))
                return;
            try
            {
                // With Reopen set, Fetch reads the properties only, and no DataStream is placed in
                // fileProperties.
                ReadMetaInfo(DocumentProperties.Fetch(fileProperties, Reopen));
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and the success line is logged anyway. Fields
                // that ReadMetaInfo set before a failure, such as a malformed Guid, keep their new
                // values.
                objLog.Error("CENTRAL :" + ex.Message, ex);
            }
            objLog.Debug("CENTRAL: open Success.");
        }

        private void ReadMetaInfo(Dictionary<string, object> docMetaInfo)
        {
            // A property set with one entry or fewer counts as no metadata, and every field keeps
            // its current value.
            if (docMetaInfo == null || docMetaInfo.Count <= 1)
                return;
            // GetGrantedAction later matches the user name against CreatedBy.
            CreatedBy = UtilityFunctions.RemoveEscSeqs(DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Vti_author));
            Title = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Title);
            Version = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Vti_sourcecontrolversion);
            Status = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Status);
            DataSource = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.DataSourceName);
            TablesUsed = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.TablesUsed);
            InputDocuments = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.InputFiles);
            InputFilesFolderPath = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.InputFilesFolderPath);
            QueryTemplatePath = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.QueryTemplatePath);
            QueryTemplateVersion = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.QueryTemplateVersion);
            SupportingDocuments = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.SupportingDocuments);
            SupportingDocumentsList = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.SupportingDocumentsList);
            MetaInfoFilePath = DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.MetaInfoFilePath);
            IsPublishAsWebServiceSupported = DocumentProperties.Flag(docMetaInfo, DocLib.MetaInfoColumns.PublishAsWebService);
            EnuQuerySystemUsageLevel enuLevel;
            // An unparsable or missing level leaves SystemUsageLevel as it was. Enum.TryParse also
            // accepts numeric text.
            if (Enum.TryParse(DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.SystemUsageLevel), out enuLevel))
                SystemUsageLevel = enuLevel;
            // new Guid throws a FormatException on malformed text, which Open catches.
            if (DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Guid).Length > 0)
                UniqueID = new Guid(DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.Guid));
            // ListID repoints ParentLib to the library that actually holds the script.
            if (DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.ListID).Length > 0)
                ParentLib.Populate(new Guid(DocumentProperties.Text(docMetaInfo, DocLib.MetaInfoColumns.ListID)));
            IsMultiple = MetaInfoFilePath.Length > 0;
            // For a multiple script, the meta info file is downloaded from the server and the
            // first table of its XML becomes DtMetaInfo. That costs one extra request per open.
            DtMetaInfo = IsMultiple ? UnicodedXml.ReadUnicodedXml(CentralController.Instance.objContext.GetDocument(new Uri(MetaInfoFilePath)).FileStream).Tables[0] : null;
        }

        /// <summary>
        /// Reads the row limit and time out of the script's system usage level from the site
        /// configuration "systemusage" (SystemUsageLevel elements by Name).
        /// </summary>
        public void SetSystemUsageLevelSettings()
        {
            try
            {
                // Expects configuration XML whose root holds SystemUsageLevel elements, each with
                // a Name child. Names are matched case-insensitively against the enum's ToString,
                // which is the member name, or the number for an undefined value.
                ISiteConfiguration objConfiguration = CentralController.Instance.CentralContext.GetSiteConfiguration("systemusage");
                XElement objLevel = XDocument.Parse(objConfiguration.Value).Root.Elements("SystemUsageLevel")
                    .FirstOrDefault(x => SystemUsageLevel.ToString().Equals((string)x.Element("Name"), StringComparison.InvariantCultureIgnoreCase));
                int intValue;
                // If the level is not found, or its value is absent or not an integer, the result
                // falls back to 0, which means no row limit.
                MaxResultRows = objLevel != null && int.TryParse((string)objLevel.Element(Qs_RalnedorEventOutTableColumn.MaxResultRows), out intValue) ? intValue : 0;
                TimeOut = objLevel != null && int.TryParse((string)objLevel.Element(Qs_RalnedorEventOutTableColumn.TimeOut), out intValue) ? intValue : 0;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing configuration, a null Value or bad XML, is logged
                // and not rethrown, so both settings keep their earlier values.
                objLog.Error("CENTRAL :" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Sets what the user may do with the script: submit it when it is local or the user
        /// created it. Returns 1 when the script may be submitted, else 0.
        /// </summary>
        public int GetGrantedAction(EnuExecuteAction penuAction)
        {
            objLog.Debug("CENTRAL: Granted Action of client for query file Started. parameter penuAction: " + penuAction);
            // Starts from a fresh ActionsOnFile so that rights from an earlier call do not carry
            // over.
            _fileActions = new ActionsOnFile();
            // A local file is always submittable. A server file is submittable only when the user
            // name occurs inside CreatedBy, ignoring case; for example, CreatedBy "DOMAIN\ann"
            // contains "ann".
            _fileActions.Submit = !UtilityFunctions.IsServerFile(FileName) ||
                CreatedBy.IndexOf(CentralController.Instance.objLoginDetails.UserName, StringComparison.OrdinalIgnoreCase) >= 0;
            return _fileActions.Submit ? 1 : 0;
        }

        /// <summary>
        /// Meta info of the script for the zip upload
        /// </summary>
        public DataTable GetFileMetaInfo()
        {
            // The table name is "QueryFiles_" plus the file name without its extension, with one
            // string column per property.
            return DocumentProperties.Table("QueryFiles_" + Path.GetFileNameWithoutExtension(FileName), GetDocumentMetaInfo());
        }

        public override void UploadDoconOffice365()
        {
            try
            {
                // Uploads UploadSourcePath when the host set one, otherwise FileName. Failures are
                // rethrown as BubbleUiException11.
                DocumentProperties.Upload(string.IsNullOrEmpty(UploadSourcePath) ? FileName : UploadSourcePath, FileDestination, GetDocumentMetaInfo());
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }

        internal Dictionary<string, object> GetDocumentMetaInfo()
        {
            // PublishAsWebService stays a bool, so Table writes "True" or "False", which Flag
            // reads back with bool.TryParse. SystemUsageLevel is written with ToString, so
            // ReadMetaInfo's Enum.TryParse can restore it.
            return new Dictionary<string, object>
            {
                { DocLib.MetaInfoColumns.Title, Title },
                { DocLib.MetaInfoColumns.Vti_title, Title },
                { DocLib.MetaInfoColumns.Description, FileDescription },
                { DocLib.MetaInfoColumns.LinkFileName, Path.GetFileName(FileName) },
                { DocLib.MetaInfoColumns.DataSourceName, DataSource },
                { DocLib.MetaInfoColumns.TablesUsed, TablesUsed },
                { DocLib.MetaInfoColumns.InputFiles, InputDocuments },
                { DocLib.MetaInfoColumns.InputFilesFolderPath, InputFilesFolderPath },
                { DocLib.MetaInfoColumns.QueryTemplatePath, QueryTemplatePath },
                { DocLib.MetaInfoColumns.QueryTemplateVersion, QueryTemplateVersion },
                { DocLib.MetaInfoColumns.SystemUsageLevel, SystemUsageLevel.ToString() },
                { DocLib.MetaInfoColumns.PublishAsWebService, IsPublishAsWebServiceSupported },
                { DocLib.MetaInfoColumns.MetaInfoFilePath, MetaInfoFilePath },
                { DocLib.MetaInfoColumns.SupportingDocumentsList, SupportingDocumentsList },
                { DocLib.MetaInfoColumns.SupportingDocuments, SupportingDocuments },
                { DocLib.MetaInfoColumns.ContentType, DocLib.ContentTypes.QueryFileDoc },
                { DocLib.MetaInfoColumns.Url, FileDestination },
                { DocLib.MetaInfoColumns.Guid, UniqueID.ToString() }
            };
        }
    }
}
