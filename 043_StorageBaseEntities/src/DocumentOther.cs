/*
 * Wraps a Document as metadata of type Other and stores or reads it through the index service
 * inherited from MetadataDocument. SetMetadata embeds the document in the metadata, stamps hash,
 * time, type and GUID, and indexes the serialized text Base64-encoded. On read, the GetMetadata
 * override loads through the base and then calls SetDocument(Metadata), which rejects any other
 * metadata type and extracts the Document. GetDocument and IsDuplicated build on that read path.
 */
using DSLCommon;
using Metadata = DSLCommon.Metadata;
using MetadataDocumentRef = DSLCommon.MetadataDocumentRef;
using MetadataAppType = DSLCommon.MetadataAppType;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TorvoTo.DigitalStorageServices;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Convert = System.Convert;
using TraceEventType = System.Diagnostics.TraceEventType;

namespace StorageBaseEntities
{
    public class DocumentOther : MetadataDocument
    {
        #region Declaraciones

        /// <summary>
        /// The document held apart from the metadata; SetDocumentBody copies it into
        /// _metaDocument.Document and SetDocument(Metadata) fills it back.
        /// </summary>
        protected Document _document;

        #endregion

        #region .ctor

        public DocumentOther(string indexName, Guid guidDocument, Document document) : base(guidDocument,indexName)
        {
            SetDocument(document);
        }

        public DocumentOther(string indexName, Guid guidDocument) : base(guidDocument,indexName)
        {            
        }
        public DocumentOther(string indexName) : base(indexName)
        {
            
        }

        #endregion

        #region Métodos

        private string EncodeTo64(string toEncode)
        {
            // UTF-8 bytes, then Base64: "ab" becomes bytes 0x61 0x62 and then "YWI=".
            byte[] toEncodeAsBytes = new UTF8Encoding().GetBytes(toEncode);

            string returnValue =
                Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Guarda la metadata en el storage
        /// </summary>
        public virtual void SetMetadata(string TempPath)
        {
            // The body goes into the metadata before the hash and the other fields are stamped and
            // before serialization.
            SetDocumentBody();
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Other;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            // Needs _document set, for example by the constructor that takes a Document; the index
            // entry name is the GUID followed by a dot and the document type's enum name.
            string strExtention = "." + _document.Type.ToString();
            string jsonMetaData = Serializer.SerializeObject(_metaDocument);
            _serviceIndex.IndexFile(_indexName, _metaDocument.GuidDocument + strExtention, EncodeTo64(jsonMetaData));
        }


        /// <summary>
        /// Obtiene el documento del storage
        /// </summary>
        public IDocumentBase GetDocument()
        {
            Document document = new Document();
            try
            {
                // GetMetadata fills _document, which replaces the placeholder; any failure,
                // wrapped or not, is rethrown as 12201.
                GetMetadata();
                document = _document;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return document;
        }
        public void SetDocument(Metadata document)
        {
            // The metadata is assigned before the type check, so it stays replaced even when the
            // method throws.
            _metaDocument = document;

            if (_metaDocument.Type != DSLCommon.MetadataType.Other)
            {
                Exception ex = new Exception(DSLErrorHandler.DSLErrorConvert("12013").SaciMessage);
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12013").SaciMessage, "12013", ex);
            }

            try
            {
                // Serializing the embedded XML and reading it back converts it into a Document;
                // failures become 12202.
                _document = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        private void SetDocument(Document document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        public override Metadata GetMetadata()
        {
            // Called outside the try, so errors from the base load propagate unwrapped; only
            // SetDocument failures, such as 12013 or 12202, are rewrapped as 12103.
            Metadata metaDocument = base.GetMetadata();
            try
            {
                SetDocument(metaDocument);
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return metaDocument;
        }

        public void SetDocumentBody()
        {
            try
            {
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(_document));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        public Guid IsDuplicated(string guidDocumentReference)
        {
            Guid guidDocumentDuplicado = Guid.Empty;
            // Searches the index for Other documents whose documentRefGuid matches the given
            // reference.
            TorvoTo.DigitalStorageServices.QueryViewerRows queryViewerRows = _serviceIndex.SearchDocument(_indexName, "\"documentRefGuid:" + guidDocumentReference + "\" Type=\"Other\"");
            if(queryViewerRows.rows.Count() > 0)
            {
                // The first hit decides and its metadata's GUID is returned; Guid.Empty means
                // either no match or a null result.
                Metadata metadata = new DocumentMetaData(_indexName).GetMetadata(queryViewerRows.rows.First());
                if (metadata != null)
                    guidDocumentDuplicado = new Guid(metadata.GuidDocument);
            }
            return guidDocumentDuplicado;
        }
        #endregion

        
    }
}
