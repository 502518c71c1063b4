namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The Product group Id for log file
    /// </summary>
    public struct ProductGroupIDs
    {
        /// <summary>
        /// The TransactionSHUTTLE group.
        /// </summary>
        public const short TransactionSHUTTLE = 1001;

        /// <summary>
        /// The QuerySHUTTLE group.
        /// </summary>
        public const short QuerySHUTTLE = 1003;

        /// <summary>
        /// The Direct group.
        /// </summary>
        public const short Direct = 1006;

        /// <summary>
        /// The Workflow group.
        /// </summary>
        public const short Workflow = 2001;
        
    }
}
