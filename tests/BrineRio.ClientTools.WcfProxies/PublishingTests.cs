using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using BrineRio.ClientTools.WcfProxies.AutoPostServiceReference;
using BrineRio.ClientTools.WcfProxies.MetaServiceReference;
using BrineRio.ClientTools.WcfProxies.RegisterServiceReference;
using BrineRio.ClientTools.WcfProxies.TransactionServiceReference;
using Servers;
using Xunit;
using Query = BrineRio.ClientTools.WcfProxies.QueryServiceReference;

namespace BrineRio.ClientTools.WcfProxies.Tests
{
    /// <summary>
    /// Class fixture: the hosts start once for the whole class and close after its last test, so
    /// every test shares one published-service state and uses a distinct service name.
    /// </summary>
    public class PublishingServer : IDisposable
    {
        public const string Address = "http://127.0.0.1:8743/BrineRio";
        readonly List<ServiceHost> hosts = PublishingHost.Start(Address);
        public void Dispose() { hosts.ForEach(h => h.Close()); }
    }

    // The bindings come from the test assembly's App.config (brineRioConfiguration override).
    public class PublishingTests : IClassFixture<PublishingServer>
    {
        const string Central = "http://127.0.0.1/sites/central/";
        static readonly byte[] Script = Encoding.UTF8.GetBytes("script");

        static ServiceConfiguration Config(ServerVersion version = ServerVersion.Version10_5)
        {
            // The ";basic" option after the address selects the basic binding, as the parsing test
            // at the end checks.
            return new ServiceConfiguration(PublishingServer.Address + ";basic") { ServerVersion = version };
        }

        static MetaService Meta(ServerVersion version = ServerVersion.Version10_5)
        {
            ServiceConfiguration config = Config(version);
            // The meta service takes its own named binding from App.config rather than the basic
            // one.
            config.BindingConfigName = "wsHttpBinding_MetaService";
            return new MetaService(config);
        }

        static TransactionPublishParameters Transaction(string name)
        {
            return new TransactionPublishParameters { CentralUrl = Central, SapSystem = "DEV", SapClient = "100", SapUser = "jdoe", ServiceName = name, ServiceDescription = "orders", TxRFile = Script };
        }

        static string PublishQuery(string name)
        {
            return new QueryService(Config()).Publish(new Query.QueryPublishParameters { CentralSiteUrl = Central, SapSystem = "DEV", SapClient = "100", ServiceName = name, QueryStream = Script });
        }

        static MultiExecutionParameters Scripts(params ScriptInfo[] scripts)
        {
            // Every run carries 5 transactions per run, and the validation message asserted below
            // quotes that figure.
            return new MultiExecutionParameters { TransactionsPerRun = 5, TransactionScripts = scripts };
        }

        [Fact]
        public void PublishTransactionService_IsListed_AndNotReplacedWithoutOverwrite()
        {
            // The second argument is the header token: "TalberenTransaction" is accepted, and the
            // next test shows any other is refused.
            string url = new TransactionService(Config()).Publish(Transaction("TxPublish"), "TalberenTransaction");

            Assert.Equal(PublishingServer.Address + "/Services/TRANSACTION/TxPublish.svc", url);
            PublishedServiceData listed = Meta().GetPublishedServicesList(new GetPublishedServiceData { CentralUrl = Central, ProductId = ProductEnum.TRANSACTION })
                .Single(s => s.ServiceName == "TxPublish");
            Assert.Equal(new[] { "DEV", "100", "jdoe", url }, new[] { listed.SapServer, listed.SapClient, listed.ServicePublisher, listed.ServiceUrl });
            // Publishing the same name again without overwriting faults rather than replacing the
            // listing.
            Assert.Throws<FaultException>(() => new TransactionService(Config()).Publish(Transaction("TxPublish"), "TalberenTransaction"));
        }

        [Fact]
        public void PublishTransactionService_WithAnotherHeaderToken_IsRefused()
        {
            Assert.Throws<FaultException>(() => new TransactionService(Config()).Publish(Transaction("TxToken"), "Other"));
        }

