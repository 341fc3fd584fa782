/*
 * Keeps a CFD Comprobante inside a Metadata record in a search index, together with the time zone
 * used to serialize it. GetDocument and GetMetadata load the record through the base class, and
 * SetDocument(Metadata) unwraps the Document envelope into _document. SetDocumentBody does the
 * reverse through SerializeDocument, which formats with the constructor's time zone. Both
 * SetMetadata overloads write the body first, optionally copy the status from DocumentStatusDS
 * into the Status app entry, and stamp hash, time, type and guid. They then either index the
 * record or write it as plain XML to a file. ValidateDocument and ValidateDocumentRemoveAddenda
 * check _document against the configured schema and throw on any error.
 */
using System;
using DigitalStorage.Interface;
using DSLCommon;
using DSLCommon.Interface;
using DSLCommon.CFD;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DigitalStorage.Context;
using System.Xml;

namespace DigitalStorage.Documents
{
    public class DocumentCFD : MetadataDocument, IDocument
    {
        /// <summary>
        /// Current comprobante. Both SetDocument overloads replace it, and the serialize, validate
        /// and version methods all read it.
        /// </summary>
        protected Comprobante _document;
        protected readonly string _pathXSD;
        /// <summary>
        /// Read only by SerializeDocument, and through it by SetDocumentBody and both SetMetadata
        /// overloads; the validation methods take their own time zone argument instead.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        /// <summary>
        /// Builds an instance with an empty comprobante; _document stays empty until GetDocument,
        /// GetMetadata or SetDocument fills it.
        /// </summary>
        public DocumentCFD(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Comprobante();
            _pathXSD = _config.GetValue<string>(ApplicationName.DigitalStorage, ConfigComponent.AppSettings, ConfigParam.PathXSD);          
            _timeZone = timeZone;
        }

        /// <summary>
        /// Parametros de entrada para crear CFD
        /// </summary>
        /// <param name="document">Documento "Comprobante" serializado en XML</param>
        public DocumentCFD(string indexName, Guid guidDocument, Comprobante document, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Comprobante();
            _pathXSD = _config.GetValue<string>(ApplicationName.DigitalStorage, ConfigComponent.AppSettings, ConfigParam.PathXSD);
            
            _timeZone = timeZone;
            // The given comprobante is taken as is, without the index lookup for an existing guid
            // that the CFDI class performs.
            SetDocument(document);
        }

        public IDocumentBase GetComprobante()
        {
            // Returns _document as it stands, with no index read; GetDocument is the method that
            // loads from the index first.
            return _document;
        }

      

