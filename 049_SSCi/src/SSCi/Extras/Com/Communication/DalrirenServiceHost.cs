using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using Dalriren.Com.Enumeradores;

namespace SSCi.Extras.Com.Communication
{
    class DalrirenServiceHost
    {
        /// <summary>
        /// Returns null for unhandled host types; WebHttp uses WebServiceHost, which adds a default
        /// web endpoint only when none is configured.
        /// </summary>
        public static ServiceHost GetServiceHost(Type implementedType, Uri[] baseAddresses, DalrirenServiceHostType type)
        {
            ServiceHost serviceHost = null;
            switch (type)
            {
                case DalrirenServiceHostType.Basic:
                    serviceHost = new ServiceHost(implementedType, baseAddresses);
                    break;
                case DalrirenServiceHostType.WebHttp:
                    serviceHost = new WebServiceHost(implementedType, baseAddresses);
                    break;
            }
            return serviceHost;
        }

        /// <summary>
        /// Must run after endpoints are added, since it only touches endpoints already in the
        /// description.
        /// </summary>
        public static void AddBehaviors(DalrirenServiceHostType type, ServiceHost host)
        {
            switch (type)
            {
                case DalrirenServiceHostType.WebHttp:
                    foreach (var endpoint in host.Description.Endpoints)
                    {
                        WebHttpBehavior behavior = new WebHttpBehavior();
                        behavior.HelpEnabled = true;
                        endpoint.Behaviors.Add(behavior);
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirrors GetBindingType, so a Web binding is always paired with a WebServiceHost.
        /// </summary>
        public static DalrirenServiceHostType GetHostType(string type)
        {
            if (String.IsNullOrEmpty(type))
            {
                return DalrirenServiceHostType.Basic;
            }
            Binders tipo = type.ToEnum<Binders>();
            DalrirenServiceHostType hostType = DalrirenServiceHostType.Basic;
            switch (tipo)
            {
                case Binders.Basic:
                    hostType = DalrirenServiceHostType.Basic;
                    break;
                case Binders.Web:
                    hostType = DalrirenServiceHostType.WebHttp;
                    break;
                default:
                    break;
            }
            return hostType;
        }
    }
}
