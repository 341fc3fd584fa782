/*
 * Data-contract tag holding an index name, a tag type, text and a guid. The index and guid setters
 * store lower-case copies, and null passes through unchanged.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace StorageBaseEntities
{
    [DataContract]
    [XmlSerializerFormat(Style = OperationFormatStyle.Rpc)]
    public class IndexTag
    {
        /// <summary>
        /// The DataMember is on the backing field, so the serializer reads and writes _index
        /// directly and bypasses the lower-casing setter.
        /// </summary>
        [DataMember(Name="index")]
        private string _index;
        public string index
        {
            get { return _index; }
            set { if (value != null)
            {
                _index = value.ToLower();
            }
            else
            {
            _index = null;
            }
            } }

        [DataMember(Name="type")]
        public TagType type { get; set; }

        [DataMember(Name="text")]
        public string text { get; set; }
        
        private string _guid;
        /// <summary>
        /// Here the DataMember is on the property, so deserialized values pass through the
        /// lower-casing setter.
        /// </summary>
        [DataMember(Name="guid")]
        public string guid {
            get {
                return _guid;
            }
            set { 
                _guid = value != null ? value.ToLower() : null;
            }
        }
    }
}
