/*
 * Request for GetIDByHash, holding the hash string that the lookup searches by.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class GetHashParams
    {
        [DataMember]
        public string Hash
        { get; set; }
    }
}
