/*
 * Publishes a script as a web service on a separately configured publishing server. The server
 * address comes from the site configuration stored for the script's product name. The script
 * details and this client's application URL are copied into transaction or query publish
 * parameters and sent through the matching WCF service, whose returned string becomes the result.
 * Missing configuration raises a BusinessException, while a product name matching neither branch
 * yields an empty string.
 */
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using log4net;
using System.Reflection;
using BrineRio.ClientTools.WcfProxies;
using BrineRio.ClientTools.WcfProxies.TransactionServiceReference;
using BrineRio.ClientTools.WcfProxies.QueryServiceReference;
using CommonService = BrineRio.ClientTools.WcfProxies;

namespace Talberen.Central.Client
{
    class BrineRioProxy
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Supplies the application URL sent as the central address, and is handed to the site
        /// configuration adapter on every publish call.
        /// </summary>
        IAuthentication mauthentication;

        public BrineRioProxy(IAuthentication authentication)
        {
            mauthentication = authentication;
        }

        /// <summary>
        /// Requires a server configuration for scriptPublish.ProductName with a non-empty
        /// ConfigurationUrl; a null configuration and an empty or null URL both throw
        /// BusinessException with the same key, BrineRioNotConfigured.
        /// </summary>
        public string PublishWebService(IScriptPublish scriptPublish)
        {
            SiteConfigurationAdapter siteConfigurationAdapter = new SiteConfigurationAdapter(mauthentication);
            IServerConfiguration serverConfiguration = siteConfigurationAdapter.GetServerConfiguration(scriptPublish.ProductName);
            string result = string.Empty;
            if (serverConfiguration != null)
            {
                string wseUrl = string.Empty, webUser = string.Empty;
                wseUrl = serverConfiguration.ConfigurationUrl;

                if (!string.IsNullOrEmpty(wseUrl))
                {
                    ServiceConfiguration config = new ServiceConfiguration(wseUrl);
                    config.UserCredentials = null;

                    // Product names are compared with the invariant culture, ignoring case, so
                    // transaction or Transaction take this branch; any other name skips both
                    // branches and result stays empty.
                    if (scriptPublish.ProductName.Equals("TRANSACTION", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        TransactionPublishParameters publishParam = new TransactionPublishParameters();
                        // CentralUrl is the authenticated application URL, not the configuration
                        // URL used to reach the publishing service.
                        publishParam.CentralUrl = mauthentication.ApplicationUrl.ToString();
                        publishParam.SapSystem = scriptPublish.SapSystem;
                        publishParam.SapClient = scriptPublish.SapClient;
                        publishParam.SapUser = scriptPublish.SapUser;
                        publishParam.ServiceName = scriptPublish.ServiceName;
                        publishParam.ServiceDescription = scriptPublish.ServiceDescription;
                        // The script content travels as the byte array in FileStream, and FilePath
                        // is sent as the script name.
                        publishParam.TxRFile = scriptPublish.FileStream;
                        publishParam.TxrScriptName = scriptPublish.FilePath;
                        publishParam.OverwriteEnabled = scriptPublish.OverwriteEnabled;
                        publishParam.GenerateAsyncMethods = scriptPublish.GenerateAsyncMethods;
                        TransactionService transactionService = new TransactionService(config);

                        // Only the transaction publish takes a service frame type, and it is the
                        // same fixed value on every call.
                        string serviceFrameType = "TalberenTransaction";

                        result = transactionService.Publish(publishParam, serviceFrameType);//will set   result = url
                    }
                    else if (scriptPublish.ProductName.Equals("QUERY", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        QueryPublishParameters publishParam = new QueryPublishParameters();
                        publishParam.CentralSiteUrl = mauthentication.ApplicationUrl.ToString();
                        publishParam.SapSystem = scriptPublish.SapSystem;
                        publishParam.SapClient = scriptPublish.SapClient;
                        publishParam.SapUser = scriptPublish.SapUser;
                        publishParam.ServiceName = scriptPublish.ServiceName;
                        publishParam.ServiceDescription = scriptPublish.ServiceDescription;
                        publishParam.QueryStream = scriptPublish.FileStream;
                        publishParam.EnableCache = scriptPublish.EnableCache;
                        publishParam.CacheTimeout = scriptPublish.CacheTimeout;
                        publishParam.OverwriteEnabled = scriptPublish.OverwriteEnabled;
                        publishParam.GenerateAsyncMethods = scriptPublish.GenerateAsyncMethods;
                        // In the query branch FilePath becomes the script URL, and the cache
                        // settings and system usage level are passed on; the transaction branch
                        // sends none of these.
                        publishParam.QueryScriptUrl = scriptPublish.FilePath;
                        publishParam.SystemUsageLevel = scriptPublish.SystemUsageLevel;
                        QueryService queryService = new QueryService(config);
                        result = queryService.Publish(publishParam);
                    }
                }
                else
                {
                    throw new BusinessException("BrineRioNotConfigured");
                }
            }
            else
            {
                throw new BusinessException("BrineRioNotConfigured");
            }

            return result;
        }
    }
}
