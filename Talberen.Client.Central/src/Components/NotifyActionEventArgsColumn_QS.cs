namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The notify action event args column.
    /// </summary>
    public struct NotifyActionEventArgsColumn_QS
    {
        /// <summary>
        /// The query file version.
        /// </summary>
        public const string QueryFileVersion = "QueryFileVersion";

        /// <summary>
        /// The query file title.
        /// </summary>
        public const string QueryFileTitle = "QueryFileTitle";

        /// <summary>
        /// The xl_ file name.
        /// </summary>
        public const string XL_FileName = "XL_FileName";

        /// <summary>
        /// The xl_ sheet name.
        /// </summary>
        public const string XL_SheetName = "XL_SheetName";

        /// <summary>
        /// The return value.
        /// </summary>
        public const string ReturnValue = "ReturnValue";

        /// <summary>
        /// The sheet name.
        /// </summary>
        public const string SheetName = "SheetName";

        /// <summary>
        /// The query file description.
        /// </summary>
        public const string QueryFileDescription = "QueryFileDescription";

        /// <summary>
        /// The query file name.
        /// </summary>
        public const string QueryFileName = "QueryFileName";

        /// <summary>
        /// The query file server path.
        /// </summary>
        public const string QueryFileServerPath = "QueryFileServerPath";

        /// <summary>
        /// The file id.
        /// </summary>
        public const string FileId = "FileId";
    }
}
