// Stand-in for the Central document server's web services: for every site of the SharePoint
// stand-in's folder store (SHAREPOINT_STORE), the five services of the Central client (002) at
// <site>/_vti_bin/Talberen.Central/WS<Name>.svc/WCFService on 127.0.0.1, with BasicHttpBinding
// asking for the caller's account over HTTP basic authentication: calls act for that user of users.xml.
// It answers from <site>/_central.xml (roles, policies, server types, site and server
// configuration, tasks, workflows; kept SAP servers, credentials and user settings) and from
// _central.xml at the store's root (farm configuration), and reads and writes the site's files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ListItem = Microsoft.SharePoint.Client.ListItem;
using Store = Microsoft.SharePoint.Client.Store;
using Talberen.Central.Client.WSPolicy;
using Talberen.Central.Client.WSRoles;
using Talberen.Central.Client.WSSapServer;
using Talberen.Central.Client.WSSiteConfiguration;
using Talberen.Central.Client.WSWorkflow;

namespace Servers
{
    public static partial class Program
    {
        static partial void StartCentral(string[] args)
        {
            if (!Directory.Exists(Store.Root))
            {
                Console.WriteLine("Central services: no store at " + Store.Root + " (set SHAREPOINT_STORE)");
                return;
            }
            foreach (var host in CentralHost.Start(CentralHost.DefaultAddress))
                Console.WriteLine("Central service: " + host.Description.Endpoints[0].Address);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class CentralHost : IWSPolicy, IWSRoles, IWSSapServer, IWSSiteConfiguration, IWSWorkflow
    {
        public const string DefaultAddress = "http://127.0.0.1:8731";
        static readonly object sync = new object();
        readonly string siteUrl, siteDir;

        CentralHost(string siteUrl)
        {
            this.siteUrl = siteUrl;
            siteDir = Store.PathOf(siteUrl);
        }

        /// <summary>Opens the services of every site of the store under the base address.</summary>
        public static List<ServiceHost> Start(string baseAddress)
        {
            var hosts = new List<ServiceHost>();
            foreach (var web in Directory.GetFiles(Store.Root, Store.WebFile, SearchOption.AllDirectories))
            {
                var url = Store.UrlOf(Path.GetDirectoryName(web));
                var address = baseAddress.TrimEnd('/') + (url == "/" ? "" : url);
                var server = new CentralHost(url);
                // Mono serves one endpoint a host reliably, so each service gets its own host over the same server.
                foreach (var contract in new[] { typeof(IWSPolicy), typeof(IWSRoles), typeof(IWSSapServer), typeof(IWSSiteConfiguration), typeof(IWSWorkflow) })
                {
                    var host = new ServiceHost(server);
                    // The caller's account comes over HTTP basic authentication.
                    var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly) { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, HostNameComparisonMode = HostNameComparisonMode.Exact };
                    binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                    host.AddServiceEndpoint(contract, binding, address + "/_vti_bin/Talberen.Central/" + contract.Name.Substring(1) + ".svc/WCFService");
                    // Mono leaves host.Credentials out of the behaviors, so the host gets its own.
                    var credentials = new System.ServiceModel.Description.ServiceCredentials();
                    credentials.UserNameAuthentication.UserNamePasswordValidationMode = System.ServiceModel.Security.UserNamePasswordValidationMode.Custom;
                    credentials.UserNameAuthentication.CustomUserNamePasswordValidator = new Accounts();
                    host.Description.Behaviors.Add(credentials);
                    Program.Open(host);
                    hosts.Add(host);
                }
            }
            return hosts;
        }

        // ---- store access

        /// <summary>The user who signed in: the account of the call's basic authorization, looked up in users.xml.</summary>
        static XElement User
        {
            get
            {
                var request = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
                var authorization = request.Headers[HttpRequestHeader.Authorization] ?? "";
                var account = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(authorization.IndexOf(' ') + 1))).Split(':')[0];
                return Store.FindUser(account) ?? throw new FaultException("(401) Unauthorized: " + account);
            }
        }
        static string Login { get { return (string)User.Attribute("LoginName"); } }

