/*
 * Reply to UploadFileSharing, which pairs a ResultType outcome with the document's GUID and an
 * ErrorContent holding an error code and message.
 */
using System;
using System.Runtime.Serialization;


namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class UploadFileSharingResult
    {
        [DataMember]
        public ResultType ResultType
        { get; set; }

        [DataMember]
        public Guid DocumentID
        { get; set; }

        [DataMember]
        public ErrorContent ErrorContent
        { get; set; }
    }    
}
