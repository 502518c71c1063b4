using System;
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    /// <summary>
    /// One time window of a policy. Month is an int and Day a long, and nothing here limits either
    /// to a calendar range. Nothing checks that TimeFrom comes before TimeTo.
    /// </summary>
    public class PolicySchedule : IPolicySchedule
    {
        /// <summary>
        /// Gets or sets the access type.
        /// </summary>
        /// <value>
        /// The access type applies to Monthly policy type only, for policy scheduling and policies other than Monthly it will be 0.
        /// </value>
        public int AccessType { get; set; }
        
        /// <summary>
        /// Gets or sets the month.
        /// </summary>
        /// <value>
        /// The month.
        /// </value>
        public int Month { get; set; }
        
        /// <summary>
        /// Gets or sets the day.
        /// </summary>
        /// <value>
        /// The day.
        /// </value>
        public long Day { get; set; }
        
        /// <summary>
        /// Gets or sets the time from.
        /// </summary>
        /// <value>
        /// The time from.
        /// </value>
        public DateTime TimeFrom { get; set; }
        
        /// <summary>
        /// Gets or sets the time to.
        /// </summary>
        /// <value>
        /// The time to.
        /// </value>
        public DateTime TimeTo { get; set; }
    }
}
