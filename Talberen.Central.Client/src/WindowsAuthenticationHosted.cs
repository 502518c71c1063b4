using System;
using System.Net;
using WINC = Talberen.Central.Client;
using WINLOG = System.ServiceModel;

using WINCLI = Talberen.Central.Client;
using WINCOM = Talberen.Central.Client.Common;
using WINHELPER = Talberen.Central.Client.Helpers;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel;
using WINSHTW = Talberen.Central.Client.WSSiteConfiguration;
using Microsoft.SharePoint.Client;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using Talberen.Central.Client.Helpers;


namespace Talberen.Central.Client
{
    /// <summary>
    /// Use this authentication approach for SharePoint hosted on premise
    /// </summary>
    class WindowsAuthenticationHosted : WINCOM.IWindowsAuthenticationHosted
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAuthenticationHosted"/> class.
        /// </summary>
        public WindowsAuthenticationHosted()
        {
            // NTLM is the default; internal callers may change the type.
            this.WindowsAuthticationType = WINHELPER.WindowsAuthenticationType.Ntlm;
        
        }
        #region IWindowsAuthenticationHosted Members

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
        /// Gets or sets the network credentials.
        /// </summary>
        /// <value>The network credentials.</value>
        [Required(ErrorMessage = "CredentialsRequired")]
        public NetworkCredential ClientCredentials { get; set; }


        /// <summary>
        /// Gets or sets the central token.
        /// </summary>
        /// <value>
        /// The central token.
        /// </value>
        public string CentralToken { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the windows authentication type.
        /// </summary>
        /// <value>The type of the windows authentication.</value>
        internal WINHELPER.WindowsAuthenticationType  WindowsAuthticationType { get; set; }
 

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
            string StringApplicationUrl = ApplicationUrl.ToString();
                // Transport security is always used here, whatever the URL scheme, so the address
                // must be HTTPS.
                BasicHttpBindinginstance = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                BasicHttpBindinginstance.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
                // Transport credentials use NTLM, whatever value WindowsAuthticationType holds.
                BasicHttpBindinginstance.Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;
                BasicHttpBindinginstance.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                
            // The default system proxy is skipped, so requests go straight to the server.
            BasicHttpBindinginstance.BypassProxyOnLocal = true;
            BasicHttpBindinginstance.UseDefaultWebProxy = false;
           
            BasicHttpBindinginstance.MaxReceivedMessageSize = Int32.MaxValue;
            BasicHttpBindinginstance.MaxBufferSize = Int32.MaxValue;
            BasicHttpBindinginstance.SendTimeout = TimeSpan.FromMinutes(3);
            BasicHttpBindinginstance.ReceiveTimeout = TimeSpan.FromMinutes(3);

            var endpointAddress = new EndpointAddress(address);
            TClient client = (TClient)typeof(TClient).GetConstructor(new Type[] { typeof(BasicHttpBinding), typeof(EndpointAddress) }).Invoke(new object[] { BasicHttpBindinginstance, endpointAddress });
            ClientBase<TInterface> clientBase = client as ClientBase<TInterface>;
            // An empty user name means the supplied credential object is used as it stands, such
            // as the default or current-user credential. Otherwise a new credential is built from
            // the user name, password and domain.
            if (string.IsNullOrEmpty(this.ClientCredentials.UserName))
                clientBase.ClientCredentials.Windows.ClientCredential = this.ClientCredentials;
            else
                clientBase.ClientCredentials.Windows.ClientCredential = new System.Net.NetworkCredential(
                    this.ClientCredentials.UserName,
                    this.ClientCredentials.Password,
                    this.ClientCredentials.Domain);
                // Adds CentralEndPointBehaviour to every client, whichever credential branch ran.
                clientBase.ChannelFactory.Endpoint.Behaviors.Add(new WINHELPER.CentralEndPointBehaviour(this));

            return client;
        }

        /// <summary>
        /// Gets the client context.
        /// </summary>
        /// <returns>SharePoint ClientContext</returns>
        internal ClientContext GetClientContext()
        {
            // The client context gets the same credentials but sets no authentication mode of its
            // own.
            ClientContext lctx = new ClientContext(ApplicationUrl);
            lctx.Credentials = this.ClientCredentials;
            return lctx;
        }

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
