/*
 * Creates the document class that matches a stored document's MetadataType. CreateDocument reads
 * the stored Metadata through DocumentMetaData and records its type. It looks the type up in the
 * map built by the constructor and instantiates the class through Activator with (guidDSL,
 * guidDocument, timeZone). The new object then receives the metadata through SetDocument, and
 * types without an entry yield an EmptyDocument.
 */
using System;
using System.Collections.Generic;
using SaciEntities.Sessions.Etc;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace StorageBaseEntities
{
    using DSLCommon;

    public class DocumentFactory
    {
        /// <summary>
        /// Each MetadataType is added once, since a repeated key would make Add throw in the
        /// constructor. Every mapped class needs a public constructor taking (string, Guid,
        /// TimeZone); otherwise Activator throws MissingMethodException.
        /// </summary>
        private Dictionary<MetadataType, Type> _documents;
        private MetadataType _type;

        public DocumentFactory()
        {
            this._documents = new Dictionary<MetadataType, Type>();
            this._documents.Add(MetadataType.Acuse, typeof(DocumentAcuse));
            this._documents.Add(MetadataType.Certificate, typeof(DocumentCertificate));
            this._documents.Add(MetadataType.CFD, typeof(DocumentCFD));
            this._documents.Add(MetadataType.CFDI, typeof(DocumentCFDI));
            this._documents.Add(MetadataType.Metadata, typeof(DocumentMetaData));
            this._documents.Add(MetadataType.CatalogoCuentas, typeof(DocumentAccountingCatalog));
            this._documents.Add(MetadataType.Balanza, typeof(DocumentBriefAccounting));
            this._documents.Add(MetadataType.Polizas, typeof(DocumentAccounting));
            this._documents.Add(MetadataType.Retenciones, typeof(DocumentRetenciones));
            // AuxiliarFolios maps to DocumentAuxiliarFolios, and
            // AuxiliarCtas maps to DocumentAuxiliarCtas.
            this._documents.Add(MetadataType.AuxiliarFolios, typeof(DocumentAuxiliarFolios));
            this._documents.Add(MetadataType.AuxiliarCtas, typeof(DocumentAuxiliarCtas));
            this._documents.Add(MetadataType.DoctoDigital_1_0, typeof(DocumentDoctoDigital_1_0));
            this._documents.Add(MetadataType.AcuseDPIVA, typeof(DocumentAcuseDPIVA));
            this._documents.Add(MetadataType.AuxiliarCtas13, typeof(DocumentAuxiliarCtas_1_3));
            this._documents.Add(MetadataType.AuxiliarFolios13, typeof(DocumentAuxiliarFolios_1_3));
            this._documents.Add(MetadataType.CatalogoCuentas13, typeof(DocumentAccountingCatalog_1_3));
            this._documents.Add(MetadataType.Balanza13, typeof(DocumentBriefAccounting_1_3));
            this._documents.Add(MetadataType.Polizas13, typeof(DocumentAccounting_1_3));
        }

        /// <summary>
        /// Holds the type read by the last CreateDocument call, or the enum default before any
        /// call.
        /// </summary>
        public MetadataType GetType
        {
            get { return _type; }
        }

        public IDocument CreateDocument(string guidDSL, Guid guidDocument, TimeZone timeZone)
        {
            IDocument doc = new EmptyDocument();
            DocumentMetaData metaData = new DocumentMetaData(guidDocument, guidDSL);
            Metadata document = metaData.GetMetadata();

            _type = document.Type;

            // An unmapped type yields EmptyDocument, which still receives SetDocument. If a mapped
            // class does not implement IDocument, the as cast yields null and the SetDocument call
            // throws NullReferenceException.
            doc = this.CreateInstance(document.Type, new object[] { guidDSL, guidDocument, timeZone });
            doc.SetDocument(document);

            return doc;
        }

        private IDocument CreateInstance(MetadataType type, params Object[] args)
        {
            Type typeToCreate = this.GetTypeToCreate(type);
            if (typeToCreate == null)
            {
                return new EmptyDocument();
            }

            return Activator.CreateInstance(typeToCreate, args) as IDocument;
        }

        /// <summary>
        /// Scans the map linearly and returns null rather than throwing for a type without an
        /// entry.
        /// </summary>
        private Type GetTypeToCreate(MetadataType type)
        {
            foreach (var item in this._documents)
            {
                if (item.Key == type)
                {
                    return item.Value;
                }
            }

            return null;
        }
    }
}
