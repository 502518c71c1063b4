namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The SAP server type.
    /// </summary>
    public struct SAPServerType
    {
        /// <summary>
        /// The production.
        /// </summary>
        public const string Production = "PRODUCTION";

        /// <summary>
        /// The Not production.
        /// </summary>
        public const string NonProduction = "NONPRODUCTION";
    }
}
