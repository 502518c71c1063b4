namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// A file picked for publishing: its path (local or server) and its server id, if any.
    /// </summary>
    public class FileIdDetails
    {
        public string FilePath { get; set; }

        public string FileId { get; set; }
    }
}
