// Stand-in for the SharePoint client object model (Microsoft.SharePoint.Client): only the members
// that the Central client (002) calls, working on a folder store instead of a SharePoint server.
// The environment variable SHAREPOINT_STORE names the store's folder (default: ./SharePointStore).
// Layout, by server-relative URL:
//   users.xml                      <Users><User LoginName="DOM\u" Title="U" Roles="..."/></Users>
//   <web>/_web.xml                 a site: <Web Id="guid" Language="1033"><Property Name="k">v</Property></Web>
//   <web>/<Lib>/_list.xml          a library: <List Id="guid" Title=".." Fields="Title,Runner:User,SupportingDocuments:URL">
//                                  <ContentType Name=".." Id="0x0101.."/></List> (field types: Text, User, URL)
//   <web>/<Lib>/<folders>/<file>   the files, each with <file>.item.xml beside it:
//                                  <Item Version="1.0" CheckedOutBy=""><Field Name="Title">..</Field></Item>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    internal static class Store
    {
        internal const string WebFile = "_web.xml", ListFile = "_list.xml", ItemSuffix = ".item.xml";

        internal static string Root
        {
            get { return Path.GetFullPath(Environment.GetEnvironmentVariable("SHAREPOINT_STORE") ?? "SharePointStore"); }
        }

        /// <summary>Folder of a server-relative URL such as "/sites/central/Lib/a.xml".</summary>
        internal static string PathOf(string serverRelativeUrl)
        {
            var parts = Uri.UnescapeDataString(serverRelativeUrl ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Aggregate(Root, Path.Combine);
        }

        internal static string Normalize(string serverRelativeUrl)
        {
            return "/" + Uri.UnescapeDataString(serverRelativeUrl ?? "").Trim('/');
        }

        internal static XElement Load(string file, string rootName)
        {
            return System.IO.File.Exists(file) ? XElement.Load(file) : new XElement(rootName);
        }

        /// <summary>The library folder that holds the given path, or null.</summary>
        internal static string ListDirOf(string path)
        {
            for (var dir = Path.GetDirectoryName(path); dir != null && dir.Length >= Root.Length; dir = Path.GetDirectoryName(dir))
                if (System.IO.File.Exists(Path.Combine(dir, ListFile))) return dir;
            return null;
        }

        internal static string UrlOf(string path)
        {
            return "/" + path.Substring(Root.Length).Replace(Path.DirectorySeparatorChar, '/').Trim('/');
        }

        internal static IEnumerable<XElement> Users()
        {
            return Load(Path.Combine(Root, "users.xml"), "Users").Elements("User");
        }

        /// <summary>A user by login name (with or without its domain) or display name.</summary>
        internal static XElement FindUser(string name)
        {
            return Users().FirstOrDefault(u => string.Equals((string)u.Attribute("LoginName"), name, StringComparison.OrdinalIgnoreCase)
                                            || ((string)u.Attribute("LoginName") ?? "").EndsWith("\\" + name, StringComparison.OrdinalIgnoreCase)
                                            || string.Equals((string)u.Attribute("Title"), name, StringComparison.OrdinalIgnoreCase));
        }

        internal static Exception NotFound(string what)
        {
            return new ServerException("File Not Found: " + what);
        }

        internal static WebException HttpError(string message)
        {
            return new WebException(message, WebExceptionStatus.ProtocolError);
        }
    }

    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }
}
