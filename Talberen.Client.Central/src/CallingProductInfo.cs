using Talberen.Client.Central.Components;

namespace Talberen.Client.Central
{
    /// <summary>
    /// Ids of the calling products, as CentralController.SetProductInfo stores them in ProductId.
    /// </summary>
    public static class CallingProductInfo
    {
        public enum ProductEnum
        {
            Transaction = ProductID.TransactionSHUTTLE,
            TransactionRunner = ProductID.RunSHUTTLE,
            Query = ProductID.QuerySHUTTLE,
            QueryRunner = ProductID.XSHUTTLE,
            Direct = ProductID.Direct,
            Workflow = ProductID.Workflow
        }
    }
}
