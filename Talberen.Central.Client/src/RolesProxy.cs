using System.Collections.Generic;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Central.Client.WSRoles;

namespace Talberen.Central.Client
{
    /// <summary>
    /// WCF Web Proxy to get User Roles.
    /// </summary>
    internal class RolesProxy
    {
        //The error messages will be written to this log file.
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Held so each call can build a client for the roles service with the same credentials.
        /// </summary>
        private IAuthentication mAuthentication;
        private string mAddress = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="authentication">IAuthentication-Interface</param>
        public RolesProxy(IAuthentication authentication)
        {
            this.mAuthentication = authentication;

            //define service address
            mAddress = CommonFunctions.GetServiceUrl(mAuthentication, ServiceType.WSRoles);
        }

        /// <summary>
        /// Two entry log lines come before one service call; the result is the service array
        /// returned as an IEnumerable.
        /// </summary>
        public IEnumerable<RoleDC> GetUsersRole()
        {
            log.Debug("Entering.");
            log.Debug("Geting User Roles.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSRolesClient, IWSRoles>(mAddress, mAuthentication);
            var usersRoles = proxy.GetUsersRole();
            log.Debug("Exiting.");
            return usersRoles;
        }
    }
}
