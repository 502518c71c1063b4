/*
 * Client for the query service that implements IQueryService. It publishes queries, runs or
 * executes them with plain, SAP or SSO credentials, and polls their status with CheckDataQueried.
 * Each operation builds a new QueryServiceClient through GetQueryServiceClient, makes one call and
 * closes it. The constructor rejects an empty server address and fills in a missing binding config
 * name and credentials. The endpoint depends only on IsCallToBasicBinding; there is no
 * server-version branch in this class.
 */
using System;
using System.Linq;
using System.Configuration;
using System.ServiceModel.Channels;
using System.Net;
using System.ServiceModel;
using BrineRio.ClientTools.WcfProxies.QueryServiceReference;

namespace BrineRio.ClientTools.WcfProxies
{
    public class QueryService : TalberenService, IQueryService
    {
        /// <summary>
        /// Validation comes first, so an empty ServerAddress throws before the defaults are
        /// written.
        /// </summary>
        public QueryService(ServiceConfiguration serviceConfiguration)
        {
            if (string.IsNullOrEmpty(serviceConfiguration.ServerAddress))
            {
                throw new ConfigurationErrorsException("Please specify server address in Service configuration");
            }

            if (string.IsNullOrEmpty(serviceConfiguration.BindingConfigName))
            {
                serviceConfiguration.BindingConfigName = "wsHttpBinding_QueryService";
            }

            if (serviceConfiguration.UserCredentials == null)
            {
                // Replaces missing credentials with those of the current security context.
                serviceConfiguration.UserCredentials = CredentialCache.DefaultNetworkCredentials;
            }
            this.ServiceConfiguration = serviceConfiguration;
        }

        #region IQueryService Members

        /// <summary>
        /// Publishes the query.
        /// </summary>
        /// <param name="publishParams">The publish params.</param>
        public string Publish(BrineRio.ClientTools.WcfProxies.QueryServiceReference.QueryPublishParameters publishParams)
        {
            string publishedServiceName = string.Empty;

            QueryServiceClient svcClient = GetQueryServiceClient();
            // The server returns the published service name, which is passed back unchanged.
            publishedServiceName = svcClient.Publish(publishParams);
            svcClient.Close();

            return publishedServiceName;
        }
        /// <summary>
        /// Runs the query.
        /// </summary>
        /// <param name="runParams">Query run params</param>
        public string RunQuery(BrineRio.ClientTools.WcfProxies.QueryServiceReference.QueryRunnerParameters runParams)
        {
            string guidString = string.Empty;

            QueryServiceClient svcClient = GetQueryServiceClient();
            // The returned string is the id that CheckDataQueried expects.
            guidString = svcClient.RunQuery(runParams);
            svcClient.Close();

            return guidString;
        }

        public string ExecuteQuery(BrineRio.ClientTools.WcfProxies.QueryServiceReference.ExecuteQueryParameters runParams)
        {
            string guidString = string.Empty;

            QueryServiceClient svcClient = GetQueryServiceClient();
            // The result is passed back as returned by the server.
            guidString = svcClient.ExecuteQuery(runParams);
            svcClient.Close();

            return guidString;
        }

        public string ExecuteQueryWithSAPCreds(BrineRio.ClientTools.WcfProxies.QueryServiceReference.ExecuteQueryParameters runParams, BrineRio.ClientTools.WcfProxies.QueryServiceReference.SAPParameters sapParameters)
        {
            string guidString = string.Empty;

            QueryServiceClient svcClient = GetQueryServiceClient();
            // The SAP parameters travel in the same request as the query parameters.
            guidString = svcClient.ExecuteQueryWithSAPCreds(runParams, sapParameters);
            svcClient.Close();

            return guidString;
        }

        public string ExecuteQueryWithSSO(BrineRio.ClientTools.WcfProxies.QueryServiceReference.ExecuteQueryParameters runParams, BrineRio.ClientTools.WcfProxies.QueryServiceReference.SSOParameters ssoParameters)
        {
            string guidString = string.Empty;

            QueryServiceClient svcClient = GetQueryServiceClient();
            guidString = svcClient.ExecuteQueryWithSSO(runParams, ssoParameters);
            svcClient.Close();

            return guidString;
        }
        /// <summary>
        /// Gets the query record processing status
        /// </summary>
        /// <param name="guid">Guid received from RunQuery method</param>
        public QueryRunnerReturn CheckDataQueried(string guid)
        {
            // Stays null only if the call throws before assignment. Otherwise it holds whatever
            // the server returned, which may itself be null.
            QueryRunnerReturn qRunReturn = null;

            QueryServiceClient svcClient = GetQueryServiceClient();
            qRunReturn = svcClient.CheckDataQueried(guid);
            svcClient.Close();

            return qRunReturn;
        }

        #endregion

        #region Service Helper

        /// <summary>
        /// Gets the Query web service client.
        /// </summary>
        private QueryServiceClient GetQueryServiceClient()
        {
            string endPointAddress = string.Empty;
            System.ServiceModel.Channels.Binding svcBinding = null;

            // Both branches put the service file under ServerAddress and add a binding-specific
            // suffix: "/QueryService.svc/basic" for basic and "/QueryService.svc/soap" for WS. The
            // binding and its suffix must change together.
            if (this.ServiceConfiguration.IsCallToBasicBinding)
            {
                endPointAddress = this.ServiceConfiguration.ServerAddress + "/QueryService.svc/basic";
                svcBinding = ServiceProxyUtility.GetBasicHttpBinding(this.ServiceConfiguration);
            }
            else
            {
                endPointAddress = this.ServiceConfiguration.ServerAddress + "/QueryService.svc/soap";
                svcBinding = ServiceProxyUtility.GetWsHttpBinding(this.ServiceConfiguration);
            }

            EndpointAddress endPoint = ServiceProxyUtility.GetEndpointAddress(endPointAddress, this.ServiceConfiguration);
            QueryServiceClient client = new QueryServiceClient(svcBinding, endPoint);
            // The Windows credential comes from the configuration, which the constructor defaulted
            // if it was missing.
            client.ClientCredentials.Windows.ClientCredential = this.ServiceConfiguration.UserCredentials;

            return client;
        }
        #endregion
    }
}