        /// <summary>Lets in the users of users.xml, whatever their password: sign-in is not rebuilt.</summary>
        class Accounts : System.IdentityModel.Selectors.UserNamePasswordValidator
        {
            public override void Validate(string userName, string password)
            {
                if (Store.FindUser(userName) == null) throw new System.IdentityModel.Tokens.SecurityTokenValidationException("Unknown user " + userName);
            }
        }

        XElement Data(string dir = null)
        {
            return Store.Load(Path.Combine(dir ?? siteDir, "_central.xml"), "Central");
        }

        void Change(Action<XElement> change)
        {
            lock (sync)
            {
                var data = Data();
                change(data);
                data.Save(Path.Combine(siteDir, "_central.xml"));
            }
        }

        /// <summary>Kept data contracts, stored under an element of _central.xml.</summary>
        List<T> Kept<T>(string name)
        {
            var element = Data().Element(name);
            if (element == null || element.FirstNode == null) return new List<T>();
            using (var reader = element.Elements().First().CreateReader())
                return ((T[])new DataContractSerializer(typeof(T[])).ReadObject(reader)).ToList();
        }

        void Keep<T>(string name, Func<List<T>, List<T>> change)
        {
            var list = change(Kept<T>(name));
            Change(data =>
            {
                var document = new XDocument();
                using (var writer = document.CreateWriter()) new DataContractSerializer(typeof(T[])).WriteObject(writer, list.ToArray());
                data.SetElementValue(name, null);
                data.Add(new XElement(name, document.Root));
            });
        }

        static string Text(XElement element)
        {
            return element == null ? null : element.HasElements ? string.Concat(element.Nodes()) : element.Value;
        }

        static string Attr(XElement e, string name) { return (string)e.Attribute(name); }

        /// <summary>Server-relative path of an absolute or relative file URL.</summary>
        static string PathOfUrl(string url)
        {
            Uri uri;
            return Store.Normalize(Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.AbsolutePath : url);
        }

        IEnumerable<string> ItemFiles()
        {
            return Directory.GetFiles(siteDir, "*" + Store.ItemSuffix, SearchOption.AllDirectories);
        }

        string FileOfId(Guid fileId)
        {
            return ItemFiles().Where(f => Fields(f).Any(x => Attr(x, "Name") == "FileId" && string.Equals(x.Value, fileId.ToString(), StringComparison.OrdinalIgnoreCase)))
                .Select(f => Store.UrlOf(f.Substring(0, f.Length - Store.ItemSuffix.Length))).FirstOrDefault();
        }

        static IEnumerable<XElement> Fields(string itemFile) { return XElement.Load(itemFile).Elements("Field"); }

        // ---- IWSRoles

        public RoleDC[] GetUsersRole()
        {
            var names = (Attr(User, "Roles") ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim());
            var roles = Data().Elements("Role").ToList();
            return names.Select((name, i) =>
            {
                var role = roles.FirstOrDefault(r => Attr(r, "Name") == name);
                return new RoleDC { RoleId = role == null ? i + 1 : (int)role.Attribute("Id"), RoleName = name, RoleDescription = role == null ? name : Attr(role, "Description") };
            }).ToArray();
        }

        // ---- IWSPolicy

