namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Product ids the user profile report tells apart: the two transaction and the two query products.
    /// </summary>
    public enum ProductId
    {
        TxShuttle = ProductID.TransactionSHUTTLE,
        TxShuttleManager = ProductID.RunSHUTTLE,
        QShuttle = ProductID.QuerySHUTTLE,
        QShuttleManager = ProductID.XSHUTTLE
    }
}
