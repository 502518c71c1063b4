/*
 * Column name constants for login results. SiteExists holds the same string as
 * LoginTableNames.SiteExists.
 */
namespace Talberen.Client.Central.Components
{
    internal struct LoginColumns
    {
        public const string SiteExists = "SiteExists";

        public const string SiteExistsError = "SiteExistsError";

        public const string SiteExistsv15 = "SiteExistsv15";

        public const string SiteExistsErrorv15 = "SiteExistsErrorv15";

        public const string SPVersion = "SPVersion";

        public const string SiteID = "SiteID";

        /// <summary>
        /// This value starts lowercase, as does Authenticated below, so case-sensitive lookups must
        /// use these constants.
        /// </summary>
        public const string RalneDorLicenseOnly = "ralneDorLicenseOnly";

        public const string Authenticated = "authenticated";
    }
}
