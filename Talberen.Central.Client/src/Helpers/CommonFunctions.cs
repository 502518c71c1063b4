/*
 * Provides shared helpers for the client's service proxies. GetServiceUrl picks the relative
 * endpoint path of a Central service from the authentication type or, failing that, from the
 * application URL's scheme, and joins it to the internal URL with CombineUrl. GetWebProxyObject
 * then has the authentication object build the WCF client for that address through a non-public
 * generic method found by reflection. ReadToEnd copies a stream into an exactly sized byte array,
 * and IsHttpsURL tests a URL's scheme.
 */
using System;
using Talberen.Central.Client;
using Talberen.Central.Client.Common;
using System.Reflection;
using log4net;

namespace Talberen.Central.Client.Helpers
{
    public static class CommonFunctions
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Combines the url.
        /// </summary>
        /// <param name="path1">The path1.</param>
        /// <param name="path2">The path2.</param>
        /// <returns></returns>
        public static string CombineUrl(string path1, string path2)
        {
            objLog.Debug("CENTRAL: Combine Url Started. Parameter path1: " + path1 + ", path2: " + path2);
            // Trailing slashes are removed from path1 and leading ones from path2, so exactly one
            // slash joins them: a/b/ and /c give a/b/c. Slashes inside either part are left alone,
            // and a null part throws when it is trimmed.
            string path = path1.TrimEnd('/');
            return path + '/' + path2.TrimStart('/');
        }

        public static string GetServiceUrl(IAuthentication authentication, ServiceType serviceType)
        {
            string strServiceUrl = string.Empty;

            // Checks run in order: token authentication, then hosted Windows authentication, then
            // the scheme of ApplicationUrl for any other authentication type. The scheme only
            // decides the endpoint variant; every branch joins the path to InternalUrl.
            if (authentication is TokenAuthentication)
            {
                switch (serviceType)
                {
                    case ServiceType.WSPolicy:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSPolicy.svc";
                        break;
                    case ServiceType.WSRoles:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSRoles.svc";
                        break;
                    case ServiceType.WSSapServer:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSapServer.svc";
                        break;
                    case ServiceType.WSSiteConfiguration:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSiteConfiguration.svc";
                        break;
                    case ServiceType.WSWorkflow:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSWorkflow.svc";
                        break;
                }

                // A service type not listed in the switch leaves the path empty, so the result is
                // InternalUrl with a single trailing slash.
                strServiceUrl = CommonFunctions.CombineUrl(authentication.InternalUrl.ToString(), strServiceUrl);
            }
            else if (authentication is WindowsAuthenticationHosted)
            {
                switch (serviceType)
                {
                    case ServiceType.WSPolicy:
                        // Hosted Windows authentication addresses the windows endpoint under each
                        // service file.
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSPolicy.svc/windows";
                        break;
                    case ServiceType.WSRoles:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSRoles.svc/windows";
                        break;
                    case ServiceType.WSSapServer:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSapServer.svc/windows";
                        break;
                    case ServiceType.WSSiteConfiguration:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSiteConfiguration.svc/windows";
                        break;
                    case ServiceType.WSWorkflow:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSWorkflow.svc/windows";
                        break;
                }
                strServiceUrl = CommonFunctions.CombineUrl(authentication.InternalUrl.ToString(), strServiceUrl);
            }
            //Http or Https implementation below
            else if (IsHttpsURL(authentication.ApplicationUrl.ToString()) == false)
            {
                // Plain HTTP application URLs use the WCFService endpoint of the ordinary .svc
                // file.
                switch (serviceType)
                {
                    case ServiceType.WSPolicy:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSPolicy.svc/WCFService";
                        break;
                    case ServiceType.WSRoles:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSRoles.svc/WCFService";
                        break;
                    case ServiceType.WSSapServer:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSapServer.svc/WCFService";
                        break;
                    case ServiceType.WSSiteConfiguration:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSiteConfiguration.svc/WCFService";
                        break;
                    case ServiceType.WSWorkflow:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSWorkflow.svc/WCFService";
                        break;
                }
                strServiceUrl = CommonFunctions.CombineUrl(authentication.InternalUrl.ToString(), strServiceUrl);
            }
            else
            {
                switch (serviceType)
                {
                    // HTTPS application URLs use the separate .https.svc file with the same
                    // WCFService endpoint.
                    case ServiceType.WSPolicy:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSPolicy.https.svc/WCFService";
                        break;
                    case ServiceType.WSRoles:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSRoles.https.svc/WCFService";
                        break;
                    case ServiceType.WSSapServer:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSapServer.https.svc/WCFService";
                        break;
                    case ServiceType.WSSiteConfiguration:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSSiteConfiguration.https.svc/WCFService";
                        break;
                    case ServiceType.WSWorkflow:
                        strServiceUrl = "/_vti_bin/Talberen.Central/WSWorkflow.https.svc/WCFService";
                        break;
                }
                strServiceUrl = CommonFunctions.CombineUrl(authentication.InternalUrl.ToString(), strServiceUrl);
            }

            return strServiceUrl;
        }

