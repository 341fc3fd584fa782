/*
 * Serializable data contract that carries the outcome of a REST call: the status code as text, a
 * success flag, the body as both a string and a stream, and any captured exception or error
 * message.
 */
using System;


using System.Runtime.Serialization;
using System.IO;


namespace SyncCommon

{
    [DataContract()] //serializable object
    public class ResponseRestCaller
    {
        [DataMember]
        public string HttpStatusCode { get; set; }
        [DataMember]
        public bool IsSuccessful { get; set; }
        [DataMember]
        public string Content { get; set; }
        [DataMember]
        public Stream RawContent { get; set; }
        [DataMember]
        public Exception ErrorException { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }

    }
}
