/*
 * Fetches the current user's roles from the roles service through a RolesProxy built from the
 * stored authentication. It converts the RoleDC results into client Role objects with the static
 * AutoMapper Mapper.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;
using log4net;
using AutoMapper;
using Talberen.Central.Client;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.WSRoles;

namespace Talberen.Central.Client
{
    public class RolesAdaptor
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IAuthentication mauthentication;

        public RolesAdaptor(IAuthentication authentication)
        {
            this.mauthentication = authentication;
        }

        public IEnumerable<IRole> GetRoles()
        {
            log.Debug("Geting Roles.");

            RolesProxy rolesProxy = new RolesProxy(mauthentication);
            // Empty default, so a null reply from the proxy yields an empty sequence, not null.
            IEnumerable<Role> returnValue = new List<Role>();

            IEnumerable<RoleDC> response = rolesProxy.GetUsersRole();

            if (response != null)
            {
                // Requires a RoleDC to Role map on the static Mapper; the mapped sequence replaces
                // the empty default.
                returnValue = Mapper.Map<IEnumerable<RoleDC>, IEnumerable<Role>>(response, returnValue);
            }
            return returnValue;
        }
    }
}
