using System.Runtime.Serialization;

namespace SaciEntities.Sessions
{
    /// <summary>
    /// The application that opens a session.
    /// </summary>
    [DataContract]
    public class Aplication
    {
        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string version { get; set; }

        [DataMember]
        public Type type { get; set; }
    }
}
