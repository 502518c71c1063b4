// Example of the Central client (002): builds the context and the sign-in objects by type name, as
// the Windsor container of 007 does, signs in to the stand-ins with on-premise Windows credentials
// and runs each job of CentralContext, printing what the stand-ins answer.
// Usage: CentralClientExample [siteUrl] [domain\user] [password]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Talberen.Central.Client;
using Talberen.Central.Client.Common;
using Default = Talberen.Central.Client.Common.Impl.Default;

namespace CentralClientExample
{
    /// <summary>
    /// Main signs in once and runs every job through Show, so one failure doesn't stop the rest.
    /// Later jobs rely on state left by earlier ones: the libraries found, the uploaded file and
    /// its fileId, and the checkout.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Loads the type "Talberen.Central.Client.&lt;name&gt;" from the assembly
        /// Talberen.Central.Client. With throwOnError true, a missing type throws instead of
        /// returning null. The nonPublic flag lets a non-public parameterless constructor be used.
        /// The cast throws if the type doesn't implement T. For example,
        /// New&lt;ICentralContext&gt;("CentralContext") creates
        /// Talberen.Central.Client.CentralContext.
        /// </summary>
        static T New<T>(string name)
        {
            return (T)Activator.CreateInstance(Type.GetType("Talberen.Central.Client." + name + ", Talberen.Central.Client", true), true);
        }

