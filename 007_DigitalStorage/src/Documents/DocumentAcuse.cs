/*
 * Keeps an Acuse document inside a Metadata record in a search index and moves it in both
 * directions. Reading starts with GetMetadata, which loads the record through the base class and
 * then calls SetDocument(Metadata); that method unwraps the Document envelope held in
 * Metadata.Document and deserializes its Body into _document. Writing goes the other way:
 * SetMetadata serializes _document into a new envelope and stamps status, hash, time, type and
 * guid on _metaDocument. It then updates the index entry stored as "<guid>.xml", or creates it if
 * none exists. _document and _metaDocument are the state these methods share.
 */
using System;
using System.Linq;
using DigitalStorage.Interface;
using DSLCommon;
using DSLCommon.Interface;
using DSLCommon.CFDI;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace DigitalStorage.Documents
{
    public class DocumentAcuse : MetadataDocument, IDocument
    {
        /// <summary>
        /// Current acuse. It starts as an empty instance and is replaced each time SetDocument
        /// runs, so every other method works on whatever was last loaded or set.
        /// </summary>
        protected Acuse _document;
        /// <summary>
        /// Schema path, read once from the DigitalStorage app settings at construction and handed
        /// to the validator in ValidateDocument.
        /// </summary>
        protected readonly string _pathXSD;


        /// <summary>
        /// Builds an instance with an empty acuse; _document stays empty until GetDocument,
        /// GetMetadata or SetDocument fills it.
        /// </summary>
        public DocumentAcuse(string indexName, Guid guidDocument)
            : base(guidDocument, indexName)
        {
            _document = new Acuse();
            _pathXSD = _config.GetValue<string>(ApplicationName.DigitalStorage,ConfigComponent.AppSettings, ConfigParam.PathXSD);
        }

        /// <summary>
        /// Parametros de entrada para crear el acuse
        /// </summary>
        /// <param name="document">Documento "Acuse"</param>
        public DocumentAcuse(string indexName, Guid guidDocument, Acuse document)
            : base(guidDocument, indexName)
        {
            _document = new Acuse();
            _pathXSD = _config.GetValue<string>(ApplicationName.DigitalStorage, ConfigComponent.AppSettings, ConfigParam.PathXSD);
            // The empty Acuse made above is replaced here by the caller's document.
            SetDocument(document);
        }

        /// <summary>
        /// Método para extraer el documento
        /// </summary>
        /// <returns>Retorna el acuse</returns>
        /// 
        public IDocumentBase GetDocument()
        {
            Acuse document =  new Acuse( );
            try
            {
                // GetMetadata loads the record and already unwraps it into _metaDocument and
                // _document; the next call deserializes _document again from that same
                // _metaDocument.
                GetMetadata();
                
                SetDocument(_metaDocument);
                document = _document;
            }
            catch (Exception e)
            {
                // Any failure, including the ExceptionDSL raised by GetMetadata, is rethrown as
                // code 12201; only the message is logged, and no inner exception is attached.
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "AcuseGetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12201.ToString()).SaciMessage,ExceptionCodes._12201.ToString());
            }

            return document;
        }

        /// <summary>
        /// Método que Extrae el documento contenido en el metadata y lo asigna al contenedor del documento
        /// </summary>
        /// <param name="document">Documento "Metadata" serializado en XML</param>
        public void SetDocument(Metadata document)
        {
            try
            {
                // _metaDocument is replaced before deserializing, so if either step below throws,
                // _metaDocument already holds the new record while _document keeps its previous
                // value.
                _metaDocument = document;               
                // There are two layers: Metadata.Document is an XmlElement holding a Document
                // envelope, and the envelope's Body holds the acuse XML. Each XmlElement is turned
                // back into text and deserialized into its type, the inverse of SetDocumentBody,
                // which writes Compressed = false, so Body is read directly.
                Document  Edocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject<System.Xml.XmlElement>(_metaDocument.Document) );
                _document = Serializer.DeserializeObject<Acuse>(Serializer.SerializeObject<System.Xml.XmlElement>(Edocument.Body));
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "AcuseGetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12202.ToString()).SaciMessage, ExceptionCodes._12202.ToString());
            }
        }

        /// <summary>
        /// Método que asigna el documento al contenedor del documento
        /// </summary>
        protected void SetDocument(Acuse document)
        {
            try
            {
                _document = document;
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "AcuseSetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12203.ToString()).SaciMessage, ExceptionCodes._12203.ToString());
            }
        }

        /// <summary>
        /// Método que serializa el documento para almacenarlo como body del metadata
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // Builds the envelope that SetDocument(Metadata) unwraps: Body is the acuse XML
                // from SerializeDocument, marked as uncompressed XML, and the whole envelope is
                // serialized into _metaDocument.Document.
                Document doc = new Document()
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.XML
                };

                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject<Document>(doc));
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDISetDocument");
                // Here the original exception is passed on as the inner exception.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12203.ToString()).SaciMessage, ExceptionCodes._12203.ToString(),e);
            }
        }

        /// <summary>
        /// Metodo que realiza la validacion del xml
        /// </summary>
        /// <returns></returns>
        public ValidateXMLResponse ValidateDocument()
        {
            string xmlValid = string.Empty;
            // Uses the same generic serializer call as SerializeDocument, so the text checked is
            // the text that would be stored.
            xmlValid = DSLCommon.Serializer.SerializeObject<Acuse>(_document);
            
            ValidateXMLResponse response = new Validator.ValidateAcuse().ValidateAcuseDocument(xmlValid, _pathXSD);
            // There is no try/catch, so a schema failure surfaces as ExceptionDSL 12023 with the
            // validator's joined messages, and exceptions from the validator itself propagate
            // unchanged.
            if (response.HasError)
            {
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), ExceptionCodes._12023.ToString());
            }

            // On success, the exact XML that passed validation travels back in the response.
            response.xmlValid = xmlValid;
            return response;
        }

        #region Virtuals

        /// <summary>
        /// Método que verifica la existencia del Metadata y lo asigna al contenedor del documento
        /// </summary>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // Repeats the envelope building of SetDocumentBody but without its try/catch, so
            // serialization errors here propagate unwrapped.
            MetadataEstatus documentStatus = default(MetadataEstatus);
            Document doc = new Document()
            {
                Body = Serializer.GetXMLElement(SerializeDocument()),
                Compressed = false,
                Type = DocumentType.XML
            };

            _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject<Document>(doc));
            documentStatus = status;

            MetadataAppParam parameters = new MetadataAppParam()
            {
                AppType = MetadataAppType.Status,
                ValueProperty = documentStatus.ToString()
            };
            // The Status app value is the enum's ToString text: the member name, or the number
            // when the value is not a defined member.
            base.SetMetadataApp(parameters);

            // Body and status are written before the hash, local DateTime.Now timestamp, type
            // AcuseCancel and guid are stamped, and all of them come before the record is
            // serialized, so the stored XML carries them.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.AcuseCancel;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            string metadataXML = SerializeMetadata();

            // Se valida si el documento ya existe como metadata en el indice
            // Si está en el indice se elimina y se inserta el documento con los nuevos cambios
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                // A record already exists, so it is updated through the same quoted query. For
                // example, guid 4c7d2e91-5a3b-4f10-9e2d-7b81c0a4f356 gives the query
                // "guid:4c7d2e91-5a3b-4f10-9e2d-7b81c0a4f356" and the file name
                // 4c7d2e91-5a3b-4f10-9e2d-7b81c0a4f356.xml, with the metadata XML passed through
                // EncodeTo64.
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataXML));
            }
            else
            {
                // With no hit, a new index entry is created under the same file name and encoding.
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataXML));
            }
        }

        public override Metadata GetMetadata()
        {
            // base.GetMetadata sits outside the try, so its own failures propagate as they are;
            // only the unwrapping is rethrown as 12103, so the 12202 raised by SetDocument
            // surfaces under that code.
            Metadata metadata = base.GetMetadata( );
            try
            {
                SetDocument( metadata);
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "AcuseGetMetadata");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12103.ToString()).SaciMessage, ExceptionCodes._12103.ToString());
            }
            return metadata;
        }

        #endregion
        #region Metodos Publicos
        /// <summary>
        /// Metodo que serializa el documento
        /// </summary>
        /// <returns></returns>
        public string SerializeDocument()
        {
            // Plain generic XML serialization with no time zone argument, unlike the Comprobante
            // classes.
            return Serializer.SerializeObject<Acuse>(_document);
        }

        #endregion

    }
}
