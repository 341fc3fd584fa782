using System;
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
    }
}
