/*
 * Describes one hosted service as seven string properties. Each is exposed to the
 * DataContractSerializer through a DataMember whose Name equals the property name; the private
 * fields carry no attribute and are never sent themselves. Every value is null until it is set.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SaciEntities.Saci
{
    [DataContract]
    [XmlSerializerFormat(Style = OperationFormatStyle.Rpc)]
    public class Service
    {
        private string path;
        private string name;
        private string url;
        private string singlentonInstance;
        private string implementedContract;
        private string version;
        private string binding;

        /// <summary>
        /// Because each Name is set explicitly, renaming a property leaves its wire name unchanged,
        /// while changing a Name breaks any client that expects the old one.
        /// </summary>
        [DataMember(Name = "ImplementedContract")]
        public string ImplementedContract
        {
            get { return implementedContract; }
            set { implementedContract = value; }
        }

        [DataMember(Name = "SinglentonInstance")]
        public string SinglentonInstance
        {
            get { return singlentonInstance; }
            set { singlentonInstance = value; }
        }

        [DataMember(Name = "Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember(Name = "Url")]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        [DataMember(Name = "Path")]
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        [DataMember(Name = "Version")]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        [DataMember(Name = "Binding")]
        public string Binding
        {
            get { return binding; }
            set { binding = value; }
        }
    }
}
