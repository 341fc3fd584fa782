using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DSLCommon
{
    /// <summary>
    /// The metadata file that the digital storage keeps beside each document: the document itself
    /// (Document, a serialized DSLCommon.Document), its type, hash and status, its references to
    /// other documents and the applications' data (MetadataApp).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = Metadata.XmlNamespace)]
    [XmlRoot(Namespace = Metadata.XmlNamespace, IsNullable = false)]
    public class Metadata
    {
        public const string XmlNamespace = "http://www.britevex.com";

        [XmlAttribute] public string GuidDocument { get; set; }
        [XmlAttribute] public MetadataType Type { get; set; }
        [XmlAttribute] public DateTime TimeStamp { get; set; }
        [XmlAttribute] public string Hash { get; set; }
        /// <summary>Whether the document is locked for changes.</summary>
        [XmlAttribute] public MetadataStatus Status { get; set; }
        /// <summary>Where the document's file is kept (the SQL storage's Document.InsUpd).</summary>
        [XmlAttribute] public string Path { get; set; }
        public XmlElement Document { get; set; }

        [XmlArrayItem("DocumentRef", IsNullable = false)]
        public MetadataDocumentRef[] Reference { get; set; }

        public MetadataMetadataApp MetadataApp { get; set; }

        public Metadata()
        {
            GuidDocument = string.Empty;
            Hash = string.Empty;
            TimeStamp = DateTime.Now;
        }
    }

    /// <summary>The applications' data of a document: one element per MetadataAppType.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Metadata.XmlNamespace)]
    public class MetadataMetadataApp
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    /// <summary>A reference from a document to another one.</summary>
    [Serializable]
    [XmlType(Namespace = Metadata.XmlNamespace)]
    public class MetadataDocumentRef
    {
        public string Guid { get; set; }
        public string Comment { get; set; }
        public MetadataDocumentRefAggregationType AggregationType { get; set; }
        public MetadataDocumentRefApplicationType ApplicationType { get; set; }
    }

    /// <summary>A reference to set on a document, as the services hand it over.</summary>
    [Serializable]
    [XmlType(Namespace = Metadata.XmlNamespace)]
    public class MetadataDocumentRefs
    {
        /// <summary>The document that gets the reference (or the value of the term that finds it).</summary>
        public string Guid { get; set; }

        public MetadataDocumentRef Reference { get; set; }
    }

    /// <summary>A stored document: its body (XML) and how it is kept.</summary>
    [Serializable]
    [XmlType(Namespace = Metadata.XmlNamespace)]
    [XmlRoot(Namespace = Metadata.XmlNamespace, IsNullable = false)]
    public class Document : DSLCommon.Interface.IDocumentBase
    {
        public XmlElement Body { get; set; }
        public bool Compressed { get; set; }
        public DocumentType Type { get; set; }
    }

    /// <summary>One field of a document's metadata, by name.</summary>
    [Serializable]
    public class MetadataField
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }

    /// <summary>An application's data of one document, as SetMetadataApps receives it.</summary>
    [Serializable]
    public class MetadataAppObj
    {
        public string GuidDocument { get; set; }
        public MetadataAppData DataApp { get; set; }
    }

    /// <summary>The kind of an application's data and its text.</summary>
    [Serializable]
    public class MetadataAppData
    {
        public MetadataAppType AppType { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// An application's data of a document. Value is what is kept in Metadata.MetadataApp, as
    /// TypeValue serializes it: the data's own class for the applications that have one, else an
    /// element named after AppType holding the text (ValueProperty reads and writes the text); the
    /// kinds 007's GetMetadataApp answers are named as the index names them (IndexNames).
    /// </summary>
    public class MetadataAppParam
    {
        /// <summary>
        /// The index's names (043's IndexDataConstants) of the data the details window saves, by the kind 007's
        /// GetMetadataApp reads each for. An element of one of these names, read back (as the MetadataAppType member of its name, which has
        /// no alias), is that kind, so saving the kind again replaces it and removing the kind removes it.
        /// </summary>
        private static readonly Dictionary<MetadataAppType, string> IndexNames = new Dictionary<MetadataAppType, string>
        {
            { MetadataAppType.Reference, "referencia" }, { MetadataAppType.Comentario, "observaciones" },
            { MetadataAppType.UsuarioResponsable, "usuarioresponsable" }, { MetadataAppType.Deuda, "appNoPaymentStatus" },
            { MetadataAppType.Proceso, "proceso" }
        };

        private MetadataAppType appType;

        public MetadataAppType AppType
        {
            get { return appType; }
            set
            {
                appType = value;
                foreach (KeyValuePair<MetadataAppType, string> name in IndexNames)
                {
                    if (name.Value == value.ToString()) appType = name.Key;
                }
            }
        }

        public object Value { get; set; }

        public object ValueProperty
        {
            get
            {
                XmlElement element = Value as XmlElement;
                return element != null ? element.InnerText : Value;
            }
            set
            {
                if (TypeValue == typeof(XmlElement) && !(value is XmlElement))
                {
                    XmlDocument owner = new XmlDocument();
                    XmlElement element = owner.CreateElement(IndexNames.ContainsKey(AppType) ? IndexNames[AppType] : AppType.ToString());
                    element.InnerText = Convert.ToString(value);
                    Value = element;
                }
                else
                {
                    Value = value;
                }
            }
        }

        /// <summary>The class that the application's data is serialized as.</summary>
        public Type TypeValue
        {
            get
            {
                switch (AppType)
                {
                    case MetadataAppType.AdditionalNominas: return typeof(AdditionalNominas);
                    case MetadataAppType.AdditionalAccounting: return typeof(AdditionalAccounting);
                    case MetadataAppType.AdditionalRetenciones: return typeof(AdditionalRetenciones);
                    case MetadataAppType.AdditionalDoctoDigital: return typeof(AdditionalDoctoDigital);
                    default: return typeof(XmlElement);
                }
            }
        }
    }
}
