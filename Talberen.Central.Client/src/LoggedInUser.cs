using System.Collections.Generic;
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client.Common.Impl
{
    /// <summary>
    /// The name and URL properties have internal setters, so only this assembly fills them.
    /// RoleCollection and SiteLang can be set by anyone.
    /// </summary>
    public class LoggedInUser : ILoggedInUser
    {
        /// <summary>
        /// Gets the user login name.
        /// </summary>
        public string UserLoginName
        {
            get;internal set;
        }

        /// <summary>
        /// Gets the user entered name.
        /// </summary>
        public string UserEnteredName
        {
            get;internal set;
        }

        /// <summary>
        /// Gets the web server relative url.
        /// </summary>
        public string WebServerRelativeUrl
        {
            get;internal set;
        }

        /// <summary>
        /// Get the role collection
        /// </summary>
        public IEnumerable<IRole> RoleCollection
        {
            // Null until assigned. Callers should check before enumerating.
            get;set;
        }

        /// <summary>
        /// Get the Language ID
        /// </summary>
        public uint SiteLang
        {
            get;set;
        }
    }
}
