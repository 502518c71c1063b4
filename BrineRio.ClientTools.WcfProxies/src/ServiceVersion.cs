namespace BrineRio.ClientTools.WcfProxies
{
    /// <summary>
    /// Server releases named by the older proxies, as values of ServerVersion in release order, so
    /// that they can be compared with ServiceConfiguration.ServerVersion: V2SP1 is the 10.0 server
    /// and V3 the 10.1 server.
    /// </summary>
    public static class ServiceVersion
    {
        public const ServerVersion V2SP1 = ServerVersion.Version10_0;
        public const ServerVersion V3 = ServerVersion.Version10_1;
    }
}
