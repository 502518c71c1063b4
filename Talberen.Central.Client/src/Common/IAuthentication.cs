/*
 * Sign-in state for one server. The base interface holds what every scheme shares. Each derived
 * interface adds the credential its scheme carries: a NetworkCredential, a CookieCollection or
 * token strings. ILoginInfo pairs the Central and SharePoint authentications, so the two servers
 * may each use a different scheme.
 */
using System;
using System.Net;

namespace Talberen.Central.Client.Common
{
    /// <summary>How the client signs in to one server (SharePoint or Central).</summary>
    public interface IAuthentication
    {
        Uri ApplicationUrl { get; set; }
        string UserName { get; set; }
        bool IsAuthenticated { get; set; }
        string WebServerRelativeUrl { get; }
        /// <summary>Address of the Central services, found at login.</summary>
        string InternalUrl { get; set; }
        string DomainName { get; set; }
    }

    public interface IWindowsAuthentication : IAuthentication
    {
        NetworkCredential ClientCredentials { get; set; }
    }

    /// <summary>
    /// Carries a Windows credential and also a Central token.
    /// </summary>
    public interface IWindowsAuthenticationHosted : IAuthentication
    {
        NetworkCredential ClientCredentials { get; set; }
        string CentralToken { get; set; }
    }

    public interface IFormsAuthentication : IAuthentication
    {
        CookieCollection CookieCollection { get; set; }
    }

    public interface IClaimsAuthentication : IAuthentication
    {
        CookieCollection CookieCollection { get; set; }
    }

    /// <summary>
    /// Holds two tokens: Token and a separate CentralToken.
    /// </summary>
    public interface ITokenAuthentication : IAuthentication
    {
        string Token { get; set; }
        string CentralToken { get; set; }
    }

    /// <summary>
    /// Two separate authentications, so a login can sign in to Central and to SharePoint in
    /// different ways.
    /// </summary>
    public interface ILoginInfo
    {
        IAuthentication CentralAuthentication { get; set; }
        IAuthentication SharePointAuthentication { get; set; }
    }
}
