using System;
using System.Net;
using WINC = Talberen.Central.Client;
using WINLOG = System.ServiceModel;
using WINCLI = Talberen.Central.Client;
using WINCOM = Talberen.Central.Client.Common;
using System.ComponentModel.DataAnnotations;
using WINSHTW = Talberen.Central.Client.WSSiteConfiguration;
using Microsoft.SharePoint.Client;
using System.ServiceModel.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using Talberen.Central.Client.Helpers;

namespace Talberen.Central.Client
{
    /// <summary>
    /// Authentication based on a Token and a CentralToken; header handling is left to
    /// CentralEndPointBehaviour.
    /// </summary>
    class TokenAuthentication : WINCOM.ITokenAuthentication
    {
        #region ITokenAuthentication Members

        /// <summary>
        /// Gets or sets the application URL.
        /// </summary>
        /// <value>The application URL.</value>
        [Required(ErrorMessage = "ApplicationUrlRequired")]
        public Uri ApplicationUrl { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the internal URL.
        /// </summary>
        /// <value>The internal URL.</value>
        public string InternalUrl { get; set; }
        public string DomainName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is authenticated.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is authenticated; otherwise, <c>false</c>.
        /// </value>
        public bool IsAuthenticated { get; set; }

        /// <summary>
        /// Gets the web server relative URL.
        /// </summary>
        /// <value>The web server relative URL.</value>
        public string WebServerRelativeUrl { get; internal set; }


        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        /// <value>The token.</value>
        [Required(ErrorMessage = "CookieRequired")]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets the central token.
        /// </summary>
        /// <value>
        /// The central token.
        /// </value>
        public string CentralToken { get; set; }
        #endregion

        /// <summary>
        /// Gets the service client.
        /// </summary>
        /// <typeparam name="TClient">The type of the client.</typeparam>
        /// <typeparam name="TInterface">The type of the interface.</typeparam>
        /// <param name="address">The address.</param>
        /// <returns>Communication interface</returns>
        internal TClient GetServiceClient<TClient, TInterface>(string address) where TClient : class
                                                                               where TInterface : class
        {
            BasicHttpBinding BasicHttpBindinginstance = null;
            // Always uses transport security, so only HTTPS addresses work.
            BasicHttpBindinginstance = new BasicHttpBinding(BasicHttpSecurityMode.Transport);

            BasicHttpBindinginstance.MaxReceivedMessageSize = Int32.MaxValue;
            BasicHttpBindinginstance.MaxBufferSize = Int32.MaxValue;
            BasicHttpBindinginstance.SendTimeout = TimeSpan.FromMinutes(3);
            BasicHttpBindinginstance.ReceiveTimeout = TimeSpan.FromMinutes(3);

            var endpointAddress = new EndpointAddress(address);
            TClient client = (TClient)typeof(TClient).GetConstructor(new Type[] { typeof(BasicHttpBinding), typeof(EndpointAddress) }).Invoke(new object[] { BasicHttpBindinginstance, endpointAddress });
            ClientBase<TInterface> clientBase = client as ClientBase<TInterface>;
            // CentralEndPointBehaviour is given this instance, so later changes to its tokens can
            // affect clients already built.
            clientBase.ChannelFactory.Endpoint.Behaviors.Add(new WINC.Helpers.CentralEndPointBehaviour(this));
            return client;
        }
        public ClientContext GetClientContext()
        {
            ClientContext lctx = new ClientContext(ApplicationUrl);
            // The context sends no credentials of its own; each request carries the token as its
            // cookie header and sets the user agent.
            lctx.AuthenticationMode = ClientAuthenticationMode.Anonymous;
            lctx.ExecutingWebRequest += ((object sender, WebRequestEventArgs e) =>
            {
                if (!string.IsNullOrEmpty(Token))
                {
                    e.WebRequestExecutor.WebRequest.Headers[HttpRequestHeader.Cookie] = Token;
                }
                e.WebRequestExecutor.WebRequest.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; WOW64; Trident/5.0)";
            });
            return lctx;
        }
    }
}
