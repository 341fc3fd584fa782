using System.Runtime.Serialization;

namespace SaciEntities.Sessions.Etc
{
    /// <summary>
    /// The company selected in a session: its storage guid, RFC and time zone.
    /// </summary>
    [DataContract]
    public class ControlTagSaci
    {
        [DataMember]
        public string GuidDSL { get; set; }

        [DataMember]
        public string Rfc { get; set; }

        [DataMember]
        public TimeZone timeZone { get; set; }
    }
}
