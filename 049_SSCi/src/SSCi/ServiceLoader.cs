using System;
using System.Collections.Generic;

namespace SSCi
{
    /// <summary>
    /// Root object deserialized from ServiceLoader.xml; Services stays null if the file has no
    /// list.
    /// </summary>
    [Serializable]
    public class ServiceLoader
    {
        private List<Service> services;

        public List<Service> Services
        {
            get { return services; }
            set { services = value; }
        }
    }
}
