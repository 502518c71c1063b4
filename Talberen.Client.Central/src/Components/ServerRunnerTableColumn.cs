namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The server runner table column.
    /// </summary>
    public struct ServerRunnerTableColumn
    {
        /// <summary>
        /// The product id.
        /// </summary>
        public const string ProductID = "ProductID";

        /// <summary>
        /// The server runner url.
        /// </summary>
        public const string SERVERRUNNERURL = "SERVERRUNNERURL";
    }
}
