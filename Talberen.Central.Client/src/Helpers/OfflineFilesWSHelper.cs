using System;

namespace Talberen.Central.Client.OfflineFilesWS
{
    public static class OfflineFilesWSHelper
    {
        /// <summary>
        /// The Windows domain of the signed-in account; on a client there is no web server to ask,
        /// so it is the domain of the process's user (the machine name when it has none).
        /// </summary>
        public static string GetDomain()
        {
            return Environment.UserDomainName;
        }
    }
}