        public PolicyDC[] GetPoliciesForUserBySAPServer(string SapServerId, string SapClientId, string ProductName)
        {
            var types = GetServerMasterTypes();
            return Data().Elements("Policy")
                .Where(p => Attr(p, "Product") == ProductName
                            && (string.IsNullOrEmpty(SapServerId) || Attr(p, "SapSystem") == null || Attr(p, "SapSystem") == SapServerId)
                            && (string.IsNullOrEmpty(SapClientId) || Attr(p, "SapClient") == null || Attr(p, "SapClient") == SapClientId))
                .Select(p => new PolicyDC
                {
                    Name = Attr(p, "Name"),
                    Description = Attr(p, "Description"),
                    PolicyRule = Text(p.Element("PolicyRule")),
                    TimeZoneId = Attr(p, "TimeZoneId") ?? "-1",
                    CreatedBy = Attr(p, "CreatedBy"),
                    ServerTypeMaster = types.FirstOrDefault(t => t.ServerTypeId == ((int?)p.Attribute("ServerType") ?? 0)),
                    PolicySchedules = p.Elements("Schedule").Select(s => new PolicyScheduleDC
                    {
                        AccessType = (int)s.Attribute("AccessType"),
                        Month = (int?)s.Attribute("Month") ?? 0,
                        Day = (long?)s.Attribute("Day") ?? 0,
                        TimeFrom = DateTime.Parse(Attr(s, "TimeFrom"), CultureInfo.InvariantCulture),
                        TimeTo = DateTime.Parse(Attr(s, "TimeTo"), CultureInfo.InvariantCulture)
                    }).ToArray()
                }).ToArray();
        }

        public string GetServerCurrentTimeInUTC()
        {
            return DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
        }

        // ---- IWSSapServer

        static bool Same(SapServerConfigurationDC a, SapServerConfigurationDC b)
        {
            return a != null && b != null && a.SystemId == b.SystemId && a.Client == b.Client;
        }

        public SapServerConfigurationDC GetSapServer(string SystemID, string Client)
        {
            return Kept<SapServerConfigurationDC>("SapServers").FirstOrDefault(s => s.SystemId == SystemID && s.Client == Client);
        }

        public SapServerConfigurationDC[] GetSapServerList() { return Kept<SapServerConfigurationDC>("SapServers").ToArray(); }

        /// <summary>Adds a server, or replaces the one with the same system id and client.</summary>
        public void SaveSapServer(SapServerConfigurationDC SapServerConfigurationDC)
        {
            Keep<SapServerConfigurationDC>("SapServers", list =>
            {
                var old = list.FirstOrDefault(s => Same(s, SapServerConfigurationDC));
                SapServerConfigurationDC.SAPServerConfigId = old != null ? old.SAPServerConfigId : list.Select(s => s.SAPServerConfigId).DefaultIfEmpty().Max() + 1;
                list.Remove(old);
                list.Add(SapServerConfigurationDC);
                return list;
            });
        }

        public void DeleteSapServer(SapServerConfigurationDC SapServerConfigurationDC)
        {
            Keep<SapServerConfigurationDC>("SapServers", list => list.Where(s => !Same(s, SapServerConfigurationDC)).ToList());
        }

        public ServerTypeMasterDC[] GetServerMasterTypes()
        {
            return Data().Elements("ServerType").Select(t => new ServerTypeMasterDC { ServerTypeId = (int)t.Attribute("Id"), Description = Attr(t, "Description") }).ToArray();
        }

        /// <summary>The user's credential of a server: one per system id and client.</summary>
        public void SaveSapCredential(SapCredentialDC sapcredentialDC)
        {
            Keep<SapCredentialDC>("SapCredentials_" + XmlConvert.EncodeLocalName(Login), list =>
            {
                var old = list.FirstOrDefault(c => Same(c.SapServerConfiguration, sapcredentialDC.SapServerConfiguration));
                sapcredentialDC.SapCredentialId = old != null ? old.SapCredentialId : list.Select(c => c.SapCredentialId).DefaultIfEmpty().Max() + 1;
                list.Remove(old);
                list.Add(sapcredentialDC);
                return list;
            });
        }

        public SapCredentialDC[] GetUserSapCredentials()
        {
            return Kept<SapCredentialDC>("SapCredentials_" + XmlConvert.EncodeLocalName(Login)).ToArray();
        }

        public void DeleteSapCredentials(SapCredentialDC SapCredentialDC)
        {
            Keep<SapCredentialDC>("SapCredentials_" + XmlConvert.EncodeLocalName(Login),
                list => list.Where(c => !Same(c.SapServerConfiguration, SapCredentialDC.SapServerConfiguration)).ToList());
        }

