/*
 * Data contract pairing a queue identifier string with an integer progress value, both serialized.
 */
using System;
using System.Runtime.Serialization;

namespace HttpDefault.App_Code
{
    [DataContract]
    public class ProgressResult
    {
        [DataMember]
        public string GuidQueue { get; set; }
        [DataMember]
        public int Progress { get; set; }
    }
}
