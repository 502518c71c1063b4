using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    /// <summary>
    /// The two sign-ins of a login: to the SharePoint site and to the Central services.
    /// </summary>
    class LoginInfo : ILoginInfo
    {
        public IAuthentication CentralAuthentication { get; set; }

        public IAuthentication SharePointAuthentication { get; set; }
    }
}