        // ---- IWSSiteConfiguration

        public LoggedInUserDC GetUserData()
        {
            var web = XElement.Load(Path.Combine(siteDir, Store.WebFile));
            return new LoggedInUserDC { UserLoginName = Login, UserEnteredName = Attr(User, "Title"), WebServerRelativeUrl = siteUrl, SiteLang = (uint?)web.Attribute("Language") ?? 1033 };
        }

        public UserSettingDC GetUserSetting(string ProductId)
        {
            return Kept<UserSettingDC>("UserSettings").FirstOrDefault(s => s.UserLoginName == Login && s.ProductName == ProductId)
                ?? new UserSettingDC { UserLoginName = Login, ProductName = ProductId, Value = string.Empty };
        }

        public void SaveUserSetting(UserSettingDC UserSettingDC)
        {
            UserSettingDC.UserLoginName = Login;
            Keep<UserSettingDC>("UserSettings", list =>
            {
                var old = list.FirstOrDefault(s => s.UserLoginName == Login && s.ProductName == UserSettingDC.ProductName);
                UserSettingDC.UserSettingId = old != null ? old.UserSettingId : list.Select(s => s.UserSettingId).DefaultIfEmpty().Max() + 1;
                list.Remove(old);
                list.Add(UserSettingDC);
                return list;
            });
        }

        public ServerConfigurationDC GetServerConfiguration(string ProductName)
        {
            var config = Data().Elements("ServerConfiguration").FirstOrDefault(c => string.Equals(Attr(c, "ProductName"), ProductName, StringComparison.OrdinalIgnoreCase));
            return config == null ? null : new ServerConfigurationDC { ProductName = ProductName, ConfigurationUrl = config.Value.Trim() };
        }

        public SiteConfigurationDC GetSiteConfiguration(string SiteConfigurationKey)
        {
            var config = Data().Elements("SiteConfiguration").FirstOrDefault(c => Attr(c, "Key") == SiteConfigurationKey);
            return config == null ? null : new SiteConfigurationDC { Key = SiteConfigurationKey, Value = Text(config) };
        }

        public FarmConfigurationDC GetFarmConfigurationByKey(string ConfigurationKey)
        {
            var config = Data(Store.Root).Elements("FarmConfiguration").FirstOrDefault(c => Attr(c, "Key") == ConfigurationKey);
            return config == null ? null : new FarmConfigurationDC { Key = ConfigurationKey, Value = Text(config) };
        }

        // ---- IWSWorkflow

        /// <summary>A task; its file is given as a URL field value: "absolute URL, name", or null when it has none.</summary>
        static TaskDC Task(XElement t)
        {
            var file = Attr(t, "File") ?? "";
            return new TaskDC
            {
                Id = Attr(t, "Id"), Title = Attr(t, "Title"), Status = Attr(t, "Status"), Priority = Attr(t, "Priority"),
                PercentComplete = Attr(t, "PercentComplete"), CreatedDate = Attr(t, "Created"), WorkflowLink = Attr(t, "WorkflowLink"),
                UniqueId = Attr(t, "Id"), FileName = file.Length == 0 ? null : new Uri(OperationContext.Current.IncomingMessageHeaders.To, file) + ", " + Path.GetFileName(file), FileId = Attr(t, "FileId")
            };
        }

