namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The qs developer metadata.
    /// </summary>
    public struct QsDeveloperMetaData
    {
        /// <summary>
        /// The is dda.
        /// </summary>
        public bool IsDDA;

        /// <summary>
        /// The is system post designer query.
        /// </summary>
        public bool IsSystemPostDesignerQuery;

        /// <summary>
        /// The join creation deletion allowed.
        /// </summary>
        public bool JoinCreationDeletionAllowed;

        /// <summary>
        /// The cluster pool joins allowed.
        /// </summary>
        public bool ClusterPoolJoinsAllowed;

        /// <summary>
        /// The max tables in qb.
        /// </summary>
        public int MaxTablesInQB;

        /// <summary>
        /// The enable query creation on infoset.
        /// </summary>
        public bool EnableQueryCreationOnInfoset;

        /// <summary>
        /// The enable left outer join.
        /// </summary>
        public bool EnableLeftOuterJoin;

        /// <summary>
        /// The allow manual join mismatch field.
        /// </summary>
        public bool AllowManualJoinMismatchField;

        /// <summary>
        /// The datafilled already.
        /// </summary>
        public bool DatafilledAlready;
    }
}
