/*
 * Data contract for a company: name, path, backup path, ID, RFC and GuidDSL, all six marked
 * DataMember so each is serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace  Ralvotor.Entities
{
    [DataContract]
    public class Company
    {
        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public String Path { get; set; }
        [DataMember]
        public String BackupPath { get; set; }
        [DataMember]
        public String ID { get; set; }
        [DataMember]
        public String RFC { get; set; }
        [DataMember]
        public String GuidDSL { get; set; }
    }

}