        /// <summary>The user's tasks of the product asked for (all without one), a page at a time; nextQueryString ("p_Index=n") points at the next page.</summary>
        public TaskCollectionDC GetUserTasks(PaginationDC paginationDC)
        {
            var product = paginationDC == null ? null : paginationDC.ProductName;
            var tasks = Data().Elements("Task").Where(t => string.Equals(Attr(t, "AssignedTo"), Login, StringComparison.OrdinalIgnoreCase)
                                                         && (string.IsNullOrEmpty(product) || string.Equals(Attr(t, "Product"), product, StringComparison.OrdinalIgnoreCase)))
                .Select(Task).ToList();
            int start = 0, count = tasks.Count;
            if (paginationDC != null)
            {
                start = !string.IsNullOrEmpty(paginationDC.nextQueryString) ? int.Parse(paginationDC.nextQueryString.Split('=')[1]) : paginationDC.StartIndex;
                if (paginationDC.PageRecordCount > 0) count = paginationDC.PageRecordCount;
            }
            return new TaskCollectionDC
            {
                TaskList = tasks.Skip(start).Take(count).ToArray(),
                nextQueryString = start + count < tasks.Count ? "p_Index=" + (start + count) : string.Empty
            };
        }

        XElement WorkflowOf(string fileUrl)
        {
            return Data().Elements("Workflow").FirstOrDefault(w => PathOfUrl(Attr(w, "File")) == PathOfUrl(fileUrl));
        }

        public bool CheckWorkFlowInProgress(string fileUrl)
        {
            var workflow = WorkflowOf(fileUrl);
            return workflow != null && ((bool?)workflow.Attribute("InProgress") ?? false);
        }

        public WorkflowDC GetItemWorkFLow(string fileUrl)
        {
            var workflow = WorkflowOf(fileUrl);
            return workflow == null ? null : new WorkflowDC { WorkFlowHistory = Attr(workflow, "History") };
        }

        public TaskDC[] GetItemTask(string fileUrl)
        {
            return Data().Elements("Task").Where(t => PathOfUrl(Attr(t, "File")) == PathOfUrl(fileUrl)).Select(Task).ToArray();
        }

        public WorkflowTasksCollectionDC GetItemWorkFLowAndTask(string fileURL)
        {
            return new WorkflowTasksCollectionDC { WorkFlow = GetItemWorkFLow(fileURL), TaskCollection = GetItemTask(fileURL) };
        }

        public WorkflowTasksCollectionDC GetItemWorkFLowAndTaskWithId(Guid fileId)
        {
            var url = FileOfId(fileId);
            return url == null ? null : GetItemWorkFLowAndTask(url);
        }

