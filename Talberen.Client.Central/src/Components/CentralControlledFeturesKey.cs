namespace Talberen.Client.Central.Components {
    /// <summary>
    /// Key used for ctoring dictionary having controling keys
    /// </summary>
    public struct CentralControlledFeturesKey {
        /// <summary>
        /// Lookups use these string values, not the member names. A value must match the key stored
        /// in the dictionary.
        /// </summary>
        public const string BackupSAPData = "IDDD_BackupSAPData";
        public const string ProductionServerWarning = "IDDD_EnableProdServerWarning";
        public const string RunNotPosted = "IDDD_RunNotPosted";
    }
}
