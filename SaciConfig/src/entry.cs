/*
 * Carries one configuration entry over WCF under the contract name "entry" in the namespace given.
 * The DataMember attributes sit on the private fields, so the element names on the wire are
 * descriptionField, keyField and the other field names. The public properties only read and write
 * those fields.
 */
using System.Runtime.Serialization;

namespace SaciConfig
{
    /// <summary>
    /// One &lt;add key="" value="" description="" lockAttributes="" lockItem=""/&gt; of a section.
    /// Sent by its fields (descriptionField, keyField, ...), as the client's entry reads it.
    /// </summary>
    [DataContract(Name = "entry", Namespace = "http://schemas.datacontract.org/2004/07/DalrirenConfig")]
    public class entry
    {
        /// <summary>
        /// All five fields are marked IsRequired, so a message missing any of them fails to
        /// deserialize, and the two bool flags are always written.
        /// </summary>
        [DataMember(IsRequired = true)]
        private string descriptionField;
        [DataMember(IsRequired = true)]
        private string keyField;
        [DataMember(IsRequired = true)]
        private bool lockAttributesField;
        [DataMember(IsRequired = true)]
        private bool lockItemField;
        [DataMember(IsRequired = true)]
        private string valueField;

        public string description
        {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        public string key
        {
            get { return keyField; }
            set { keyField = value; }
        }

        public bool lockAttributes
        {
            get { return lockAttributesField; }
            set { lockAttributesField = value; }
        }

        public bool lockItem
        {
            get { return lockItemField; }
            set { lockItemField = value; }
        }

        /// <summary>
        /// Inside this setter, value is the implicit setter parameter, not the property, so the
        /// assignment stores the incoming string.
        /// </summary>
        public string value
        {
            get { return valueField; }
            set { valueField = value; }
        }
    }
}
