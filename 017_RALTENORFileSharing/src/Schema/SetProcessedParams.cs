using System;
using System.Runtime.Serialization;
using System.IO;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class SetProcessedParams
    {
        /// <summary>
        /// This Stream sits inside a DataContract, not as the sole operation parameter.
        /// </summary>
        [DataMember]
        public Stream Document
        { get; set; }

        [DataMember]
        public Guid DocumentID
        { get; set; }
    }
}
