namespace Talberen.Client.Central.Utilities
{
    /// <summary>
    /// Autho type constant finalized with central GA's 
    /// </summary>
    public class Constants
    {
        #region Variables

        /// <summary>
        /// The integer values are explicit, so reordering or inserting members does not shift the
        /// number an existing name maps to.
        /// </summary>
        public enum Authtype
        {
            /// <summary>
            /// 0 is the default of any unset Authtype field or variable, so an uninitialized value
            /// reads as OnPremise.
            /// </summary>
            OnPremise = 0,
            Office365 = 1,
            ADFS = Office365,
            Claims = Office365,
            Both = Office365,
            OnPremiseAppModel = 2
        }

        #endregion

        #region Struct

        /// <summary>
        /// Describes keys of columns and their names for cached file details table in xml of cached file details.
        /// Cached under user profile
        /// </summary>
        public struct CachedFileDetail
        {
            /// <summary>
            /// Name of table shown in cached file details xml
            /// Under User profile_ShuttleCentralFiles_CachedFileDetails.Xml
            /// </summary>
            public const string CachedFileDetailNode = "CACHEDFILEDETAIL";  // name of table

            /// <summary>
            /// File detail, composed of database file id
            /// And central file id
            /// in xml
            /// </summary>
            public const string FileDetail = "FILEDETAIL";

            /// <summary>
            /// User name
            /// in xml
            /// </summary>
            public const string User = "USER";

            /// <summary>
            /// Site name
            /// in xml
            /// </summary>
            public const string Site = "SITE";

            /// <summary>
            /// LocalDataFileDetails
            /// in xml
            /// </summary>
            public const string LocalDataFileName = "LOCALDATAFILENAME";

            /// <summary>
            /// Title
            /// in xml
            /// </summary>
            public const string Title = "TITLE";

            /// <summary>
            /// Reviewer
            /// in xml
            /// </summary>
            public const string Reviewer = "REVIEWER";

            /// <summary>
            /// Comments
            /// in xml
            /// </summary>
            public const string Comments = "COMMENTS";

            /// <summary>
            /// Supporting Docs
            /// in xml
            /// </summary>
            public const string SupportingDocList = "SUPPORTINGDOUCMENTLIST";

            /// <summary>
            /// Documents
            /// in xml
            /// </summary>
            public const string SupportingDocs = "SUPPORTINGDOCUMENTS";

            /// <summary>
            /// Name of run on error TXR
            /// Specifically used for Query
            /// in xml
            /// </summary>
            public const string RunOnErrorTxr = "RUNONERRORTXRNAME";

            /// <summary>
            /// Shuttle File path
            /// in xml
            /// </summary>
            public const string ShuttleFilePath = "SHUTTLEFILEPATH";

            /// <summary>
            /// Version of Shuttle file
            /// in xml
            /// </summary>
            public const string ShuttleVersion = "SHUTTLEFILEVERSION";

            /// <summary>
            /// Type of content in Shuttle file
            /// in xml
            /// </summary>
            public const string ContentType = "CONTENTTYPENAME";

            /// <summary>
            /// Run Reason provided in submit wizard
            /// in xml
            /// </summary>
            public const string RunReason = "RUNREASON";

            /// <summary>
            /// Runner of shuttle file
            /// in xml
            /// </summary>
            public const string Runner = "RUNNER";

            /// <summary>
            /// Whether to auto post or not
            /// in xml
            /// </summary>
            public const string Autopost = "AUTOPOST";

            /// <summary>
            /// SAP system id
            /// in xml
            /// </summary>
            public const string SapSystemId = "SAPSYSTEMID";

            /// <summary>
            /// SAP Client id
            /// in xml
            /// </summary>
            public const string SapClient = "SAPCLIENT";

            /// <summary>
            /// Name of sheet where data is entered in shuttle file
            /// in xml
            /// </summary>
            public const string SheetName = "SHEETNAME";

            /// <summary>
            /// Whether system post or not
            /// in xml
            /// </summary>
            public const string SystemPost = "SYSTEMPOST";

            /// <summary>
            /// Status of shuttle to be submitted
            /// in xml
            /// </summary>
            public const string Status = "STATUS";

            /// <summary>
            /// Destination address where shuttle file is to be submitted
            /// in xml
            /// </summary>
            public const string FileDestination = "FILEDESTINATION";

            /// <summary>
            /// Whether Submit with rules/tables
            /// in xml
            /// </summary>
            public const string DataReviewProcess = "DATAREVIEWPROCESS";
        }

        /// <summary>
        /// To store keys of column for site configuration table in database.
        /// </summary>
        public struct SiteConfigurationKeys
        {
            /// <summary>
            /// Key column for authorization fields.
            /// </summary>
            public const string authorizationfields = "authorizationfields";

            /// <summary>
            /// Key column for transaction preferences.
            /// </summary>
            public const string txpreference = "txpreference";

            /// <summary>
            /// Key column for client features.
            /// </summary>
            public const string clientfeature = "clientfeature";

            /// <summary>
            /// Key column for Dev pro levels
            /// </summary>
            public const string devproflevel = "devproflevel";

            /// <summary>
            /// Key for foundation preferences
            /// </summary>
            public const string foundationpreference = "foundationpreference";

            /// <summary>
            /// Key for QS preferences
            /// </summary>
            public const string qspreference = "qspreference";

            /// <summary>
            /// Key for system usage
            /// </summary>
            public const string systemusage = "systemusage";
        }

        /// <summary>
        /// Describes key properties of file passed to wizards.
        /// </summary>
        public struct FileProperties
        {
            /// <summary>
            /// Version string of file.
            /// </summary>
            public const string VersionString = "_UIVersionString";

            /// <summary>
            /// Created by
            /// </summary>
            public const string CreatedBy = "Created_x0020_By";

            /// <summary>
            /// Url of file.
            /// </summary>
            public const string FileUrl = "FILEURL";

            /// <summary>
            /// Database file id.
            /// </summary>
            public const string FileId = "FILEID";

            /// <summary>
            /// Parent id for queries
            /// </summary>
            public const string ParentGuid = "PARENTGUID";

            /// <summary>
            /// GUID of the datafile 
            /// </summary>
            public const string DatatemplateGuid = "DatatemplateGuid";

            /// <summary>
            /// path of the data template, used only for submitting a Shuttle
            /// </summary>
            public const string DataTemplateURL = "DataTemplateURL";

            /// <summary>
            /// path of the Shuttle datafile , used only for submitting a Shuttle
            /// </summary>
            public const string DataFileURL = "DataFileURL";

            /// <summary>
            /// File stream passed if no view url is available.
            /// </summary>
            public const string FileStream = "FILESTREAM";
        }
        #endregion
    }
}
