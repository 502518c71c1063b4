namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The SAP system type.
    /// </summary>
    public enum SAPSystemType
    {
        /// <summary>
        /// The CRM system.
        /// </summary>
        CRM = 0,

        /// <summary>
        /// The ERP system.
        /// </summary>
        ERP = 1
    }
}
