namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Defines a constant list of possible products.
    /// </summary>
    public struct ProductID
    {
        /// <summary>
        /// Defines TransactionSHUTTLE product.
        /// </summary>
        public const short TransactionSHUTTLE = 1001;

        /// <summary>
        /// Defines RunSHUTTLE product.
        /// </summary>
        public const short RunSHUTTLE = 1002;

        /// <summary>
        /// Defines QuerySHUTTLE product.
        /// </summary>
        public const short QuerySHUTTLE = 1003;

        /// <summary>
        /// Defines XSHUTTLE product.
        /// </summary>
        public const short XSHUTTLE = 1004;

        /// <summary>
        /// Defines Direct product.
        /// </summary>
        public const short Direct = 1006;

        /// <summary>
        /// Defines ralneDor product.
        /// </summary>
        public const short RALNEDOR = 5001;

        /// <summary>
        /// Defines Workflow product.
        /// </summary>
        public const short Workflow = 2001;
    }
}
