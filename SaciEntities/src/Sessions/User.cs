/*
 * Holds a session user's name and password as the two data members sent with a Session.
 */
using System.Runtime.Serialization;

namespace SaciEntities.Sessions
{
    [DataContract]
    public class User
    {
        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string password { get; set; }
    }
}
