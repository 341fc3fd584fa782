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
        /// The document's bytes: DataContractSerializer cannot serialize a Stream data member.
        /// </summary>
        [DataMember]
        public byte[] Document
        { get; set; }

        [DataMember]
        public Guid DocumentID
        { get; set; }
    }
}
