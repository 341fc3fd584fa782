/*
 * Root object deserialized from ServiceLoader.xml. XmlSerializer ignores the DataContract
 * attributes and maps the public Services property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SaciEntities.Saci
{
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
