/*
 * Exercises the central client against local HTTP services that serve a copy of a sample store. A
 * collection fixture copies the store to a unique temp folder, points its server configuration at
 * a local publishing service, exposes the copy through an environment variable and starts the
 * services. Tests build client objects by type name and sign in with Windows credentials. They
 * check login, configuration, server, publishing, document, paging, versioning and workflow calls
 * by reading the results back through the same context. All classes in the collection share one
 * store, so uploads persist across tests, and the tests upload to distinct paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Servers;
using Talberen.Central.Client;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Xunit;

namespace Talberen.Central.Client.Tests
{
    /// <summary>A copy of the sample store, served by the Central and publishing stand-ins in-process.</summary>
    public class CentralStore : IDisposable
    {
        public const string Site = "http://127.0.0.1:8741/sites/central";
        const string Publishing = "http://127.0.0.1:8745/BrineRio";
        public readonly string Root = Path.Combine(Path.GetTempPath(), "central-store-" + Guid.NewGuid().ToString("N"));
        readonly List<ServiceHost> hosts;

        public CentralStore()
        {
            // The sample store sits four directory levels above the test output folder; each file
            // keeps its relative path under Root.
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "SharePointClient", "SampleStore");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                string target = Root + file.Substring(sample.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string central = Path.Combine(Root, "sites", "central", "_central.xml");
            XElement data = XElement.Load(central);
            // Every ServerConfiguration element is pointed at the local publishing address with a
            // ";basic" suffix, so publishing calls reach the service started below.
            foreach (XElement config in data.Elements("ServerConfiguration")) config.Value = Publishing + ";basic";
            data.Save(central);
            // Set before the services start, so that they serve the copy under Root.
            Environment.SetEnvironmentVariable("SHAREPOINT_STORE", Root);
            hosts = CentralHost.Start("http://127.0.0.1:8741");
            // The central host list also holds the publishing hosts, so Dispose closes all of
            // them.
            hosts.AddRange(PublishingHost.Start(Publishing));
        }

        public void Dispose()
        {
            hosts.ForEach(h => h.Close());
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// One store instance is created for all test classes in this collection and disposed after the
    /// last one; xUnit also runs the collection's tests one at a time.
    /// </summary>
    [CollectionDefinition("Central store")]
    public class CentralStoreCollection : ICollectionFixture<CentralStore> { }

    [Collection("Central store")]
    public class CentralClientTests
    {
        const string Site = CentralStore.Site;
        readonly CentralStore store;

        public CentralClientTests(CentralStore store) { this.store = store; }

        // The context and sign-in objects are made by type name, as 007's container makes them.
        internal static T New<T>(string name)
        {
            // Loads the type from the client assembly by full name and fails if it is missing; the
            // second true lets a non-public parameterless constructor be used.
            return (T)Activator.CreateInstance(Type.GetType("Talberen.Central.Client." + name + ", Talberen.Central.Client", true), true);
        }

        static ILoginInfo Windows(string user = "alice")
        {
            var auth = New<IWindowsAuthentication>("WindowsAuthentication");
            auth.ApplicationUrl = new Uri(Site);
            // The credential's domain and user form the domain-qualified login name that later
            // tests read back.
            auth.ClientCredentials = new NetworkCredential(user, "pw", "TALBEREN");
            var login = New<ILoginInfo>("LoginInfo");
            // One authentication object serves both sides, so a change made through either
            // property applies to both.
            login.CentralAuthentication = login.SharePointAuthentication = auth;
            return login;
        }

        static ICentralContext SignedIn()
        {
            var context = New<ICentralContext>("CentralContext");
            context.Login(Windows());
            return context;
        }

        static Guid Library(ICentralContext context, string url)
        {
            // Finds the library by its server-relative URL; Single throws if no library or more
            // than one matches.
            return new Guid(context.GetDocumentLibraries().Single(l => l.ServerRelativeUrl == "/sites/central/" + url).Id);
        }

        static string Upload(ICentralContext context, string path, Dictionary<string, object> props, string content = "v1")
        {
            string local = Path.GetTempFileName();
            File.WriteAllText(local, content);
            using (var stream = new FileStream(local, FileMode.Open))
                context.UploadDocument(Site + "/" + path, stream, props, Library(context, path.Split('/')[0]));
            return Site + "/" + path;
        }

        /// <summary>
        /// Reads the whole downloaded stream as text for content comparisons.
        /// </summary>
        static string Read(IFile file) { return new StreamReader(file.FileStream).ReadToEnd(); }

        [Fact]
        public void Login_signs_in_through_SharePoint_and_reads_the_roles()
        {
            var context = SignedIn();
            Assert.Equal("TALBEREN\\alice", context.CurrentUser.UserLoginName);
            // The roles are compared in order.
            Assert.Equal(new[] { "Designer", "Runner" }, context.CurrentUser.RoleCollection.Select(r => r.RoleName));
            Assert.Equal(Site, context.getServiceUrl());
            // A Windows sign-in yields an empty authorization header.
            Assert.Equal("", context.GetAuthorizationHeader());
            context.Logout();
        }

        [Fact]
        public void Failed_login_leaves_the_context_signed_out()
        {
            var context = New<ICentralContext>("CentralContext");
            // A user the service rejects gives a message containing 401; the next call then fails
            // with InvalidAuthentication, showing that no session was kept.
            Assert.Contains("401", Assert.Throws<BusinessException>(() => context.Login(Windows("mallory"))).Message);
            Assert.Equal("InvalidAuthentication", Assert.Throws<BusinessException>(() => context.GetItems(new Uri(Site + "/ShuttleFiles"))).Message);
        }

        [Theory]
        [InlineData(null, "pw", "ApplicationUrlRequired")]
        [InlineData(Site, null, "CredentialsRequired")]
        public void Login_validates_both_authentications(string url, string password, string key)
        {
            var login = Windows();
            var auth = (IWindowsAuthentication)login.SharePointAuthentication;
            // Because both authentications share one object, clearing the URL or the credentials
            // here affects the central side too; each case must fail with its own message key.
            auth.ApplicationUrl = url == null ? null : new Uri(url);
            if (password == null) auth.ClientCredentials = null;
            Assert.Equal(key, Assert.Throws<BusinessException>(() => New<ICentralContext>("CentralContext").Login(login)).Message);
        }


        [Theory]
        [InlineData("TokenAuthentication", "http://h/s", "/_vti_bin/Talberen.Central/WSRoles.svc")]
        [InlineData("WindowsAuthenticationHosted", "http://h/s", "/_vti_bin/Talberen.Central/WSRoles.svc/windows")]
        [InlineData("WindowsAuthentication", "http://h/s", "/_vti_bin/Talberen.Central/WSRoles.svc/WCFService")]
        [InlineData("ClaimsAuthentication", "https://h/s", "/_vti_bin/Talberen.Central/WSRoles.https.svc/WCFService")]
        public void Service_address_depends_on_the_authentication(string type, string url, string path)
        {
            var auth = New<IAuthentication>(type);
            auth.ApplicationUrl = new Uri(url);
            auth.InternalUrl = "http://central/site";
            Assert.Equal("http://central/site" + path, CommonFunctions.GetServiceUrl(auth, ServiceType.WSRoles));
        }

        [Fact]
        public void Sites_and_farm_configuration_are_read_without_login()
        {
            var context = New<ICentralContext>("CentralContext");
            // Both calls take the login info directly, so no Login is needed first.
            Assert.Equal(new[] { "http://127.0.0.1:8741/sites/central/finance" }, context.GetAllSites(Windows()));
            Assert.Equal("http://127.0.0.1:8731/sites/central/lms", context.GetFarmConfiguration(Windows(), "ConnectSiteUrl").Value);
        }

        [Fact]
        public void Site_configuration_policies_and_server_time_come_from_the_services()
        {
            var context = SignedIn();
            // The clientfeature value is XML text whose root holds two ClientFeature elements.
            Assert.Equal(2, XDocument.Parse(context.GetSiteConfiguration("clientfeature").Value).Root.Elements("ClientFeature").Count());
            var policy = context.GetPoliciesForUser("TRANSACTION", null, null).Single();
            Assert.Equal("Production", policy.ServerTypeMaster.Description);
            Assert.Equal("500", XElement.Parse(policy.PolicyRule).Element("TransactionsperRun").Value);
            Assert.Equal(62, policy.PolicySchedules.Single().Day);
            // The upper-case product name finds one policy, and the lower-case one finds none.
            Assert.Null(context.GetPoliciesForUser("transaction", null, null));
            // The parsed server time must lie within one minute of the local UTC clock on either
            // side, because Duration drops the sign.
            Assert.True((DateTime.UtcNow - DateTime.Parse(context.GetServerCurrentTimeInUTC()).ToUniversalTime()).Duration() < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void User_defaults_are_kept()
        {
            var context = SignedIn();
            // The default is stored under product "1003"; reading it back returns the value
            // together with the signed-in user's login name.
            context.SaveUserDefaults(new Talberen.Central.Client.Common.Impl.Default { ProductName = "1003", Value = "<d/>" });
            var saved = context.GetUserDefaults("1003");
            Assert.Equal("<d/>", saved.Value);
            Assert.Equal("TALBEREN\\alice", saved.UserLoginName);
        }

        [Fact]
        public void Sap_servers_and_credentials_are_saved_listed_and_deleted()
        {
            var context = SignedIn();
            var server = new SapServerConfiguration { SystemId = "DEV", Client = "001", AppServerAddress = "sap-dev", ServerTypeMaster = new ServerTypeMaster { ServerTypeId = 2, Description = "Quality assurance" } };
            context.SaveSapServer(server);
            Assert.Equal("Quality assurance", context.GetSapServer("DEV", "001").ServerTypeMaster.Description);
            Assert.Contains(context.GetIServerTypeMaster(), t => t.Description == "Production");
            context.SaveSapCredential(new SapCredential { UserName = "DEVUSER", SapServerConfiguration = server });
            Assert.Equal("DEV", context.GetUserSapCredentials().Single().SapServerConfiguration.SystemId);
            // The credential to delete is identified only by its server, with no user name.
            context.DeleteSapCredentials(new SapCredential { SapServerConfiguration = server });
            context.DeleteSapServer(server);
            Assert.Empty(context.GetUserSapCredentials());
            // After both deletions no credential remains, and the server list no longer contains
            // system DEV.
            Assert.DoesNotContain(context.GetSapServers(), s => s.SystemId == "DEV");
        }

        [Fact]
        public void Scripts_are_published_to_the_configured_publishing_server()
        {
            var context = SignedIn();
            var publish = new ScriptPublish { ProductName = "QUERY", SapSystem = "DEV", SapClient = "001", ServiceName = "Stock", FileStream = Encoding.UTF8.GetBytes("q") };
            Assert.Equal("Stock", context.PublishWebService(publish));
            publish.ProductName = "RUN";
            // With only the product changed, the same request fails with the BrineRioNotConfigured
            // key.
            Assert.Equal("BrineRioNotConfigured", Assert.Throws<BusinessException>(() => context.PublishWebService(publish)).Message);
        }

        [Fact]
        public void Libraries_carry_their_titles_urls_and_content_types()
        {
            var library = SignedIn().GetDocumentLibraries().Single(l => l.Title == "TRANSACTION Scripts");
            Assert.Equal("/sites/central/ShuttleFiles", library.ServerRelativeUrl);
            // The content types are compared in order.
            Assert.Equal(new[] { "ShuttleFileDoc", "MetaInfoShuttleFileDoc" }, library.ContentTypes.Select(c => c.Name));
        }

        [Fact]
        public void Uploaded_document_reads_back_with_its_properties_by_url_and_by_file_id()
        {
            var context = SignedIn();
            Guid fileId = Guid.NewGuid();
            // The properties mix known fields, a null Comments value, an unknown field and a
            // content type. The reads below show Status returned under ows_Status, Runner under
            // its own name, and Unknown dropped.
            string url = Upload(context, "DataFiles/a/b/Prices.xlsx", new Dictionary<string, object>
                { { "Title", "Prices" }, { "FileId", fileId.ToString() }, { "Status", "Draft" }, { "Runner", "TALBEREN\\bob" }, { "Unknown", "x" }, { "Comments", null }, { "ContentType", "DataFileDoc" } });
            var file = context.GetDocument(new Uri(url));
            Assert.Equal("v1", Read(file));
            Assert.Equal("DataFileDoc", file.contentType.Name);
            Assert.Equal("Draft", file.DocumentProps["ows_Status"]);
            Assert.Equal("TALBEREN\\bob", file.DocumentProps["Runner"]);
            Assert.False(file.DocumentProps.ContainsKey("Unknown"));
            // A first upload is version 1.0.
            Assert.Equal("1.0", context.GetDocumentProperties(new Uri(url)).Properties["_UIVersionString"]);
            // The lookup by file id succeeds with an empty library id, so the file id alone finds
            // the document.
            Assert.Equal("v1", Read(context.GetDocument(Guid.Empty, fileId)));
            Assert.Equal("Prices", context.GetDocumentProperties(Library(context, "DataFiles"), fileId).Properties["Title"]);
            // A URL with no document gives null instead of throwing.
            Assert.Null(context.GetDocumentProperties(new Uri(Site + "/DataFiles/missing.xlsx")));
        }

        [Fact]
        public void File_list_is_paged_sorted_and_counted()
        {
            var context = SignedIn();
            foreach (var name in new[] { "c", "a", "b" })
                Upload(context, "QueryInputFiles/paged/" + name + ".txt", new Dictionary<string, object> { { "Title", name } });
            // Sorted ascending by Title, the files are a, b and c; StartIndex 1 with one record
            // per page is zero-based, so the page holds b.txt, while TotalCount still counts all
            // 3.
            var page = context.GetItems(new Uri(Site + "/QueryInputFiles/paged"), new Pagination { StartIndex = 1, PageRecordCount = 1, SortBy = "Title", SortByAsc = true });
            Assert.Equal(3, page.TotalCount);
            Assert.Equal("/sites/central/QueryInputFiles/paged/b.txt", page.ItemList.Single().Properties["ows_FileRef"]);
            // No content type was passed for these uploads, yet the item reports QueryInputDoc.
            Assert.Equal("QueryInputDoc", page.ItemList.Single().Properties["ows_ContentType"]);
            // Only one entry is listed at the library root, flagged "1" in ows_FSObjType; the
            // uploaded files sit inside the paged subfolder.
            Assert.Equal("1", context.GetItems(new Uri(Site + "/QueryInputFiles")).ItemList.Single().Properties["ows_FSObjType"]);
        }

        [Fact]
        public void Checked_out_document_is_saved_described_and_checked_in()
        {
            var context = SignedIn();
            string url = Upload(context, "ShuttleFiles/Edit.xlsx", new Dictionary<string, object> { { "Title", "Edit" } });
            context.CheckoutDocument(url);
            // Check-out records the signed-in user, and a second check-out of the same document
            // throws.
            Assert.Equal("TALBEREN\\alice", context.GetDocumentProperties(new Uri(url)).Properties["CheckoutUser"]);
            Assert.Throws<BusinessException>(() => context.CheckoutDocument(url));
            string local = Path.GetTempFileName();
            File.WriteAllText(local, "v2");
            using (var stream = new FileStream(local, FileMode.Open))
                context.SaveDocument(url, stream, null, Library(context, "ShuttleFiles"));
            context.SetDocumentMetaInfo(url, new Dictionary<string, object> { { "Title", "Edited" }, { "Comments", "" } });
            context.CheckInDocument(url);
            var file = context.GetDocument(new Uri(url));
            Assert.Equal("v2", Read(file));
            Assert.Equal("Edited", file.DocumentProps["Title"]);
            // The save and check-in produce version 2.0, and CheckoutUser is null once the
            // document is checked in.
            Assert.Equal("2.0", file.DocumentProps["_UIVersionString"]);
            Assert.Null(file.DocumentProps["CheckoutUser"]);
        }

        [Fact]
        public void Zip_goes_to_the_central_zip_files_library()
        {
            var context = SignedIn();
            // Called with only a stream, the upload chooses the zip library and the file name
            // itself; the list read below finds one item whose ows_FileRef ends in .zip.
            context.UploadDocument(new MemoryStream(Encoding.UTF8.GetBytes("zip")));
            var zip = context.GetItems(new Uri(Site + "/CENTRALZipFiles")).ItemList.Single();
            Assert.EndsWith(".zip", (string)zip.Properties["ows_FileRef"]);
        }

        [Fact]
        public void Properties_are_updated_without_a_new_version()
        {
            var context = SignedIn();
            Guid fileId = Guid.NewGuid();
            string url = Upload(context, "SupportingFiles/Notes.txt", new Dictionary<string, object> { { "FileId", fileId.ToString() } });
            // Updates succeed both by file id and by URL, while an unknown file id returns false.
            Assert.True(context.UpdatePropWithoutVersioning(fileId, new Dictionary<string, object> { { "RunReason", "audit" } }));
            Assert.True(context.UpdatePropWithoutVersioning(url, new Dictionary<string, object> { { "Comments", "ok" } }));
            Assert.False(context.UpdatePropWithoutVersioning(Guid.NewGuid(), new Dictionary<string, object>()));
            var props = context.GetDocumentProperties(new Uri(url)).Properties;
            // Both values are stored and the version stays at 1.0, so no new version was made.
            Assert.Equal(new object[] { "audit", "ok", "1.0" }, new[] { props["RunReason"], props["Comments"], props["_UIVersionString"] });
        }

        [Fact]
        public void Tasks_and_workflows_of_the_user_and_of_items()
        {
            var context = SignedIn();
            // The first page holds two tasks and returns a nextQueryString; passing it back with
            // page size 7 continues from there, and an empty token on the result marks the end.
            var first = context.GetCurrentUserTasks(new Pagination { PageRecordCount = 2 });
            Assert.Equal(2, first.TaskList.Count());
            var last = context.GetCurrentUserTasks(new Pagination { PageRecordCount = 7, nextQueryString = first.nextQueryString });
            Assert.Equal("Review Prices.xlsx", last.TaskList.First().Title);
            Assert.Equal("", last.nextQueryString);
            string orders = Site + "/ShuttleFiles/2026/Orders.xlsx";
            // A workflow is running on Orders.xlsx but not on Prices.xlsx.
            Assert.True(context.CheckWorkFlowInProgress(orders));
            Assert.False(context.CheckWorkFlowInProgress(Site + "/DataFiles/Prices.xlsx"));
            Assert.Contains("Workflow", context.GetItemWorkflow(orders).WorkFlowHistory);
            Assert.Equal(2, context.GetItemTask(orders).Count());
            var both = context.GetItemWorkflowAndTasks(orders);
            Assert.Equal(2, both.TaskCollection.Count());
            // An item without a workflow still returns a result object, with WorkFlow set to null.
            Assert.Null(context.GetItemWorkflowAndTasks(Site + "/SupportingFiles/None.txt").WorkFlow);
        }
    }
}
