using System.Runtime.Serialization;

namespace SaciEntities.Sessions.Etc
{
    /// <summary>
    /// Time zone of a company: its offset in hours from UTC.
    /// </summary>
    [DataContract]
    public class TimeZone
    {
        [DataMember]
        public int offset { get; set; }
    }
}
