/*
 * Client for the meta service, covering the published-service catalog, ROI data, cache settings
 * and server version. Each call builds a new MetaServiceClient through GetMetaServiceClient, makes
 * one call and closes it. Ping and GetPublishedServicesList branch on the server version: V3
 * servers are reached through AutoPostService, whose DataTable rows are converted into
 * PublishedServiceData. V2SP1 and earlier use the three-argument GetPublishedServices, and later
 * versions send the whole search object. The other operations go to the meta endpoint whatever the
 * version.
 */
using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Configuration;
using System.Data;
using System.Net;
using BrineRio.ClientTools.WcfProxies.MetaServiceReference;

namespace BrineRio.ClientTools.WcfProxies
{
    public class MetaService : TalberenService
    {
        /// <summary>
        /// A missing server address fails here with ConfigurationErrorsException, before any client
        /// is built. Unlike the other proxies, this constructor sets no default binding config
        /// name.
        /// </summary>
        public MetaService(ServiceConfiguration serviceConfiguration)
        {
            if (string.IsNullOrEmpty(serviceConfiguration.ServerAddress))
            {
                throw new ConfigurationErrorsException("Please specify server address in Service configuration");
            }

            if (serviceConfiguration.UserCredentials == null)
            {
                // Fills in the current context's network credentials only when none were given.
                serviceConfiguration.UserCredentials = CredentialCache.DefaultNetworkCredentials;
            }

            this.ServiceConfiguration = serviceConfiguration;
        }

        #region IMetaService Members

        /// <summary>
        /// Pings the meta service.
        /// </summary>
        public void Ping()
        {
            // A V3 server is pinged through the AutoPost endpoint with the same configuration.
            // AutoPostService opens and closes its own client.
            if (this.ServiceConfiguration.ServerVersion == ServiceVersion.V3)
            {
                AutoPostService svcClient = new AutoPostService(this.ServiceConfiguration);
                svcClient.Ping();
            }
            else
            {

                MetaServiceClient svcClient = GetMetaServiceClient();
                svcClient.Ping();
                svcClient.Close();
            }
        }

        /// <summary>
        /// Gets the published services based on the specified search info parameter.
        /// </summary>
        /// <param name="objGetPublishedServiceData">Get Published Service search info</param>
        public PublishedServiceData[] GetPublishedServicesList(GetPublishedServiceData objGetPublishedServiceData)
        {
            PublishedServiceData[] objPublishedServiceData = null;

            // On V3 the list is built from AutoPostService's DataTable rather than from a meta
            // service call.
            if (this.ServiceConfiguration.ServerVersion == ServiceVersion.V3)
            {
                AutoPostService svcClient = new AutoPostService(this.ServiceConfiguration);
                DataTable dt = svcClient.GetPublishedServices(objGetPublishedServiceData.CentralUrl);
                // A null table or one with zero rows leaves the result null rather than an empty
                // array, so callers must handle null.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // One entry is made per row. For example, a 3-row table gives entries 0 to 2
                    // in row order.
                    objPublishedServiceData = new PublishedServiceData[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        objPublishedServiceData[i] = new BrineRio.ClientTools.WcfProxies.MetaServiceReference.PublishedServiceData();
                        // ProductId, ServiceId and ServicePublisher are filled with fixed values
                        // (TRANSACTION, Guid.Empty, empty string) rather than read from the table.
                        objPublishedServiceData[i].ProductId = ProductEnum.TRANSACTION;
                        // Each column is looked up by name, and the DataRow indexer throws if the
                        // column is absent. A DBNull cell becomes an empty string through
                        // ToString.
                        objPublishedServiceData[i].SapClient = dt.Rows[i]["SAPClient"].ToString();
                        objPublishedServiceData[i].SapServer = dt.Rows[i]["SAPServer"].ToString();
                        objPublishedServiceData[i].ServiceDescription = dt.Rows[i]["ServiceDescription"].ToString();
                        objPublishedServiceData[i].ServiceId = Guid.Empty;
                        objPublishedServiceData[i].ServiceName = dt.Rows[i]["ServiceName"].ToString();
                        objPublishedServiceData[i].ServicePublisher = string.Empty;
                        objPublishedServiceData[i].ServiceUrl = dt.Rows[i]["ServiceUrl"].ToString();
                    }
                }
            }
            else
            {
                MetaServiceClient svcClient = GetMetaServiceClient();
                // This relies on the ordering of the ServiceVersion enum: V2SP1 and every earlier
                // value take this branch. Only CentralUrl, ProductId and CreatedUser reach the
                // older overload, so other fields of the search object are not sent.
                if (this.ServiceConfiguration.ServerVersion <= ServiceVersion.V2SP1)
                {
                    objPublishedServiceData = svcClient.GetPublishedServices(objGetPublishedServiceData.CentralUrl,objGetPublishedServiceData.ProductId, objGetPublishedServiceData.CreatedUser);
                    svcClient.Close();
                }
                else
                {
                    // Newer servers receive the whole search object.
                    objPublishedServiceData = svcClient.GetPublishedServicesList(objGetPublishedServiceData);
                    svcClient.Close();
                }
            }
            return objPublishedServiceData;
        }

