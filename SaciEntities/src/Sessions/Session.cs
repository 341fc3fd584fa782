using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SaciEntities.Sessions
{
    /// <summary>
    /// A session of the SACi server, known by its guid; the security service fills it at login.
    /// </summary>
    [DataContract]
    public class Session
    {
        [DataMember]
        public string guid { get; set; }

        [DataMember]
        public User user { get; set; }

        [DataMember]
        public Aplication aplication { get; set; }

        /// <summary>Last time the session was set or read.</summary>
        [DataMember]
        public DateTime timeStamp { get; set; }

        /// <summary>A session the server opens for itself.</summary>
        [DataMember]
        public bool isInternal { get; set; }

        /// <summary>Values the server keeps with the session (objects such as a component instance); not sent.</summary>
        private Dictionary<string, object> values;

        /// <summary>The value kept under the name, or null.</summary>
        public object GetValue(string name)
        {
            object value = null;
            values?.TryGetValue(name, out value);
            return value;
        }

        public void SetValue(string name, object value)
        {
            (values = values ?? new Dictionary<string, object>())[name] = value;
        }
    }
}
