using System;
using System.Configuration;
using System.Security.Policy;
using System.Diagnostics;
using Dalriren.com.util;
using SaciLog;
using SaciConfig;
using SaciBus.Implement;
using Dalriren.Com.Communication;
using ConfigurationManagement;
using Dalriren.Extras.BDConfig;
using Newtonsoft.Json;
using Dalriren.Extras.Com.Util;

namespace Dalriren
{
    /// <summary>
    /// Starts every subsystem in a fixed order: bus, embedded HTTP server, SOAP services, then the
    /// database credential sync.
    /// </summary>
    class Server
    {

        /// <summary>
        /// The call to this method is dropped unless DEBUG_SERVICE is defined at compile time, so
        /// it only breaks into a debugger in that build.
        /// </summary>
        [Conditional("DEBUG_SERVICE")]
        private static void DebugMode()
        {
            Debugger.Break();
        }
        
        public static void StartUp()
        {
            try{
                Tools.GetIp();


                // Passing true to the configuration constructor is the only use here; the instance
                // itself is never read afterwards.
                SaciConfig.Configuration systemConfiguration = new SaciConfig.Configuration(true);

                // BusServices sets this by ref, and WebServices later reads it to decide whether
                // to preload contract attributes.
                bool isMQServices = false;
                // Start BusServices
                BusServices.Start(ref isMQServices);

                // Start HttpServices
                HttpServices httpServices = new HttpServices();
                httpServices.Start();

                // Start SACI SOAP Services
                ConfigurationManagement.IConfigurationManagement certificateConfig = new ConfigurationManagement.Config(false);
                String urlSoap = certificateConfig.GetValueToString("ConfigurationClient", "SaciClient", "SaciEndPoint");
                // Removes the slash after "saci" so that appending a service name gives "…saci" +
                // name rather than "…saci/" + name.
                urlSoap = urlSoap.Replace("saci/", "saci");
                String urlSoapSsl = certificateConfig.GetValueToString("ConfigurationClient", "SaciClient", "SaciEndPointSSL");
                urlSoapSsl = urlSoapSsl.Replace("saci/", "saci");
                bool useSsl = false;
                // The SSL endpoint is opened when the UseSSL setting is "true" (as for the web server
                // in HttpServices); a missing or other value leaves it off.
                Boolean.TryParse(certificateConfig.GetValueToString("ConfigurationClient", "SaciClient", "UseSSL"), out useSsl);
                WebServices webService = new WebServices(urlSoap, urlSoapSsl, isMQServices);
                webService.Start(useSsl);

                Confgs bdConfig = new Confgs();
                // The sync only runs when central configuration holds a complete server, user and
                // password that differ from the local values.
                if (bdConfig.isBDChanged()) {
                    
                    bool updete = bdConfig.updateConfig();
                    // The script step only runs after the local file was written and only when the
                    // server instance itself changed; a change of user or password alone skips it.
                    if (updete && bdConfig.needsRunScriptApplier()) { //runApplier
                        // The script applier is reached through this server's own storage REST
                        // service, at the SaciEndPoint setting.
                        ConsumeLocalRest restLocal = new ConsumeLocalRest(urlSoap + "/storageRestServices/addapi/servicios/scriptapplier");
                        restLocal.request.Method = RestMethod.GET.ToString();
                        restLocal.request.ContentType = "application/json";
                        // Allows up to 180000 ms, which is three minutes, for the script step
                        // before the request fails.
                        restLocal.request.Timeout = 180000;
                        try {
                            restLocal.ConsumeServiceJason();
                            // A missing or non-boolean "status" field throws here, and the catch
                            // below treats it as a failed script step so the config is rolled back.
                            updete = bdConfig.validateApplier(restLocal.stringResult());
                        }
                        catch (Exception) {
                            updete = false;
                        }
                    }
                    if (updete) {
                        Logger.Write(new LogEntry("Se actualizáron las credenciales de Base de Datos", "General", 1, 1, SaciLog.TraceEventType.Information, "Saci", null));
                    }
                    else{
                        // Restores the values captured at construction, so it undoes the write
                        // made by updateConfig.
                        bdConfig.rollBack();
                        Logger.Write(new LogEntry("Error en la actualización de las credenciales de Base de Datos", "General", 1, 1, SaciLog.TraceEventType.Information, "Saci", null));
                    }
                }

                // Under the service there is no console, so this call may throw instead of waiting
                // for a key.
                Console.ReadKey();    
            }catch(Exception e){
                // Exceptions are logged and swallowed here, so Worker's retry loop never sees
                // them.
                Logger.Write(new LogEntry(e.Message, "Exception", 1, 1, SaciLog.TraceEventType.Error, "SaciServer", null));
            }
        }

    }
}