        /// <summary>
        /// Gets the specific services.
        /// </summary>
        /// <param name="objServiceSearchInfo">The obj service search info.</param>
        public PublishedServiceData[] GetSpecificServices(ServiceSearchInfo[] objServiceSearchInfo)
        {
            // There is no version branch here, so this call goes to the meta endpoint even for V3
            // servers.
            MetaServiceClient svcClient = GetMetaServiceClient();
            PublishedServiceData[] objPublishedServiceData = svcClient.GetSpecificServices(objServiceSearchInfo);
            svcClient.Close();
            return objPublishedServiceData;
        }

        /// <summary>
        /// Gets the specific service.
        /// </summary>
        /// <param name="guid">The unique identifier.</param>
        public PublishedServiceData GetSpecificService(Guid guid)
        {
            MetaServiceClient svcClient = GetMetaServiceClient();
            PublishedServiceData objPublishedServiceData = svcClient.GetSpecificService(guid);
            svcClient.Close();
            return objPublishedServiceData;
        }
        /// <summary>
        /// Gets the ROI data based on batch size
        /// </summary>
        public string GetROIData(int batchSize, ProductEnum productID, Guid sessionID)
        {
            string strROIXmlData = string.Empty;

            // The server builds the string from batchSize, productID and sessionID, and it is
            // passed back unchanged.
            MetaServiceClient svcClient = GetMetaServiceClient();
            strROIXmlData = svcClient.GetROIData(batchSize, productID, sessionID);
            svcClient.Close();

            return strROIXmlData;
        }

        /// <summary>
        /// Deletes ROI data based on session ID
        /// </summary>
        public void DeleteRoiData(ProductEnum productID, Guid sessionID)
        {
            MetaServiceClient svcClient = GetMetaServiceClient();
            svcClient.DeleteRoiData(productID, sessionID);
            svcClient.Close();
        }

        /// <summary>
        /// Deletes a service from Brinerio.
        /// </summary>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="productID">Product ID.</param>
        public bool DeletePublishedService(string serviceName, ProductEnum productID, string userName)
        {
            // The server's boolean result is returned as it is; no exception is raised here for a
            // false result.
            MetaServiceClient svcClient = GetMetaServiceClient();
            bool isSuccess = svcClient.DeletePublishedService(serviceName, productID, userName);
            svcClient.Close();
            return isSuccess;
        }

        /// <summary>
        /// Gets the server version and release number.
        /// </summary>
        /// <returns>server version and release number as string.</returns>
        public string GetServerVersion()
        {
            MetaServiceClient svcClient = GetMetaServiceClient();
            string serverVersion = svcClient.GetServerVersion();
            svcClient.Close();

            return serverVersion;
        }

        /// <summary>
        /// Updates the cache status.
        /// </summary>
        /// <param name="serviceName">Name of the service to be updated.</param>
        /// <param name="enableCache">Status whether to enable or disable the cache.</param>
        /// <param name="cacheTimeout">The cache timeout value in minutes.</param>
        /// <returns>Status whether cache status is updated or not.</returns>
        public bool UpdateCacheStatus(string serviceName, bool enableCache, int cacheTimeout)
        {
            // The cache update is decided on the server; the client only forwards the three values
            // and relays the boolean answer.
            MetaServiceClient svcClient = GetMetaServiceClient();
            bool isCacheUpdated = svcClient.UpdateCacheStatus(serviceName, enableCache, cacheTimeout);
            svcClient.Close();

            return isCacheUpdated;
        }

        #endregion

        #region Service Helpers

        /// <summary>
        /// Gets the meta service client.
        /// </summary>
        private MetaServiceClient GetMetaServiceClient()
        {
            // Unlike the AutoPost client, the service file name is always appended, so
            // ServerAddress must not already end with "MetaService.svc".
            string endPointAddress = this.ServiceConfiguration.ServerAddress + "/MetaService.svc";
            System.ServiceModel.Channels.Binding svcBinding = null;
            if (this.ServiceConfiguration.IsCallToBasicBinding)
            {
                svcBinding = ServiceProxyUtility.GetBasicHttpBinding(this.ServiceConfiguration);
                // The basic binding is served at "/MetaService.svc/Basic", while the WS binding
                // uses "/MetaService.svc" with no suffix. Each binding must stay paired with its
                // path.
                endPointAddress = endPointAddress + "/Basic";
            }
            else
            {
                svcBinding = ServiceProxyUtility.GetWsHttpBinding(this.ServiceConfiguration);
            }

            EndpointAddress endPoint = ServiceProxyUtility.GetEndpointAddress(endPointAddress, this.ServiceConfiguration);
            MetaServiceClient client = new  MetaServiceClient(svcBinding, endPoint);
            client.ClientCredentials.Windows.ClientCredential = this.ServiceConfiguration.UserCredentials;

            return client;
        }

        #endregion
    }
}
