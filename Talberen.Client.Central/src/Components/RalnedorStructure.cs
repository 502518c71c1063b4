namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// ESHTTUE structure class
    /// </summary>
    public class RalnedorStructure
    {
        /// <summary>
        /// Shuttle file object
        /// </summary>
        public ShuttleFileDoc ShuttleFileDoc;
        /// <summary>
        /// Data file object
        /// </summary>
        public TxDataFileDoc TxDataFileDoc;
        /// <summary>
        /// Template object
        /// </summary>
        public TxTemplateDoc TxTemplateDoc;
    }


}
