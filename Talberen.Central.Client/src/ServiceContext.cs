using System;
using Talberen.Central.Client.Common.Impl;

namespace Talberen.Central.Client
{
    /// <summary>
    /// The signed-in user together with the site it signed in to.
    /// </summary>
    public class ServiceContext : LoggedInUser
    {
        public Uri SiteUrl { get; set; }

        public bool IsAuthenticated { get; set; }

        public Guid SiteId { get; set; }

        internal void SetUserEnteredName(string name) { UserEnteredName = name; }

        internal void SetuserLoginName(string name) { UserLoginName = name; }

        internal void SetWebServerRelativeUrl(string url) { WebServerRelativeUrl = url; }
    }
}
