/*
 * Holds the site URL and Windows network credential for an on-premise SharePoint sign-in, and
 * turns them into either a WCF service client or a SharePoint client context. GetServiceClient
 * builds a basic HTTP binding, creates the requested client type through its (binding, endpoint)
 * constructor and copies ClientCredentials onto it. GetClientContext hands the same credential to
 * a ClientContext for ApplicationUrl. Both methods read ApplicationUrl and ClientCredentials, so
 * those must be set before either is called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.ServiceModel;
using Microsoft.SharePoint.Client;
using WINCOM = Talberen.Central.Client.Common;
using WINHELPER = Talberen.Central.Client.Helpers;

namespace Talberen.Central.Client
{
    /// <summary>
    /// Use this authentication approach for SharePoint on premise with Windows credentials.
    /// </summary>
    class WindowsAuthentication : WINCOM.IWindowsAuthentication
    {
        [Required(ErrorMessage = "ApplicationUrlRequired")]
        public Uri ApplicationUrl { get; set; }

        public string UserName { get; set; }

        public bool IsAuthenticated { get; set; }

        public string WebServerRelativeUrl { get; internal set; }

        public string InternalUrl { get; set; }

        public string DomainName { get; set; }

        [Required(ErrorMessage = "CredentialsRequired")]
        public NetworkCredential ClientCredentials { get; set; }

        /// <summary>
        /// Basic HTTP binding with Windows transport credentials (TransportCredentialOnly on http,
        /// Transport on https).
        /// </summary>
        internal TClient GetServiceClient<TClient, TInterface>(string address) where TClient : class
                                                                               where TInterface : class
        {
            // The security mode follows the scheme of ApplicationUrl, not of the address passed
            // in. For example, an https site gives Transport (TLS plus Windows authentication),
            // and an http site gives TransportCredentialOnly (Windows authentication without
            // encryption).
            BasicHttpBinding BasicHttpBindinginstance = new BasicHttpBinding(WINHELPER.CommonFunctions.IsHttpsURL(ApplicationUrl.ToString())
                ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly);
            BasicHttpBindinginstance.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
            // Lifting both size limits to Int32.MaxValue lets large documents through. In the
            // default buffered transfer mode, WCF requires MaxBufferSize to match
            // MaxReceivedMessageSize, so the two are set together.
            BasicHttpBindinginstance.MaxReceivedMessageSize = Int32.MaxValue;
            BasicHttpBindinginstance.MaxBufferSize = Int32.MaxValue;
            // Each send and each receive gets three minutes before the call fails with a timeout.
            BasicHttpBindinginstance.SendTimeout = TimeSpan.FromMinutes(3);
            BasicHttpBindinginstance.ReceiveTimeout = TimeSpan.FromMinutes(3);

            var endpointAddress = new EndpointAddress(address);
            // TClient must have a public constructor taking (BasicHttpBinding, EndpointAddress).
            // Otherwise GetConstructor returns null and the Invoke call throws.
            TClient client = (TClient)typeof(TClient).GetConstructor(new Type[] { typeof(BasicHttpBinding), typeof(EndpointAddress) }).Invoke(new object[] { BasicHttpBindinginstance, endpointAddress });
            // The cast gives null when TClient does not derive from ClientBase<TInterface>, and
            // the next line then throws a NullReferenceException.
            ClientBase<TInterface> clientBase = client as ClientBase<TInterface>;
            clientBase.ClientCredentials.Windows.ClientCredential = this.ClientCredentials;
            // The user name credential carries the same account (the current one for default
            // credentials) for HTTP stacks that take the Windows credential only from there.
            clientBase.ClientCredentials.UserName.UserName = string.IsNullOrEmpty(this.ClientCredentials.UserName) ? Environment.UserName : this.ClientCredentials.UserName;
            // The password travels with the user name so that both credential slots describe the
            // same account.
            clientBase.ClientCredentials.UserName.Password = this.ClientCredentials.Password;
            return client;
        }

        internal ClientContext GetClientContext()
        {
            // The context targets ApplicationUrl itself, so every client object model call made
            // through it runs against that web.
            ClientContext lctx = new ClientContext(ApplicationUrl);
            lctx.Credentials = this.ClientCredentials;
            return lctx;
        }
    }
}
