/*
 * Holds process-wide client settings in static members: proxy details applied to WCF clients, and
 * one URL per ServiceURL value. SetConfiguration and SetURL store the values that SetProxyToServer
 * and GetURL read later.
 */
using System;
using System.Collections.Concurrent;
using System.ServiceModel;


namespace RALTENOR.Client
{
    public class ConfigurationProxy
    {
        static string ProxyServer = "";
        static string ProxyPort = "";
        static string ProxyUserName = "";
        static string ProxyPassword = "";
        static bool UseProxy = false;

        /// <summary>
        /// Storing values also turns the proxy on; DisableProxy keeps the values, so EnableProxy
        /// can reuse them later.
        /// </summary>
        public static void SetConfiguration(string proxyServer, string proxyPort, string proxyUserName, string proxyPassword)
        {
            ConfigurationProxy.UseProxy = true;
            ProxyServer = proxyServer;
            ProxyPort = proxyPort;
            ProxyUserName = proxyUserName;
            ProxyPassword = proxyPassword;
        }
        public static void EnableProxy()
        {
            ConfigurationProxy.UseProxy = true;
        }
        public static void DisableProxy()
        {
            ConfigurationProxy.UseProxy = false;
        }
        /// <summary>
        /// Does nothing while the proxy is off. Otherwise the endpoint binding must be a
        /// WSHttpBinding, because the as cast gives null for any other binding and the next line
        /// would then throw.
        /// </summary>
        public static void SetProxyToServer<T, TChannel>(ref T service) where T : ClientBase<TChannel> where TChannel : class
        {
            if (ConfigurationProxy.UseProxy)
            {
                var wsHttpBindingServer = service.Endpoint.Binding as WSHttpBinding;
                wsHttpBindingServer.ProxyAddress = new Uri(ProxyServer + ":" + ProxyPort);
                wsHttpBindingServer.BypassProxyOnLocal = false;
                wsHttpBindingServer.UseDefaultWebProxy = false;
                service.ChannelFactory.Credentials.UserName.UserName = ProxyUserName;
                service.ChannelFactory.Credentials.UserName.Password = ProxyPassword;
            }
        }
    }
    public class ConfigurationService
    {
        private static System.Collections.Concurrent.ConcurrentDictionary<ServiceURL, string> Url
            = new ConcurrentDictionary<ServiceURL, string>();

        public static void SetURL(ServiceURL service, string url)
        {
            Url[service] = url;
        }

        /// <summary>
        /// Returns null for a service that was never set; SetURL replaces any earlier URL for the
        /// same service.
        /// </summary>
        public static string GetURL(ServiceURL service)
        {
            if (!Url.ContainsKey(service))
            {
                return null;
            }
            return Url[service];
        }

    }
}
