namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The ralnedor event out table column.
    /// </summary>
    public struct RalnedorEventOutTableColumn
    {
        /// <summary>
        /// The linked shuttle file.
        /// </summary>
        public const string LinkedShuttleFile = "LinkedShuttleFile";

        /// <summary>
        /// The sheet name.
        /// </summary>
        public const string SheetName = "SheetName";

        /// <summary>
        /// The sap object.
        /// </summary>
        public const string SAPObject = "SAPObject";

        /// <summary>
        /// The shuttle file description.
        /// </summary>
        public const string ShuttleFileDescription = "ShuttleFileDescription";

        /// <summary>
        /// The shuttle file name.
        /// </summary>
        public const string ShuttleFileName = "ShuttleFileName";

        /// <summary>
        /// The return value.
        /// </summary>
        public const string ReturnValue = "ReturnValue";

        /// <summary>
        /// The error.
        /// </summary>
        public const string Error = "Error";

        /// <summary>
        /// The transaction per job.
        /// </summary>
        public const string TransactionPerJob = "TransactionPerJob";

        /// <summary>
        /// The xl_ checkin at end.
        /// </summary>
        public const string XL_CheckinAtEnd = "XL_CheckinAtEnd";

        /// <summary>
        /// The feature value.
        /// </summary>
        public const string FeatureValue = "FeatureValue";

        /// <summary>
        /// The xl sheet name.
        /// </summary>
        public const string XLSheetName = "XLSheetName";

        /// <summary>
        /// The exixsting title.
        /// </summary>
        public const string ExixstingTitle = "ExixstingTitle";

        /// <summary>
        /// The exception.
        /// </summary>
        public const string Exception = "Exception";

        /// <summary>
        /// The data source name.
        /// </summary>
        public const string DataSourceName = "DataSourceName";

        /// <summary>
        /// The recording mode.
        /// </summary>
        public const string RecordingMode = "RecordingMode";

        /// <summary>
        /// The query template path.
        /// </summary>
        public const string QueryTemplatePath = "QueryTemplatePath";

        /// <summary>
        /// The upload source path.
        /// </summary>
        public const string UploadSourcePath = "UploadSourcePath";

        /// <summary>
        /// The local query path.
        /// </summary>
        public const string LocalQueryPath = "LocalQueryPath";

        /// <summary>
        /// The run reason.
        /// </summary>
        public const string RunReason = "RunReason";

        /// <summary>
        /// The is multi sheet file.
        /// </summary>
        public const string IsMultiSheetFile = "IsMultiSheetFile";

        /// <summary>
        /// The password protected sheet.
        /// </summary>
        public const string PasswordProtectedSheet = "PasswordProtectedSheet";

        /// <summary>
        /// The is document upload type.
        /// </summary>
        public const string IsDocumentUploadType = "IsDocumentUploadType";
    }
}
