/*
 * Request contract holding a single document GUID, serialized under WCF data contract rules.
 */
using System;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class GetIsParams
    {
        [DataMember]
        public Guid DocumentID
        { get; set; }
    }

    
}
