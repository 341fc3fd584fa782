/*
 * Keeps a CFDI Comprobante inside a Metadata record in a search index, serialized with a time zone
 * given at construction. Loading runs through GetMetadata, which reads the record via the base
 * class, and SetDocument(Metadata), which unwraps the Document envelope into _document;
 * SetDocumentBody does the reverse. Building an instance with a comprobante first looks the guid
 * up in the index and, when a record exists, loads it instead of keeping the passed document.
 * SetMetadata(status) writes body, status, hash, time, type and guid, then updates or inserts the
 * index entry. SetMetadata(tempPath) writes the plain metadata XML to a file, and
 * SetMetadataAppNominas adds a Nominas app entry.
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
    public class DocumentCFDI : MetadataDocument, IDocument
    {
        /// <summary>
        /// Current comprobante. Serialization, validation and GetComprobante read it, and either
        /// SetDocument overload replaces it.
        /// </summary>
        protected Comprobante _document;
        protected readonly string _pathXSD;
        /// <summary>
        /// Read only by SerializeDocument, and through it by SetDocumentBody and both SetMetadata
        /// overloads.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;
        /// <summary>
        /// Constructor que se usa cuando solo se ocupa el mismo origen con el que se creo el cfdi
        /// </summary>
        /// <param name="indexName"></param>
        /// <param name="guidDocument"></param>
        public DocumentCFDI(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone)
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
        public DocumentCFDI(string indexName, Guid guidDocument, Comprobante document, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Comprobante();
            _pathXSD = _config.GetValue<string>(ApplicationName.DigitalStorage, ConfigComponent.AppSettings, ConfigParam.PathXSD);

            // Searches for the quoted "guid:<guid>" phrase; any hit means a record already exists,
            // and then the passed document is ignored.
            if (_serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"").rows.Count() > 0)
            {
                // A temporary instance loads the stored comprobante through GetDocument;
                // this.GetMetadata then loads the record into this instance, which sets
                // _metaDocument and unwraps _document again from that same record.
                DocumentCFDI temp = new DocumentCFDI(indexName, guidDocument, timeZone);
                this.SetDocument((Comprobante)temp.GetDocument());
                this.GetMetadata();
            }
            else
            {
                // For a guid with no record, the caller's comprobante is kept, and this branch
                // does not touch _metaDocument.
                SetDocument(document);
            }

            // Assigned only after the branch above, so any call made during that branch sees this
            // instance's _timeZone at its default value.
            _timeZone = timeZone;
        }

        /// <summary>
        /// Returns _document without reading the index.
        /// </summary>
        public IDocumentBase GetComprobante()
        {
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
                // GetMetadata already unwraps the record; SetDocument then deserializes _document
                // again from the same _metaDocument.
                GetMetadata();                
                SetDocument(_metaDocument);   
                document = _document;
            }
            catch (Exception e)
            {
                // Logs the detailed message plus the stack trace and rethrows as 12201 with the
                // original as inner, so a 12103 from GetMetadata appears as the inner exception.
                Logger.Write(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDIGetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12201.ToString()).SaciMessage, ExceptionCodes._12201.ToString(), e);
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
                // _metaDocument is replaced before the two deserializations, so a failure leaves
                // the new record beside the previous _document.
                _metaDocument = document;
                // Metadata.Document carries the Document envelope, whose Body is the comprobante
                // XML; each XmlElement goes to text and back into its type, the inverse of
                // SetDocumentBody.
                Document Edocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject<System.Xml.XmlElement>(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Comprobante>(Serializer.SerializeObject<System.Xml.XmlElement>(Edocument.Body));
            }
            catch (Exception e)
            {
                Logger.Write(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDISetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12202.ToString()).SaciMessage, ExceptionCodes._12202.ToString(), e);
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
                Logger.Write(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDISetDocument");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12203.ToString()).SaciMessage, ExceptionCodes._12203.ToString(), e);
            }
        }

        /// <summary>
        /// Método que serializa el documento para almacenarlo como body del metadata
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // The envelope is marked as uncompressed XML, which matches SetDocument(Metadata)
                // reading Body with no decompression step.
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
                Logger.Write(DSLErrorHandler.GetDetailErrorMessageExeption(e), LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDISetDocumentBody");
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
            // Serialized with the timeZone argument rather than _timeZone, so when the zones
            // differ the validated text can differ from the stored body.
            xmlValid = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);

            ValidateXMLResponse response = new Validator.ValidateCFDI().ValidaComprobante(_document, xmlValid, _pathXSD);
            // Schema or rule errors throw 12023 with the joined messages, repeated in a plain
            // inner exception.
            if (response.HasError)
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), ExceptionCodes._12023.ToString(), new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));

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
            // Holder for the original addenda content: only Any is copied, into a new
            // ComprobanteAddenda.
            DSLCommon.CFDI.ComprobanteAddenda addenda = new DSLCommon.CFDI.ComprobanteAddenda();
			// With no addenda, the document is validated as it is through ValidateDocument.
			if (_document.Addenda != null)
			{
				addenda.Any = _document.Addenda.Any;
				// Cleared on the object, so neither the XML nor the object handed to the validator
				// contains the addenda.
				_document.Addenda = null;
                xmlValid = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);
                //Se hace esta transformacion para quitar el Addenda
                xmlValid = FiscalDocumentSerializer.GetComprobanteXML(xmlValid, timeZone);

                ValidateXMLResponse response = new Validator.ValidateCFDI().ValidaComprobante(_document, xmlValid, _pathXSD);
                if (response.HasError)
                {
                    throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), ExceptionCodes._12023.ToString(), new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
                }

                // The returned XML is the addenda-free text that was validated, unlike the CFD
                // class, which serializes again after restoring.
                response.xmlValid = xmlValid;
                // Restored only when the saved Any is non-null; an Addenda whose Any was null
                // stays removed.
                if (addenda.Any != null)
                {
                    _document.Addenda = addenda;
                }
                return response;
			}
           

            return ValidateDocument(timeZone);
        }
        #endregion
        #region Virtuals

        /// <summary>
        /// Método que verifica la existencia del Metadata y lo asigna al contenedor del documento
        /// </summary>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // Rebuilds the body from _document before the metadata fields are stamped.
            SetDocumentBody();

			// Here setStatusFromDb only decides whether the given status is written; no status is
			// read from DocumentStatusDS, and when it is false this method leaves the Status app
			// entry alone.
			if (setStatusFromDb)
			{
			    MetadataEstatus fiscalDocumentStatus = (DSLCommon.MetadataEstatus)0;
                fiscalDocumentStatus = status;

			    MetadataAppParam parameters = new MetadataAppParam()
			    {
			        AppType = MetadataAppType.Status,
			        ValueProperty = fiscalDocumentStatus.ToString()
			    };

			    base.SetMetadataApp(parameters);
			}
			
            // Hash, local DateTime.Now time, type FiscalDocument and guid are stamped after body
            // and status, then the record is serialized.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.FiscalDocument;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            string metadataXML = Serializer.SerializeObject<Metadata>(_metaDocument);
            // Se valida si el documento ya existe como metadata en el indice
            // Si está en el indice se elimina y se inserta el documento con los nuevos cambios
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                // An existing record is updated through the same quoted query and stored as
                // "<guid>.xml" after EncodeTo64. For example, guid
                // 4c7d2e91-5a3b-4f10-9e2d-7b81c0a4f356 gives the query
                // "guid:4c7d2e91-5a3b-4f10-9e2d-7b81c0a4f356"; with no hit, a new entry is indexed
                // instead.
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataXML));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataXML));
            }
        }

        /// <summary>
        /// Same stamping as SetMetadata(status), but the status is read from DocumentStatusDS and
        /// the plain metadata XML goes to a TextFile built from tempPath and "&lt;guid&gt;.xml",
        /// with no index lookup.
        /// </summary>
        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            SetDocumentBody();

			if (setStatusFromDb)
			{
                // An absent status, or one not defined in MetadataEstatus, falls back to
                // (MetadataEstatus)0, and the ToString text of that value is what gets written.
                var documentStatus = new DocumentStatusDS(this.GuidDocument, _indexName).GetDocumentStatus();
                DSLCommon.MetadataEstatus fiscalDocumentStatus = (MetadataEstatus)0;

                if (documentStatus.Status.HasValue && Enum.IsDefined(typeof(DSLCommon.MetadataEstatus), documentStatus.Status))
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

            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.FiscalDocument;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            string metadataXML = Serializer.SerializeObject<Metadata>(_metaDocument);

            // Uses _metaDocument.GuidDocument, so it must follow the line that sets it.
            var textFile = new Indexer.Implement.Index.Persistence.TextFile(tempPath, _metaDocument.GuidDocument + ".xml");
            textFile.Write(metadataXML);
        }

        public override Metadata GetMetadata()
        {
            // base.GetMetadata is outside the try; only unwrapping failures, including the 12202
            // from SetDocument, are rethrown as 12103 with the original as inner.
            Metadata metadata = base.GetMetadata();
            try
            {
                SetDocument(metadata);
            }
            catch (Exception e)
            {
                Logger.Write(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "CFDIGetMetadata");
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
            // Reads the version attribute of the current _document, which reflects a stored
            // document only after it has been loaded or set.
            return _document.version;
        }
        #endregion

        public void SetMetadataAppNominas(AdditionalNominas value)
        {
            try
            {
                // A null value does nothing: no app entry is added and base.SetMetadata is not
                // called.
                if (value != null)
                {
                    MetadataAppParam parametersApp = new MetadataAppParam()
                    {
                        AppType = MetadataAppType.Nominas,
                        ValueProperty = value
                    };
                    base.SetMetadataApp(parametersApp);
                    // This path neither rebuilds the body nor restamps hash or time; it adds the
                    // Nominas entry and then calls the base SetMetadata.
                    base.SetMetadata();
                }
                
            }
            catch (Exception e)
            {
                // Failures from either base call surface as 12109 with the original as inner
                // exception.
                Logger.Write(DSLErrorHandler.GetDetailErrorMessageExeption(e), LoggerCategory.ExceptionHandling.ToString(), 1, 1, System.Diagnostics.TraceEventType.Error, "SetMetadataAppNominas");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(ExceptionCodes._12109.ToString()).SaciMessage, ExceptionCodes._12109.ToString(), e);
            }
        }
    }
}
