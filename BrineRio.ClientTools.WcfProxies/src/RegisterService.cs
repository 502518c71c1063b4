/*
 * Registers and deregisters consumers through the register service. Each call builds a new
 * RegisterServiceClient through GetRegisterServiceClient, makes one call and closes it. The
 * constructor requires a server address and fills in a missing binding config name and
 * credentials. The client always uses the WS binding at "/RegisterService.svc/soap";
 * IsCallToBasicBinding and the server version are not consulted.
 */
using System.Configuration;
using System.ServiceModel.Channels;
using System.Net;
using System.ServiceModel.Security;
using System.ServiceModel;
using BrineRio.ClientTools.WcfProxies.RegisterServiceReference;

namespace BrineRio.ClientTools.WcfProxies
{
    public class RegisterService : TalberenService, IRegisterService
    {
        #region public Methods

        /// <summary>
        /// An empty ServerAddress throws ConfigurationErrorsException before any default is set.
        /// </summary>
        public RegisterService(ServiceConfiguration serviceConfiguration)
        {
            if (string.IsNullOrEmpty(serviceConfiguration.ServerAddress))
            {
                throw new ConfigurationErrorsException("Please specify server address in Service configuration");
            }

            if (string.IsNullOrEmpty(serviceConfiguration.BindingConfigName))
            {
                serviceConfiguration.BindingConfigName = "wsHttpBinding_RegisterService";
            }

            if (serviceConfiguration.UserCredentials == null)
            {
                serviceConfiguration.UserCredentials = CredentialCache.DefaultNetworkCredentials;
            }

            this.ServiceConfiguration = serviceConfiguration;
        }

        #endregion

        #region IRegisterService Members

        /// <summary>
        /// Registers the consumer.
        /// </summary>
        /// <param name="registerParams">The register params.</param>
        public RegisterReturnParams RegisterConsumer(RegisterParameters registerParams)
        {
            RegisterServiceClient svcClient = GetRegisterServiceClient();
            // The server's RegisterReturnParams is returned unchanged.
            RegisterReturnParams result = svcClient.RegisterConsumer(registerParams);
            svcClient.Close();

            return result;
        }

        /// <summary>
        /// Deregisters the consumer.
        /// </summary>
        /// <param name="consumerName">Name of the consumer.</param>
        public void DeregisterConsumer(string consumerName)
        {
            RegisterServiceClient svcClient = GetRegisterServiceClient();
            // Nothing comes back from the server; a failure shows up only as an exception from the
            // call.
            svcClient.DeregisterConsumer(consumerName);
            svcClient.Close();
        }
        
        #endregion

        #region Service Helper
        /// <summary>
        /// Gets the register service client.
        /// </summary>
        private RegisterServiceClient GetRegisterServiceClient()
        {
            // The path is fixed because this proxy has no basic-binding branch.
            string endPointAddress = this.ServiceConfiguration.ServerAddress + "/RegisterService.svc/soap";

            // The WS binding is held in a WSHttpBinding variable rather than the general Binding
            // type the other proxies use.
            System.ServiceModel.WSHttpBinding svcBinding = ServiceProxyUtility.GetWsHttpBinding(this.ServiceConfiguration);
            EndpointAddress endPoint = ServiceProxyUtility.GetEndpointAddress(endPointAddress, this.ServiceConfiguration);

            RegisterServiceClient client = new RegisterServiceClient(svcBinding, endPoint);
            client.ClientCredentials.Windows.ClientCredential = this.ServiceConfiguration.UserCredentials;

            return client;
        }
        #endregion
    }
}
