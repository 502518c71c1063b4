/*
 * Fetches the current user's policies for a server and client pair, and the server's current time,
 * from the policy service. The constructor resolves the service address once from the
 * authentication object. Each method then gets a proxy through CommonFunctions.GetWebProxyObject
 * with that address and authentication and forwards a single call. Nothing is caught, so service
 * faults reach the caller.
 */
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Central.Client.WSPolicy;

namespace Talberen.Central.Client
{
    public class WSPolicyProxy
    {
        //The error messages will be written to this log file.
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private IAuthentication mAuthentication;
        private string mAddress = string.Empty;

        public WSPolicyProxy(IAuthentication authentication)
        {
            this.mAuthentication = authentication;

            //define service address
            mAddress = CommonFunctions.GetServiceUrl(mAuthentication, ServiceType.WSPolicy);
        }

        /// <summary>
        /// Differs from GetUserPoliciesQS only in the product name passed: "TRANSACTION" here and
        /// "QUERY" there.
        /// </summary>
        public PolicyDC[] GetUserPoliciesTX(string sapServerId, string sapClientId)
        {
            log.Debug("Entering Get Transaction Policies For User.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSPolicyClient, IWSPolicy>(mAddress, mAuthentication);
            return proxy.GetPoliciesForUserBySAPServer(sapServerId, sapClientId, "TRANSACTION");
        }

        public PolicyDC[] GetUserPoliciesQS(string sapServerId, string sapClientId)
        {
            log.Debug("Entering Get Query Policies For User.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSPolicyClient, IWSPolicy>(mAddress, mAuthentication);
            return proxy.GetPoliciesForUserBySAPServer(sapServerId, sapClientId, "QUERY");
        }

        /// <summary>
        /// Returns the time as the string the service sends, without parsing it.
        /// </summary>
        public string GetServerCurrentTimeInUTC()
        {
            log.Debug("Entering Get Query Policies For User.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSPolicyClient, IWSPolicy>(mAddress, mAuthentication);
            return proxy.GetServerCurrentTimeInUTC();
        }
    }
}
