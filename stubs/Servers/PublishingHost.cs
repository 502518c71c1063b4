// Stand-in for the publishing/run server that the proxies of BrineRio.ClientTools.WcfProxies call.
// It implements the part's own contract interfaces on 127.0.0.1 at the addresses that
// ServiceConfiguration builds (basic and, where the proxies use it, ws endpoints, both without
// security) and keeps in memory what callers send: published services, runs and consumers.
// The SAP system behind the real server is not rebuilt: a run is recorded and reported, not posted.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using BrineRio.ClientTools.WcfProxies.AutoPostServiceReference;
using BrineRio.ClientTools.WcfProxies.MetaServiceReference;
using BrineRio.ClientTools.WcfProxies.RegisterServiceReference;
using BrineRio.ClientTools.WcfProxies.TransactionServiceReference;
using Query = BrineRio.ClientTools.WcfProxies.QueryServiceReference;

namespace Servers
{
    public static partial class Program
    {
        static partial void StartPublishing(string[] args)
        {
            PublishingHost.Start(PublishingHost.DefaultAddress);
            Console.WriteLine("Publishing server: " + PublishingHost.DefaultAddress);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PublishingHost : IAutoPostService, IMetaService, Query.IQueryService, IRegisterService, ITransactionService, IFormsService
    {
        public const string DefaultAddress = "http://127.0.0.1:8733/BrineRio";
        // The frame type that BrineRioProxy sends in the encrypted publish header.
        const string ServiceFrameType = "TalberenTransaction";

        class Published
        {
            public PublishedServiceData Data;
            public string CentralUrl;
            public byte[] Script;
            public bool EnableCache;
            public int CacheTimeout;
        }

        class Run
        {
            public Guid Id;
            public ProductEnum Product;
            public string Operation, Message;
            public bool Ok;
            public Guid RoiSession;
            public bool RoiDeleted;
        }

        readonly string baseAddress;
        readonly List<Published> services = new List<Published>();
        readonly Dictionary<Guid, Run> runs = new Dictionary<Guid, Run>();
        readonly Dictionary<string, RegisterReturnParams> consumers = new Dictionary<string, RegisterReturnParams>(StringComparer.OrdinalIgnoreCase);

        PublishingHost(string address) { baseAddress = address.TrimEnd('/'); }

        /// <summary>Opens the stand-in at the given base address (the ServiceConfiguration address).</summary>
        public static List<ServiceHost> Start(string address)
        {
            PublishingHost server = new PublishingHost(address);
            List<ServiceHost> hosts = new List<ServiceHost>();
            // Mono serves one endpoint a host reliably, so each address gets its own host over the same server.
            Action<Type, bool, string> add = (contract, ws, path) =>
            {
                ServiceHost host = new ServiceHost(server);
                System.ServiceModel.Channels.Binding binding = ws
                    ? (System.ServiceModel.Channels.Binding)new WSHttpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }
                    : new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
                // Exact host name matching keeps the listener on 127.0.0.1 alone.
                System.ServiceModel.Channels.CustomBinding custom = new System.ServiceModel.Channels.CustomBinding(binding);
                custom.Elements.Find<System.ServiceModel.Channels.HttpTransportBindingElement>().HostNameComparisonMode = HostNameComparisonMode.Exact;
                host.AddServiceEndpoint(contract, custom, server.baseAddress + "/" + path);
                Program.Open(host);
                hosts.Add(host);
            };
            add(typeof(IAutoPostService), false, "AutoPostService.svc");
            add(typeof(IAutoPostService), true, "AutoPostService.svc/soap");
            add(typeof(IMetaService), false, "MetaService.svc/Basic");
            add(typeof(IMetaService), true, "MetaService.svc");
            add(typeof(Query.IQueryService), false, "QueryService.svc/basic");
            add(typeof(Query.IQueryService), true, "QueryService.svc/soap");
            add(typeof(IRegisterService), true, "RegisterService.svc/soap");
            add(typeof(ITransactionService), false, "FormsService.svc/basic");
            add(typeof(ITransactionService), true, "FormsService.svc/soap");
            add(typeof(IFormsService), false, "FormsService.svc/Basic");
            return hosts;
        }

        #region Publishing

        string Publish(ProductEnum product, string name, string description, string centralUrl, string sapSystem, string sapClient,
            string sapUser, byte[] script, bool overwrite, bool enableCache, int cacheTimeout)
        {
            if (string.IsNullOrEmpty(name) || script == null || script.Length == 0)
                throw new FaultException("A service name and a script are needed to publish.");
            lock (services)
            {
                Published old = services.FirstOrDefault(s => s.Data.ProductId == product && string.Equals(s.Data.ServiceName, name, StringComparison.OrdinalIgnoreCase));
                if (old != null && !overwrite)
                    throw new FaultException("The service '" + name + "' is already published.");
                services.Remove(old);
                Published p = new Published
                {
                    Data = new PublishedServiceData
                    {
                        ServiceId = Guid.NewGuid(), ProductId = product, ServiceName = name, ServiceDescription = description,
                        ServiceUrl = baseAddress + "/Services/" + product + "/" + name + ".svc",
                        ServicePublisher = sapUser, SapServer = sapSystem, SapClient = sapClient
                    },
                    CentralUrl = centralUrl, Script = script, EnableCache = enableCache, CacheTimeout = cacheTimeout
                };
                services.Add(p);
                return p.Data.ServiceUrl;
            }
        }

        static void CheckToken(Header header)
        {
            string token = null;
            try { token = Decrypt(header.Value); }
            catch (Exception) { }
            if (token != ServiceFrameType)
                throw new FaultException("The publish token is not valid.");
        }

        PublishResponse ITransactionService.Publish(PublishRequest request)
        {
            CheckToken(request.CustomeHeader);
            TransactionPublishParameters p = request.publishParams;
            string url = Publish(ProductEnum.TRANSACTION, p.ServiceName, p.ServiceDescription, p.CentralUrl, p.SapSystem, p.SapClient,
                p.SapUser, p.TxRFile, p.OverwriteEnabled, false, 0);
            return new PublishResponse { CustomeHeader = request.CustomeHeader, PublishResult = url };
        }

        PublishResponse1 IFormsService.Publish(PublishRequest1 request)
        {
            CheckToken(request.CustomeHeader);
            DataRow row = request.serviceParams.Rows[0];
            // SAPSYSTEM comes as "system-client".
            string sapSystem = (string)row["SAPSYSTEM"];
            int dash = sapSystem.LastIndexOf('-');
            string url = Publish(ProductEnum.TRANSACTION, (string)row["SERVICENAME"], row["SERVICEDESC"] as string, row["CENTRALURL"] as string,
                dash < 0 ? sapSystem : sapSystem.Substring(0, dash), dash < 0 ? "" : sapSystem.Substring(dash + 1), null,
                row["TXRFILE"] as byte[], false, false, 0);
            return new PublishResponse1 { CustomeHeader = request.CustomeHeader, PublishResult = url };
        }

        string Query.IQueryService.Publish(Query.QueryPublishParameters p)
        {
            Publish(ProductEnum.QUERY, p.ServiceName, p.ServiceDescription, p.CentralSiteUrl, p.SapSystem, p.SapClient, p.SapUser,
                p.QueryStream, p.OverwriteEnabled, p.EnableCache, p.CacheTimeout);
            return p.ServiceName;
        }

        /// <summary>The header is read with the same key, salt and vector that the client's TransactionService encrypts with.</summary>
        static string Decrypt(string cipherText)
        {
            byte[] salt = System.Text.Encoding.ASCII.GetBytes("<TOKEN_SALT>");
            byte[] iv = System.Text.Encoding.ASCII.GetBytes("INIT_VECTOR_16CH");
            byte[] key = new System.Security.Cryptography.PasswordDeriveBytes("<TOKEN_PASSPHRASE>", salt, "SHA1", 2).GetBytes(32);
            System.Security.Cryptography.RijndaelManaged sa = new System.Security.Cryptography.RijndaelManaged { Mode = System.Security.Cryptography.CipherMode.CBC };
            byte[] cipher = Convert.FromBase64String(cipherText);
            byte[] plain = sa.CreateDecryptor(key, iv).TransformFinalBlock(cipher, 0, cipher.Length);
            return System.Text.Encoding.UTF8.GetString(plain);
        }

        #endregion

        #region Published services (Meta, AutoPost list, F4 help)

        List<PublishedServiceData> Find(Func<Published, bool> match)
        {
            lock (services) return services.Where(match).Select(s => s.Data).ToList();
        }

        static bool Is(ProductEnum wanted, ProductEnum product) { return wanted == ProductEnum.ALL || wanted == product; }

        static bool Same(string wanted, string value) { return string.IsNullOrEmpty(wanted) || string.Equals(wanted, value, StringComparison.OrdinalIgnoreCase); }

        public void Ping() { }

        public PublishedServiceData[] GetPublishedServices(string centralUrl, ProductEnum productId, string serviceCreater)
        {
            return Find(s => Same(centralUrl, s.CentralUrl) && Is(productId, s.Data.ProductId) && Same(serviceCreater, s.Data.ServicePublisher)).ToArray();
        }

        public PublishedServiceData[] GetPublishedServicesList(GetPublishedServiceData search)
        {
            return GetPublishedServices(search.CentralUrl, search.ProductId, search.CreatedUser);
        }

        public PublishedServiceData[] GetSpecificServices(ServiceSearchInfo[] searches)
        {
            return Find(s => searches.Any(i => Same(i.ServiceName, s.Data.ServiceName) && Is(i.ProductId, s.Data.ProductId))).ToArray();
        }

        public PublishedServiceData GetSpecificService(Guid serviceId)
        {
            return Find(s => s.Data.ServiceId == serviceId).FirstOrDefault();
        }

        public bool DeletePublishedService(string serviceName, ProductEnum productID, string userName)
        {
            lock (services) return services.RemoveAll(s => Is(productID, s.Data.ProductId) && string.Equals(s.Data.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase)) > 0;
        }

        public bool UpdateCacheStatus(string serviceName, bool enableCache, int cacheTimeout)
        {
            lock (services)
            {
                Published p = services.FirstOrDefault(s => s.Data.ProductId == ProductEnum.QUERY && string.Equals(s.Data.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase));
                if (p == null) return false;
                p.EnableCache = enableCache;
                p.CacheTimeout = cacheTimeout;
                return true;
            }
        }

        public string GetServerVersion() { return "10.5"; }

        /// <summary>The V3 form of the list: the transaction services published from one Central site, as a table.</summary>
        public DataTable GetPublishedServices(string centralUrl)
        {
            DataTable table = new DataTable("PublishedServices");
            foreach (string column in new[] { "SAPClient", "SAPServer", "ServiceDescription", "ServiceName", "ServiceUrl" })
                table.Columns.Add(column, typeof(string));
            foreach (PublishedServiceData s in GetPublishedServices(centralUrl, ProductEnum.TRANSACTION, null))
                table.Rows.Add(s.SapClient, s.SapServer, s.ServiceDescription, s.ServiceName, s.ServiceUrl);
            return table;
        }

        /// <summary>Value help over what was published: FieldName is ServiceName, SapServer, SapClient or ServicePublisher; * in SearchText matches anything.</summary>
        public F4HelpResult[] GetF4Help(F4HelpSearchParams searchParams)
        {
            System.Reflection.PropertyInfo field = typeof(PublishedServiceData).GetProperty(searchParams.FieldName ?? "");
            if (field == null || field.PropertyType != typeof(string))
                throw new FaultException("No value help for the field '" + searchParams.FieldName + "'.");
            Regex pattern = new Regex("^" + Regex.Escape(searchParams.SearchText ?? "*").Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase);
            return Find(s => pattern.IsMatch((string)field.GetValue(s.Data) ?? ""))
                .Select(s => new F4HelpResult { Key = (string)field.GetValue(s), Text = s.ServiceName + ": " + s.ServiceDescription }).ToArray();
        }

        #endregion

        #region Runs

        string Record(ProductEnum product, string operation, bool ok, string message)
        {
            Run run = new Run { Id = Guid.NewGuid(), Product = product, Operation = operation, Ok = ok, Message = message };
            lock (runs) runs.Add(run.Id, run);
            return run.Id.ToString();
        }

        string Multiple(string operation, MultiExecutionParameters p, string user)
        {
            ScriptInfo[] scripts = p.TransactionScripts ?? new ScriptInfo[0];
            bool ok = scripts.Length > 0 && scripts.All(s => s.TxRFile != null && s.TxRFile.Length > 0);
            return Record(ProductEnum.TRANSACTION, operation, ok, ok
                ? string.Format("{0}: {1} script(s) ({2}), {3} transaction(s) per run{4}", operation, scripts.Length,
                    string.Join(", ", scripts.Select(s => s.ScriptName)), p.TransactionsPerRun, user)
                : operation + ": every script needs its file.");
        }

        public string Execute(ServerRunnerParameters p)
        {
            bool ok = p.TxRFile != null && p.TxRFile.Length > 0;
            return Record(ProductEnum.TRANSACTION, "Execute", ok, ok
                ? string.Format("Execute: script {0} on {1} (sheet {2}, type {3})", p.ScriptName, p.DataSourceName, p.SheetName, p.DataSourceExtension)
                : "Execute: no script file.");
        }

        public string ExecuteMultiple(MultiExecutionParameters p) { return Multiple("Execute", p, ""); }
        public string ExecuteMultipleWithSAPCreds(MultiExecutionParameters p, SAPParameters sap) { return Multiple("Execute", p, " as SAP user " + sap.SapUser); }
        public string ExecuteMultipleWithSSO(MultiExecutionParameters p, SSOParameters sso) { return Multiple("Execute", p, " with SSO"); }
        public string Validate(MultiExecutionParameters p) { return Multiple("Validate", p, ""); }
        public string ValidateWithSAPCreds(MultiExecutionParameters p, SAPParameters sap) { return Multiple("Validate", p, " as SAP user " + sap.SapUser); }
        public string ValidateWithSSO(MultiExecutionParameters p, SSOParameters sso) { return Multiple("Validate", p, " with SSO"); }

        Run FindRun(string guid, ProductEnum product)
        {
            Guid id;
            Run run = null;
            lock (runs)
                if (!Guid.TryParse(guid, out id) || !runs.TryGetValue(id, out run) || run.Product != product) run = null;
            return run;
        }

        public ServerRunnerReturn CheckDataPosted(string guid)
        {
            Run run = FindRun(guid, ProductEnum.TRANSACTION);
            if (run == null)
                throw new FaultException<ServerFault>(new ServerFault { Message = "Unknown run " + guid }, "Unknown run " + guid);
            return new ServerRunnerReturn { Status = run.Ok ? StatusCodes.OK : StatusCodes.Error, Message = run.Message };
        }

        string Queried(string operation, string serviceName, string user)
        {
            bool ok = Find(s => s.Data.ProductId == ProductEnum.QUERY && string.Equals(s.Data.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase)).Count > 0;
            return Record(ProductEnum.QUERY, operation, ok, ok ? operation + ": query " + serviceName + user : "The query '" + serviceName + "' is not published.");
        }

        public string RunQuery(Query.QueryRunnerParameters p) { return Queried("RunQuery", p.ServiceName, ""); }
        public string ExecuteQuery(Query.ExecuteQueryParameters p) { return Queried("ExecuteQuery", p.ServiceName, ""); }
        public string ExecuteQueryWithSAPCreds(Query.ExecuteQueryParameters p, Query.SAPParameters sap) { return Queried("ExecuteQuery", p.ServiceName, " as SAP user " + sap.SapUser); }
        public string ExecuteQueryWithSSO(Query.ExecuteQueryParameters p, Query.SSOParameters sso) { return Queried("ExecuteQuery", p.ServiceName, " with SSO"); }

        public Query.QueryRunnerReturn CheckDataQueried(string guid)
        {
            Run run = FindRun(guid, ProductEnum.QUERY);
            if (run == null)
                throw new FaultException<Query.ServerFault>(new Query.ServerFault { Message = "Unknown run " + guid }, "Unknown run " + guid);
            return new Query.QueryRunnerReturn { Status = run.Ok ? Query.StatusCodes.OK : Query.StatusCodes.Error, Message = run.Message };
        }

        /// <summary>Usage data: up to batchSize runs not yet handed to another session, as XML; the session's runs are then marked as its own.</summary>
        public string GetROIData(int batchSize, ProductEnum productID, Guid sessionID)
        {
            lock (runs)
            {
                List<Run> batch = runs.Values.Where(r => !r.RoiDeleted && Is(productID, r.Product) && (r.RoiSession == Guid.Empty || r.RoiSession == sessionID))
                    .Take(batchSize).ToList();
                batch.ForEach(r => r.RoiSession = sessionID);
                return new XElement("ROIData", batch.Select(r => new XElement("Run", new XAttribute("Id", r.Id), new XAttribute("Product", r.Product),
                    new XAttribute("Operation", r.Operation), new XAttribute("Status", r.Ok ? "OK" : "Error")))).ToString();
            }
        }

        public void DeleteRoiData(ProductEnum productID, Guid sessionID)
        {
            lock (runs)
                foreach (Run r in runs.Values.Where(r => r.RoiSession == sessionID && Is(productID, r.Product)))
                    r.RoiDeleted = true;
        }

        #endregion

        #region Consumers

        public RegisterReturnParams RegisterConsumer(RegisterParameters registerParams)
        {
            if (string.IsNullOrEmpty(registerParams.ConsumerName))
                throw new FaultException("A consumer name is needed.");
            lock (consumers)
            {
                RegisterReturnParams result;
                if (!consumers.TryGetValue(registerParams.ConsumerName, out result))
                    consumers[registerParams.ConsumerName] = result = new RegisterReturnParams { ConsumerId = Guid.NewGuid() };
                result.Capabilities = registerParams.Capabilities ?? new Capabilities[0];
                return result;
            }
        }

        public void DeregisterConsumer(string consumerName)
        {
            lock (consumers)
                if (!consumers.Remove(consumerName ?? ""))
                    throw new FaultException("The consumer '" + consumerName + "' is not registered.");
        }

        #endregion
    }
}
