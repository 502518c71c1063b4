/*
 * Talks to the site configuration service to get the signed-in user's data, read and save
 * per-product user settings, and look up server, site and farm configuration. The constructor
 * resolves the service address once. Each method then gets a proxy from
 * CommonFunctions.GetWebProxyObject with that address and the authentication object and forwards
 * one call. GetUserData is the only method that writes to the authentication object, where it
 * records the login result.
 */
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Central.Client.WSSiteConfiguration;

namespace Talberen.Central.Client.WebProxy
{
    /// <summary>
    /// WCF Web Proxy to get User and Validate Server Configuration
    /// </summary>
    public class WSSiteConfigurationProxy
    {
        //The error messages will be written to this log file.
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private IAuthentication mAuthentication;
        private string mAddress = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="authentication">IAuthentication-Interface</param>
        public WSSiteConfigurationProxy(IAuthentication authentication)
        {
            this.mAuthentication = authentication;

            //define service address
            mAddress = mAddress = CommonFunctions.GetServiceUrl(mAuthentication, ServiceType.WSSiteConfiguration);
        }

        public LoggedInUserDC GetUserData()
        {
            LoggedInUserDC loggedInUserDC = null;
            //Connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSSiteConfigurationClient, IWSSiteConfiguration>(mAddress, mAuthentication);
            loggedInUserDC = proxy.GetUserData();

            // A non-null reply marks the authentication as authenticated and stores the returned
            // login name as UserName. A null reply leaves both as they were, so an earlier true
            // IsAuthenticated is not cleared. These writes land on the IAuthentication object
            // passed to the constructor.
            if (loggedInUserDC != null)
            {
                mAuthentication.IsAuthenticated = true;
                mAuthentication.UserName = loggedInUserDC.UserLoginName;
            }

            return loggedInUserDC;
        }

        /// <summary>
        /// licensedProductId is sent as the ProductId argument of the service's GetUserSetting.
        /// </summary>
        public UserSettingDC GetUserDefaults(string licensedProductId)
        {
            log.Debug("Entering. Get User Defaults.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSSiteConfigurationClient, IWSSiteConfiguration>(mAddress, mAuthentication);
            return proxy.GetUserSetting(licensedProductId);
        }

        public void SaveUserDefaults(UserSettingDC userSettingDC)
        {
            log.Debug("Entering. Get User Setting.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSSiteConfigurationClient, IWSSiteConfiguration>(mAddress, mAuthentication);
            proxy.SaveUserSetting(userSettingDC);
        }

        /// <summary>
        /// productName is passed straight to the service; no check on null or empty is made here.
        /// </summary>
        public ServerConfigurationDC GetServerConfiguration(string productName)
        {
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSSiteConfigurationClient, IWSSiteConfiguration>(mAddress, mAuthentication);
            return proxy.GetServerConfiguration(productName);
        }

        public SiteConfigurationDC GetSiteConfiguration(string ConfigurationKey)
        {
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSSiteConfigurationClient, IWSSiteConfiguration>(mAddress, mAuthentication);
            return proxy.GetSiteConfiguration(ConfigurationKey);
        }

        /// <summary>
        /// Named GetFarmConfiguration here, but it calls the service's GetFarmConfigurationByKey
        /// with the same key.
        /// </summary>
        public FarmConfigurationDC GetFarmConfiguration(string ConfigurationKey)
        {
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSSiteConfigurationClient, IWSSiteConfiguration>(mAddress, mAuthentication);
            return proxy.GetFarmConfigurationByKey(ConfigurationKey);
        }
    }
}
