namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The event args column.
    /// </summary>
    internal struct RalnedorEventArgsColumn
    {
        /// <summary>
        /// The execute action.
        /// </summary>
        public const string ExecuteAction = "ExecuteAction";

        /// <summary>
        /// The sap system name.
        /// </summary>
        public const string SapSystemName = "SapSystemName";

        /// <summary>
        /// The sap client.
        /// </summary>
        public const string SapClient = "SapClient";

        /// <summary>
        /// The xl_ version.
        /// </summary>
        public const string XL_Version = "XL_Version";

        /// <summary>
        /// The xl_ application.
        /// </summary>
        public const string XL_Application = "XL_Application";

        /// <summary>
        /// The xl_ work book.
        /// </summary>
        public const string XL_WorkBook = "XL_WorkBook";

        /// <summary>
        /// The xl_ check in.
        /// </summary>
        public const string XL_CheckIn = "XL_CheckIn";

        /// <summary>
        /// The xl_ checked out.
        /// </summary>
        public const string XL_CheckedOut = "XL_CheckedOut";

        /// <summary>
        /// The xl_ calling culture info.
        /// </summary>
        public const string XL_CallingCultureInfo = "XL_CallingCultureInfo";

        /// <summary>
        /// The feature key.
        /// </summary>
        public const string FeatureKey = "FeatureKey";

        /// <summary>
        /// The can run on production.
        /// </summary>
        public const string CanRunOnProduction = "CanRunOnProduction";

        /// <summary>
        /// The run error.
        /// </summary>
        public const string RunError = "RunError";

        /// <summary>
        /// The validate run.
        /// </summary>
        public const string ValidateRun = "ValidateRun";

        /// <summary>
        /// The is schedule run.
        /// </summary>
        public const string IsScheduleRun = "IsScheduleRun";
    }
}
