/*
 * Chooses and prepares the WCF host for a service entry. GetHostType maps the entry's Binding text
 * to SOAP or Web hosting, and GetServiceHost creates a ServiceHost or a WebServiceHost to match.
 * AddBehaviors then adds a help-enabled WebHttpBehavior to each endpoint already on a Web host, so
 * it must run after the service endpoint is added.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using Dalriren.Com.Communication;

namespace SSCi.Extras.Com.Communication
{
    class DalrirenServiceHost
    {
        public static ServiceHost GetServiceHost(Type implementedType, Uri[] baseAddresses, SaciServiceHostType type)
        {
            ServiceHost serviceHost = null;
            // Any other host type returns null.
            switch (type)
            {
                case SaciServiceHostType.SOAPHost:
                    serviceHost = new ServiceHost(implementedType, baseAddresses);
                    break;
                case SaciServiceHostType.WebHost:
                    serviceHost = new WebServiceHost(implementedType, baseAddresses);
                    break;
            }
            return serviceHost;
        }

        public static void AddBehaviors(SaciServiceHostType type, ServiceHost host)
        {
            switch (type)
            {
                case SaciServiceHostType.WebHost:
                    // Only endpoints present at this call get the behavior; WebServices adds the
                    // mex endpoint later.
                    foreach (var endpoint in host.Description.Endpoints)
                    {
                        WebHttpBehavior behavior = new WebHttpBehavior();
                        behavior.HelpEnabled = true;
                        endpoint.Behaviors.Add(behavior);
                    }
                    break;
            }
        }

        public static SaciServiceHostType GetHostType(string type)
        {
            if (String.IsNullOrEmpty(type))
            {
                // Missing text means a SOAP host, matching the Basic binding default.
                return SaciServiceHostType.SOAPHost;
            }
            Binders tipo = type.ToEnum<Binders>();
            SaciServiceHostType hostType = SaciServiceHostType.SOAPHost;
            switch (tipo)
            {
                case Binders.BasicHttp:
                    hostType = SaciServiceHostType.SOAPHost;
                    break;
                case Binders.WebHttp:
                    hostType = SaciServiceHostType.WebHost;
                    break;
                // Binders.Empty and any other parsed value also give a SOAP host.
                default:
                    break;
            }
            return hostType;
        }
    }
}
