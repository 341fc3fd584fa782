using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SaciEntities.Saci
{
    /// <summary>
    /// Root of ServiceLoader.xml: the services the SACi server hosts.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ServiceLoader
    {
        private List<Service> services;

        [DataMember(Name = "Services")]
        public List<Service> Services
        {
            get { return services; }
            set { services = value; }
        }
    }
}
