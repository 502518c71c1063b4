/*
 * Defines a configuration section read through System.Configuration: a boolean
 * overrideServiceConfiguration attribute that is false when absent, plus upnIdentity and
 * spnIdentity strings with no declared default. Each property just casts the stored attribute
 * value.
 */
using System;
using System.Configuration;

namespace BrineRio.ClientTools.WcfProxies
{
    internal class ServerConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("overrideServiceConfiguration",DefaultValue=false)]
        public bool OverrideServiceConfiguration
        {
            get { return ((bool)(this["overrideServiceConfiguration"])); }
        }

        [ConfigurationProperty("upnIdentity")]
        public string UPNIdentity
        {
            get { return ((String)(this["upnIdentity"])); }
        }

        [ConfigurationProperty("spnIdentity")]
        public string SPNIdentity
        {
            get { return ((String)(this["spnIdentity"])); }
        }
    }
}
