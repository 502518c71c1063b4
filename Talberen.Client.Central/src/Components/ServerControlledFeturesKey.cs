namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The ServerControlledFeturesKey struct
    /// </summary>
    public struct ServerControlledFeturesKey
    {
        /// <summary>
        /// The BackupSAPData serverside key.
        /// </summary>
        public const string BackupSAPData = "b";

        /// <summary>
        /// The RunNotPosted serverside key.
        /// </summary>
        public const string RunNotPosted = "c";

        /// <summary>
        /// The AutoUpdate serverside key.
        /// </summary>
        public const string AutoUpdate = "d";

        /// <summary>
        /// The ProductionServerWarning serverside key.
        /// </summary>
        public const string ProductionServerWarning = "e";

        /// <summary>
        /// The DefaultSAPLogonLangauge serverside key.
        /// </summary>
        public const string DefaultSAPLogonLangauge = "f";

        /// <summary>
        /// The RememberLastLogonPassword serverside key.
        /// </summary>
        public const string RememberLastLogonPassword = "a";
    }
}
