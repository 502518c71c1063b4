namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The qs ralnedor event out table column.
    /// </summary>
    public struct Qs_RalnedorEventOutTableColumn
    {
        /// <summary>
        /// The return value.
        /// </summary>
        public const string ReturnValue = "ReturnValue";

        /// <summary>
        /// The error.
        /// </summary>
        public const string Error = "Error";

        /// <summary>
        /// The max result rows.
        /// </summary>
        public const string MaxResultRows = "MaxResultRows";

        /// <summary>
        /// The time out.
        /// </summary>
        public const string TimeOut = "TimeOut";

        /// <summary>
        /// The exception.
        /// </summary>
        public const string Exception = "Exception";

        /// <summary>
        /// The data source name.
        /// </summary>
        public const string DataSourceName = "DataSourceName";

        /// <summary>
        /// The sap server type.
        /// </summary>
        public const string SAPServerType = "SAPServerType";
    }
}
