namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The user roles on file.
    /// </summary>
    public struct UserRolesOnFile
    {
        /// <summary>
        /// The creator of file.
        /// </summary>
        public bool CreatorOfFile;

        /// <summary>
        /// The reviewer of file.
        /// </summary>
        public bool ReviewerOfFile;
    }
}
