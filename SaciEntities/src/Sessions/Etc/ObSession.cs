using System.Runtime.Serialization;

namespace SaciEntities.Sessions.Etc
{
    /// <summary>
    /// What a web or service session keeps in the session service: its user and the company it works on.
    /// </summary>
    [DataContract]
    public class ObSession
    {
        [DataMember]
        public string Guid { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string CompanyGuid { get; set; }

        [DataMember]
        public string CompanyPath { get; set; }

        [DataMember]
        public ControlTagSaci ControlTagSaci { get; set; }
    }
}
