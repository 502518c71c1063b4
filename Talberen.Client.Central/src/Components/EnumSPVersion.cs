using System.ComponentModel;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// This enum defines SharePoint Central Server version available
    /// </summary>
    public enum EnumSPVersion
    {
        /// <summary>
        /// The Description holds the version string; the enum values 1 to 3 are ordinals, not
        /// version numbers.
        /// </summary>
        [Description("12.0.0.0")]
        V12 = 1,
        [Description("14.0.0.0")]
        V14 = 2,
        [Description("15.0.0.0")]
        V15 = 3
    }
}
