using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;


namespace Dalriren.Com.Communication
{
    /// <summary>
    /// Maps the configured binding name to a WCF host type.
    /// </summary>
    class SaciServiceHost
    {

        /// <summary>
        /// Create a default Service Host
        /// </summary>
        /// <param name="implementedType">Service implementation type</param>
        /// <param name="baseAddresses">Base addresses</param>
        /// <param name="type">ServiceHost type</param>
        /// <returns>Service host</returns>
        public static ServiceHost GetServiceHost(Type implementedType, Uri[] baseAddresses, SaciServiceHostType type) 
        {
            ServiceHost value = null;
            // Empty yields null; the caller then fails with an exception on AddServiceEndpoint.
            switch (type)
            {
                case SaciServiceHostType.SOAPHost:
                    value = new ServiceHost(implementedType, baseAddresses);
                    break;
                case SaciServiceHostType.WebHost:
                    // REST services: the web programming model applies through the WebHttpBehavior
                    // that AddBehaviors puts on each endpoint. A plain ServiceHost, since Mono's
                    // WebServiceHost adds a default endpoint for every base address that has none
                    // (here the SSL one) and refuses that for a service with the mex contract too.
                    value = new ServiceHost(implementedType, baseAddresses);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Add configure behaviors to the ServiceHost.
        /// </summary>
        /// <param name="host">Service host</param>
        public static void AddBehaviors(SaciServiceHostType type, ServiceHost host)
        {
            // On these bindings, which have no sessions, .NET makes a new instance of a service that names no
            // instancing (PerSession) for each call; Mono keeps one for every call, and with it the fields an
            // earlier call set (007's storageName, the store of another company). Each call gets its own here too.
            ServiceBehaviorAttribute service = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            if (service.InstanceContextMode == InstanceContextMode.PerSession)
            {
                service.InstanceContextMode = InstanceContextMode.PerCall;
            }
            switch (type)
            {
                case SaciServiceHostType.SOAPHost:
                    // .NET serializes the operations of a contract marked [XmlSerializerFormat] (the digital
                    // storage's, Rpc) with the XmlSerializer unless they carry a format of their own; Mono reads the
                    // attribute from the operations only, so it is applied to the others here.
                    foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                    {
                        XmlSerializerFormatAttribute format = (XmlSerializerFormatAttribute)Attribute.GetCustomAttribute(endpoint.Contract.ContractType, typeof(XmlSerializerFormatAttribute));
                        foreach (OperationDescription operation in endpoint.Contract.Operations)
                        {
                            if (format != null && operation.SyncMethod != null && !operation.SyncMethod.IsDefined(typeof(XmlSerializerFormatAttribute), false))
                            {
                                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                                operation.Behaviors.Add(new XmlSerializerOperationBehavior(operation, format));
                            }
                        }
                    }
                    // Faults carry no exception details; a SOAP client still gets the message of the exception.
                    host.Description.Behaviors.Add(new SaciErrorHandler());
                    break;
                case SaciServiceHostType.WebHost:
                    // Only endpoints already added are covered, so this must run after
                    // AddServiceEndpoint.
                    foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                    {
                        // HelpEnabled publishes a help page listing the operations.
                        endpoint.Behaviors.Add(new WebHttpBehavior() { HelpEnabled = true });
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the ServiceHost type by parameter.
        /// </summary>
        /// <param name="type">Binding name</param>
        /// <returns>ServiceHost type</returns>
        public static SaciServiceHostType GetHostType(string type) 
        {
            // BasicHttp maps to SOAP and WebHttp to a web host; anything else gives Empty.
            if(string.IsNullOrEmpty(type)) 
                return SaciServiceHostType.Empty;
            Binders binding = type.ToEnum<Binders>();
            SaciServiceHostType result = SaciServiceHostType.Empty;
            switch(binding)
            {
                case Binders.BasicHttp:
                    result = SaciServiceHostType.SOAPHost;
                    break;
                case Binders.WebHttp:
                    result = SaciServiceHostType.WebHost;
                    break;

            }
            return result;
        }

    }
}
