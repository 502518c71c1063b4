/*
 * Reads user data, user defaults and server, site and farm configuration from the site
 * configuration web service through WSSiteConfigurationProxy. AutoMapper turns the returned data
 * contracts into the common types, and a caller's defaults object into a data contract for saving.
 * Each method creates its own proxy from the stored authentication object, so calls share no
 * connection state. Only the site and farm readers check for a null service result. In that case
 * they return a default-constructed object, while the other readers hand the result straight to
 * the mapper.
 */
using WINC = Talberen.Central.Client.Common;
namespace Talberen.Central.Client
{
    public class SiteConfigurationAdapter
    {
        private WINC.IAuthentication mauthentication;

        public SiteConfigurationAdapter(WINC.IAuthentication authentication)
        {
            this.mauthentication = authentication;
        }
        /// <summary>
        /// Here authenticating means asking the service for the current user's data and returning
        /// it mapped into a LoggedInUser.
        /// </summary>
        public WINC.ILoggedInUser Autheticate()
        {
            Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy proxy = new Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy(mauthentication);
            Talberen.Central.Client.WSSiteConfiguration.LoggedInUserDC result = proxy.GetUserData();
            WINC.Impl.LoggedInUser user = new WINC.Impl.LoggedInUser();
            user = AutoMapper.Mapper.Map<Talberen.Central.Client.WSSiteConfiguration.LoggedInUserDC, WINC.Impl.LoggedInUser>(result, user);
            return user;
        }


        /// <summary>
        /// The product ID goes to the service unchanged, and the result is mapped into a new
        /// Default object.
        /// </summary>
        public WINC.IDefault GetUserDefaults(string licensedProductId)
        {
            Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy proxy = new Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy(mauthentication);
            Talberen.Central.Client.WSSiteConfiguration.UserSettingDC result = proxy.GetUserDefaults(licensedProductId);
            WINC.IDefault defaults = new WINC.Impl.Default();
            defaults = AutoMapper.Mapper.Map<Talberen.Central.Client.WSSiteConfiguration.UserSettingDC, WINC.IDefault>(result, defaults);
            return defaults;
        }

        /// <summary>
        /// The mapper builds a new UserSettingDC from the caller's object rather than filling an
        /// existing one, and that contract is then sent through the proxy.
        /// </summary>
        public void SaveUserDefaults(WINC.IDefault userDefault){
            Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy proxy = new Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy(mauthentication);
            Talberen.Central.Client.WSSiteConfiguration.UserSettingDC pUserSettingDC =
            AutoMapper.Mapper.Map<WINC.IDefault, Talberen.Central.Client.WSSiteConfiguration.UserSettingDC >(userDefault);
            proxy.SaveUserDefaults(pUserSettingDC);
        }

        /// <summary>
        /// The product name is forwarded as given, and the result is mapped into a fresh
        /// ServerConfiguration.
        /// </summary>
        public WINC.IServerConfiguration GetServerConfiguration(string productName)
        {
            Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy proxy = new Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy(mauthentication);
            Talberen.Central.Client.WSSiteConfiguration.ServerConfigurationDC dcserverConfig = proxy.GetServerConfiguration(productName);
            WINC.IServerConfiguration serverConfiguration = new WINC.Impl.ServerConfiguration();
            serverConfiguration = AutoMapper.Mapper.Map<Talberen.Central.Client.WSSiteConfiguration.ServerConfigurationDC, WINC.IServerConfiguration>(dcserverConfig, serverConfiguration);
            return serverConfiguration;
        }

        public SiteConfiguration GetSiteConfiguration(string ConfigurationKey)
        {
            Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy proxy = new Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy(mauthentication);
            Talberen.Central.Client.WSSiteConfiguration.SiteConfigurationDC result = proxy.GetSiteConfiguration(ConfigurationKey);
            SiteConfiguration siteConfiguration = new SiteConfiguration();
            // When the service returns null, the newly constructed SiteConfiguration with default
            // values is returned, so this method never returns null.
            if (result != null)
            {
                siteConfiguration = AutoMapper.Mapper.Map<Talberen.Central.Client.WSSiteConfiguration.SiteConfigurationDC, SiteConfiguration>(result, siteConfiguration);
            }
            
            return siteConfiguration;
        }


        public FarmConfiguration GetFarmConfiguration(string ConfigurationKey)
        {
            Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy proxy = new Talberen.Central.Client.WebProxy.WSSiteConfigurationProxy(mauthentication);
            Talberen.Central.Client.WSSiteConfiguration.FarmConfigurationDC result = proxy.GetFarmConfiguration(ConfigurationKey);
            FarmConfiguration farmConfiguration = new FarmConfiguration();
            // As in GetSiteConfiguration, a null service result yields a default FarmConfiguration
            // instead of null.
            if (result != null)
            {
                farmConfiguration = AutoMapper.Mapper.Map<Talberen.Central.Client.WSSiteConfiguration.FarmConfigurationDC, FarmConfiguration>(result, farmConfiguration);
            }
            
            return farmConfiguration;
        }
    }
}
