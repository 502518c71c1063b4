namespace Talberen.Client.Central.Components
{
    using System.ComponentModel;

    /// <summary>
    /// This enum defines central server version available
    /// </summary>
    public enum EnumServerVersion
    {
        /// <summary>
        /// ralneDor 10.0 Central server version
        /// </summary>
        [Description("10.0")]
        V100 = 1,

        /// <summary>
        /// ralneDor 10.1 Central server version
        /// </summary>
        [Description("10.1")]
        V101 = 2,

        /// <summary>
        /// ralneDor 10.2 Central server version
        /// </summary>
        [Description("10.2")]
        V102 = 3,

        /// <summary>
        /// ralneDor 10.3 Central server version
        /// </summary>
        [Description("10.3")]
        V103 = 4,

        /// <summary>
        /// ralneDor 10.3.1 Central server version
        /// </summary>
        [Description("10.3.1")]
        V1031 = 5,

        /// <summary>
        /// ralneDor 10.4 Central server version
        /// </summary>
        [Description("10.4")]
        V104 = 6,

        /// <summary>
        /// ralneDor 10.5 Central server version
        /// </summary>
        [Description("10.5")]
        V105 = 7,

        /// <summary>
        /// ralneDor 10.6 Central server version
        /// </summary>
        [Description("10.6")]
        V106 = 8,
    }
}
