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
        /// Stream members are serialized by DataContractSerializer, unlike bare Stream operation
        /// parameters.
        /// </summary>
        [DataMember]
        public Stream Document
        { get; set; }
    }
}
