namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// columns headers
    /// </summary>
    public struct XMLColumns
    {
        /// <summary>
        /// The file path.
        /// </summary>
        public const string FilePath = "FilePath";

        /// <summary>
        /// The file version.
        /// </summary>
        public const string FileVersion = "FileVersion";

        /// <summary>
        /// The file name.
        /// </summary>
        public const string FileName = "FileName";

        /// <summary>
        /// The link file name.
        /// </summary>
        public const string LinkFileName = "LinkFileName";

        /// <summary>
        /// The t code.
        /// </summary>
        public const string TCode = "TCode";

        /// <summary>
        /// The data review process.
        /// </summary>
        public const string DataReviewProcess = "DataReviewProcess";

        /// <summary>
        /// The local path.
        /// </summary>
        public const string LocalPath = "LocalPath";

        /// <summary>
        /// The require input files.
        /// </summary>
        public const string InputFiles = "InputFiles";

        /// <summary>
        /// The tables used.
        /// </summary>
        public const string TablesUsed = "TablesUsed";

        /// <summary>
        /// The recording mode.
        /// </summary>
        public const string RecordingMode = "RecordingMode";

        /// <summary>
        /// The is document upload type.
        /// </summary>
        public const string IsDocumentUploadType = "IsDocumentUploadType";

        /// <summary>
        /// The file Id.
        /// </summary>
        public const string FileId = "FileId";
    }
}
