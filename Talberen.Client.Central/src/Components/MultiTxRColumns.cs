namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The multi tx r columns.
    /// </summary>
    public struct MultiTxRColumns
    {
        /// <summary>
        /// The file name.
        /// </summary>
        public const string FileName = "File Name";

        /// <summary>
        /// The sheet name.
        /// </summary>
        public const string SheetName = "Sheet Name";

        /// <summary>
        /// The t code.
        /// </summary>
        public const string TCode = "TCode";

        /// <summary>
        /// The recording mode.
        /// </summary>
        public const string RecordingMode = "RecordingMode";

        /// <summary>
        /// The linked file name.
        /// </summary>
        public const string LinkedFileName = "Linked File Name";

        /// <summary>
        /// The description.
        /// </summary>
        public const string Description = "Description";

        /// <summary>
        /// The type.
        /// </summary>
        public const string Type = "Type";

        /// <summary>
        /// The write headers.
        /// </summary>
        public const string WriteHeaders = "WriteHeaders";

        /// <summary>
        /// The is multi sheet file.
        /// </summary>
        public const string IsMultiSheetFile = "IsMultiSheetFile";

        /// <summary>
        /// The is document upload type.
        /// </summary>
        public const string IsDocumentUploadType = "IsDocumentUploadType";

        /// <summary>
        /// The file id.
        /// </summary>
        public const string FileId = "FileId";

        /// <summary>
        /// Unlike most keys here, this one has no space-separated display form, like TCode and
        /// RecordingMode.
        /// </summary>
        public const string TemplateVersion = "TemplateVersion";
    }
}