        #region Metodos Publicos
        /// <summary>
        /// Método para extraer el documento
        /// </summary>
        /// <returns>Retorna el documento CFD</returns>
        /// 
        public IDocumentBase GetDocument()
        {
            Comprobante document = new Comprobante();
            try
            {
                // GetMetadata already unwraps the loaded record into _document, so no second
                // SetDocument call is needed here.
                GetMetadata();
                document = _document;
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDGetDocument");
                // Any failure, including 12103 from GetMetadata, surfaces as 12201 with the
                // original exception as inner.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12201.ToString()).SaciMessage, ExceptionCodes._12201.ToString(),e);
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

                // _metaDocument is replaced before deserializing, so a failure in the next two
                // lines leaves the new record paired with the previous _document.
                _metaDocument = document;
            // Metadata.Document holds the Document envelope, and its Body holds the comprobante
            // XML; each XmlElement is serialized to text and deserialized into its type, mirroring
            // SetDocumentBody.
            Document Edocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject<System.Xml.XmlElement>(_metaDocument.Document));
            _document = Serializer.DeserializeObject<Comprobante>(Serializer.SerializeObject<System.Xml.XmlElement>(Edocument.Body));
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDGetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12202.ToString()).SaciMessage, ExceptionCodes._12202.ToString(),e);
            }
        }

        /// <summary>
        /// Método que asigna el documento al contenedor del documento
        /// </summary>
        private void SetDocument(Comprobante document)
        {
            try
            {
                _document = document;
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDSetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12203.ToString()).SaciMessage, ExceptionCodes._12203.ToString(),e);
            }
        }

        /// <summary>
        /// Método que serializa el documento para almacenarlo como body del metadata
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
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
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12203.ToString()).SaciMessage, ExceptionCodes._12203.ToString(), e);
            }
        }

        /// <summary>
        /// Metodo que realiza la validacion del xml
        /// </summary>
        /// <returns></returns>
        public ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            string xmlValid = string.Empty;
            // Serialized with the timeZone argument rather than _timeZone, so when the two zones
            // differ the checked text can differ from what SetDocumentBody stores.
            xmlValid = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);

            // The validator receives both the object and its XML text, along with the schema path.
            ValidateXMLResponse response = new Validator.ValidateCFD().ValidaComprobante(_document, xmlValid, _pathXSD);
            if (response.HasError)
            {
                // A failed check throws 12023 with the joined messages, repeated in a plain inner
                // exception; exceptions from the serializer or validator propagate unwrapped.
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), ExceptionCodes._12023.ToString(), new Exception( response.GetErrorMessageFromArray(response.ErrorMessage)));
            }

            response.xmlValid = xmlValid;
            return response;
        }
        /// <summary>
        /// Metodo que realiza la validacion del xml y lo regresa con el addenda que contenia
        /// </summary>
        /// <returns></returns>
        public ValidateXMLResponse ValidateDocumentRemoveAddenda(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            string xmlValid = string.Empty;
            // Holder for the original addenda content: only Any is carried over, into a new
            // ComprobanteAddenda, so it can be put back after validation.
            DSLCommon.CFD.ComprobanteAddenda addenda = new DSLCommon.CFD.ComprobanteAddenda();
			if (_document.Addenda != null)
			{
				addenda.Any = _document.Addenda.Any;
				// Clearing it on the object means neither the serialized XML nor the object handed
				// to the validator contains the addenda.
				_document.Addenda = null;
			}
           

            xmlValid = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);
            //Se hace esta transformacion para quitar el Addenda
            xmlValid = FiscalDocumentSerializer.GetComprobanteXML(xmlValid, timeZone);

            ValidateXMLResponse response = new Validator.ValidateCFD().ValidaComprobante(_document, xmlValid, _pathXSD);
            if (response.HasError)
            {
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), ExceptionCodes._12023.ToString(), new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
			// The addenda is put back only when the saved Any is non-null, so an Addenda whose Any
			// was null stays removed; without an original Addenda the document is left as it was.
			if (addenda.Any != null)
			{
				_document.Addenda = addenda;
			}
			// The returned XML is serialized again after the restore, so it includes the addenda
			// even though validation ran on the version without it.
			xmlValid = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);
            response.xmlValid = xmlValid;
            return response;
        }

        #endregion
        #region Virtuals

        /// <summary>
        /// Método que verifica la existencia del Metadata y lo asigna al contenedor del documento
        /// </summary>
        public void SetMetadata(bool setStatusFromDb = true)
        {
            // The body is rebuilt from _document first, so the stored record matches the current
            // object.
            SetDocumentBody();

			// When setStatusFromDb is false, this method does not touch the Status app entry.
			if (setStatusFromDb)
			{
			    // An absent status, or one that is not a defined MetadataEstatus member, falls
			    // back to (MetadataEstatus)0. For example, a stored 99 that is not defined becomes
			    // 0, whose ToString text is the member name if 0 is defined and "0" otherwise.
			    var documentStatus = new DocumentStatusDS(this.GuidDocument, _indexName).GetDocumentStatus();
			    DSLCommon.MetadataEstatus fiscalDocumentStatus = (MetadataEstatus)0;

			    if (documentStatus.Status.HasValue && Enum.IsDefined(typeof(DSLCommon.MetadataEstatus), documentStatus.Status.Value))
			    {
			        fiscalDocumentStatus = (DSLCommon.MetadataEstatus)documentStatus.Status.Value;
			    }

			    MetadataAppParam parameters = new MetadataAppParam()
			    {
			        AppType = MetadataAppType.Status,
			        ValueProperty = fiscalDocumentStatus.ToString()
			    };

			    base.SetMetadataApp(parameters);
			}
			
            // Hash, local time, type Cfd and guid are stamped after the body and status, then the
            // whole record is serialized.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Cfd;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            string metadataXML = Serializer.SerializeObject<Metadata>(_metaDocument);
            // A plain IndexFile call with no search for an existing entry, unlike the
            // SetMetadata(status) methods of the Acuse and CFDI classes; the XML passes through
            // EncodeTo64 and is stored as "<guid>.xml".
            _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataXML));
        }

        /// <summary>
        /// Same steps as SetMetadata(bool), but the metadata XML is written without EncodeTo64 to a
        /// TextFile built from tempPath instead of to the index.
        /// </summary>
        public void SetMetadata(string tempPath,bool setStatusFromDb = true)
        {
            SetDocumentBody();

			if (setStatusFromDb)
			{
                var documentStatus = new DocumentStatusDS(this.GuidDocument, _indexName).GetDocumentStatus();
                DSLCommon.MetadataEstatus fiscalDocumentStatus = (MetadataEstatus)0;

                if (documentStatus.Status.HasValue && Enum.IsDefined(typeof(DSLCommon.MetadataEstatus), documentStatus.Status.Value))
                {
                    fiscalDocumentStatus = (DSLCommon.MetadataEstatus)documentStatus.Status.Value;
                }

                MetadataAppParam parameters = new MetadataAppParam()
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = fiscalDocumentStatus.ToString()
                };

                base.SetMetadataApp(parameters);
			}

            string hash = GetHash();           
            _metaDocument.Hash = hash.ToString();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Cfd;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            string metadataXML = Serializer.SerializeObject<Metadata>(_metaDocument);

            // The file name comes from _metaDocument.GuidDocument, so this must stay after the
            // line that sets it; for example, guid 4c7d2e91-5a3b-4f10-9e2d-7b81c0a4f356 gives
            // "4c7d2e91-5a3b-4f10-9e2d-7b81c0a4f356.xml".
            var textFile = new Indexer.Implement.Index.Persistence.TextFile(tempPath, _metaDocument.GuidDocument + ".xml");
            textFile.Write(metadataXML);
        }

        public override Metadata GetMetadata()
        {
            // base.GetMetadata runs outside the try, so its own failures propagate unchanged;
            // unwrapping failures, including the 12202 from SetDocument, become 12103 with the
            // original as inner.
            Metadata metadata = base.GetMetadata();
            try
            {
                SetDocument(metadata);
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDGetMetadata");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12103.ToString()).SaciMessage, ExceptionCodes._12103.ToString(), e);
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
            // Formats with the constructor's time zone, and this is the text SetDocumentBody
            // stores as Body.
            return FiscalDocumentSerializer.SerializeComprobante(_document, _timeZone);
        }
        /// <summary>
        /// Obtiene la versión del comprobante basado en el atributo version del comprobante.
        /// </summary>
        /// <returns></returns>
        public string GetVersionComprobante()
        {
            // Reads the version attribute of whatever _document currently holds, so it reflects a
            // stored document only after GetDocument or SetDocument has run.
            return _document.version;
        }
        #endregion

    }
}
