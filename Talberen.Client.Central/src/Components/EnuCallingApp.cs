namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Enumerations for tracking list.
    /// </summary>
    public enum EnuCallingApp
    {
        /// <summary>
        /// ralneDor TransactionRunner standalone.
        /// </summary>
        transactionSHUTTLE,
        TxShuttle = transactionSHUTTLE,
        txSHUTTLE = transactionSHUTTLE,

        /// <summary>
        /// ralneDor RunSHUTTLE standalone
        /// </summary>
        runSHUTTLE,

        /// <summary>
        /// TransactionRunner add-in.
        /// </summary>
        TxRunnerAddIn2000,

        /// <summary>
        /// TransactionRunner add-in.
        /// </summary>
        TxRunnerAddIn2002,

        /// <summary>
        /// TransactionRunner add-in.
        /// </summary>
        TxRunnerAddIn2003,

        /// <summary>
        /// TransactionRunner add-in.
        /// </summary>
        TxRunnerAddIn2007,

        /// <summary>
        /// TransactionRunner add-in.
        /// </summary>
        TxRunnerAddIn2010,
        Office365,

        /// <summary>
        /// QueryRunner standalone.
        /// </summary>
        querySHUTTLE = 15,

        /// <summary>
        /// XShuttle standalone
        /// </summary>
        xSHUTTLE,

        /// <summary>
        /// QueryRunner add-in.
        /// </summary>
        QsRunnerAddIn2000,

        /// <summary>
        /// QueryRunner add-in.
        /// </summary>
        QsRunnerAddIn2002,

        /// <summary>
        /// QueryRunner add-in.
        /// </summary>
        QsRunnerAddIn2003,

        /// <summary>
        /// QueryRunner add-in.
        /// </summary>
        QsRunnerAddIn2007,

        /// <summary>
        /// QueryRunner add-in.
        /// </summary>
        QsRunnerAddIn2010,

        /// <summary>
        /// Direct application.
        /// </summary>
        Direct = 30,

        /// <summary>
        /// Created by workflow.
        /// </summary>
        Workflow = 40,

        /// <summary>
        /// Other application.
        /// </summary>
        others = 50,
        FixedAppQuoteMaintainance,
        FixedAppProductionOrder,
        FixedAppBillOfMaterial,
        FixedAppFixedAsset,
        FixedAppSalesOrder
    }
}
