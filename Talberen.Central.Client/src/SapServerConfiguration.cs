/*
 * Settable classes behind the SAP interfaces. Global maps the service contracts into them and maps
 * the interfaces back into contracts. A credential holds a server configuration, which in turn
 * holds a server type.
 */
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    public class SapServerConfiguration : ISapServerConfiguration
    {
        public int SAPServerConfigId { get; set; }
        public string Description { get; set; }
        public string SystemId { get; set; }
        public string Client { get; set; }
        public string SystemName { get; set; }
        public string LogonType { get; set; }
        public string AppServerAddress { get; set; }
        public string SystemNumber { get; set; }
        public string MsgServerGroup { get; set; }
        public string MsgServerAddress { get; set; }
        public string RouterString { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Typed as the interface, so mapping fills it through the
        /// ServerTypeMasterDC-to-IServerTypeMaster map.
        /// </summary>
        public IServerTypeMaster ServerTypeMaster { get; set; }
    }

    public class SapCredential : ISapCredential
    {
        public int SapCredentialId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Also typed as the interface, so the nested contract is built through the
        /// ISapServerConfiguration map.
        /// </summary>
        public ISapServerConfiguration SapServerConfiguration { get; set; }
    }

    public class ServerTypeMaster : IServerTypeMaster
    {
        public int ServerTypeId { get; set; }
        public string Description { get; set; }
    }
}
