/*
 * Groups what is needed to connect to a site: URL, user name, domain and credential kind. A
 * default instance has null strings and the Default credentials type, since that member is 0.
 */
namespace Talberen.Client.Central.Components
{
    using Utilities;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Xml.XPath;
    using System.Windows.Forms;
    using log4net;
    using System.Security.Cryptography;
    internal struct ConnectionStructure
    {
        public string SiteURL;

        public string Username;

        public string DomainName;

        public EnuCredentialsType WindowsCredentialsType;
    }
}
