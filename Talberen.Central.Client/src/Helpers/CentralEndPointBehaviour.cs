/*
 * Adds a single message inspector to a WCF client endpoint. The inspector writes the sign-in
 * headers into each outgoing request and stores any CentralToken that comes back in the reply. The
 * token is stored on the shared authentication object, so the next request sends the renewed
 * token.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client.Helpers
{
    /// <summary>
    /// Sends the app-model sign-in with every Central service call (HTTP headers CentralToken,
    /// SiteUrl, ClientMacAddress and, for token sign-in, the bearer token) and keeps the
    /// CentralToken that the service hands back.
    /// </summary>
    public class CentralEndPointBehaviour : IEndpointBehavior, IClientMessageInspector
    {
        private readonly IAuthentication authentication;

        public CentralEndPointBehaviour(IAuthentication authentication)
        {
            this.authentication = authentication;
        }

        /// <summary>
        /// Reads and writes the token on the authentication object itself. Any type other than
        /// ITokenAuthentication is cast to IWindowsAuthenticationHosted, so an authentication of
        /// neither type throws InvalidCastException here.
        /// </summary>
        private string CentralToken
        {
            get
            {
                var token = authentication as ITokenAuthentication;
                return token != null ? token.CentralToken : ((IWindowsAuthenticationHosted)authentication).CentralToken;
            }
            set
            {
                var token = authentication as ITokenAuthentication;
                if (token != null) token.CentralToken = value;
                else ((IWindowsAuthenticationHosted)authentication).CentralToken = value;
            }
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The same instance handles every call made through this client runtime, and all of
            // those calls share the one authentication object.
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            object property;
            // Reuses the HTTP property if one is already on the message, so that headers set
            // earlier are kept; the property is stored back after the headers are written.
            HttpRequestMessageProperty http = request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property)
                ? (HttpRequestMessageProperty)property : new HttpRequestMessageProperty();
            // A missing token is sent as an empty header, so the header is always present.
            http.Headers["CentralToken"] = CentralToken ?? string.Empty;
            http.Headers["SiteUrl"] = authentication.ApplicationUrl.ToString();
            http.Headers["ClientMacAddress"] = ClientSignature.Value();
            var token = authentication as ITokenAuthentication;
            // The bearer header is added only for token sign-in, and only when a token is set.
            if (token != null && !string.IsNullOrEmpty(token.Token))
                http.Headers["Authorization"] = "Bearer " + token.Token;
            request.Properties[HttpRequestMessageProperty.Name] = http;
            // No correlation state is needed, because AfterReceiveReply does not use it.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            object property;
            if (reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out property))
            {
                string token = ((HttpResponseMessageProperty)property).Headers["CentralToken"];
                // A reply without the header, or with an empty one, leaves the current token in
                // place.
                if (!string.IsNullOrEmpty(token)) CentralToken = token;
            }
        }

        /// <summary>
        /// The remaining endpoint-behaviour members do nothing; only the client side is used.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }
    }
}