        [Fact]
        public void PublishQueryService_ReturnsItsName_AndItsCacheCanBeUpdated()
        {
            Assert.Equal("QueryPublish", PublishQuery("QueryPublish"));
            Assert.True(Meta().UpdateCacheStatus("QueryPublish", true, 30));
            // Updating the cache of a name never published returns false instead of faulting.
            Assert.False(Meta().UpdateCacheStatus("NeverPublished", true, 30));
        }

        [Fact]
        public void RunAndValidate_ReportTheirStateByRunId()
        {
            AutoPostService autoPost = new AutoPostService(Config());
            string validation = autoPost.ValidateWithSAPCreds(Scripts(new ScriptInfo { ScriptName = "a.txr", TxRFile = Script }), new SAPParameters { SapUser = "jdoe" });
            // A run with no scripts still yields a run id, and its state then reports Error.
            string emptyRun = autoPost.ExecuteMultiple(Scripts());

            ServerRunnerReturn state = autoPost.CheckDataPosted(validation);
            Assert.Equal(StatusCodes.OK, state.Status);
            Assert.Equal("Validate: 1 script(s) (a.txr), 5 transaction(s) per run as SAP user jdoe", state.Message);
            Assert.Equal(StatusCodes.Error, autoPost.CheckDataPosted(emptyRun).Status);
            // An unknown run id faults with a typed ServerFault, unlike the empty run, which only
            // reports Error.
            Assert.Throws<FaultException<ServerFault>>(() => autoPost.CheckDataPosted(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void RunQuery_OfAPublishedQuery_IsOk_AndOfAnUnknownOne_IsAnError()
        {
            PublishQuery("QueryRun");
            QueryService queries = new QueryService(Config());

            Assert.Equal(Query.StatusCodes.OK, queries.CheckDataQueried(queries.RunQuery(new Query.QueryRunnerParameters { ServiceName = "QueryRun" })).Status);
            Assert.Equal(Query.StatusCodes.Error, queries.CheckDataQueried(queries.ExecuteQuery(new Query.ExecuteQueryParameters { ServiceName = "NoSuchQuery" })).Status);
            // A run id that is not a GUID is refused with a fault as well.
            Assert.Throws<FaultException<Query.ServerFault>>(() => queries.CheckDataQueried("not a run"));
        }

        [Fact]
        public void PublishedServices_CanBeSearchedFetchedAndDeleted()
        {
            PublishQuery("QueryMeta");
            MetaService meta = Meta();

            PublishedServiceData found = meta.GetSpecificServices(new[] { new ServiceSearchInfo { ServiceName = "QueryMeta", ProductId = ProductEnum.QUERY } }).Single();
            Assert.Equal("QueryMeta", meta.GetSpecificService(found.ServiceId).ServiceName);
            Assert.True(meta.DeletePublishedService("QueryMeta", ProductEnum.QUERY, "jdoe"));
            // A second delete of the same service returns false, and fetching by the old id then
            // gives null.
            Assert.False(meta.DeletePublishedService("QueryMeta", ProductEnum.QUERY, "jdoe"));
            Assert.Null(meta.GetSpecificService(found.ServiceId));
        }

        [Fact]
        public void RoiData_IsHandedOutOncePerSession_UntilDeleted()
        {
            // This validation run leaves ROI data behind for the GetROIData calls below.
            new AutoPostService(Config()).Validate(Scripts(new ScriptInfo { ScriptName = "roi.txr", TxRFile = Script }));
            MetaService meta = Meta();
            Guid first = Guid.NewGuid();
            // Collects the Id attributes of the Run elements in the XML handed to one session.
            Func<Guid, string[]> roi = session => XElement.Parse(meta.GetROIData(1000, ProductEnum.ALL, session)).Elements("Run").Select(r => (string)r.Attribute("Id")).ToArray();

            string[] taken = roi(first);
            Assert.NotEmpty(taken);
            // A second session gets none of the runs the first session already took.
            Assert.Empty(roi(Guid.NewGuid()).Intersect(taken));
            meta.DeleteRoiData(ProductEnum.ALL, first);
            // After the first session's data is deleted, that session is handed nothing more.
            Assert.Empty(roi(first));
        }

        [Fact]
        public void RegisterConsumer_KeepsItUntilDeregistered()
        {
            // RegisterService always builds a WSHttpBinding from configuration, which Mono lacks;
            // its generated client is used with the same binding without security.
            Func<RegisterServiceClient> client = () => new RegisterServiceClient(new WSHttpBinding(SecurityMode.None), new EndpointAddress(PublishingServer.Address + "/RegisterService.svc/soap"));

            // Registering the same consumer name twice keeps its id and replaces its capabilities
            // with the latest set.
            RegisterReturnParams first = client().RegisterConsumer(new RegisterParameters { ConsumerName = "tests", Capabilities = new[] { Capabilities.QueryService } });
            RegisterReturnParams again = client().RegisterConsumer(new RegisterParameters { ConsumerName = "tests", Capabilities = new[] { Capabilities.QueryPublish } });
            Assert.Equal(first.ConsumerId, again.ConsumerId);
            Assert.Equal(new[] { Capabilities.QueryPublish }, again.Capabilities);
            client().DeregisterConsumer("tests");
            // Deregistering a consumer that is no longer registered faults.
            Assert.Throws<FaultException>(() => client().DeregisterConsumer("tests"));
        }

        [Fact]
        public void F4Help_AnswersFromThePublishedServices()
        {
            new TransactionService(Config()).Publish(Transaction("TxF4Help"), "TalberenTransaction");

            // The search ignores case and takes a trailing wildcard, so "txf4*" finds "TxF4Help".
            F4HelpResult result = new TransactionService(Config()).GetF4Help(new F4HelpSearchParams { FieldName = "ServiceName", SearchText = "txf4*" }).Single();
            Assert.Equal("TxF4Help", result.Key);
            Assert.Throws<FaultException>(() => new TransactionService(Config()).GetF4Help(new F4HelpSearchParams { FieldName = "NoField" }));
        }

        [Fact]
        public void OlderServers_TakeTheV10PublishTable_AndTheirOwnListAndRunCalls()
        {
            new TransactionService(Config(ServerVersion.Version10_0)).Publish(Transaction("TxVersion10"), "TalberenTransaction");
            GetPublishedServiceData search = new GetPublishedServiceData { CentralUrl = Central, ProductId = ProductEnum.TRANSACTION };
            PublishedServiceData v2 = Meta(ServiceVersion.V2SP1).GetPublishedServicesList(search).Single(s => s.ServiceName == "TxVersion10");
            PublishedServiceData v3 = Meta(ServiceVersion.V3).GetPublishedServicesList(search).Single(s => s.ServiceName == "TxVersion10");
            AutoPostService autoPost = new AutoPostService(Config(ServiceVersion.V3));
            string run = autoPost.Execute(new ServerRunnerParameters { ScriptName = "a.txr", TxRFile = Script, DataSourceName = "orders.xlsx" });

            Assert.Equal(new[] { "DEV", "100", "DEV", "100" }, new[] { v2.SapServer, v2.SapClient, v3.SapServer, v3.SapClient });
            Assert.NotEqual(Guid.Empty, v2.ServiceId);
            // Both listings carry the SAP server and client, but only the V2SP1 listing carries a
            // service id.
            Assert.Equal(Guid.Empty, v3.ServiceId);
            // The run message ends with the extension of the data source, here taken from
            // "orders.xlsx".
            Assert.EndsWith("type .xlsx)", autoPost.CheckDataPosted(run).Message);
        }

        [Fact]
        public void ServiceConfiguration_ParsesTheAddressAndItsOptions()
        {
            // Surrounding blanks, the trailing slash and the service file name are stripped from
            // the address, and options follow after semicolons.
            ServiceConfiguration config = new ServiceConfiguration(" https://host/BrineRio/AutoPostService.svc/;timeout=00:02:00;basic;upn=svc@host ");

            Assert.Equal("https://host/BrineRio", config.ServerAddress);
            Assert.True(config.IsSsl && config.IsCallToBasicBinding);
            Assert.Equal(TimeSpan.FromMinutes(2), config.TimeOut);
            Assert.NotNull(config.EndpointIdentity);
            // Without ";basic" the basic binding is not selected.
            Assert.False(new ServiceConfiguration("http://host/BrineRio/").IsCallToBasicBinding);
        }
    }
}
