using Talberen.Central.Client.Common;

namespace Talberen.Central.Client.Common.Impl
{
    /// <summary>
    /// Plain data for a user default value. Nothing here checks that UserLoginName or ProductName
    /// is set, and UserSettingId stays 0 until assigned.
    /// </summary>
    public class Default : IDefault
    {
        /// <summary>
        /// User&Management database Default identifier
        /// </summary>
        /// <returns>UserSettingId</returns>
        public int UserSettingId
        {
            get;set;
        }

        /// <summary>
        /// User login name
        /// </summary>
        public string UserLoginName
        {
            get;set;
        }

        /// <summary>
        /// User default value
        /// </summary>
        public string Value
        {
            get;set;
        }

        /// <summary>
        /// User&Management database product identifier
        /// </summary>
        public string ProductName
        {
            get;set;
        }
    }
}
