namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// User choice sap server.
    /// </summary>
    public enum SAPServer
    {
        /// <summary>
        /// The none.
        /// </summary>
        None = 1,
        
        /// <summary>
        /// The production.
        /// </summary>
        Production,

        /// <summary>
        /// The non production.
        /// </summary>
        NonProduction
    }
}
