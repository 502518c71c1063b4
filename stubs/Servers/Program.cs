// Stand-in servers: one console program that hosts, on 127.0.0.1 only, plain BasicHttpBinding
// services in place of the Central document server, the publishing/run server and the online
// template server, so that the parts' own clients can run on this machine.
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Servers
{
    public static partial class Program
    {
        public static void Main(string[] args)
        {
            // Each host's listener holds a pool thread; Mono adds threads faster up to this minimum.
            System.Threading.ThreadPool.SetMinThreads(100, 100);
            StartCentral(args);
            StartPublishing(args);
            StartTemplates(args);
            Console.WriteLine("Stand-in servers are running. Press Enter to stop.");
            if (Console.In.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        // Each host lives in its own file; a host whose file is absent is not started.
        static partial void StartCentral(string[] args);
        static partial void StartPublishing(string[] args);
        static partial void StartTemplates(string[] args);

        /// <summary>Opens a host whose answers close their connection.</summary>
        public static void Open(ServiceHost host)
        {
            foreach (var endpoint in host.Description.Endpoints) endpoint.EndpointBehaviors.Add(new CloseConnection());
            host.Open();
        }
    }

    /// <summary>
    /// Answers each call with "Connection: close", so that the client's next call opens a new
    /// connection. When Mono's HttpWebRequest hands out the request stream at once, as it mostly
    /// does on a kept-alive connection, the WCF channel asks for the response on the calling thread
    /// and Mono awaits it on that thread's synchronization context: a window thread, blocked in its
    /// synchronous call, never runs that continuation, and the call waits out its send timeout.
    /// </summary>
    class CloseConnection : IEndpointBehavior, IDispatchMessageInspector
    {
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this); }
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
        public void Validate(ServiceEndpoint endpoint) { }
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext) { return null; }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            if (reply == null) return;
            object property;
            var http = reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out property) ? (HttpResponseMessageProperty)property : new HttpResponseMessageProperty();
            http.Headers[HttpResponseHeader.Connection] = "close";
            reply.Properties[HttpResponseMessageProperty.Name] = http;
        }
    }
}
