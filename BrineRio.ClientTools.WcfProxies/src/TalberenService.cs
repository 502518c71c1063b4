using System.ServiceModel.Channels;
using System.ServiceModel;

namespace BrineRio.ClientTools.WcfProxies
{
    /// <summary>
    /// Base Talberen Service class
    /// </summary>
    public class TalberenService
    {
        /// <summary>
        /// Gets or sets the service configuration
        /// </summary>
        /// <value>The server configuration.</value>
        public ServiceConfiguration ServiceConfiguration { get; set; }
    }
}
