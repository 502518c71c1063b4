using System.ComponentModel;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// This enum defines ralneDor shared library version available as well 
    /// as it similar with Central server version
    /// </summary>
    public enum EnumralneDorLibVersion
    {
        /// <summary>
        /// Only one library version is defined; its value 1 does not line up with
        /// EnumServerVersion, where 10.6 is V106 = 8.
        /// </summary>
        [Description("10.6")]
        V106 = 1
    }
}
