// Example host of BrineRio.ClientTools.WcfProxies: creates its proxies for the publishing server
// named in App.config (the stand-in of stubs/Servers) and runs each call, printing the answers.
using System;
using System.Configuration;
using System.Linq;
using System.Text;
using BrineRio.ClientTools.WcfProxies;
using BrineRio.ClientTools.WcfProxies.AutoPostServiceReference;
using BrineRio.ClientTools.WcfProxies.MetaServiceReference;
using BrineRio.ClientTools.WcfProxies.RegisterServiceReference;
using BrineRio.ClientTools.WcfProxies.TransactionServiceReference;
using Query = BrineRio.ClientTools.WcfProxies.QueryServiceReference;

namespace PublishingExample
{
    /// <summary>
    /// Runs one fixed sequence against a single server. It publishes and runs a transaction and a
    /// query, starts AutoPost runs, calls the metadata service, then registers and deregisters a
    /// consumer. Last, it repeats some calls addressed as older releases, writing each answer to
    /// the console.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Read once from the BrineRioAddress key of App.config's appSettings. A missing key gives
        /// null, and that null then goes into every ServiceConfiguration built below.
        /// </summary>
        static readonly string Address = ConfigurationManager.AppSettings["BrineRioAddress"];
        /// <summary>
        /// The central site named in both publish calls, in the published-service listings and in
        /// the later deletes.
        /// </summary>
        const string CentralUrl = "http://127.0.0.1:8731/sites/central/";

        // Each service fills in its own binding name on the configuration it is given, so each gets a new one.
        static ServiceConfiguration Config(ServerVersion version = ServerVersion.Version10_5)
        {
            // Each call builds a new configuration. The older-release calls further down pass
            // ServiceVersion.V2SP1 or ServiceVersion.V3 in place of the 10.5 default.
            return new ServiceConfiguration(Address) { ServerVersion = version };
        }

