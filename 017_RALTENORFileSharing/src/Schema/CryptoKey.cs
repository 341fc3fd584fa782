/*
 * Data contract carrying a key's numeric ID, a description and an expiration date, serializable
 * both by WCF and by binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class CryptoKey
    {
        [DataMember]
        public int CryptoKeyID
        { get; set; }

        [DataMember]
        public string Description
        { get; set; }

        [DataMember]
        public DateTime ExpirationDate
        { get; set; }
    }
}
