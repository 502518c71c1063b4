/*
 * Reads and writes SAP server configurations, SAP credentials and server type masters through the
 * SAP server web service. Every method builds its own WSSapServerProxy from the authentication
 * passed to the constructor, so no proxy is kept between calls. Reads convert the service's DC
 * objects into client types with the static AutoMapper Mapper. Writes go the other way, mapping
 * the client interface onto a new DC before sending it.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;
using log4net;
using AutoMapper;
using Talberen.Central.Client;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.WSSapServer;

namespace Talberen.Central.Client
{
    public class SapServerAdaptor
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Authentication shared by each proxy this adaptor creates; it is assigned only in the
        /// constructor.
        /// </summary>
        private IAuthentication mauthentication;

        public SapServerAdaptor(IAuthentication authentication)
        {
            this.mauthentication = authentication;
        }

        /// <summary>
        /// Web service call To Get User's Sap Server List.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ISapServerConfiguration> GetSapServerList()
        {
            log.Debug("Entering Sap Server Adaptor.");

            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);

            // Empty default: if the service returns null, the caller gets an empty sequence.
            IEnumerable<SapServerConfiguration> returnValue = new List<SapServerConfiguration>();

            SapServerConfigurationDC[] response = serverProxy.GetSapServerList();

            if (response != null)
            {

                returnValue = AutoMapper.Mapper.Map<IEnumerable<SapServerConfigurationDC>, IEnumerable<SapServerConfiguration>>(response, returnValue);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Web service call To Get Sap server configuration.
        /// </summary>
        /// <param name="SystemID"></param>
        /// <param name="Client"></param>
        /// <returns></returns>
        public ISapServerConfiguration GetSapServer(string SystemID, string Client)
        {
            log.Debug("Entering Sap Server Adaptor.");

            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);

            // Stays null when the service returns nothing, so callers of GetSapServer must handle
            // a null result.
            SapServerConfiguration returnValue = null;

            SapServerConfigurationDC response = serverProxy.GetSapServer(SystemID, Client);

            if (response != null)
            {

                // Converts the SapServerConfigurationDC into a SapServerConfiguration using the
                // map registered on the static Mapper.
                returnValue = AutoMapper.Mapper.Map<SapServerConfigurationDC, SapServerConfiguration>(response, returnValue);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Web service call To Delete Sap server configuration.
        /// </summary>
        /// <param name="sapServerConfiguration"></param>
        public void DeleteSapServer(ISapServerConfiguration sapServerConfiguration)
        {
            log.Debug("Deleting Sap Server.");
            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);
            // Starts as an empty DC, so a null argument still reaches the service as a blank
            // configuration rather than being rejected here.
            SapServerConfigurationDC sapServerConfigurationDC = new SapServerConfigurationDC();

            if (sapServerConfiguration != null)
            {

                // Copies the interface's values onto the DC through the ISapServerConfiguration to
                // SapServerConfigurationDC map, which must be registered on the static Mapper.
                sapServerConfigurationDC = Mapper.Map<ISapServerConfiguration, SapServerConfigurationDC>(sapServerConfiguration, sapServerConfigurationDC);
            }

            // The call goes ahead even when nothing was mapped; how a blank DC is treated is up to
            // the service.
            serverProxy.DeleteSapServer(sapServerConfigurationDC);
            log.Debug("Exiting.");
        }

        /// <summary>
        /// Web service call To Save Sap server configuration.
        /// </summary>
        /// <param name="sapServerConfiguration"></param>
        public void SaveSapServer(ISapServerConfiguration sapServerConfiguration)
        {
            log.Debug("Save Sap Server.");

            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);
            // Same null handling as DeleteSapServer: a null argument becomes an empty DC that is
            // still sent to the service.
            SapServerConfigurationDC sapServerConfigurationDC = new SapServerConfigurationDC();

            if (sapServerConfiguration != null)
            {

                sapServerConfigurationDC = Mapper.Map<ISapServerConfiguration, SapServerConfigurationDC>(sapServerConfiguration, sapServerConfigurationDC);
            }

            serverProxy.SaveSapServer(sapServerConfigurationDC);
            log.Debug("Exiting.");
        }

        /// <summary>
        /// Web service call To Save Sap Credentials.
        /// </summary>
        /// <param name="sapCredential"></param>
        public void SaveSapCredential(ISapCredential sapCredential)
        {
            log.Debug("Save Sap Server Credentials.");
            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);
            // A null credential is sent as an empty SapCredentialDC; otherwise its values are
            // mapped onto this instance.
            SapCredentialDC sapCredentialDC = new SapCredentialDC();

            if (sapCredential != null)
            {

                sapCredentialDC = Mapper.Map<ISapCredential, SapCredentialDC>(sapCredential, sapCredentialDC);
            }

            serverProxy.SaveSapCredential(sapCredentialDC);
            log.Debug("Exiting.");
        }

        /// <summary>
        /// Web service call To Get all Server type masters.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IServerTypeMaster> GetIServerTypeMaster()
        {
            log.Debug("Geting Sap Server type master List.");

            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);

            IEnumerable<ServerTypeMaster> returnValue = new List<ServerTypeMaster>();

            // Here the proxy returns an IEnumerable rather than an array; the mapping accepts it
            // because both are enumerable sources.
            IEnumerable<ServerTypeMasterDC> response = serverProxy.GetIServerTypeMaster();

            if (returnValue != null)
            {

                // Converts the type master DCs into ServerTypeMaster objects and needs that map on
                // the static Mapper.
                returnValue = AutoMapper.Mapper.Map<IEnumerable<ServerTypeMasterDC>, IEnumerable<ServerTypeMaster>>(response, returnValue);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Web service call To Get User's sap Credentials.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ISapCredential> GetUserSapCredentials()
        {
            log.Debug("Geting Sap Server type master List.");

            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);

            IEnumerable<SapCredential> returnValue = new List<SapCredential>();

            IEnumerable<SapCredentialDC> response = serverProxy.GetUserSapCredentials();

            if (returnValue != null)
            {

                // The mapping result replaces the empty list; it needs a SapCredentialDC to
                // SapCredential map on the static Mapper.
                returnValue = AutoMapper.Mapper.Map<IEnumerable<SapCredentialDC>, IEnumerable<SapCredential>>(response, returnValue);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Web service call To Delete sap credentials.
        /// </summary>
        /// <param name="sapCredential"></param>
        public void DeleteSapCredentials(ISapCredential sapCredential)
        {
            log.Debug("Deleting Sap Server Credentials.");
            WSSapServerProxy serverProxy = new WSSapServerProxy(mauthentication);
            // A null argument still produces a DeleteSapCredentials call, carrying this empty DC.
            SapCredentialDC sapCredentialDC = new SapCredentialDC();

            if (sapCredential != null)
            {
                sapCredentialDC = Mapper.Map<ISapCredential, SapCredentialDC>(sapCredential, sapCredentialDC);
            }

            serverProxy.DeleteSapCredentials(sapCredentialDC);
            log.Debug("Exiting.");
        }
    }
}