        public static bool IsHttpsURL(string urlPath)
        {
            // Only the prefix is tested, ignoring case under the invariant culture, so HTTPS and
            // https both count; leading spaces or any other scheme give false, and a null argument
            // throws.
            if (!urlPath.StartsWith("HTTPS://", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            return true;
        }

        public static byte[] ReadToEnd(System.IO.Stream stream)
        {
            // The position is saved and rewound to zero only for seekable streams, so those are
            // read in full from the start and left where they were, while a non-seekable stream is
            // read from its current position onward.
            long originalPosition = 0;

            if (stream.CanSeek)
            {
                originalPosition = stream.Position;
                stream.Position = 0;
            }

            try
            {
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                // Each Read fills the unused tail of the buffer. When the buffer is exactly full,
                // one extra byte is probed with ReadByte; if it exists, the buffer doubles, that
                // byte is stored and counted, and reading continues. If the probe returns -1, the
                // next Read asks for zero bytes, returns 0 and ends the loop.
                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    if (totalBytesRead == readBuffer.Length)
                    {
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            // For a 5000-byte stream, reads fill 4096 bytes and the probe returns
                            // byte 4097. The buffer grows to 8192 with 4097 counted, the next
                            // reads add the remaining 903, and the loop ends at 5000.
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // The result is trimmed to the bytes actually read, so 5000 bytes come back as a
                // 5000-byte array and an empty stream as a zero-length array; a stream of exactly
                // 4096 bytes returns the working buffer itself.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                if (stream.CanSeek)
                {
                    stream.Position = originalPosition;
                }
            }
        }

        /// <summary>
        /// This method returns web proxy object specific to calling service
        /// </summary>
        /// <typeparam name="TClient">Class name</typeparam>
        /// <typeparam name="TInterface">Interface name</typeparam>
        /// <param name="address">service eddress</param>
        /// <param name="authentication">IAuthentication</param>
        /// <returns></returns>
        internal static TClient GetWebProxyObject<TClient, TInterface>(string address, IAuthentication authentication)
            where TClient : class
            where TInterface : class
        {
            TClient serviceProxy = null;
            Type authenticationType = authentication.GetType();
            // The concrete authentication type must declare a non-public instance method named
            // GetServiceClient that is generic over the client and interface types and takes the
            // address as its only argument. It is closed over TClient and TInterface and invoked
            // on the authentication object itself.
            MethodInfo method = authenticationType.GetMethod("GetServiceClient", BindingFlags.NonPublic | BindingFlags.Instance);
            method = method.MakeGenericMethod(new Type[] { typeof(TClient), typeof(TInterface) });
            serviceProxy = (TClient)method.Invoke(authentication, new object[] { address });
            return serviceProxy;
        }
    }
}
