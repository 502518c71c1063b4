/*
 * Wraps Central's SAP server web service for SAP server configurations, server type masters and
 * SAP credentials. The endpoint address is resolved once, from the authentication object through
 * GetServiceUrl, when the proxy is built. Each operation then asks
 * CommonFunctions.GetWebProxyObject for a fresh WCF client on that address, makes one service
 * call, logs before and after it, and returns the service's result unchanged.
 */
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Central.Client.WSSapServer;
using log4net;
using System.Collections.Generic;
using System.Reflection;
using BrineRio.ClientTools.WcfProxies;
using BrineRio.ClientTools.WcfProxies.TransactionServiceReference;
using BrineRio.ClientTools.WcfProxies.QueryServiceReference;
using CommonService = BrineRio.ClientTools.WcfProxies;

namespace Talberen.Central.Client
{
    class WSSapServerProxy
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used both to resolve the endpoint in the constructor and to build the client on every
        /// call, so its type decides the endpoint variant and how the client is created.
        /// </summary>
        private IAuthentication mAuthentication;
        private string mAddress = string.Empty;
        public WSSapServerProxy(IAuthentication authentication)
        {
            mAuthentication = authentication;
            // The address is fixed here; later changes to the authentication object's URLs do not
            // change mAddress.
            mAddress = mAddress = CommonFunctions.GetServiceUrl(mAuthentication, ServiceType.WSSapServer);
        }
        public SapServerConfigurationDC[] GetSapServerList()
        {
            log.Debug("Geting Sap Server List.");
            // A new client is created for each call, and any exception from the service call
            // propagates to the caller without being caught or logged here.
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            SapServerConfigurationDC[] retValue = client.GetSapServerList();
            log.Debug("Exiting.");
            return retValue;
        }

        /// <summary>
        /// SystemID and Client are passed through as given to select one server configuration.
        /// </summary>
        public SapServerConfigurationDC GetSapServer(string SystemID, string Client)
        {
            log.Debug("Geting Sap Server List.");
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            SapServerConfigurationDC retValue = client.GetSapServer(SystemID, Client);
            log.Debug("Exiting.");
            return retValue;
        }

        public void DeleteSapServer(SapServerConfigurationDC sapServerConfigurationDC)
        {
            log.Debug("Deleting Sap Server.");
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            client.DeleteSapServer(sapServerConfigurationDC);
            log.Debug("Exiting.");
        }

        public void SaveSapServer(SapServerConfigurationDC sapServerConfigurationDC)
        {
            log.Debug("Deleting Sap Server.");
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            client.SaveSapServer(sapServerConfigurationDC);
            log.Debug("Exiting.");
        }

        /// <summary>
        /// The credential object is sent as given, with no check of its fields here.
        /// </summary>
        public void SaveSapCredential(SapCredentialDC sapCredentialDC)
        {
            log.Debug("Deleting Sap Server Credentials.");
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            client.SaveSapCredential(sapCredentialDC);
            log.Debug("Exiting.");
        }

        /// <summary>
        /// Returns the service's ServerTypeMasterDC array typed as an enumerable; the array is not
        /// copied.
        /// </summary>
        public IEnumerable<ServerTypeMasterDC> GetIServerTypeMaster()
        {
            log.Debug("Geting Sap Server type master List.");
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            ServerTypeMasterDC[] retValue = client.GetServerMasterTypes();
            log.Debug("Exiting.");
            return retValue;
        }

        public SapCredentialDC[] GetUserSapCredentials()
        {
            log.Debug("Geting Sap Server List.");
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            SapCredentialDC[] retValue = client.GetUserSapCredentials();
            log.Debug("Exiting.");
            return retValue;
        }

        public void DeleteSapCredentials(SapCredentialDC sapCredentialDC)
        {
            log.Debug("Deleting SAP Credentials.");
            WSSapServerClient client = CommonFunctions.GetWebProxyObject<WSSapServerClient, IWSSapServer>(mAddress, mAuthentication);
            client.DeleteSapCredentials(sapCredentialDC);
            log.Debug("Exiting.");
        }
    }
}
