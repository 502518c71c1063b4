using System;
using System.Net;
using WINC = Talberen.Central.Client;
using WINLOG = System.ServiceModel;

using WINCLI = Talberen.Central.Client;
using WINCOM = Talberen.Central.Client.Common;
using WINHELPER = Talberen.Central.Client.Helpers;
using System.ServiceModel;

using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using WINSHTW = Talberen.Central.Client.WSSiteConfiguration;

using System.ServiceModel.Configuration;

using System.ComponentModel.DataAnnotations;
using Microsoft.SharePoint.Client;
using Talberen.Central.Client.Helpers;


namespace Talberen.Central.Client
{
    /// <summary>
    /// Use this authentication approach for SharePoint OnPremise
    /// </summary>
    class FormsAuthentication:WINCOM.IFormsAuthentication
    {
        #region IFormsAuthentication Members

        /// <summary>
        /// ApplicationUrl.
        /// </summary>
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
            // Same HTTPS/HTTP split as claims sign-in; plain HTTP sends credentials unencrypted.
            if (WINC.Helpers.CommonFunctions.IsHttpsURL(ApplicationUrl.ToString()))
            {
                BasicHttpBindinginstance = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                BasicHttpBindinginstance.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            }
            else 
            {
                BasicHttpBindinginstance = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
                BasicHttpBindinginstance.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            }

            // Size quotas are raised as in the claims binding, so large document payloads are not
            // rejected; timeouts stay at WCF defaults.
            BasicHttpBindinginstance.MessageEncoding = WSMessageEncoding.Mtom;
            BasicHttpBindinginstance.MaxReceivedMessageSize = Int32.MaxValue;
            BasicHttpBindinginstance.MaxBufferSize = Int32.MaxValue;
            var endpointAddress = new EndpointAddress(address);
            TClient client = (TClient)typeof(TClient).GetConstructor(new Type[] { typeof(BasicHttpBinding), typeof(EndpointAddress) }).Invoke(new object[] { BasicHttpBindinginstance, endpointAddress });
            ClientBase<TInterface> clientBase = client as ClientBase<TInterface>;
           
            CookieBehavior ccb = null;
            // All cookies are joined into one Cookie header on a single behavior, because an
            // inspector leaves an existing Cookie header alone.
            string cookieHeader = string.Empty;
            foreach (Cookie c in CookieCollection)
            {
                cookieHeader += (cookieHeader.Length > 0 ? "; " : string.Empty) + c.ToString();
            }
            if (cookieHeader.Length > 0)
            {
                ccb = new CookieBehavior(cookieHeader);
                clientBase.Endpoint.Behaviors.Add(ccb);
                ccb = null;
            }
            return client;
        }

        /// <summary>
        /// Gets the client context.
        /// </summary>
        /// <returns>SharePoint ClientContext</returns>
        public ClientContext GetClientContext()
        {
            ClientContext lctx = new ClientContext(ApplicationUrl);
            lctx.AuthenticationMode =ClientAuthenticationMode.Anonymous;
            // Each request gets a fresh container with every cookie, unlike the WCF path.
            lctx.ExecutingWebRequest += ((object sender, WebRequestEventArgs e) =>
            {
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
