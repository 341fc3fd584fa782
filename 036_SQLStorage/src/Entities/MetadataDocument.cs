using DigitalStorageRepository.Parameters.Document;
using DSLCommon;
using SQLStorage.Repository.Document;
using System;
using System.Linq;

namespace SQLStorage.Entities
{
    /// <summary>
    /// The metadata of one stored document of a company as the SQL storage keeps it: its kind (the company's
    /// document directory), its XML (the content databases, as GetXMLDocumentWOSession reads it) and its references.
    /// </summary>
    public class MetadataDocument
    {
        private readonly string _guidCompany;

        public MetadataDocument(string guidCompany)
        {
            _guidCompany = guidCompany;
        }

        /// <summary>The document's metadata; ExceptionDSL 12107 when the company keeps no document of that guid.</summary>
        public Metadata GetMetadata(string guidDocument)
        {
            object type = new AllaZa.Repository.DocumentRepository(_guidCompany).GetDocumentType(guidDocument).Value;
            if (type == null)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107");
            }
            Metadata metadata = new Metadata { GuidDocument = guidDocument };
            MetadataType kind;
            if (Enum.TryParse(type.ToString(), true, out kind))
            {
                metadata.Type = kind;
            }
            string xml = new Storage().GetXMLDocumentWOSession(_guidCompany, guidDocument);
            if (!string.IsNullOrEmpty(xml))
            {
                Document document = new Document { Type = DocumentType.XML, Body = Serializer.GetXMLElement(xml) };
                metadata.Document = Serializer.GetXMLElement(Serializer.SerializeObject(document));
            }
            metadata.Reference = new MetadataDocumentRefRepository(_guidCompany)
                .GetResults(new MetadataDocumentRefParameter { GuidDocumento = guidDocument }).ToArray();
            return metadata;
        }
    }
}
