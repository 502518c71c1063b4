/*
 * Builds WCF bindings and endpoint addresses from a ServiceConfiguration for the service clients.
 * Both binding methods use a named binding from application configuration when the override flag
 * is set. Otherwise they pick a security mode from IsSsl, raise the message size quotas, request
 * Windows client credentials and apply the configured timeout. GetEndpointAddress attaches the
 * configured identity when one exists.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BrineRio.ClientTools.WcfProxies
{
    public class ServiceProxyUtility
    {

        internal static BasicHttpBinding GetBasicHttpBinding(ServiceConfiguration pobjServiceConfig)
        {
            BasicHttpBinding binding = null;

            if (pobjServiceConfig.OverrideServiceConfiguration)
            {
                // Loads the named binding element from the configuration file; none of the quota,
                // credential or timeout settings below are applied in this branch.
                binding = new BasicHttpBinding(pobjServiceConfig.BindingConfigName);
            }
            else
            {
                if (pobjServiceConfig.IsSsl)
                {
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                }
                else
                {
                    // Over plain http the Windows credentials are still sent at the transport
                    // level.
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
                }

                // Raised to int.MaxValue so large messages are not rejected by the binding's
                // smaller defaults.
                binding.MaxBufferSize = int.MaxValue;
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.MaxBufferPoolSize = int.MaxValue;
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                // Nesting depth is capped at 128 rather than left at the default.
                binding.ReaderQuotas.MaxDepth = 128;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;

                // TimeSpan.Zero, which is what remains when no timeout option was parsed, keeps
                // the binding's own send and receive timeouts.
                if (pobjServiceConfig.TimeOut != TimeSpan.Zero)
                {
                    binding.ReceiveTimeout = pobjServiceConfig.TimeOut;
                    binding.SendTimeout = pobjServiceConfig.TimeOut;
                }
            }

            return binding;
        }

        internal static WSHttpBinding GetWsHttpBinding(ServiceConfiguration pobjServiceConfig)
        {

            // This instance is replaced in both branches below.
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.Message);

            if (pobjServiceConfig.OverrideServiceConfiguration)
            {
                binding = new WSHttpBinding(pobjServiceConfig.BindingConfigName);
            }
            else
            {
                if (pobjServiceConfig.IsSsl)
                {
                    binding = new WSHttpBinding(SecurityMode.Transport);
                }
                else
                {
                    // Without https the binding secures each message instead of the transport.
                    binding = new WSHttpBinding(SecurityMode.Message);
                }

                binding.MaxBufferPoolSize = int.MaxValue;
                binding.MaxReceivedMessageSize = int.MaxValue;

                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                binding.ReaderQuotas.MaxDepth = 128;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;

                if (pobjServiceConfig.TimeOut != TimeSpan.Zero)
                {
                    binding.ReceiveTimeout = pobjServiceConfig.TimeOut;
                    binding.SendTimeout = pobjServiceConfig.TimeOut;
                }
            }

            return binding;
        }

        internal static EndpointAddress GetEndpointAddress(string strServiceAddress, ServiceConfiguration pobjServiceConfig)
        {
            // With an identity the client authenticates the service against that SPN or UPN; in
            // both cases the address string is parsed as a URI and a malformed one throws.
            EndpointAddress endPointAddress =
                    pobjServiceConfig.EndpointIdentity == null ? new EndpointAddress(strServiceAddress) :
                    new EndpointAddress(new Uri(strServiceAddress), pobjServiceConfig.EndpointIdentity, new AddressHeaderCollection());

            return endPointAddress;
        }


    }
}
