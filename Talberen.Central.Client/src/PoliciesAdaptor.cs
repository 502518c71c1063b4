/*
 * Fetches a user's TX and QS policy lists and the server's current UTC time from the policy web
 * service. Each public method builds a fresh WSPolicyProxy from the authentication passed to the
 * constructor and makes one service call. A non-null PolicyDC array is converted into client
 * Policy objects with the static AutoMapper Mapper.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;
using log4net;
using AutoMapper;
using Talberen.Central.Client;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.WSPolicy;

namespace Talberen.Central.Client
{
    public class PoliciesAdaptor
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Authentication handed to every proxy this adaptor creates; it is assigned only in the
        /// constructor.
        /// </summary>
        private IAuthentication mauthentication;

        public PoliciesAdaptor(IAuthentication authentication)
        {
            this.mauthentication = authentication;
        }

        public IEnumerable<IPolicy> GetUserPoliciesTX(string sapServerId, string sapClientId)
        {
            log.Debug("Entering Policies Adaptor.");
            log.Debug("Geting Tx Policies.");

            // Starts as an empty list, so a null service reply gives the caller an empty sequence
            // rather than null.
            IEnumerable<Policy> returnValue = new List<Policy>();

            WSPolicyProxy policyProxy = new WSPolicyProxy(mauthentication);

            PolicyDC[] response = policyProxy.GetUserPoliciesTX(sapServerId, sapClientId);

            if (response != null)
            {
                // Needs a PolicyDC to Policy map configured on the static Mapper before this runs;
                // the mapped result replaces the empty default.
                returnValue = Mapper.Map<IEnumerable<PolicyDC>, IEnumerable<Policy>>(response, returnValue);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Same flow as GetUserPoliciesTX, but calls the QS operation of the service.
        /// </summary>
        public IEnumerable<IPolicy> GetUserPoliciesQS(string sapServerId, string sapClientId)
        {
            log.Debug("Entering Policies Adaptor.");
            log.Debug("Geting Qs Policies.");

            IEnumerable<Policy> returnValue = new List<Policy>();

            WSPolicyProxy policyProxy = new WSPolicyProxy(mauthentication);

            PolicyDC[] response = policyProxy.GetUserPoliciesQS(sapServerId, sapClientId);

            if (response != null)
            {
                returnValue = Mapper.Map<IEnumerable<PolicyDC>, IEnumerable<Policy>>(response, returnValue);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        public string GetServerCurrentTimeInUTC()
        {

            WSPolicyProxy policyProxy = new WSPolicyProxy(mauthentication);
            // Returns the service's string unchanged; nothing here parses it or converts its time
            // zone.
            return policyProxy.GetServerCurrentTimeInUTC();

        }
    }
}
