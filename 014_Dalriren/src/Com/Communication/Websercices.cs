/*
 * Hosts every service listed in ServiceLoader.xml as a WCF service, then records the list in a
 * session. Start reads the list and raises the thread pool minimum. For each service it loads the
 * class and contract, builds plain and SSL bindings from the Binding text, and creates a host with
 * an http and an https base address. It then adds the endpoints, a mex endpoint and debug
 * settings, opens the host and keeps it for Stop. A service that fails at any step is logged and
 * skipped. Afterwards a separate thread logs in and stores the list serialized by
 * SerializationExtensions.
 */
using SaciLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SaciEntities.Saci;
using Dalriren.Com.Communication;
using System.ServiceModel.Description;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Web;
using System.Configuration;
using System.Reflection;
using System.IO;
using System.Xml;
using SaciConfig;
using TorvoTo.SecurityService;
using SaciEntities.Sessions;
using TorvoTo.SessionsServices;
using SaciEntities.Sessions.Etc;

namespace Dalriren.Com.Communication
{
    public static class SerializationExtensions
    {
        /// <summary>
        /// The serializer is built for obj's runtime type, so a derived instance is written with
        /// its own contract. A null obj throws.
        /// </summary>
        public static string Serialize<T>(this T obj)
        {
            System.Runtime.Serialization.DataContractSerializer dcSer = new System.Runtime.Serialization.DataContractSerializer(obj.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                using (var xmlWriter = new XmlTextWriter(textWriter))
                {
                    dcSer.WriteObject(xmlWriter, obj);
                    return textWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Reads with a serializer for T, so the XML root must be T's data contract or ReadObject
        /// throws.
        /// </summary>
        public static T Deserialize<T>(this string serialized)
        {
            var dcSer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
            using (StringReader textReader = new StringReader(serialized))
            {
                using (var xmlReader = new XmlTextReader(textReader))
                {
                    return (T)dcSer.ReadObject(xmlReader);
                }
            }
        }
    }

    class WebServices
    {
        public static object log;
        /// <summary>
        /// Holds the host being built in the current loop pass; serviceHosts keeps every host that
        /// opened.
        /// </summary>
        private ServiceHost serviceHost;
        private List<ServiceHost> serviceHosts = new List<ServiceHost>();
        private string url;
        private string urlSsl;
        private Boolean isMQServices;
        private Boolean HTTP_GET_ENABLED;

        public WebServices(string url, string urlSsl, Boolean isMQServices) {
            this.isMQServices = isMQServices;
            this.url = url;
            this.urlSsl = urlSsl;
        }

        public void Start(bool useSsl = false)
        {
            // Set on the process-wide ServicePointManager, so it covers every outgoing HTTPS call
            // of the process, including the session calls below. A certificate is accepted only
            // when there are no policy errors.
            ServicePointManager.ServerCertificateValidationCallback =
                    (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            // Configure bindings
            Binding binding = null;
            Binding sslBinding = null;

            // Open the ServiceHost to create listeners and start listening for messages.
            ServiceLoader serviceLoader = ServiceLoaderDAO.GetServiceLoaderConfig();
            // serviceLoader is null if the XML could not be read, and this line then throws
            // NullReferenceException.
            // Under Mono each opened host keeps pool threads waiting in its listeners; the pool starts with
            // enough threads for all of them, so that requests (and the server's own calls to its services)
            // do not wait for it to grow one thread at a time.
            int workerThreads, ioThreads, maxWorkerThreads, maxIoThreads;
            ThreadPool.GetMinThreads(out workerThreads, out ioThreads);
            ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxIoThreads);
            // With 5 services and a current minimum of 8, the minimum becomes max(8, 80) = 80
            // worker and IO threads, capped at the pool maximum. It is never lowered.
            ThreadPool.SetMinThreads(Math.Min(maxWorkerThreads, Math.Max(workerThreads, 16 * serviceLoader.Services.Count)),
                Math.Min(maxIoThreads, Math.Max(ioThreads, 16 * serviceLoader.Services.Count)));
            foreach (Service service in serviceLoader.Services)
            {
                StringBuilder stringBuilder = new StringBuilder();
                try
                {
                    Services services = new Services();
                    // Both bindings are built for every service, even when useSsl is false.
                    // Binding text that maps to no kind gives null bindings and a null host, so
                    // that service fails below and lands in the catch.
                    binding = SaciHttpBinding.GetHttpBinding(SaciHttpBinding.GetBindingType(service.Binding));
                    sslBinding = SaciHttpBinding.GetHttpBinding(SaciHttpBinding.GetSslBindingType(service.Binding));

                    System.Type singlentonInstance, implementedContract;
                    services.GetServiceEndPoint(out singlentonInstance, out implementedContract, service);
                    
                    //Al ser servicios MQ se cargan los custom Attributes
                    if (isMQServices)
                    {
                        // A null contract is caught inside StartCustomAttributes and only written
                        // to the console.
                        StartCustomAttributes(implementedContract); }
                    

                    string soapUrl = margeURL(url, service.Url);
                    string soapSslUrl = margeURL(urlSsl, service.Url);
                    // Both base addresses are always registered. An endpoint with relative address
                    // "" binds to the base address whose scheme matches its binding: http for the
                    // plain binding, https for the Transport one.
                    Uri[] baseAddresses = { new Uri(soapUrl), new Uri(soapSslUrl) };

                    SaciServiceHostType SaciServiceHostType = SaciServiceHost.GetHostType(service.Binding);
                    serviceHost = SaciServiceHost.GetServiceHost(singlentonInstance, baseAddresses, SaciServiceHostType);
                    serviceHost.AddServiceEndpoint(implementedContract, binding, "");
                    // AddBehaviors works on the endpoints present at this moment, so the mex
                    // endpoint added later gets no WebHttpBehavior.
                    SaciServiceHost.AddBehaviors(SaciServiceHostType, serviceHost);

                    stringBuilder.Append("Start WS Services at " + soapUrl);
                    if (useSsl)
                    {

                        serviceHost.AddServiceEndpoint(implementedContract, sslBinding, "");
                        stringBuilder.Append("\nStart WS Services at " + soapSslUrl);
                    }

                    ServiceMetadataBehavior smb = new ServiceMetadataBehavior(); 
                    Binding mexBinding = MetadataExchangeBindings.CreateMexHttpBinding();
                    // HTTP_GET_ENABLED is not assigned in this class and keeps its default false.
                    // Metadata is offered through the mex endpoint instead, which its http binding
                    // places at the plain base address plus "/mex".
                    smb.HttpGetEnabled = HTTP_GET_ENABLED;
                    serviceHost.Description.Behaviors.Add(smb);
                    serviceHost.AddServiceEndpoint(typeof(IMetadataExchange), mexBinding, "mex");

                    // Both branches leave IncludeExceptionDetailInFaults false, whether or not the
                    // host already carried a ServiceDebugBehavior.
                    ServiceDebugBehavior sdb = serviceHost.Description.Behaviors.Find<ServiceDebugBehavior>();
                    if (sdb == null)
                    {
                        sdb = new ServiceDebugBehavior();
                        // Fault messages do not carry exception details to the client.
                        sdb.IncludeExceptionDetailInFaults = false;
                        serviceHost.Description.Behaviors.Add(sdb);
                    }
                    else
                    {
                        sdb.IncludeExceptionDetailInFaults = false;
                    }

                    // Every opened host is kept in serviceHosts so that Stop closes all of them.
                    serviceHost.Open();
                    // A host is added only after Open succeeds, so Stop never closes a host that
                    // failed to open.
                    serviceHosts.Add(serviceHost);
                    Logger.Write(stringBuilder.ToString());
                }
                catch (Exception e)
                {
                    // Only the message is logged, and the loop goes on with the next service.
                    Logger.Write(new LogEntry(e.Message, "Exception", 1, 1, SaciLog.TraceEventType.Error, "SaciServer", null));
                } ;
            }

            // Started after every service has been tried, on its own thread, so Start returns
            // without waiting for the login. serviceLoader is passed as the thread's object
            // argument.
            Thread updateServicesTask = new Thread(WriteLoadingInfoToSaciSession);
            updateServicesTask.Start(serviceLoader);
        }

        private static void StartCustomAttributes(System.Type implementedContract){
            try{
                // GetCustomAttributes builds the attribute instances of the contract and of each
                // public method, which runs their constructors. The results are discarded.
                implementedContract.GetCustomAttributes(false);
                foreach (MethodInfo ms in implementedContract.GetMethods())
                {
                    foreach (object attr in ms.GetCustomAttributes(true)){
                    }
                }
            }catch (Exception e){
                System.Console.WriteLine("Error StartCustomAttributes:" + e.Message);
            }
        }

        public void Stop()
        {
            // Close errors are swallowed so that one failing host does not keep the rest open. The
            // list is then emptied, so a second Stop does nothing.
            foreach (ServiceHost host in serviceHosts)
            {
                try
                {
                    host.Close();
                }
                catch (Exception e) { }
            }
            serviceHosts.Clear();
        }

        public static string margeURL(string urlBase, string serviceName)
        {
            return urlBase + serviceName;
        }

        private static void LoadConfigSaciComponents(Service service)
        {
            SaciConfig.Configuration configuration = new SaciConfig.Configuration();
            try {
                // The configuration name is the service file name without extension:
                // "lib/Storage.dll" gives "Storage". Load errors are ignored.
                configuration.Load(Path.GetFileNameWithoutExtension(service.Path));
            }
            catch (Exception e) { }
        }

        public void WriteLoadingInfoToSaciSession(object serviceLoader)
        {
            try
            {
                SecurityServicesClient securityServices = new SecurityServicesClient();
                // Logs in with an internal system session named "ServiceLoader" for user "SACI",
                // and the returned session is used for both writes.
                Session session = new Session { isInternal = true };
                session.guid = "ServiceLoader";

                session.user = new User { name = "SACI" };
                session.aplication = new SaciEntities.Sessions.Aplication { type = SaciEntities.Sessions.Type.SYSTEM };
                session = securityServices.Login(session);

                SessionServicesClient sessionServices = new SessionServicesClient();

                // Stores the list as DataContract XML under "serviceLoader", then a new ObSession
                // under "worker". Any failure is only printed as a warning, and the hosts keep
                // running.
                sessionServices.SetValue(session, "serviceLoader", ((ServiceLoader)serviceLoader).Serialize());

                sessionServices.SetValueObSession(session, "worker", new ObSession());
            }
            catch (Exception e) {
                System.Console.WriteLine("Warning: WebServices:" + e.Message); 
            }
        }
    }
}
