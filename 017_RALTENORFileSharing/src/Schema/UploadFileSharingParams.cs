/*
 * Upload metadata held as four strings, Hash, VersionCrypto, MarkEncryption and TokenValidation,
 * none of them required by the serializer, because no DataMember sets IsRequired.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class UploadFileSharingParams
    {
        [DataMember]
        public string Hash
        { get; set; }

        [DataMember]
        public string VersionCrypto
        { get; set; }

        [DataMember]
        public string MarkEncryption
        { get; set; }

        [DataMember]
        public string TokenValidation
        { get; set; }
    }
}
