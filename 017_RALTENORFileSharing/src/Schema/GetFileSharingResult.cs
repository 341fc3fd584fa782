/*
 * Response of GetIDByHash, which wraps one FileSharing record in a single data member.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class GetFileSharingResult
    {
        [DataMember]
        public FileSharing FileSharing
        { get; set; }
    }
}
