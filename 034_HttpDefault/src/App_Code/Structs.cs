/*
 * Defines two data contracts whose properties are all members: AjaxResult pairs an error string
 * with a result of any type held as object, and Company carries a name, a path and three
 * identifier strings.
 */
using System.Runtime.Serialization;
namespace HttpDefault.App_Code
{
    [DataContract]
    public class AjaxResult
    {
        [DataMember]
        public string ObError { get; set; }
        [DataMember]
        public object Result { get; set; }
    }

    [DataContract]
    public class Company
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Path { get; set; }
        [DataMember]
        public string GuidDSL { get; set; }
        [DataMember]
        public string RFC { get; set; }
        [DataMember]
        public string RalvoTorID { get; set; }
    }

    
}
