namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The ralnedor event out table column.
    /// </summary>
    public struct RalnedorEventOutTableColumn_QS
    {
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
        /// The return value.
        /// </summary>
        public const string ReturnValue = "ReturnValue";

        /// <summary>
        /// The error.
        /// </summary>
        public const string Error = "Error";

        /// <summary>
        /// The xl sheet name.
        /// </summary>
        public const string XLSheetName = "XLSheetName";

        /// <summary>
        /// The exception.
        /// </summary>
        public const string Exception = "Exception";

        /// <summary>
        /// The result writer type.
        /// </summary>
        public const string ResultWriterType = "ResultWriterType";

        /// <summary>
        /// The result writer path.
        /// </summary>
        public const string ResultWriterPath = "ResultWriterPath";

        /// <summary>
        /// The input files list.
        /// </summary>
        public const string InputFilesList = "InputFilesList";

        /// <summary>
        /// The tables used.
        /// </summary>
        public const string TablesUsed = "TablesUsed";

        /// <summary>
        /// The continue submit.
        /// </summary>
        public const string ContinueSubmit = "ContinueSubmit";

        /// <summary>
        /// The is publish supported.
        /// </summary>
        public const string IsPublishSupported = "IsPublishSupported";

        /// <summary>
        /// The linked query file.
        /// </summary>
        public const string LinkedQueryFile = "LinkedQueryFile";

        /// <summary>
        /// The is template required.
        /// </summary>
        public const string IsTemplateRequired = "IsTemplateRequired";
    }
}
