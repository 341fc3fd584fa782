/*
 * Persists validation-result metadata either into the search index or as an XML file in a
 * temporary folder. Both SetMetadata overloads stamp hash, time, type and guid on the inherited
 * _metaDocument. Each then asks IsDuplicated for an existing guid, and when one is returned, takes
 * it over so the record overwrites that entry instead of creating a new one.
 */
using System;
using System.Linq;
using DSLCommon;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using System.IO;
using DSLCommon.CFDI;
using SaciEntities.Sessions.Etc;

namespace DigitalStorage.Documents
{
    /// <summary>
    /// Envelopes the methods to save the validation result metadata
    /// </summary>
    public class DocumentValidationResult : MetadataDocument
    {
        public DocumentValidationResult(string indexName, Guid guidDocument)
               : base(guidDocument, indexName) { }

        public DocumentValidationResult(string indexName)
               : base(indexName) { }

        public virtual void SetMetadata()
        {

            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.ValidationResult;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();

            //Validar si existe otro doumento con el mismo Guid
            string metadataDoc = "";
            // Guid.Empty means no duplicate. Any other value also replaces GuidDocument, so after
            // this call the object itself refers to the existing record.
            Guid dupGuid = IsDuplicated();
            if (dupGuid != Guid.Empty)
            {
                _metaDocument.GuidDocument = dupGuid.ToString();
                this.GuidDocument = dupGuid;
                metadataDoc = Serializer.SerializeObject(_metaDocument);
                // The duplicate path always updates and returns; it never indexes a new file.
                _serviceIndex.UpdateFile(this._indexName, "\"guid:" + GuidDocument.ToString() + "\"", this.GuidDocument.ToString() + ".xml",
                       Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataDoc));
                return;
            }
            metadataDoc = Serializer.SerializeObject(_metaDocument);
            var documentsFound = _serviceIndex.SearchDocument(this._indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            // An existing guid that is not flagged as a duplicate has its record updated;
            // otherwise a new file is added.
            if (documentsFound.rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(this._indexName, "\"guid:" + GuidDocument.ToString() + "\"", _metaDocument.GuidDocument + ".xml",
                       Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataDoc));

            }
            else
            {
                // A new file named after the guid, base64-encoded like the update path.
                _serviceIndex.IndexFile(this._indexName, _metaDocument.GuidDocument + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataDoc));

            }

        }

        public virtual void SetMetadata(string tempPath)
        {

            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.ValidationResult;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();

            Guid dupGuid = IsDuplicated();
            if(dupGuid != Guid.Empty)
            {
                _metaDocument.GuidDocument = dupGuid.ToString();
                this.GuidDocument = dupGuid;
            }

            var metadataDoc = Serializer.SerializeObject(_metaDocument);
            // Unlike the parameterless overload, no index lookup happens. File.WriteAllText
            // creates or overwrites guid.xml in tempPath.
            File.WriteAllText(Path.Combine(tempPath, _metaDocument.GuidDocument + ".xml"), metadataDoc);
        }
    }
}