        /// <summary>
        /// The folders and files of a folder with their fields and the ows_ properties of a list
        /// view, sorted by SortBy and cut to the page; TotalCount counts them all.
        /// </summary>
        public ItemCollectionDC GetFileList(string folderUrl, PaginationDC paginationDC, string[] filterOnContentType)
        {
            var dir = Store.PathOf(PathOfUrl(folderUrl));
            if (!Directory.Exists(dir)) throw new FaultException("Folder not found: " + folderUrl);
            var listDir = File.Exists(Path.Combine(dir, Store.ListFile)) ? dir : Store.ListDirOf(dir);
            var types = XElement.Load(Path.Combine(listDir, Store.ListFile)).Elements("ContentType").ToList();
            var items = new List<Dictionary<string, object>>();
            foreach (var sub in Directory.GetDirectories(dir))
            {
                // A folder has no item file: its UniqueId is made from its URL, so it stays the same.
                var folder = Entry(sub, "1", Directory.GetCreationTimeUtc(sub));
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    folder["UniqueId"] = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Store.UrlOf(sub)))).ToString();
                items.Add(folder);
            }
            foreach (var file in Directory.GetFiles(dir).Where(f => !f.EndsWith(Store.ItemSuffix) && !Path.GetFileName(f).StartsWith("_")))
            {
                var entry = Entry(file, "0", File.GetCreationTimeUtc(file));
                var item = Store.Load(file + Store.ItemSuffix, "Item");
                foreach (var field in item.Elements("Field")) entry[Attr(field, "Name")] = field.Value;
                var type = types.FirstOrDefault(t => entry.ContainsKey("ContentTypeId") && Attr(t, "Id") == (string)entry["ContentTypeId"]) ?? types.FirstOrDefault();
                entry["ows_ContentType"] = type == null ? null : Attr(type, "Name");
                entry["ows_CheckoutUser"] = Attr(item, "CheckedOutBy");
                entry["ows_Status"] = entry.ContainsKey("Status") ? entry["Status"] : null;
                entry["ows__UIVersionString"] = Attr(item, "Version");
                entry["vti_author"] = "i:0#.w|" + (entry.ContainsKey("Created_x0020_By") ? entry["Created_x0020_By"] : "");
                entry["vti_title"] = entry.ContainsKey("Title") ? entry["Title"] : null;
                items.Add(entry);
            }
            if (filterOnContentType != null && filterOnContentType.Length > 0)
                items = items.Where(i => (string)i["ows_FSObjType"] == "1" || filterOnContentType.Contains(i["ows_ContentType"] as string)).ToList();
            IEnumerable<Dictionary<string, object>> page = items;
            if (paginationDC != null)
            {
                if (!string.IsNullOrEmpty(paginationDC.SortBy))
                {
                    Func<Dictionary<string, object>, string> key = i =>
                    {
                        object value;
                        return i.TryGetValue(paginationDC.SortBy == "Modified" ? "ows_Last Modified" : paginationDC.SortBy == "Created" ? "ows_Created Date" : paginationDC.SortBy, out value) ? Convert.ToString(value) : "";
                    };
                    page = paginationDC.SortByAsc ? page.OrderBy(key) : page.OrderByDescending(key);
                }
                page = page.Skip(paginationDC.StartIndex);
                if (paginationDC.PageRecordCount > 0) page = page.Take(paginationDC.PageRecordCount);
            }
            return new ItemCollectionDC { TotalCount = items.Count, ItemList = page.Select(i => new ItemDC { Properties = i }).ToArray() };
        }

        static Dictionary<string, object> Entry(string path, string type, DateTime created)
        {
            var url = Store.UrlOf(path);
            return new Dictionary<string, object>
            {
                { "ows_FileRef", url }, { "ows_FileLeafRef", Path.GetFileName(path) }, { "ows_FSObjType", type },
                { "ows_Created Date", created.ToString("u", CultureInfo.InvariantCulture) },
                { "ows_Last Modified", (type == "1" ? Directory.GetLastWriteTimeUtc(path) : File.GetLastWriteTimeUtc(path)).ToString("u", CultureInfo.InvariantCulture) }
            };
        }

        /// <summary>Writes fields straight into the item, leaving its version and check-out as they are.</summary>
        bool UpdateFields(string fileUrl, Dictionary<string, object> properties)
        {
            var path = fileUrl == null ? null : Store.PathOf(fileUrl);
            if (path == null || !File.Exists(path)) return false;
            lock (sync)
            {
                var item = Store.Load(path + Store.ItemSuffix, "Item");
                foreach (var property in properties) ListItem.SetField(item, property.Key, property.Value);
                item.Save(path + Store.ItemSuffix);
            }
            return true;
        }

        public bool UpdatePropWithoutVersioning(Guid fileId, Dictionary<string, object> properties)
        {
            return UpdateFields(FileOfId(fileId), properties);
        }

        public bool UpdatePropWithoutVersioningByFileUrl(string fileUrl, Dictionary<string, object> properties)
        {
            return UpdateFields(PathOfUrl(fileUrl), properties);
        }

        /// <summary>Every user may edit every file of the stand-in; the grant only checks that the file is there.</summary>
        public void GrantPermissionsonListItem(string pstrFileURL)
        {
            if (!File.Exists(Store.PathOf(PathOfUrl(pstrFileURL)))) throw new FaultException("File not found: " + pstrFileURL);
        }

        public Guid GetListIdFromFileId(Guid fileId)
        {
            var url = FileOfId(fileId);
            if (url == null) return Guid.Empty;
            return (Guid)XElement.Load(Path.Combine(Store.ListDirOf(Store.PathOf(url)), Store.ListFile)).Attribute("Id");
        }
    }
}
