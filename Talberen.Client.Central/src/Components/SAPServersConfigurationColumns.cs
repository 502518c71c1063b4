namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The SAP server configuration columns.
    /// </summary>
    public struct SAPServersConfigurationColumns
    {
        /// <summary>
        /// The SAPServerConfigId column.
        /// </summary>
        public const string SAPServerConfigId = "SAPServerConfigId";

        /// <summary>
        /// The ID column.
        /// </summary>
        public const string ID = "ID";

        /// <summary>
        /// The SiteConfigId Column.
        /// </summary>
        public const string SiteConfigId = "SiteConfigId";

        /// <summary>
        /// The ServerTypeId column.
        /// </summary>
        public const string ServerTypeId = "ServerTypeId";

        /// <summary>
        /// The SapServerConfigurationDetailsID column.
        /// </summary>
        public const string SAPServerConfigurationDetailsID = "SAPServerConfigurationDetailsID";

        /// <summary>
        /// The Description column.
        /// </summary>
        public const string Description = "Description";

        /// <summary>
        /// The System ID column.
        /// </summary>
        public const string SystemId = "SystemId";

        /// <summary>
        /// The Client column.
        /// </summary>
        public const string Client = "Client";

        /// <summary>
        /// The System Name column.
        /// </summary>
        public const string SystemName = "SystemName";

        /// <summary>
        /// The Logon Type column.
        /// </summary>
        public const string LogonType = "LogonType";

        /// <summary>
        /// The Application Server Address column.
        /// </summary>
        public const string AppServerAddress = "AppServerAddress";

        /// <summary>
        /// The System Number column.
        /// </summary>
        public const string SystemNumber = "SystemNumber";

        /// <summary>
        /// The Message Server Group column.
        /// </summary>
        public const string MsgServerGroup = "MsgServerGroup";

        /// <summary>
        /// The Message Server Address column.
        /// </summary>
        public const string MsgServerAddress = "MsgServerAddress";

        /// <summary>
        /// The Router String column.
        /// </summary>
        public const string RouterString = "RouterString";

        /// <summary>
        /// The Enterprise Portal URL column.
        /// </summary>
        public const string EPUrl = "EPUrl";

        /// <summary>
        /// The Portal Logon Using column.
        /// </summary>
        public const string EPLogonUsing = "EPLogonUsing";

        /// <summary>
        /// The SNC Mode column.
        /// </summary>
        public const string SNCMode = "SNCMode";

        /// <summary>
        /// The SNC Partner Name column.
        /// </summary>
        public const string SNCPartnerName = "SNCPartnerName";

        /// <summary>
        /// The SNC Library column.
        /// </summary>
        public const string SNCLib = "SNCLib";

        /// <summary>
        /// The SNC My Name column.
        /// </summary>
        public const string SNCMyName = "SNCMyName";

        /// <summary>
        /// The SNC Qop column.
        /// </summary>
        public const string SNCQop = "SNCQop";

        /// <summary>
        /// The User name column.
        /// </summary>
        public const string UserName = "UserName";

        /// <summary>
        /// The Password column.
        /// </summary>
        public const string Password = "Password";

        /// <summary>
        /// The LOGON language column.
        /// </summary>
        public const string Language = "Language";
    }
}
