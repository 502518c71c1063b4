using System;
using System.Net;
using System.Security;
using WINC = Talberen.Central.Client;
using WINLOG = System.ServiceModel;

using WINCLI = Talberen.Central.Client;
using WINCOM = Talberen.Central.Client.Common;
using WINHELPER = Talberen.Central.Client.Helpers;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using WINSHTW = Talberen.Central.Client.WSSiteConfiguration;
using Microsoft.SharePoint.Client;
using System.ServiceModel.Configuration;


namespace Talberen.Central.Client
{
    /// <summary>
    /// Use this authentication approach for SharePoint Cloud
    /// </summary>
    class ClaimsAuthentication : WINCOM.IClaimsAuthentication
    {
        #region IClaimsAuthentication Members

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
        public string UserName {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether this instance is authenticated.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is authenticated; otherwise, <c>false</c>.
        /// </value>
        public bool IsAuthenticated {get;set;}

        /// <summary>
        /// Gets the web server relative URL.
        /// </summary>
        /// <value>The web server relative URL.</value>
        public string WebServerRelativeUrl { get; internal set; }

        /// <summary>
        /// Gets or sets the internal URL.
        /// </summary>
        /// <value>The internal URL.</value>
        public string InternalUrl { get; set; }
        public string DomainName { get; set; }
        /// <summary>
        /// Gets or sets the cookie collection.
        /// </summary>
        /// <value>The cookie collection.</value>
        [Required(ErrorMessage = "CookieRequired")]
        public CookieCollection CookieCollection { get; set; }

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
            // HTTPS gets full transport security; plain HTTP gets TransportCredentialOnly, which
            // sends credentials without encrypting the message.
            if (WINC.Helpers.CommonFunctions.IsHttpsURL(ApplicationUrl.ToString()))
            {
                 BasicHttpBindinginstance = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            }
           else
            {
                 BasicHttpBindinginstance = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
            }

            BasicHttpBindinginstance.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            // MTOM encoding with Int32.MaxValue size limits so large document payloads are not
            // rejected by the default quotas.
            BasicHttpBindinginstance.MessageEncoding = WSMessageEncoding.Mtom;
            BasicHttpBindinginstance.MaxReceivedMessageSize = Int32.MaxValue;
            BasicHttpBindinginstance.MaxBufferSize = Int32.MaxValue;
            BasicHttpBindinginstance.SendTimeout = TimeSpan.FromMinutes(3);
            BasicHttpBindinginstance.ReceiveTimeout = TimeSpan.FromMinutes(3);
            var endpointAddress = new EndpointAddress(address);
            // TClient must have a public (Binding, EndpointAddress) constructor and derive from
            // ClientBase<TInterface>; otherwise this line or the next behavior call throws.
            TClient client = (TClient)typeof(TClient).GetConstructor(new Type[] { typeof(BasicHttpBinding), typeof(EndpointAddress) }).Invoke(new object[] { BasicHttpBindinginstance, endpointAddress });
            ClientBase<TInterface> clientBase = client as ClientBase<TInterface>;
           
            CookieBehavior ccb = null;
            // Only the first cookie is sent to WCF services; an empty collection throws here.
            Cookie objCookie = CookieCollection[0];
            ccb = new CookieBehavior(objCookie.ToString());
            clientBase.Endpoint.Behaviors.Add(ccb);
            ccb = null;
            return client;
        }
        /// <summary>
        /// Gets the client context.
        /// </summary>
        /// <returns>SharePoint ClientContext</returns>
        public ClientContext GetClientContext()
        {
            ClientContext lctx = new ClientContext(ApplicationUrl);
            lctx.AuthenticationMode = ClientAuthenticationMode.Anonymous;
            // The handler runs on every request, so a fresh container is filled with all current
            // cookies each time.
            lctx.ExecutingWebRequest += ((object sender, WebRequestEventArgs e) =>
            {
                // Fixed browser-style user agent sent with every request.
                e.WebRequestExecutor.WebRequest.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; WOW64; Trident/5.0)";
                e.WebRequestExecutor.WebRequest.CookieContainer = new CookieContainer();
                foreach (Cookie cookieitem in this.CookieCollection)
                {
                    e.WebRequestExecutor.WebRequest.CookieContainer.Add(cookieitem);
                }
            });
            return lctx;
        }
        #endregion

        /// <summary>
        /// Sets the web server relative URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        internal void SetWebServerRelativeUrl(string url)
        {
            WebServerRelativeUrl = url;
        }

    }
}
