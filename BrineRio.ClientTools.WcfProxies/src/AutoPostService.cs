/*
 * Wraps the AutoPost WCF proxy: each operation builds a new AutoPostServiceClient from the shared
 * ServiceConfiguration through GetAutoPostClient, makes one remote call, closes the client and
 * returns what the server sent. The constructor fills in a missing binding config name and missing
 * credentials before storing the configuration. The server version steers two things: for V3
 * servers Execute also sends the data source file extension, and GetAutoPostClient uses the basic
 * binding on the bare service address instead of the WS binding at "/soap". MetaService uses the
 * internal Ping and GetPublishedServices members to serve V3 servers.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.IO;
using System.Data;
using System.Net;
using System.Security.Principal;
using BrineRio.ClientTools.WcfProxies.AutoPostServiceReference;

namespace BrineRio.ClientTools.WcfProxies
{
    /// <summary>
    /// Proxy for script and transaction execution, validation and status polling on the AutoPost
    /// endpoint.
    /// </summary>
    public class AutoPostService : TalberenService
    {
        /// <summary>
        /// Only empty values are replaced, so an explicit binding config name or credential set by
        /// the caller is kept. ServerAddress is not checked here, but it must be set before any
        /// call because GetAutoPostClient calls EndsWith on it.
        /// </summary>
        public AutoPostService(ServiceConfiguration serviceConfiguration)
        {
            if (string.IsNullOrEmpty(serviceConfiguration.BindingConfigName))
            {
                serviceConfiguration.BindingConfigName = "wsHttpBinding_AutoPostService";
            }

            if (serviceConfiguration.UserCredentials == null)
            {
                // Uses the credentials of the current security context when the caller supplied
                // none.
                serviceConfiguration.UserCredentials = CredentialCache.DefaultNetworkCredentials;
            }
            this.ServiceConfiguration = serviceConfiguration;
        }

        #region IAutoPostService Members

        /// <summary>
        /// Executes the specified AutoPost script and get the result
        /// </summary>
        /// <param name="runParameters">ServerRunnerParameter</param>
        public string Execute(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.ServerRunnerParameters runParameters)
        {
            string guidString = string.Empty;

            // Only V3 servers get the extension as a separate field. Path.GetExtension turns
            // "orders.xlsx" into ".xlsx", returns an empty string for a name with no dot, and
            // returns null for a null name.
            if (this.ServiceConfiguration.ServerVersion == ServiceVersion.V3)
            {
                runParameters.DataSourceExtension = Path.GetExtension(runParameters.DataSourceName);
            }

            AutoPostServiceClient svcClient = GetAutoPostClient();
            // The returned string is the execution id that CheckDataPosted takes to poll progress.
            guidString = svcClient.Execute(runParameters);
            // A new client is opened and closed for every call, so no channel is held between
            // calls on this object.
            svcClient.Close();

            return guidString;
        }
        /// <summary>
        /// Executes the specified AutoPost transactions and get the result
        /// </summary>
        /// <param name="runParameters">MultiExecutionParameters</param>
        public string ExecuteMultiple(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters)
        {
            string guidString = string.Empty;

            AutoPostServiceClient svcClient = GetAutoPostClient();
            guidString = svcClient.ExecuteMultiple(runParameters);
            svcClient.Close();

            return guidString;
        }

        /// <summary>
        /// Same round trip as ExecuteMultiple, except that the SAP parameters are sent alongside
        /// the run parameters in the same request.
        /// </summary>
        public string ExecuteMultipleWithSAPCreds(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SAPParameters sapParameters)
        {
            string guidString = string.Empty;

            AutoPostServiceClient svcClient = GetAutoPostClient();
            guidString = svcClient.ExecuteMultipleWithSAPCreds(runParameters, sapParameters);
            svcClient.Close();

            return guidString;
        }

        public string ExecuteMultipleWithSSO(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SSOParameters ssoParameters)
        {
            string guidString = string.Empty;

            AutoPostServiceClient svcClient = GetAutoPostClient();
            guidString = svcClient.ExecuteMultipleWithSSO(runParameters, ssoParameters);
            svcClient.Close();

            return guidString;
        }

        /// <summary>
        /// Uses the same parameter type as ExecuteMultiple and returns the server's string result
        /// unchanged.
        /// </summary>
        public string Validate(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters)
        {
            string guidString = string.Empty;

            AutoPostServiceClient svcClient = GetAutoPostClient();
            guidString = svcClient.Validate(runParameters);
            svcClient.Close();

            return guidString;
        }

        public string ValidateWithSAPCreds(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SAPParameters sapParameters)
        {
            string guidString = string.Empty;

            AutoPostServiceClient svcClient = GetAutoPostClient();
            guidString = svcClient.ValidateWithSAPCreds(runParameters, sapParameters);
            svcClient.Close();

            return guidString;
        }

        public string ValidateWithSSO(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SSOParameters ssoParameters)
        {
            string guidString = string.Empty;

            AutoPostServiceClient svcClient = GetAutoPostClient();
            guidString = svcClient.ValidateWithSSO(runParameters, ssoParameters);
            svcClient.Close();

            return guidString;
        }
        /// <summary>
        /// Checks the data state of transaction(s) that a script is currently/was posting
        /// </summary>
        /// <param name="guidString">GUID for the AutoPost script/transaction execution</param>
        public ServerRunnerReturn CheckDataPosted(string guidString)
        {
            AutoPostServiceClient svcClient = GetAutoPostClient();
            ServerRunnerReturn _ServerRunnerReturn = svcClient.CheckDataPosted(guidString);
            svcClient.Close();
            return _ServerRunnerReturn;
        }

        /// <summary>
        /// Internal because MetaService.Ping calls it in place of the meta endpoint when the server
        /// is V3.
        /// </summary>
        internal void Ping()
        {
            AutoPostServiceClient svcClient = GetAutoPostClient();
            svcClient.Ping();
            svcClient.Close();
        }

        /// <summary>
        /// Returns the raw DataTable. MetaService.GetPublishedServicesList reads its SAPClient,
        /// SAPServer, ServiceDescription, ServiceName and ServiceUrl columns by name.
        /// </summary>
        internal DataTable GetPublishedServices(String pstrCentralUrl)
        {
            AutoPostServiceClient svcClient = GetAutoPostClient();
            DataTable dt = svcClient.GetPublishedServices(pstrCentralUrl);
            svcClient.Close();
            return dt;
        }

        #endregion

        #region Service Helpers

        /// <summary>
        /// Gets the Auto post service client.
        /// </summary>
        private AutoPostServiceClient GetAutoPostClient()
        {
            string endPointAddress = string.Empty;
            // The comparison ignores case. An address ending in "/app" becomes
            // "/app/AutoPostService.svc", while one already ending in "/app/autopostservice.svc"
            // is used as it is.
            if (this.ServiceConfiguration.ServerAddress.EndsWith("AutoPostService.svc", StringComparison.InvariantCultureIgnoreCase))
            {
                endPointAddress = this.ServiceConfiguration.ServerAddress;
            }
            else
            {
                endPointAddress = this.ServiceConfiguration.ServerAddress + "/AutoPostService.svc";
            }

            System.ServiceModel.Channels.Binding svcBinding = null;
            // Either condition selects the basic binding. The WS binding is used only for a non-V3
            // server when basic binding was not requested.
            if (this.ServiceConfiguration.ServerVersion == ServiceVersion.V3 | this.ServiceConfiguration.IsCallToBasicBinding == true)
            {
                svcBinding = ServiceProxyUtility.GetBasicHttpBinding(this.ServiceConfiguration);
            }
            else
            {
                svcBinding = ServiceProxyUtility.GetWsHttpBinding(this.ServiceConfiguration);
                // The WS endpoint sits under the service file, so "/app/AutoPostService.svc"
                // becomes "/app/AutoPostService.svc/soap". The basic endpoint gets no suffix.
                endPointAddress = endPointAddress + "/soap";
            }

            EndpointAddress endPoint = ServiceProxyUtility.GetEndpointAddress(endPointAddress, this.ServiceConfiguration);
            AutoPostServiceClient client = new AutoPostServiceClient(svcBinding, endPoint);
            // Each new client gets the Windows credential from the configuration, which the
            // constructor defaulted if it was missing.
            client.ClientCredentials.Windows.ClientCredential = this.ServiceConfiguration.UserCredentials;
            return client;
        }
        #endregion
    }
}
