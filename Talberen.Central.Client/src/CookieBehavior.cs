/*
 * Adds a fixed cookie string to the HTTP Cookie header of every request sent through a WCF client
 * endpoint. CookieBehavior keeps the string and, when WCF builds the client runtime, hands it to a
 * new CookieMessageInspector. Before each send, the inspector writes the cookie into the message's
 * HTTP request property. If the message has no such property, it creates one. The remaining
 * behavior and inspector hooks are empty, so binding, dispatch, validation and replies are left
 * unchanged.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;

namespace Talberen.Central.Client
{
    class CookieBehavior : IEndpointBehavior
    {
        string cookie;
        public CookieBehavior(string cookie)
        {
            this.cookie = cookie;

        }

        #region IEndpointBehavior Members

        public void AddBindingParameters(ServiceEndpoint serviceEndpoint, BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// WCF calls this while it builds the client runtime for the endpoint, and each call
        /// registers one inspector that carries the same cookie string.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime behavior)
        {
            behavior.MessageInspectors.Add(new CookieMessageInspector(cookie));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint serviceEndpoint)
        {
        }

        #endregion
    }
    
    class CookieMessageInspector : IClientMessageInspector
    {
        string cookie;

        public CookieMessageInspector(string cookie)
        {
            this.cookie = cookie;

        }

        #region IClientMessageInspector Members

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty httpRequestMessageProperty;
            object httpRequestMessagePropertyObject;

            // Reusing an existing HTTP request property keeps any other headers already set on the
            // outgoing message.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessagePropertyObject))
            {
                httpRequestMessageProperty = httpRequestMessagePropertyObject as HttpRequestMessageProperty;

                // A non-empty Cookie header already on the request wins, and this cookie is
                // neither appended nor merged into it.
                if (string.IsNullOrEmpty(httpRequestMessageProperty.Headers["Cookie"]))
                {
                    httpRequestMessageProperty.Headers["Cookie"] = cookie;
                }
            }
            else
            {
                // The new property is added under HttpRequestMessageProperty.Name, which is the
                // key the HTTP transport reads headers from.
                httpRequestMessageProperty =
                    new HttpRequestMessageProperty();
                httpRequestMessageProperty.Headers.Add("Cookie", cookie);
                request.Properties.Add(HttpRequestMessageProperty.Name,
                    httpRequestMessageProperty);

            }

            // No correlation state is returned because AfterReceiveReply does nothing with it.
            return null;
        }
        #endregion
    }
}
