namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Filter names of login step response
    /// GetLoginResponse Methode
    /// </summary>
    internal struct LoginTableNames
    {
        /// <summary>
        /// Find Site
        /// </summary>
        public const string SiteExists = "SiteExists";

        /// <summary>
        /// User Default
        /// </summary>
        public const string UserDefaults = "UserDefaults";

        /// <summary>
        /// User Default
        /// </summary>
        public const string UserDefaultsInfo = "UserDefaultsInfo";

        /// <summary>
        /// Roles
        /// </summary>
        public const string UserRoles = "UserRoles";

        /// <summary>
        /// Proficiency Level
        /// </summary>
        public const string ProficiencyLevelSettings = "ProficiencyLevelSettings";
    }
}
