namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The qs server path table column.
    /// </summary>
    public struct Qs_ServerPathTableColumn
    {
        /// <summary>
        /// The local path.
        /// </summary>
        public const string LocalPath = "LocalPath";

        /// <summary>
        /// The server path.
        /// </summary>
        public const string ServerPath = "ServerPath";

        /// <summary>
        /// The query file name.
        /// </summary>
        public const string QueryFileName = "QueryFileName";
    }
}
