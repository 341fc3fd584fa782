using System;
using System.IO;
using System.Runtime.Serialization;

namespace RALTENOR.FileSharing.Schema
{
    [DataContract]
    [Serializable]
    public class GetDocumentResult
    {
        /// <summary>
        /// The document's bytes: DataContractSerializer cannot serialize a Stream data member.
        /// </summary>
        [DataMember]
        public byte[] Document
        { get; set; }
    }
}
