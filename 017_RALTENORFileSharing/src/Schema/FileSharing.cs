/*
 * Stored record of a shared document, holding its GUID, URI, upload date and hash, which
 * GetIDByHash returns wrapped in GetFileSharingResult.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class FileSharing
    {
        [DataMember]
        public Guid DocumentID
        { get; set; }

        [DataMember]
        public string URI
        { get; set; }

        [DataMember]
        public DateTime UploadDate
        { get; set; }

        [DataMember]
        public string Hash
        { get; set; }
    }
}
