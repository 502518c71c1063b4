/*
 * Holders for one configuration value; the contract's Key is not carried over.
 */
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    public class SiteConfiguration : ISiteConfiguration
    {
        public string Value { get; set; }
    }

    public class FarmConfiguration : IFarmConfiguarion
    {
        public string Value { get; set; }
    }
}
