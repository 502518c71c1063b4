using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    /// <summary>
    /// Plain role data. RoleId is 0 and the texts are null until set.
    /// </summary>
    public class Role : IRole
    {
        /// <summary>
        /// Role identifier
        /// </summary>
        /// <value>RoleId</value>
        public int RoleId
        {
            get;set;
        }

        /// <summary>
        /// Role name
        /// </summary>
        /// <value>RoleName</value>
        public string RoleName
        {
            get;set;
        }

        /// <summary>
        /// Role description
        /// </summary>
        /// <value>RoleDescription</value>
        public string RoleDescription
        {
            get;set;
        }
    }
}
