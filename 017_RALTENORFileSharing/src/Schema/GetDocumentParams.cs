/*
 * Request for GetDocument, which sends the document's GUID together with RFC and SerialNumber
 * strings supplied by the caller.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class GetDocumentParams
    {
        [DataMember]
        public Guid DocumentID
        { get; set; }

        [DataMember]
        public string RFC
        { get; set; }

        [DataMember]
        public string SerialNumber
        { get; set; }
    }
}
