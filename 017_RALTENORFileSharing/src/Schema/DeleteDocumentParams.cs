/*
 * Request for DeleteFileSharing, which names the document to remove only by its GUID.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class DeleteDocumentParams
    {
        [DataMember]
        public Guid DocumentID
        { get; set; }
    }
}
