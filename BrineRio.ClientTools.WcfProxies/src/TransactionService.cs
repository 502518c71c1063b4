/*
 * Calls the server's transaction forms service for F4 help lookups and for publishing a
 * transaction file. Publish picks a path by ServerVersion: a 10.0 server receives the parameters
 * as a one-row DataTable over the FormsService basic endpoint, and later versions receive the
 * typed parameters over the basic or soap endpoint. Both publish paths put the caller's token,
 * encrypted, into a header. Each call builds a binding and endpoint from the stored
 * ServiceConfiguration, creates a new client with its Windows credentials, and closes that client
 * after the reply.
 */
namespace BrineRio.ClientTools.WcfProxies
{
    using System;
    using System.Net;
    using System.ServiceModel;
    using System.Data;

    using BrineRio.ClientTools.WcfProxies.TransactionServiceReference;

    /// <summary>
    /// In this code only Version10_0 changes behavior; every other value takes the same publish
    /// path.
    /// </summary>
    public enum ServerVersion
    {
        Version10_0 = 0,
        Version10_1 = 1,
        Version10_2 = 2,
        Version10_3 = 3,
        Version10_4 = 4,
        Version10_5 = 5
    }
    public class TransactionService : TalberenService
    {
        /// <summary>
        /// Mutates the passed configuration object, so the caller sees the defaults filled in on
        /// its own instance.
        /// </summary>
        public TransactionService(ServiceConfiguration serviceConfiguration)
        {
            // The binding name is only read when OverrideServiceConfiguration is true.
            if (string.IsNullOrEmpty(serviceConfiguration.BindingConfigName))
            {
                //Default the trnasaction F4Help proxy to use wsHttpBinding_TransactionService
                serviceConfiguration.BindingConfigName = "wsHttpBinding_TransactionService";
            }
            if (serviceConfiguration.UserCredentials == null)
            {
                // Falls back to the credentials of the current Windows security context.
                serviceConfiguration.UserCredentials = CredentialCache.DefaultNetworkCredentials;
            }

            ServiceConfiguration = serviceConfiguration;
        }

        public F4HelpResult[] GetF4Help(F4HelpSearchParams searchParams)
        {
            F4HelpResult[] result = null;
            // F4 help always uses the basic endpoint, whatever IsCallToBasicBinding says.
            string strAddress = ServiceConfiguration.ServerAddress + "/FormsService.svc/basic";
            BasicHttpBinding binding = ServiceProxyUtility.GetBasicHttpBinding(ServiceConfiguration);
            EndpointAddress endPointAddress = ServiceProxyUtility.GetEndpointAddress(strAddress, ServiceConfiguration);

            // A new client is created per call and none is kept between calls.
            TransactionServiceClient client = new TransactionServiceClient(binding, endPointAddress);
            client.ClientCredentials.Windows.ClientCredential = ServiceConfiguration.UserCredentials;
            result = client.GetF4Help(searchParams);
            client.Close();

            return result;
        }

        /// <summary>
        /// Publish Txr file to the Talberen enabled .NET server instance
        /// </summary>
        /// <param name="publishParams">
        /// The Parameters are <ServiceName, ServiceDescription, TxrFile, CentralUrl, SapSystem, SapClient>
        /// </param>
        public string Publish(TransactionPublishParameters publishParams, string tokenString)
        {
            // Version10_0 servers take the DataTable publish; all later versions take the typed
            // one.
            if (ServiceConfiguration.ServerVersion == ServerVersion.Version10_0) return Publishv10(publishParams, tokenString);

            return PublishTxR(publishParams, tokenString);
        }

        private string PublishTxR(TransactionPublishParameters publishParams, string tokenString)
        {
            string strResults = string.Empty;
            string strAddress = string.Empty;
            System.ServiceModel.Channels.Binding binding = null;

            // This flag comes from the "basic" option in the address string.
            if (ServiceConfiguration.IsCallToBasicBinding)
            {
                strAddress = ServiceConfiguration.ServerAddress + "/FormsService.svc/basic";
                binding = ServiceProxyUtility.GetBasicHttpBinding(ServiceConfiguration);
            }
            else
            {
                strAddress = ServiceConfiguration.ServerAddress + "/FormsService.svc/soap";
                binding = ServiceProxyUtility.GetWsHttpBinding(ServiceConfiguration);
            }

            EndpointAddress endPointAddress = ServiceProxyUtility.GetEndpointAddress(strAddress, ServiceConfiguration);

            TransactionServiceClient client = new TransactionServiceClient(binding, endPointAddress);
            client.ClientCredentials.Windows.ClientCredential = ServiceConfiguration.UserCredentials;

            Header tokenHeader = new Header();
            // The token is encrypted before it is sent; the header is passed by ref, but its
            // returned value is not used afterward.
            tokenHeader.Value = Encrypt(tokenString);
            strResults = client.Publish(ref tokenHeader, publishParams);
            
            client.Close();

            return strResults;
        }