        /// <summary>
        /// args is never read. Only the registration block catches an exception, so any other
        /// failing call ends Main at that point.
        /// </summary>
        static void Main(string[] args)
        {
            // These same bytes are the script content of every upload below: the transaction, the
            // query, the AutoPost scripts and the 10.0 publish.
            byte[] script = Encoding.UTF8.GetBytes("example script");
            Console.WriteLine("Server " + Address);

            TransactionService transactions = new TransactionService(Config());
            Console.WriteLine("Publish transaction: " + transactions.Publish(new TransactionPublishParameters
            {
                CentralUrl = CentralUrl, SapSystem = "DEV", SapClient = "100", SapUser = "jdoe", ServiceName = "CreateOrder",
                ServiceDescription = "Creates sales orders", TxrScriptName = "CreateOrder.txr", TxRFile = script, OverwriteEnabled = true
            }, "TalberenTransaction"));
            // The F4 help search uses a trailing wildcard in SearchText; each result's Key and
            // Text are printed.
            foreach (F4HelpResult r in transactions.GetF4Help(new F4HelpSearchParams { FieldName = "ServiceName", SearchText = "Create*" }))
                Console.WriteLine("F4 help: " + r.Key + " = " + r.Text);

            // The Query alias is needed because SAPParameters and SSOParameters exist both here
            // and in the AutoPost namespace imported unqualified. The alias keeps the query
            // versions apart from the AutoPost ones used further down.
            Query.QueryPublishParameters queryParams = new Query.QueryPublishParameters
            {
                CentralSiteUrl = CentralUrl, SapSystem = "DEV", SapClient = "100", SapUser = "jdoe", ServiceName = "OpenOrders",
                ServiceDescription = "Lists open orders", QueryScriptUrl = "OpenOrders.qsq", QueryStream = script, OverwriteEnabled = true,
                EnableCache = true, CacheTimeout = 10, SystemUsageLevel = "Production"
            };
            QueryService queries = new QueryService(Config());
            // OpenOrders is published here, before the runs below name it by ServiceName.
            Console.WriteLine("Publish query: " + queries.Publish(queryParams));
            // This one parameter object is shared by the plain, SAP-credential and SSO executes.
            Query.ExecuteQueryParameters run = new Query.ExecuteQueryParameters { ServiceName = "OpenOrders" };
            // The array is built first, so all four runs are started before any status is asked
            // for. Each call yields a run id string.
            foreach (string id in new[] {
                queries.RunQuery(new Query.QueryRunnerParameters { ServiceName = "OpenOrders" }), queries.ExecuteQuery(run),
                queries.ExecuteQueryWithSAPCreds(run, new Query.SAPParameters { SapUser = "jdoe" }),
                queries.ExecuteQueryWithSSO(run, new Query.SSOParameters { SsoTicket = "ticket" }) })
            {
                // Each status is read once, straight after all runs were started, with no waiting
                // or polling. What is printed is whatever the server reports at that moment.
                Query.QueryRunnerReturn state = queries.CheckDataQueried(id);
                Console.WriteLine("Query run " + id + ": " + state.Status + ", " + state.Message);
            }

            AutoPostService autoPost = new AutoPostService(Config());
            // The same multi-run parameters go to all six ExecuteMultiple and Validate variants
            // below.
            MultiExecutionParameters multi = new MultiExecutionParameters
            {
                TransactionsPerRun = 50,
                TransactionScripts = new[] { new ScriptInfo { ScriptName = "CreateOrder.txr", TxRFile = script } }
            };
            SAPParameters sap = new SAPParameters { SapUser = "jdoe", SapPassword = "secret" };
            SSOParameters sso = new SSOParameters { SsoTicket = "ticket" };
            // Seven run ids are collected eagerly in this order: the single Execute against a
            // spreadsheet data source, then the three multiple executes, then the three
            // validations.
            foreach (string id in new[] {
                autoPost.Execute(new ServerRunnerParameters { ScriptName = "CreateOrder.txr", TxRFile = script, DataSourceName = "orders.xlsx", SheetName = "Sheet1" }),
                autoPost.ExecuteMultiple(multi), autoPost.ExecuteMultipleWithSAPCreds(multi, sap), autoPost.ExecuteMultipleWithSSO(multi, sso),
                autoPost.Validate(multi), autoPost.ValidateWithSAPCreds(multi, sap), autoPost.ValidateWithSSO(multi, sso) })
            {
                ServerRunnerReturn state = autoPost.CheckDataPosted(id);
                Console.WriteLine("Run " + id + ": " + state.Status + ", " + state.Message);
            }

            // MetaService names no binding of its own.
            ServiceConfiguration metaConfig = Config();
            // The name is set on this configuration only, so the configurations of the other
            // services keep the names they fill in themselves.
            metaConfig.BindingConfigName = "wsHttpBinding_MetaService";
            MetaService meta = new MetaService(metaConfig);
            meta.Ping();
            Console.WriteLine("Server version: " + meta.GetServerVersion());
            PublishedServiceData[] list = meta.GetPublishedServicesList(new GetPublishedServiceData { CentralUrl = CentralUrl, ProductId = ProductEnum.ALL });
            foreach (PublishedServiceData s in list)
                Console.WriteLine("Published: " + s.ProductId + " " + s.ServiceName + " (" + s.SapServer + "/" + s.SapClient + ", " + s.ServicePublisher + ") " + s.ServiceUrl);
            // This index needs the listing to hold at least one service. On an empty array it
            // throws IndexOutOfRangeException, and Main stops here.
            PublishedServiceData one = meta.GetSpecificService(list[0].ServiceId);
            Console.WriteLine("By id: " + one.ServiceName + ", " + one.ServiceDescription);
            // The search takes an array of name and product pairs; the names of the services found
            // are joined with ", ".
            Console.WriteLine("Search: " + string.Join(", ", meta.GetSpecificServices(new[] { new ServiceSearchInfo { ServiceName = "OpenOrders", ProductId = ProductEnum.QUERY } }).Select(s => s.ServiceName)));
            Console.WriteLine("Cache of OpenOrders updated: " + meta.UpdateCacheStatus("OpenOrders", false, 0));
            // All three ROI calls below get this one session guid: a read of 3 for all products,
            // the delete, then a read of 100 for queries.
            Guid session = Guid.NewGuid();
            Console.WriteLine("ROI data: " + meta.GetROIData(3, ProductEnum.ALL, session));
            meta.DeleteRoiData(ProductEnum.ALL, session);
            Console.WriteLine("Next ROI batch: " + meta.GetROIData(100, ProductEnum.QUERY, session));
            // This removes the OpenOrders query that was published through the query service
            // earlier, again naming user jdoe.
            Console.WriteLine("Delete OpenOrders: " + meta.DeletePublishedService("OpenOrders", ProductEnum.QUERY, "jdoe"));

            // RegisterService always takes a WSHttpBinding, which Mono can't build from configuration.
            RegisterService register = new RegisterService(Config());
            // Only NotImplementedException is caught here; any other exception from registration
            // still ends Main.
            try
            {
                RegisterReturnParams consumer = register.RegisterConsumer(new RegisterParameters { ConsumerName = "example", Capabilities = new[] { Capabilities.QueryService, Capabilities.TransactionPublish } });
                Console.WriteLine("Registered: " + consumer.ConsumerId + " " + string.Join(", ", consumer.Capabilities));
                // The consumer is deregistered by the same name it was registered with, not by the
                // returned ConsumerId.
                register.DeregisterConsumer("example");
                Console.WriteLine("Deregistered: example");
            }
            catch (NotImplementedException e)
            {
                // DeclaringType names the type whose method threw, which shows which proxy class
                // has no implementation on this runtime.
                Console.WriteLine("Register: not on this runtime (" + e.TargetSite.DeclaringType + ")");
            }

            // The same server addressed as older releases: 10.0 (V2SP1) takes the publish as a table and
            // the search fields one by one; 10.1 (V3) lists through AutoPost and gets the data source's type.
            Console.WriteLine("Publish transaction to 10.0: " + new TransactionService(Config(ServiceVersion.V2SP1)).Publish(new TransactionPublishParameters
            {
                CentralUrl = CentralUrl, SapSystem = "QAS", SapClient = "200", ServiceName = "ChangeOrder", ServiceDescription = "Changes sales orders", TxRFile = script
            }, "TalberenTransaction"));
            // Each older version gets its own configuration with the meta binding name set, and
            // then two MetaService instances built over it.
            foreach (ServerVersion version in new[] { ServiceVersion.V2SP1, ServiceVersion.V3 })
            {
                ServiceConfiguration oldMeta = Config(version);
                oldMeta.BindingConfigName = "wsHttpBinding_MetaService";
                new MetaService(oldMeta).Ping();
                foreach (PublishedServiceData s in new MetaService(oldMeta).GetPublishedServicesList(new GetPublishedServiceData { CentralUrl = CentralUrl, ProductId = ProductEnum.TRANSACTION }))
                    Console.WriteLine("Published (" + version + "): " + s.ServiceName + " (" + s.SapServer + "/" + s.SapClient + ") " + s.ServiceId);
            }
            AutoPostService oldAutoPost = new AutoPostService(Config(ServiceVersion.V3));
            // Unlike the 10.5 run, the data source here is a CSV file, still passed with a
            // SheetName.
            string oldRun = oldAutoPost.Execute(new ServerRunnerParameters { ScriptName = "ChangeOrder.txr", TxRFile = script, DataSourceName = "changes.csv", SheetName = "changes" });
            // The status is read once, and only its Message is printed.
            Console.WriteLine("Run on 10.1 " + oldRun + ": " + oldAutoPost.CheckDataPosted(oldRun).Message);
            // The delete goes through the 10.5 meta service, although ChangeOrder was published
            // through the 10.0 configuration.
            Console.WriteLine("Delete ChangeOrder: " + meta.DeletePublishedService("ChangeOrder", ProductEnum.TRANSACTION, "jdoe"));
        }
    }
}
