/*
 * Keeps a generic DSLCommon.Document, with metadata type other, in the metadata document held by
 * MetadataDocument. Unlike the typed documents, the whole Document is stored as Metadata.Document
 * with no separate body payload: SetDocumentBody serializes it in, and SetDocument(Metadata)
 * deserializes it out after checking the type. GetMetadata and GetDocument load through the base
 * class and refresh _document. SetMetadata sends the metadata to the index under the document
 * guid, while SetMetadata(tempPath) writes it to a file in a folder instead. IsDuplicated(string)
 * finds a stored Other document that refers to a given guid.
 */
using DSLCommon;
using DSLCommon.Entities;
using DSLCommon.Interface;
using Indexer.Implement.Index;
using Indexer.Implement.Index.etc;
using Indexer.Implement.Index.Persistence;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Indexer;
using System;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace DigitalStorage.Documents
{
    public class DocumentOther : MetadataDocument
    {
        #region fields

        /// <summary>
        /// Null when built with the shorter constructors until GetMetadata or GetDocument loads it.
        /// </summary>
        protected Document _document;

        #endregion

        /// <summary>
        /// constructor de DocumentOther
        /// </summary>
        /// <param name="indexName">nombre de indice</param>
        /// <param name="guidDocument">Guid de documento</param>
        public DocumentOther(string indexName, System.Guid guidDocument, Document document)
            : base(guidDocument, indexName)
        {
            // Uses the private overload, which only assigns the object; no metadata is read or
            // checked here.
            this.SetDocument(document);
        }    

        /// <summary>
        /// constructor de DocumentOther
        /// </summary>
        /// <param name="indexName">nombre de indice</param>
        /// <param name="guidDocument">Guid de documento</param>
        public DocumentOther(string indexName, System.Guid guidDocument)
            : base(guidDocument, indexName)
        {
        }

        /// <summary>
        /// Construcctor de DocumentOther
        /// </summary>
        /// <param name="indexName">nombre de indice</param>
        public DocumentOther(string indexName)
            : base(indexName)
        {

        }

        #region public methods
        public override void SetMetadata()
        {
            // The body is rebuilt first so the serialized metadata below carries the current
            // _document.
            this.SetDocumentBody();
            _metaDocument.Hash = this.GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            // Fixed to other, the only type SetDocument(Metadata) accepts when the entry is read
            // back.
            _metaDocument.Type = DSLCommon.MetadataType.other;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();
            string metaData = Serializer.SerializeObject<Metadata>(_metaDocument);

            /*suponiendo que se repoda un guid vuelve a insertar*/
            if (_serviceIndex.SearchDocument(this._indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count > 0)
            {
                this._serviceIndex.IndexFile(_indexName, _metaDocument.GuidDocument + ".xml",
                                                         Utils.EncodeTo64(metaData));
            }
            else
            {
                this._serviceIndex.IndexFile(_indexName, _metaDocument.GuidDocument + ".xml",
                                                                Utils.EncodeTo64(metaData));
            }
        }

        /// <summary>
        /// Same preparation as SetMetadata, but the metadata is written as &lt;guid&gt;.xml into
        /// tempPath instead of being sent to the index.
        /// </summary>
        public virtual void SetMetadata(string tempPath)
        {
            this.SetDocumentBody();
            _metaDocument.Hash = this.GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = DSLCommon.MetadataType.other;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();
            // base.IsDuplicated returns a guid; when it is not Guid.Empty, both the metadata and
            // this instance switch to that guid, so the file below is named after it.
            var guidDocumentReferenced = base.IsDuplicated();
            if (guidDocumentReferenced != Guid.Empty)
            {
                _metaDocument.GuidDocument = guidDocumentReferenced.ToString();
                GuidDocument = guidDocumentReferenced;
            }

            string metaData = Serializer.SerializeObject<Metadata>(_metaDocument);
            // The file name is the final guid plus .xml, after any switch above.
            var saveFile = new TextFile(tempPath, _metaDocument.GuidDocument + ".xml");
            saveFile.Write(metaData);
        }
        #endregion

        #region interface IDocument
        /// <summary>
        /// Obtiene el Documento
        /// </summary>
        /// <returns>Documento</returns>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            Document document = new Document();
            try
            {
                // GetMetadata reloads from storage and, through SetDocument, replaces _document,
                // so the value returned is the stored one.
                this.GetMetadata();
                document = _document;
            }
            catch (Exception e)
            {
                DSLErrorHandler.WriteError(e, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", e);
            }
            return document;
        }

        /// <summary>
        /// Permite establecer un documento
        /// </summary>
        /// <param name="document">documento</param>
        public void SetDocument(DSLCommon.Metadata document)
        {
            _metaDocument = document;
            // Metadata of any type other than other is rejected with code 12013 before
            // deserializing; _metaDocument has already been replaced by then.
            if (_metaDocument.Type != DSLCommon.MetadataType.other)
            {
                Exception e = new Exception(DSLErrorHandler.DSLErrorConvert("12013").SaciMessage);
                DSLErrorHandler.WriteError(e, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12013").SaciMessage, "12013", e);
            }

            try
            {
                // The stored element is turned back into text and deserialized straight into a
                // Document; there is no inner Body step as in the typed documents.
                _document = (Document)Serializer.DeserializeObject<Document>(Serializer.SerializeObject<XmlElement>(this._metaDocument.Document));
            }
            catch (Exception e)
            {
                DSLErrorHandler.WriteError(e, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", e);
            }
        }

        /// <summary>
        /// Permite establecer un documento 
        /// </summary>
        /// <param name="document">documento</param>
        private void SetDocument(DSLCommon.Document document)
        {
            try
            {
                _document = document;
            }
            catch (Exception e)
            {
                DSLErrorHandler.WriteError(e, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }

        /// <summary>
        /// Obtiene el metadocumento
        /// </summary>
        /// <returns>metadocumento</returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            Metadata metaDocument = base.GetMetadata();
            try
            {
                // Any failure from SetDocument, including the 12013 type check, surfaces as code
                // 12103 with the original as inner exception.
                this.SetDocument(metaDocument);
            }
            catch (Exception e)
            {
                DSLErrorHandler.WriteError(e, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", e);
            }
            return metaDocument;
        }

        /// <summary>
        /// Permite establecer un documento body en los metadatos
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // Mirror of the deserialization in SetDocument(Metadata): the whole _document
                // becomes the metadata's Document element.
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject<Document>(_document));
            }
            catch (Exception e)
            {
                DSLErrorHandler.WriteError(e, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }   

        #endregion

        /// <summary>
        /// Obtiene el guid del documento que hace referencia al documento indicado
        /// </summary>
        /// <param name="guidDocumentReference">guid del documento referenciado</param>
        /// <returns>guid del documento encontrado o Guid.Empty</returns>
        public Guid IsDuplicated(string guidDocumentReference)
        {
            // Stays Guid.Empty when nothing matches or the matched entry has no metadata.
            Guid guidReferenced = Guid.Empty;
            // Matches entries whose documentRefGuid equals the argument and whose Type is Other.
            QueryViewerRows query = _serviceIndex.SearchDocument(_indexName, "\"documentRefGuid:" + guidDocumentReference + "\" Type=\"Other\"");
            if (query.rows.Count() > 0)
            {
                // Only the first match is used; its row value is handed to DocumentMetaData to
                // load that entry's metadata.
                Metadata metadata = new DocumentMetaData(_indexName).GetMetadata(query.rows.First());
                if (metadata != null)
                {
                    // new Guid throws FormatException if the stored GuidDocument is not a valid
                    // guid string.
                    guidReferenced = new Guid(metadata.GuidDocument);
                }
            }
            return guidReferenced;
        }
    }
}
