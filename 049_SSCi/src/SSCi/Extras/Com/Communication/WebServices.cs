/*
 * Publishes each service listed in ServiceLoader.xml as a WCF host under one base URL. For each
 * entry, Start resolves the types through Services and builds both bindings. It then creates the
 * host and adds the endpoint, behaviors, metadata and debug settings before opening it. A failing
 * entry is logged and skipped. Each created host is kept in serviceHosts so Stop can close them
 * all.
 */
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Dalriren.Com.Communication;
using SaciEntities.Saci;

namespace SSCi.Extras.Com.Communication
{
    class WebServices
    {
        private ServiceHost serviceHost;
        private List<ServiceHost> serviceHosts = new List<ServiceHost>();
        private string url;
        /// <summary>
        /// Always true here, so metadata is served over HTTP GET or HTTPS GET depending on useSsl.
        /// </summary>
        private bool HTTP_GET_ENABLED = true;

        public WebServices(string url)
        {
            this.url = url;
        }

        public void Start( bool useSsl = false )
        {
            System.ServiceModel.Channels.Binding binding = null;
            System.ServiceModel.Channels.Binding sslBinding = null;

            // Only the work for each entry is inside the try. An exception from reading the
            // config, or a null result, leaves Start and reaches the caller.
            foreach (Service item in ServiceLoaderDAO.GetServiceLoaderConfig().Services)
            {
                try
                {
                    Services services = new Services();
                    binding = DalrirenHttpBinding.GetHttpBinding(DalrirenHttpBinding.GetBindingType( item.Binding ));
                    // Both bindings are built for every entry, but only the one that useSsl
                    // selects is used.
                    sslBinding = DalrirenHttpBinding.GetHttpBinding(DalrirenHttpBinding.GetSslBindingType(item.Binding));
                    
                    Type singlentonInstance;
                    Type implementedContract;
                    services.GetServiceEndPoint(out singlentonInstance, out implementedContract, item);
                    string serviceUrl = margeURL(url, item.Url);
                    Uri[] baseAdresses = { new Uri(serviceUrl) };

                    System.ServiceModel.Channels.Binding metadataExchangeBinding;

                    //Prepare Host with base address
                    var bindingType = DalrirenServiceHost.GetHostType(item.Binding);
                    // Each iteration overwrites this field; every host is also kept in the list
                    // closed by Stop.
                    serviceHost = DalrirenServiceHost.GetServiceHost(singlentonInstance, baseAdresses, bindingType);
                    // The host is added before its endpoints and before Open, so Stop still closes
                    // a host whose setup later throws.
                    serviceHosts.Add(serviceHost);
                    if (useSsl)
                    {
                        serviceHost.AddServiceEndpoint(implementedContract, sslBinding, "");
                        metadataExchangeBinding = MetadataExchangeBindings.CreateMexHttpsBinding();
                    }
                    else
                    {
                        serviceHost.AddServiceEndpoint(implementedContract, binding, "");
                        metadataExchangeBinding = MetadataExchangeBindings.CreateMexHttpBinding();
                    }
                    
                    // This runs after the service endpoint is added and before the mex endpoint,
                    // so only the service endpoint gets WebHttpBehavior.
                    DalrirenServiceHost.AddBehaviors(bindingType, serviceHost);
                    Logger.LogInfo("Start WS Services at " + serviceUrl);

                    // Mono's WebServiceHost puts its WebHttpBehavior on every endpoint, which refuses
                    // the SOAP mex one, and Mono's HTTP GET metadata leaves a transaction scope open on
                    // the opening thread (which the database work after it would join): there the REST
                    // hosts go without metadata.
                    if (bindingType != SaciServiceHostType.WebHost || Type.GetType("Mono.Runtime") == null)
                    {
                        //Grab MetaData
                        ServiceMetadataBehavior metadataBehavior = new ServiceMetadataBehavior();
                        metadataBehavior.HttpGetEnabled = HTTP_GET_ENABLED && !useSsl;
                        metadataBehavior.HttpsGetEnabled = HTTP_GET_ENABLED && useSsl;
                        serviceHost.Description.Behaviors.Add(metadataBehavior);

                        // The mex endpoint sits at the relative address mex under the service URL
                        // and uses the HTTP or HTTPS mex binding chosen above.
                        serviceHost.AddServiceEndpoint(typeof(IMetadataExchange), metadataExchangeBinding, "mex");
                    }

                    //Grab Debug Info
                    ServiceDebugBehavior debugBehavior = serviceHost.Description.Behaviors.Find<ServiceDebugBehavior>();
                    if (debugBehavior == null)
                    {
                        debugBehavior = new ServiceDebugBehavior();
                        debugBehavior.IncludeExceptionDetailInFaults = false;
                        serviceHost.Description.Behaviors.Add(debugBehavior);
                    }
                    else
                    {
                        // Exception details stay out of faults whether or not a debug behavior was
                        // already present.
                        debugBehavior.IncludeExceptionDetailInFaults = false;
                    }
                    // Open comes last because a host's description can no longer change once the
                    // host is open.
                    serviceHost.Open();
                }
                catch (Exception ex)
                {
                    Logger.LogFatal(GetType().Name, "Error en la publicación de los servicios", ex);
                }
            }
        }

        public void Stop()
        {
            foreach (ServiceHost host in serviceHosts)
            {
                try
                {
                    host.Close();
                }
                catch (Exception ex)
                {
                    Logger.LogWarn(GetType().Name, "Error al detener los servicios", ex);
                }
            }
            // Clearing the list stops a later Stop from closing the same hosts again.
            serviceHosts.Clear();
        }

        public static string margeURL(string urlBase, string serviceName)
        {
            // No separator is inserted, so either the base must end with / or the entry Url must
            // start with one.
            return urlBase + serviceName;
        }
    }    
}
