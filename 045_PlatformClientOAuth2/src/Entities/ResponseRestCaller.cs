/*
 * Outcome of one REST call: the status code as a decimal string, a success flag, the body as text
 * or as a stream, and any transport error. If the call threw, HttpStatusCode stays null.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace PlatformClientOAuth2.Entities
{
    [DataContract]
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
