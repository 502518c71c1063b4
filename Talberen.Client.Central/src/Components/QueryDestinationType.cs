namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The query destination type.
    /// </summary>
    public struct QueryDestinationType
    {
        /// <summary>
        /// The excel.
        /// </summary>
        public const string Excel = "Excel";

        /// <summary>
        /// The access.
        /// </summary>
        public const string Access = "Access";

        /// <summary>
        /// The xml.
        /// </summary>
        public const string XML = "XML";

        /// <summary>
        /// The text.
        /// </summary>
        public const string Text = "Text";

        /// <summary>
        /// The sql.
        /// </summary>
        public const string SQL = "SQL";
    }

}