        private string Publishv10(TransactionPublishParameters publishParams, string tokenString)
        {
            string strResults = string.Empty;

            // The table and column names form the payload of the 10.0 publish call.
            DataTable serviceParams = new DataTable("ServiceData");

            serviceParams.Columns.Add("SERVICENAME", typeof(string));
            serviceParams.Columns.Add("SERVICEDESC", typeof(string));
            serviceParams.Columns.Add("TXRFILE", typeof(byte[]));
            serviceParams.Columns.Add("CENTRALURL", typeof(string));
            serviceParams.Columns.Add("SAPSYSTEM", typeof(string));

            DataRow serviceData;
            // With null parameters an empty table, with columns but no rows, is sent.
            if (publishParams != null)
            {
                serviceData = serviceParams.NewRow();
                serviceData["SERVICENAME"] = publishParams.ServiceName;
                serviceData["SERVICEDESC"] = publishParams.ServiceDescription;
                serviceData["TXRFILE"] = publishParams.TxRFile;
                serviceData["CENTRALURL"] = publishParams.CentralUrl;
                // For example SapSystem "PRD" and SapClient "100" give "PRD-100".
                serviceData["SAPSYSTEM"] = publishParams.SapSystem + "-" + publishParams.SapClient;
                serviceParams.Rows.Add(serviceData);
            }

            string strAddress = ServiceConfiguration.ServerAddress + "/FormsService.svc/Basic";
            BasicHttpBinding binding = ServiceProxyUtility.GetBasicHttpBinding(ServiceConfiguration);
            EndpointAddress endPointAddress = ServiceProxyUtility.GetEndpointAddress(strAddress, ServiceConfiguration);

            FormsServiceClient client = new FormsServiceClient(binding, endPointAddress);
            client.ClientCredentials.Windows.ClientCredential = ServiceConfiguration.UserCredentials;

            Header tokenHeader = new Header();
            tokenHeader.Value = Encrypt(tokenString);
            // FormsServiceClient.Publish copies the reply header back into tokenHeader.
            strResults = client.Publish(ref tokenHeader, serviceParams);

            client.Close();

            return strResults;
        }

        /// <summary>
        /// Encrypts the text with Rijndael in CBC mode, using a key derived from fixed passphrase
        /// and salt strings, and returns the ciphertext as Base64.
        /// </summary>
        private string Encrypt(string plainText)
        {
            byte[] plainTextBytes = null;
            byte[] saltValueBytes = null;
            byte[] InitVectorBytes = null;
            System.Security.Cryptography.PasswordDeriveBytes key = null;
            byte[] userKey = null;
            System.Security.Cryptography.RijndaelManaged sa = null;
            byte[] cipherTextBytes = null;
            string txShuttleRole = "<TOKEN_PASSPHRASE>";                       
            string userRole = "<TOKEN_SALT>";
            //Algorithm
            string Algo = "SHA1";
            //Initial vector
            string InitVector = "INIT_VECTOR_16CH";
            try
            {
                
                // The 16 ASCII characters give 16 bytes, matching the 128-bit default block size
                // that CBC needs for the IV.
                InitVectorBytes = System.Text.Encoding.ASCII.GetBytes(InitVector);
                saltValueBytes = System.Text.Encoding.ASCII.GetBytes(userRole);
                // Encoding throws if plainText is null.
                plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
                // Derives the key with SHA1 over two iterations; GetBytes(32) yields a 256-bit
                // key.
                key = new System.Security.Cryptography.PasswordDeriveBytes(txShuttleRole, saltValueBytes, Algo, 2);
                userKey = key.GetBytes(32);

                sa = new System.Security.Cryptography.RijndaelManaged();
                sa.Mode = System.Security.Cryptography.CipherMode.CBC;

                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
                {
                    using (System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, sa.CreateEncryptor(userKey, InitVectorBytes), System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                        // Pads and writes the last block before ToArray reads the stream; without
                        // it the final block would be missing. A 5-byte input pads to 16 bytes,
                        // giving 24 Base64 characters.
                        cryptoStream.FlushFinalBlock();
                        cipherTextBytes = memoryStream.ToArray();
                    }
                }

                return Convert.ToBase64String(cipherTextBytes);
            }
            finally
            {
                // Runs whether or not encryption throws, and only drops the local references.
                plainTextBytes = null;
                saltValueBytes = null;
                InitVectorBytes = null;
                key = null;
                userKey = null;
                sa = null;
                cipherTextBytes = null;
            }
        }
    }
}
