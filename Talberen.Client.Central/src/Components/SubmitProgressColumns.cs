namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Submit progress columns.
    /// </summary>
    public struct SubmitProgressColumns
    {
        /// <summary>
        /// The file name.
        /// </summary>
        public const string FileName = "File Name";

        /// <summary>
        /// The status.
        /// </summary>
        public const string Status = "Status";
    }
}
