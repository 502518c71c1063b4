namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The site preferences.
    /// </summary>
    public struct SitePrefrences
    {
        /// <summary>
        /// The allow self approval.
        /// </summary>
        public const string AllowSelfApproval = "AllowSelfApproval";

        /// <summary>
        /// The collaboration mode.
        /// </summary>
        public const string CollaborationMode = "CollaborationMode";

        /// <summary>
        /// The Shuttle file approval mode.
        /// </summary>
        public const string ShuttleFileApproval = "ShuttleFileApproval";

        /// <summary>
        /// The domain group mode.
        /// </summary>
        public const string DomainGroup = "DomainGroup";

        /// <summary>
        /// The track no data review process mode.  
        /// </summary>
        public const string TrackNoDataReviewProcess = "GenSavetoCENTRAL";

        /// <summary>
        /// The value matches the field name; several neighbouring keys map to different "Gen..."
        /// setting names instead.
        /// </summary>
        public const string ArchiveDataFile = "ArchiveDataFile";

        /// <summary>
        /// The run on errors mode.
        /// </summary>
        public const string RunOnErrors = "GenRunTransactionScriptswitherrors";

        /// <summary>
        /// The run reason required.
        /// </summary>
        public const string RunReasonRequired = "GenRunTransactionScriptreasonrequired";

        /// <summary>
        /// The review process id.
        /// </summary>
        public const string ReviewProcessId = "ReviewProcessId";

        /// <summary>
        /// The centralized data dictionary admin.
        /// </summary>
        public const string CentralizedDataDictionaryAdmin = "GenCentralizedDataDictionaryUsage";

        /// <summary>
        /// The enable adaptive query throttling.
        /// </summary>
        public const string EnableAdaptiveQueryThrottling = "GenEnableAdaptiveQueryThrottling";

        /// <summary>
        /// The query files approval.
        /// </summary>
        public const string QueryFileApproval = "QUERYFILEAPPROVAL";

        /// <summary>
        /// The allow auto posting.
        /// </summary>
        public const string AutoPost = "ALLOWAUTOPOST";

        /// <summary>
        /// The allow desktop scheduling.
        /// </summary>
        public const string AllowDesktopScheduling = "AllowDesktopScheduling";

        /// <summary>
        /// The allow desktop scheduling access.
        /// </summary>
        public const string AllowDesktopScheduling_Access = "AllowDesktopScheduling_Access";

        /// <summary>
        /// The allow desktop scheduling excel.
        /// </summary>
        public const string AllowDesktopScheduling_Excel = "AllowDesktopScheduling_Excel";

        /// <summary>
        /// The allow desktop scheduling xml.
        /// </summary>
        public const string AllowDesktopScheduling_Xml = "AllowDesktopScheduling_Xml";

        /// <summary>
        /// The allow desktop scheduling text.
        /// </summary>
        public const string AllowDesktopScheduling_Text = "AllowDesktopScheduling_Text";

        /// <summary>
        /// The allow to manage string padding.
        /// </summary>
        public const string ManageStringPadding = "GenAllowUsertoManagestringPaddingofCriteria";

        /// <summary>
        /// The key names data templates, although the field speaks of files.
        /// </summary>
        public const string AllowRevisionOfFiles = "GenAllowRevisionofDataTemplates";

        /// <summary>
        /// The key uses "Control Version" wording while the field says versioning of templates.
        /// </summary>
        public const string AllowVersioningOfTemplates = "GenControlVersionofDataTemplates";
    }
}
