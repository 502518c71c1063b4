/*
 * Column names for query run log entries, visible only inside this assembly. Each of the 16 values
 * is spelled exactly like its member name.
 */
namespace Talberen.Client.Central.Components
{
    internal struct QS_LogColumns
    {
        public const string QueryFileName = "QueryFileName";

        public const string SAPUser = "SAPUser";

        public const string DateTimeOfRun = "DateTimeOfRun";

        public const string SAPSystem = "SAPSystem";

        public const string NumberOfRecords = "NumberOfRecords";

        public const string TimeToExecute = "TimeToExecute";

        public const string ResultFileName = "ResultFileName";

        public const string ReasonForRun = "ReasonForRun";

        public const string SAPClient = "SAPClient";

        public const string SiteConfigId = "SiteConfigId";

        public const string ReportID = "ReportID";

        public const string ShuttleUserName = "ShuttleUserName";

        public const string SQLShuttleIP = "SQLShuttleIP";

        public const string SystemUsageLevel = "SystemUsageLevel";

        public const string UnAttendedLogID = "UnAttendedLogID";

        /// <summary>
        /// Holds the same string as XMLColumns.TablesUsed and
        /// RalnedorEventOutTableColumn_QS.TablesUsed.
        /// </summary>
        public const string TablesUsed = "TablesUsed";
    }
}
