using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    /// <summary>
    /// Input for BrineRioProxy.PublishWebService. ProductName picks the branch there and must
    /// match TRANSACTION or QUERY, ignoring case.
    /// </summary>
    public class ScriptPublish : IScriptPublish
    {
        /// <summary>
        /// Script Product Name 
        /// </summary>
        public string ProductName
        {
            get;set;
        }

        /// <summary>
        /// Sap System 
        /// </summary>
        public string SapSystem
        {
            get;set;
        }

        /// <summary>
        /// Sap Client 
        /// </summary>
        public string SapClient
        {
            get;set;
        }

        /// <summary>
        /// Sap User 
        /// </summary>
        public string SapUser
        {
            get;set;
        }

        /// <summary>
        /// Service Name 
        /// </summary>
        public string ServiceName
        {
            get;set;
        }

        /// <summary>
        /// Service Description 
        /// </summary>
        public string ServiceDescription
        {
            get;set;
        }

        /// <summary>
        /// File Stream
        /// </summary>
        public byte[] FileStream
        {
            // Holds the whole script as a byte array, not a stream.
            get;set;
        }

        /// <summary>
        /// File Path
        /// </summary>
        public string FilePath
        {
            // Sent as the script name for transactions and as the script URL for queries.
            get;set;
        }

        /// <summary>
        /// Overwrite enable
        /// </summary>
        public bool OverwriteEnabled
        {
            get;set;
        }

        /// <summary>
        /// Generate Async Methods 
        /// </summary>
        public bool GenerateAsyncMethods
        {
            get;set;
        }

        /// <summary>
        /// Query related property - Cache
        /// </summary>
        public bool EnableCache
        {
            // Read only when ProductName is QUERY. The transaction publish never sends it.
            get;set;
        }

        /// <summary>
        /// Query related property - Cache Timeout
        /// </summary>
        public int CacheTimeout
        {
            get;set;
        }

        /// <summary>
        /// Query related property - system usage level
        /// </summary>
        public string SystemUsageLevel
        {
            get;set;
        }
    }
}
