/*
 * Holds the settings a proxy needs to reach the server: the base address, whether it uses https,
 * the endpoint identity, a timeout, credentials and binding choices. The parameterless constructor
 * first reads override and identity settings from the application configuration section. The
 * address setter then parses a semicolon-separated connection string whose options can replace
 * that identity and set the timeout and basic-binding flag. ServiceProxyUtility reads these values
 * to build bindings and endpoint addresses.
 */
namespace BrineRio.ClientTools.WcfProxies
{
    using System;
    using System.Net;
    using System.ServiceModel;

    public class ServiceConfiguration
    {
        /// <summary>
        /// The constructor and both identity setters write this one field, so the last write wins:
        /// an spn or upn option in the address replaces an identity taken from configuration.
        /// </summary>
        private EndpointIdentity mobjEndPointIdentity;
        private string mstrServerAddress = string.Empty;
        /// <summary>
        /// Stays Version10_5 unless a caller sets ServerVersion.
        /// </summary>
        private ServerVersion menuServerVersion = ServerVersion.Version10_5;
        public ServiceConfiguration()
        {
            ServerConfigurationSection config = null;
            // Any failure reading the section is swallowed, and every setting keeps its default.
            try
            {
                config = (ServerConfigurationSection)System.Configuration.ConfigurationManager.GetSection("brineRioConfiguration");
            }
            catch { }

            if (config != null)
            {
                OverrideServiceConfiguration = config.OverrideServiceConfiguration;

                // A UPN identity takes precedence; the SPN is only read when the UPN is empty.
                if (!string.IsNullOrEmpty(config.UPNIdentity))
                {
                    mobjEndPointIdentity = EndpointIdentity.CreateUpnIdentity(config.UPNIdentity);
                }
                else if (!string.IsNullOrEmpty(config.SPNIdentity))
                {
                    mobjEndPointIdentity = EndpointIdentity.CreateSpnIdentity(config.SPNIdentity);
                }

            }
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the configuration identity is set first and
        /// the address options can then override it.
        /// </summary>
        public ServiceConfiguration(string pstrServerAddress) : this()
        {
            ServerAddress = pstrServerAddress;
        }

        public string ServerAddress
        {
            get { return mstrServerAddress; }

            set
            {
                // A null or empty value leaves the address, IsSsl and every option as they were.
                if (!string.IsNullOrEmpty(value))
                {
                    // Element 0 is the address; each later element is a key=value option.
                    string[] connectionParams = (value.Trim()).Split(new char[] { ';' });

                    // Formatting server address - TRAILING "/ or /AutoPostService.svc" are removed
                    mstrServerAddress = connectionParams[0].TrimEnd(new char[] { '/' });
                    // The match ignores case. If the text ends with /Site/AutoPostService.svc/,
                    // the trailing slash is trimmed first, then Substring keeps everything before
                    // the slash that precedes the match, leaving /Site at the end.
                    int servicesSite = mstrServerAddress.IndexOf("AutoPostService.svc", StringComparison.InvariantCultureIgnoreCase);

                    if (servicesSite > -1)
                    {
                        mstrServerAddress = mstrServerAddress.Substring(0, servicesSite - 1);
                    }

                    //Check to see if Server is SSL
                    IsSsl = mstrServerAddress.StartsWith("https", StringComparison.CurrentCultureIgnoreCase);

                    String[] conParams = null;

                    for (int i = 1; i < connectionParams.Length; i++)
                    {
                        // Keys are compared after lowercasing but are not trimmed; unknown keys
                        // fall through the switch and are ignored.
                        conParams = connectionParams[i].Split(new char[] { '=' });
                        // An option without "=value", or a timeout that does not parse, throws
                        // here, and that option is skipped silently.
                        try
                        {
                            switch ((conParams[0]).ToLowerInvariant())
                            {
                                case "spn":
                                    SPNIdentity = conParams[1];
                                    break;

                                case "upn":
                                    UPNIdentity = conParams[1];
                                    break;
                                case "timeout":
                                    // For example "timeout=00:05:00" yields five minutes.
                                    TimeOut = TimeSpan.Parse(conParams[1]);
                                        break;
                                case "basic":
                                    // Only the key matters; any value after it is ignored.
                                    IsCallToBasicBinding = true;
                                    break;
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        public bool OverrideServiceConfiguration { get; private set; }
        public string BindingConfigName { get; set; }

        public NetworkCredential UserCredentials { get; set; }

        public string SPNIdentity
        {
            set
            {
                // Trim throws on null; inside the address parser that exception is caught and the
                // option dropped.
                mobjEndPointIdentity = EndpointIdentity.CreateSpnIdentity(value.Trim());
            }
        }
        public string UPNIdentity
        {
            set
            {
                mobjEndPointIdentity = EndpointIdentity.CreateUpnIdentity(value.Trim());
            }
        }
        public EndpointIdentity EndpointIdentity
        {
            get { return mobjEndPointIdentity; }
        }

        public bool IsSsl { get; set; }

        public TimeSpan TimeOut { get; set; }

        public ServerVersion ServerVersion 
        { 
            get{ return menuServerVersion;}
            set{ menuServerVersion = value;}
        }

        public bool IsCallToBasicBinding { get; set; }
    }
}
