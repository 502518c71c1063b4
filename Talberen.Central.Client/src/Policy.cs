using System;
using Talberen.Central.Client.Common;
using System.Collections.Generic;

namespace Talberen.Central.Client
{
    /// <summary>
    /// Plain policy data. ServerType is a bool; the server type record itself is in
    /// ServerTypeMaster. CreatedOn and ModifiedOn are plain DateTime values, and TimeZoneId is kept
    /// apart as a string. PolicySchedules is null until assigned, and SiteIdentifier is Guid.Empty
    /// until set.
    /// </summary>
    public class Policy : IPolicy
    {
        /// <summary>
        /// Policy name.
        /// </summary>
        public string Name{ get; set; }
        /// <summary>
        /// Policy description.
        /// </summary>
        public string Description{ get; set; }
        /// <summary>
        /// Gets or sets the site identifier.
        /// </summary>
        /// <value>
        /// The site identifier.
        /// </value>
        public System.Guid SiteIdentifier { get; set; }
        /// <summary>
        /// Gets or sets the policy rule.
        /// </summary>
        /// <value>
        /// The policy rule.
        /// </value>
        public string PolicyRule { get; set; }
        /// <summary>
        /// Gets or sets the type of the server.
        /// </summary>
        /// <value>
        /// The type of the server.
        /// </value>
        public bool ServerType { get; set; }
        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public string CreatedBy { get; set; }
        /// <summary>
        /// Gets or sets the time zone id.
        /// </summary>
        /// <value>
        /// The time zone id.
        /// </value>
        public string TimeZoneId { get; set; }
        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Gets or sets the sap server configuration.
        /// </summary>
        /// <value>
        /// The sap server configuration.
        /// </value>
        public ISapServerConfiguration SapServerConfiguration { get; set; }
        /// <summary>
        /// Gets or sets the server type master.
        /// </summary>
        /// <value>
        /// The server type master.
        /// </value>
        public IServerTypeMaster ServerTypeMaster { get; set; }
        /// <summary>
        /// Gets or sets the policy schedules.
        /// </summary>
        /// <value>
        /// The policy schedules.
        /// </value>
        public IEnumerable<IPolicySchedule> PolicySchedules { get; set; }        
    }
}
