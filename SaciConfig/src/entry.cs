using System;
using System.Runtime.Serialization;

[assembly: ContractNamespace("http://schemas.datacontract.org/2004/07/DalrirenConfig", ClrNamespace = "SaciConfig")]

namespace SaciConfig
{
    /// <summary>
    /// One &lt;add key="" value="" description="" lockAttributes="" lockItem=""/&gt; of a section.
    /// Sent by its fields (descriptionField, keyField, ...), as the client's entry reads it.
    /// </summary>
    [Serializable]
    public class entry
    {
        private string descriptionField;
        private string keyField;
        private bool lockAttributesField;
        private bool lockItemField;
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

        public string value
        {
            get { return valueField; }
            set { valueField = value; }
        }
    }
}
