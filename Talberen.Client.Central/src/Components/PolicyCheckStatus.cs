namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The policy check status.
    /// </summary>
    public struct PolicyCheckStatus
    {
        /// <summary>
        /// The error string.
        /// </summary>
        public string ErrorString;

        /// <summary>
        /// The records per run.
        /// </summary>
        public int RecordsPerRun;
    }
}
