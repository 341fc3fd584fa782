/*
 * Starts an embedded CassiniDev web server when the HttpServer setting parses as true, and binds
 * it on one configured port to every IPv4 address it can tie to this machine. Start reads the
 * on/off switch, the application path and the explorer option from SaciConfig. It reads the client
 * endpoint, the SSL flag and the port from ConfigurationManagement. It takes the host part of the
 * endpoint and serves first on that host's first IPv4 address, then on the endpoint text when that
 * is a different literal IP, then on each remaining local IPv4 address through StartServerIP. Any
 * exception is logged as an error and passed on to the caller.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;


using CassiniDev;

using SaciLog;

using SaciConfig;
using ConfigurationManagement;
using Dalriren.Com.Config;

namespace Dalriren.Com.Communication
{
    class HttpServices
    {
        internal void Start() {
            
            try{
               IConfiguration currentConfig = new SaciConfig.Configuration();
                
               Boolean startHTTPServer;
               // A missing or non-boolean value leaves startHTTPServer false, so no server is
               // started.
               Boolean.TryParse((String)currentConfig.GetValue("Saci","AppSettings","HttpServer"),out startHTTPServer);

               IConfigurationManagement currentConfw = new ConfigurationManagement.Config(false);
               String IPAddress = currentConfw.GetValueToString("ConfigurationClient", "SaciClient", "SaciEndPoint");
               // Only the exact text "true" selects https, and the scheme chosen here decides
               // which prefix is stripped next.
               String httpType = currentConfw.GetValueToString("ConfigurationClient", "SaciClient", "UseSSL") == "true"?"https":"http";

               IPAddress =  IPAddress.Replace(httpType+"://","");
               if (IPAddress.IndexOf(':') > 0) {
                   IPAddress = IPAddress.Substring(0, IPAddress.IndexOf(':'));
               }
                
               if (startHTTPServer){  

                   // GetHostEntry accepts a host name or a literal address. Only IPv4 results are
                   // kept, and the first one becomes serverAddress, which also gives HostName for
                   // the log and the explorer URL.
                   var ipv4Addresses = Dns.GetHostEntry(IPAddress).AddressList.Where(p => p.AddressFamily == AddressFamily.InterNetwork);
                   if (ipv4Addresses.Count() == 0)
                       throw new Exception("No se encontró un dispositivo de red para dar de alta el servidor de aplicaciones");

                   var serverAddress = ipv4Addresses.First();

                   String applicationPath = (String)currentConfig.GetValue("Saci","AppSettings","ApplicationPath");
                   String port = currentConfw.GetValueToString("ConfigurationClient", "SaciClient", "SaciHttpPort");
                   string virtualPath = "/";
                   string HostName = serverAddress.ToString();
                   String Ntlm = String.Empty;
                   bool buenos = false;
                   bool nodirlist = false;
                   
                   // int.Parse throws on a missing or non-numeric SaciHttpPort, and the catch
                   // below logs it. The site is served from applicationPath at the root virtual
                   // path, with the empty Ntlm text and both flags off.
                   CassiniDev.Server server = new CassiniDev.Server(int.Parse(port), virtualPath, applicationPath, serverAddress, Ntlm, buenos, nodirlist);
                   server.Start();

                   //Only to catch the local machine Name or ip_address
                   var IPHosttotal = Dns.GetHostEntry(Dns.GetHostName());
                   // Binds the same port again on the endpoint host text, only when it is a literal
                   // IP address not already bound.
                   System.Net.IPAddress endpointIP;
                   if (System.Net.IPAddress.TryParse(IPAddress, out endpointIP) && !endpointIP.Equals(serverAddress))
                       StartServerIP(IPAddress, applicationPath, port, virtualPath, Ntlm, buenos, nodirlist);
                   Logger.Write("IPAddress:" + IPAddress);	
                   
                   // When the endpoint is a host name, endpointIP stays null and Equals against it
                   // is false, so only serverAddress is excluded here.
                   foreach (var item in IPHosttotal.AddressList)
                   {
                       // Skips addresses shorter than five characters, and also binds every other local
                       // IPv4 address on the same port.
                       if (item.AddressFamily == AddressFamily.InterNetwork && item.ToString().Trim().Length > 4
                           && !item.Equals(serverAddress) && !item.Equals(endpointIP))
                       {
                           StartServerIP(item.ToString(), applicationPath, port, virtualPath, Ntlm, buenos, nodirlist);
                           Logger.Write("IPAddress:" + item);  
                       }
                   }

                   Logger.Write("HttpServer at http:\\" + HostName + ":" + port, SaciLog.TraceEventType.Start);

                   String openExplorerWhenStarted = (String)currentConfig.GetValue("Saci", "AppSettings", "OpenExplorer");
                   // Only the exact value "true" opens explorer.exe on the server URL; null or any
                   // other text skips it.
                   if (openExplorerWhenStarted != null && openExplorerWhenStarted =="true") {
                        System.Diagnostics.Process.Start("explorer.exe", "http:\\\\" + HostName + ":" + port);
                   }
               }        
            }catch(Exception e){
                // The message is logged before the exception is passed on, so both the log and the
                // caller see the failure.
                Logger.Write(new LogEntry(e.Message, "Exception", 1, 1, SaciLog.TraceEventType.Error, "SaciServer", null));
                throw e;
            }
        }

        /// <summary>
        /// ipAddress must be a literal IP address, since IPAddress.Parse does not resolve host
        /// names.
        /// </summary>
        private static void StartServerIP(string ipAddress, String applicationPath,String port, String virtualPath,  String Ntlm, Boolean buenos, Boolean nodirlist){
            
             
          // Each call creates and starts a separate server instance that is not kept. Bad port or
          // address text throws here and lands in Start's catch.
          new CassiniDev.Server(int.Parse(port), virtualPath, applicationPath, System.Net.IPAddress.Parse(ipAddress), Ntlm, buenos, nodirlist).Start();
        }

    }
}