        /// <summary>
        /// The job runs inside the try, so an exception thrown while building the result string is
        /// also caught. It prints as FAILED with its type name and message, and Main goes on to the
        /// next job.
        /// </summary>
        static void Show(string job, Func<object> run)
        {
            try
            {
                Console.WriteLine(job + ": " + run());
            }
            catch (Exception ex)
            {
                Console.WriteLine(job + ": FAILED " + ex.GetType().Name + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Keeps only the keys present in props, in the given order, so an absent key is skipped
        /// instead of throwing. For example, props Title and Status with keys "Title", "Status",
        /// "ows_Status" give "Title=Sales orders, Status=Draft".
        /// </summary>
        static string Props(IDictionary<string, object> props, params string[] keys)
        {
            return string.Join(", ", keys.Where(props.ContainsKey).Select(k => k + "=" + props[k]));
        }

        /// <summary>
        /// Splits the user on backslashes: "DOMAIN\name" gives user "name" and domain "DOMAIN". A
        /// user with no backslash gives the whole string as user and an empty domain. With more
        /// than one backslash, the middle parts are dropped. UserName keeps the full unsplit
        /// string.
        /// </summary>
        static ILoginInfo Windows(string site, string user, string password)
        {
            var auth = New<IWindowsAuthentication>("WindowsAuthentication");
            auth.ApplicationUrl = new Uri(site);
            string[] parts = user.Split('\\');
            auth.ClientCredentials = new NetworkCredential(parts.Last(), password, parts.Length > 1 ? parts[0] : "");
            auth.UserName = user;
            var login = New<ILoginInfo>("LoginInfo");
            // The chained assignment gives one and the same authentication object to both
            // SharePoint and Central.
            login.SharePointAuthentication = login.CentralAuthentication = auth;
            return login;
        }

        /// <summary>
        /// The arguments are positional, and any missing one falls back to its default. Main
        /// returns 0 whenever it reaches the end; a job's failure shows only in the printed output.
        /// </summary>
        static int Main(string[] args)
        {
            string site = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/sites/central";
            string user = args.Length > 1 ? args[1] : "TALBEREN\\alice";
            string password = args.Length > 2 ? args[2] : "secret";
            // These two run outside Show, so if the client assembly or a type can't be loaded, the
            // exception escapes Main and no job runs.
            var context = New<ICentralContext>("CentralContext");
            var loginInfo = Windows(site, user, password);

            // GetAllSites and GetFarmConfiguration get loginInfo passed directly and run before
            // Login. The jobs after Login take no sign-in argument.
            Show("GetAllSites", () => string.Join(" ", context.GetAllSites(loginInfo)));
            Show("GetFarmConfiguration(ConnectSiteUrl)", () => context.GetFarmConfiguration(loginInfo, "ConnectSiteUrl").Value);
            Show("Login", () =>
            {
                context.Login(loginInfo);
                return context.CurrentUser.UserLoginName + " roles " + string.Join(",", context.CurrentUser.RoleCollection.Select(r => r.RoleName));
            });
            Show("getServiceUrl", () => context.getServiceUrl());
            // The quotes make an empty header show as "".
            Show("GetAuthorizationHeader", () => "\"" + context.GetAuthorizationHeader() + "\" (none for Windows sign-in)");

            // Starts as an empty list so that FirstOrDefault below still works if
            // GetDocumentLibraries fails. Show runs the lambda at once, so the reassignment is
            // done before the next statement reads the list.
            var libraries = new List<IDocumentLibrary>();
            Show("GetDocumentLibraries", () =>
            {
                libraries = context.GetDocumentLibraries().ToList();
                // ContentTypes[0] needs at least one content type per library; an empty collection
                // makes the job print FAILED.
                return libraries.Count + " libraries: " + string.Join("; ", libraries.Select(l => l.Title + " (" + l.ServerRelativeUrl + ", " + l.ContentTypes[0].Name + ")"));
            });
            // Null when no library URL ends in "/ShuttleFiles". Every later new Guid(scripts.Id)
            // then throws inside Show, and those jobs print FAILED. A non-GUID Id throws
            // FormatException the same way.
            var scripts = libraries.FirstOrDefault(l => l.ServerRelativeUrl.EndsWith("/ShuttleFiles"));

            string fileUrl = site + "/ShuttleFiles/2026/Orders.xlsx";
            // A fresh id on each run, stored as the FileId property at upload, so the lookups by
            // file id find this run's file.
            Guid fileId = Guid.NewGuid();
            string local = Path.Combine(Path.GetTempPath(), "Orders.xlsx");
            // The local text changes to "version 2" before SaveDocument, so the read-back shows
            // whether the save replaced the content.
            File.WriteAllText(local, "orders, version 1");
            Show("UploadDocument(url, file, props)", () =>
            {
                // The using block closes the stream before the local file is rewritten for the
                // save, so no open handle is left on it.
                using (var stream = new FileStream(local, FileMode.Open))
                    context.UploadDocument(fileUrl, stream, new Dictionary<string, object>
                    {
                        { "Title", "Sales orders" }, { "FileId", fileId.ToString() }, { "Status", "Draft" },
                        { "Runner", user }, { "ContentType", "ShuttleFileDoc" }, { "SAPSystemID", "PRD" }
                    }, new Guid(scripts.Id));
                return "uploaded " + fileUrl;
            });
            Show("GetDocument(url)", () =>
            {
                var file = context.GetDocument(new Uri(fileUrl));
                // Both "Status" and "ows_Status" are asked for; Props prints whichever forms the
                // answer contains.
                return new StreamReader(file.FileStream).ReadToEnd() + " | " + file.contentType.Name + " | " + Props(file.DocumentProps, "Title", "Status", "ows_Status", "Runner", "_UIVersionString");
            });
            Show("GetDocument(list id from file id)", () =>
            {
                // An empty list id together with this run's fileId, as the job's label describes.
                var file = context.GetDocument(Guid.Empty, fileId);
                return new StreamReader(file.FileStream).ReadToEnd() + " | " + Props(file.DocumentProps, "FileRef");
            });
            Show("GetDocumentProperties(url)", () => Props(context.GetDocumentProperties(new Uri(fileUrl)).Properties, "Title", "SAPSystemID", "FileLeafRef"));
            Show("GetDocumentProperties(list, file id)", () => Props(context.GetDocumentProperties(new Guid(scripts.Id), fileId).Properties, "FileRef"));
            Show("GetItems(folder, page of 5)", () =>
            {
                // A page of 5 items from the subfolder, sorted by Title ascending.
                var items = context.GetItems(new Uri(site + "/ShuttleFiles/2026"), new Pagination { PageRecordCount = 5, SortBy = "Title", SortByAsc = true });
                return items.TotalCount + " item(s): " + string.Join("; ", items.ItemList.Select(i => Props(i.Properties, "ows_FileRef", "ows_ContentType", "ows_FSObjType", "Title")));
            });
            Show("CheckoutDocument", () =>
            {
                context.CheckoutDocument(fileUrl);
                // The indexer throws KeyNotFoundException if CheckoutUser isn't returned, and the
                // job prints FAILED.
                return "checked out by " + context.GetDocumentProperties(new Uri(fileUrl)).Properties["CheckoutUser"];
            });
            // Runs after the upload's stream is closed; the save below sends this second content.
            File.WriteAllText(local, "orders, version 2");
            Show("SaveDocument", () =>
            {
                // An empty property dictionary, so only the content changes; the next line reads
                // the file back to show it.
                using (var stream = new FileStream(local, FileMode.Open))
                    context.SaveDocument(fileUrl, stream, new Dictionary<string, object>(), new Guid(scripts.Id));
                return new StreamReader(context.GetDocument(new Uri(fileUrl)).FileStream).ReadToEnd();
            });
            Show("SetDocumentMetaInfo", () =>
            {
                // Comments is set to an empty string alongside the new Status.
                context.SetDocumentMetaInfo(fileUrl, new Dictionary<string, object> { { "Status", "Ready" }, { "Comments", "" } });
                return Props(context.GetDocumentProperties(new Uri(fileUrl)).Properties, "Status");
            });
            Show("CheckInDocument", () =>
            {
                context.CheckInDocument(fileUrl);
                // _UIVersionString read after check-in gives the version number to compare with
                // the one printed after the next update.
                return "version " + context.GetDocumentProperties(new Uri(fileUrl)).Properties["_UIVersionString"];
            });
            // Prints RunReason together with _UIVersionString, so the version can be compared with
            // the one printed after check-in.
            Show("UpdatePropWithoutVersioning(file id)", () => context.UpdatePropWithoutVersioning(fileId, new Dictionary<string, object> { { "RunReason", "Month end" } })
                + " | " + Props(context.GetDocumentProperties(new Uri(fileUrl)).Properties, "RunReason", "_UIVersionString"));
            Show("UpdatePropWithoutVersioning(url)", () => context.UpdatePropWithoutVersioning(fileUrl, new Dictionary<string, object> { { "Comments", "checked" } })
                + " | " + Props(context.GetDocumentProperties(new Uri(fileUrl)).Properties, "Comments"));
            Show("UploadDocument(zip)", () =>
            {
                // This upload takes only a stream. The count comes from GetItems on the zip
                // library with no pagination.
                context.UploadDocument(new MemoryStream(Encoding.UTF8.GetBytes("PK zip content")));
                return context.GetItems(new Uri(site + "/CENTRALZipFiles")).TotalCount + " zip file(s) in Central Zip Files";
            });

            Show("GetSiteConfiguration(clientfeature)", () => context.GetSiteConfiguration("clientfeature").Value);
            Show("GetSiteConfiguration(systemusage)", () => context.GetSiteConfiguration("systemusage").Value);
            // Both filters are passed as null. A policy without a ServerTypeMaster makes the job
            // print FAILED.
            Show("GetPoliciesForUser(TRANSACTION)", () => string.Join("; ", context.GetPoliciesForUser("TRANSACTION", null, null)
                .Select(p => p.Name + " [" + p.ServerTypeMaster.Description + "] " + p.PolicyRule + " schedules " + p.PolicySchedules.Count())));
            Show("GetPoliciesForUser(QUERY)", () => string.Join("; ", context.GetPoliciesForUser("QUERY", null, null).Select(p => p.Name + " " + p.PolicyRule)));
            Show("GetServerCurrentTimeInUTC", () => context.GetServerCurrentTimeInUTC());
            Show("SaveUserDefaults + GetUserDefaults", () =>
            {
                // Saved and read back under the same product name "1001".
                context.SaveUserDefaults(new Default { ProductName = "1001", Value = "<Defaults><SapSystem>PRD</SapSystem></Defaults>" });
                var saved = context.GetUserDefaults("1001");
                return saved.UserSettingId + " " + saved.UserLoginName + " " + saved.Value;
            });

            // One configuration object reused by the save, the credential and the credential
            // delete. QAS is saved below without a ServerTypeMaster.
            var server = new SapServerConfiguration { SystemId = "PRD", Client = "100", Description = "Production", AppServerAddress = "sap-prd", SystemNumber = "00", ServerTypeMaster = new ServerTypeMaster { ServerTypeId = 1, Description = "Production" } };
            Show("SaveSapServer + GetSapServers", () =>
            {
                context.SaveSapServer(server);
                context.SaveSapServer(new SapServerConfiguration { SystemId = "QAS", Client = "200", Description = "Quality" });
                return string.Join("; ", context.GetSapServers().Select(s => s.SAPServerConfigId + " " + s.SystemId + "/" + s.Client + " " + s.Description));
            });
            // Looked up by SystemId and Client, the same pair the PRD entry was saved with.
            Show("GetSapServer(PRD,100)", () => { var s = context.GetSapServer("PRD", "100"); return s.AppServerAddress + " type " + s.ServerTypeMaster.Description; });
            Show("GetIServerTypeMaster", () => string.Join(", ", context.GetIServerTypeMaster().Select(t => t.ServerTypeId + " " + t.Description)));
            Show("DeleteSapServer(QAS)", () =>
            {
                // Only SystemId and Client are set on the object passed to the delete.
                context.DeleteSapServer(new SapServerConfiguration { SystemId = "QAS", Client = "200" });
                return string.Join(", ", context.GetSapServers().Select(s => s.SystemId));
            });
            Show("SaveSapCredential + GetUserSapCredentials", () =>
            {
                // The credential is tied to the PRD configuration, so it prints as UserName@PRD.
                context.SaveSapCredential(new SapCredential { UserName = "SAPALICE", Password = "pw", SapServerConfiguration = server });
                return string.Join("; ", context.GetUserSapCredentials().Select(c => c.UserName + "@" + c.SapServerConfiguration.SystemId));
            });
            Show("DeleteSapCredentials", () =>
            {
                // Only the server configuration is set on the credential passed to the delete.
                context.DeleteSapCredentials(new SapCredential { SapServerConfiguration = server });
                return context.GetUserSapCredentials().Count() + " credential(s) left";
            });

            string ordersUrl = fileUrl;
            Show("GetCurrentUserTasks(page 1 of 2)", () =>
            {
                // With 2 records a page, the second call passes the first page's nextQueryString
                // to get the following page.
                var page = context.GetCurrentUserTasks(new Pagination { PageRecordCount = 2 });
                var next = context.GetCurrentUserTasks(new Pagination { PageRecordCount = 2, nextQueryString = page.nextQueryString });
                return string.Join("; ", page.TaskList.Select(t => t.Title)) + " | next " + page.nextQueryString + ": " + string.Join("; ", next.TaskList.Select(t => t.Title));
            });
            // The workflow jobs all target the file uploaded above, first by URL and last by
            // fileId.
            Show("CheckWorkFlowInProgress", () => context.CheckWorkFlowInProgress(ordersUrl));
            Show("GetItemWorkflow", () => context.GetItemWorkflow(ordersUrl).WorkFlowHistory);
            Show("GetItemTask", () => string.Join("; ", context.GetItemTask(ordersUrl).Select(t => t.Title + " " + t.Status)));
            Show("GetItemWorkflowAndTasks(url)", () => { var w = context.GetItemWorkflowAndTasks(ordersUrl); return w.WorkFlow.WorkFlowHistory + " with " + w.TaskCollection.Count() + " task(s)"; });
            Show("GetItemWorkflowAndTasks(file id)", () => { var w = context.GetItemWorkflowAndTasks(fileId); return w.TaskCollection.Count() + " task(s)"; });

            // The foreach variable is new on each pass, and Show runs the lambda at once, so each
            // publish uses its own product name.
            foreach (var product in new[] { "TRANSACTION", "QUERY" })
                Show("PublishWebService(" + product + ")", () => context.PublishWebService(new ScriptPublish
                {
                    ProductName = product, SapSystem = "PRD", SapClient = "100", SapUser = "SAPALICE", ServiceName = "Orders" + product,
                    ServiceDescription = "Orders service", FileStream = Encoding.UTF8.GetBytes("script"), FilePath = ordersUrl, SystemUsageLevel = "Low"
                }));

            // The two sign-ins below create their own contexts, so this logout ends only the first
            // session.
            Show("Logout", () => { context.Logout(); return "done"; });

            // The app-model and Office 365 sign-ins, as 007 pairs them: their Central bindings need
            // https (Transport security), which the plain-http stand-in doesn't serve.
            Show("Login(on-premise app model)", () =>
            {
                var login = Windows(site, user, password);
                // The SharePoint side keeps the Windows login. The hosted Central authentication
                // copies its URL and credentials. The cast works because Windows() set an
                // IWindowsAuthentication.
                var hosted = New<IWindowsAuthenticationHosted>("WindowsAuthenticationHosted");
                hosted.ApplicationUrl = login.SharePointAuthentication.ApplicationUrl;
                hosted.UserName = user;
                hosted.ClientCredentials = ((IWindowsAuthentication)login.SharePointAuthentication).ClientCredentials;
                login.CentralAuthentication = hosted;
                var appContext = New<ICentralContext>("CentralContext");
                appContext.Login(login);
                return appContext.CurrentUser.UserLoginName;
            });
            Show("Login(Office 365)", () =>
            {
                var claims = New<IClaimsAuthentication>("ClaimsAuthentication");
                claims.ApplicationUrl = new Uri(site);
                claims.UserName = user;
                // The FedAuth cookie is scoped to the site's host with path "/". Central signs in
                // separately with the token below.
                claims.CookieCollection = new CookieCollection { new Cookie("FedAuth", "signed-in", "/", new Uri(site).Host) };
                var token = New<ITokenAuthentication>("TokenAuthentication");
                token.ApplicationUrl = new Uri(site);
                token.UserName = user;
                token.Token = "access-token";
                var login = New<ILoginInfo>("LoginInfo");
                login.SharePointAuthentication = claims;
                login.CentralAuthentication = token;
                var o365Context = New<ICentralContext>("CentralContext");
                o365Context.Login(login);
                // The header can span lines, so line breaks are replaced with " | " to keep the
                // job's output on one line.
                return o365Context.CurrentUser.UserLoginName + " " + o365Context.GetAuthorizationHeader().Replace(Environment.NewLine, " | ");
            });
            return 0;
        }
    }
}
