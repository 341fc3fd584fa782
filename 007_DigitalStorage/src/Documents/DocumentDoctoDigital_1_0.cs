/*
 * Wraps a DoctoDigital_1_0 payload in the metadata document kept by MetadataDocument and moves it
 * between that typed object and its indexed XML form. Reading goes through base.GetMetadata and
 * then SetDocument(Metadata), which unwraps Metadata.Document into a DSLCommon.Document and that
 * document's Body into the typed payload. Writing goes through SetDocumentBody, which wraps the
 * payload back, and then SetMetadata, which stamps hash, time, type and guid and stores the base64
 * serialized metadata under the document guid. _document and _metaDocument are shared state that
 * every read and write path overwrites. Failures are logged and rethrown as ExceptionDSL with a
 * fixed code for each method.
 */
using DSLCommon;
using DSLCommon.Entities;
using Indexer.Implement.Index.etc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Indexer;
using System;
using System.Linq;

namespace DigitalStorage.Documents
{
    /// <summary>
    /// Documento DoctoDigital_1_0
    /// </summary>
    public class DocumentDoctoDigital_1_0 : MetadataDocument, Interface.IDocument
    {
        /// <summary>
        /// Typed payload; every SetDocument overload replaces it, and serialization and validation
        /// read it.
        /// </summary>
        protected DSLCommon.CFDI.DoctoDigital_1_0 _document;
        /// <summary>
        /// XSD location, read from configuration at construction and handed to the validator in
        /// ValidateDocument.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone used by SerializeDocument; ValidateDocument takes its own time zone argument
        /// instead.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        /// <summary>
        /// constructor de Documento DoctoDigital_1_0
        /// </summary>
        /// <param name="indexName">consecutivo de documento</param>
        /// <param name="guidDocument">consecutivo de documento</param>
        public DocumentDoctoDigital_1_0(string indexName, System.Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            // Starts with an empty payload so GetComprobante and SerializeDocument have an object
            // before any metadata is loaded.
            this._document = new DSLCommon.CFDI.DoctoDigital_1_0();
            this._pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            this._timeZone = timeZone;
        }

        /// <summary>
        /// constructor de Documento DoctoDigital_1_0
        /// </summary>
        /// <param name="indexName">consecutivo de documento</param>
        /// <param name="guidDocument">consecutivo de documento</param>        
        public DocumentDoctoDigital_1_0(string indexName, System.Guid guidDocument, DSLCommon.CFDI.DoctoDigital_1_0 document, 
                                        SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            this._document = new DSLCommon.CFDI.DoctoDigital_1_0();
            this._pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            // With no payload given, the stored document is loaded only if the index already holds
            // an entry for this guid; otherwise the empty payload created above stays.
            if (document == null)
            {
                // The query is the quoted term guid:<value>, the same form SetMetadata uses to
                // decide between update and insert.
                if (_serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"").rows.Count() > 0)
                {
                    // A second instance built with the short constructor does the loading: its
                    // GetDocument reads and deserializes the stored metadata, and only the
                    // resulting payload is copied here.
                    DocumentDoctoDigital_1_0 documentDoctoDigital = new DocumentDoctoDigital_1_0(indexName, guidDocument, timeZone);
                    this.SetDocument((DSLCommon.CFDI.DoctoDigital_1_0)documentDoctoDigital.GetDocument());
                    // Loads the metadata into this instance too, so _metaDocument is set for later
                    // SetMetadata or SetDocumentBody calls.
                    this.GetMetadata();
                }
            }
            else
            {
                this.SetDocument(document);
            }
          
            // Assigned last; the loading above only deserializes and never serializes with a time
            // zone.
            this._timeZone = timeZone;
        }        

        #region Interface IDocument
        /// <summary>
        /// Obtiene el comprobante
        /// </summary>
        /// <returns></returns>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            // Returns the current payload as it is, without reloading from storage as GetDocument
            // does.
            return (DSLCommon.Interface.IDocumentBase)this._document;
        }

        /// <summary>
        /// Obtiene el Documento
        /// </summary>
        /// <returns></returns>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            try
            {
                // GetMetadata reloads the stored metadata and deserializes its body into
                // _document, so the returned payload is the stored one and unsaved changes to
                // _document are replaced.
                this.GetMetadata();
                this.SetDocument(this._metaDocument);

                return _document;
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = string.Concat(DSLErrorHandler.GetDetailErrorMessageExeption(e), " || ", e.StackTrace),
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "DocumentDoctoDigital.GetDocument"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", e);
            }
        }

        /// <summary>
        /// Permite establecer un metadocumento de tipo DoctoDigital_1_0
        /// </summary>
        /// <param name="document">documento</param>
        public void SetDocument(DSLCommon.Metadata document)
        {
            try
            {
                // Assigned before the unwrap, so _metaDocument holds the new metadata even when
                // deserialization below throws.
                this._metaDocument = document;

                // Two-step unwrap: Metadata.Document is an XmlElement holding a
                // DSLCommon.Document, and that document's Body is an XmlElement holding the
                // DoctoDigital_1_0; each element is written to text and deserialized into its
                // type. SetDocumentBody builds the same nesting in reverse.
                DSLCommon.Document doc = (DSLCommon.Document)Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject<System.Xml.XmlElement>(this._metaDocument.Document));

                this._document = (DSLCommon.CFDI.DoctoDigital_1_0)Serializer.DeserializeObject<DSLCommon.CFDI.DoctoDigital_1_0>(Serializer.SerializeObject<System.Xml.XmlElement>(doc.Body));

            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = string.Concat(DSLErrorHandler.GetDetailErrorMessageExeption(e), " || ", e.StackTrace),
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "DocumentDoctoDigital.SetDocument"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", e);
            }
        }

        /// <summary>
        /// Permite establecer un documento de tipo DoctoDigital_1_0
        /// </summary>
        /// <param name="document">documento</param>
        private void SetDocument(DSLCommon.CFDI.DoctoDigital_1_0 document)
        {
            try
            {
                this._document = document;
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = string.Concat(DSLErrorHandler.GetDetailErrorMessageExeption(e), " || ", e.StackTrace),
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "DocumentDoctoDigital.SetDocument"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }

        /// <summary>
        /// Permite establecer un documento body en los metadatos
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                //Se setea en la convs a objeto Document            
                Document document = new Document()
                {
                    Body = Serializer.GetXMLElement(this.SerializeDocument()),
                    Compressed = false,
                    Type = DSLCommon.DocumentType.certificadopublico
                };

                // Replaces only the Document element of the existing _metaDocument; hash, time
                // stamp, type and guid are set afterwards by SetMetadata.
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject<DSLCommon.Document>(document));
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = DSLErrorHandler.GetDetailErrorMessageExeption(e),
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "DocumentDoctoDigital.SetDocumentBody"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }

        /// <summary>
        /// Valida un comprobante
        /// </summary>
        /// <returns></returns>
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {            
            string xml = string.Empty;
            // Serialized with the time zone passed in, not _timeZone, so this text can differ from
            // what SerializeDocument stores.
            xml = DSLCommon.FiscalDocumentSerializer.SerializeDoctoDigital_1_0(this._document, timeZone);

            Validator.ValidateDoctoDigital_1_0 validateDoctoDigital1_0 = new Validator.ValidateDoctoDigital_1_0();
            // The validator gets both the object and its XML text, along with the configured XSD
            // path.
            DSLCommon.ValidateXMLResponse response = validateDoctoDigital1_0.ValidaComprobante(this._document, xml, this._pathXSD);

            if (response.HasError)
            {
                // Any validation error becomes an ExceptionDSL with code 12023 whose message joins
                // all error messages, so a response is returned only when validation passed.
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new System.Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            // The validated XML travels back with the response so callers can use exactly the text
            // that passed.
            response.xmlValid = xml;
            return response;
        }

        /// <summary>
        /// Permite establecer  todo el metadocumento
        /// </summary>
        public void SetMetadata(DSLCommon.MetadataEstatus status, DSLCommon.MetadataType metadataType, bool setStatusFromDb = true)
        {
            // The body is rebuilt first so the serialized metadata below carries the current
            // payload.
            this.SetDocumentBody();

            // When true, the status argument is written as the FinancialStatus app value; when
            // false, no FinancialStatus value is set by this call.
            if (setStatusFromDb)
            {
                DSLCommon.MetadataEstatus metadataStatus = DSLCommon.MetadataEstatus.sinDefinir;
                metadataStatus = status;

                MetadataAppParam param = new MetadataAppParam
                {
                    AppType = DSLCommon.MetadataAppType.FinancialStatus,
                    ValueProperty = metadataStatus.ToString()                   
                };           
                    this.SetMetadataApp(param);
            }
            // These fields are reset on every save; TimeStamp is local server time from
            // DateTime.Now.
            _metaDocument.Hash = this.GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = metadataType;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();

            string metaData = Serializer.SerializeObject<DSLCommon.Metadata>(_metaDocument);

            // An entry already indexed for this guid is updated in place; otherwise a new file
            // named <guid>.xml is indexed. Either way the metadata XML is sent base64 encoded.
            if (_serviceIndex.SearchDocument(this._indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                this._serviceIndex.UpdateFile(_indexName,
                                                    "\"guid:" + GuidDocument.ToString() + "\"",
                                                    GuidDocument.ToString() + ".xml",
                                                    Utils.EncodeTo64(metaData));
            }
            else
            {
                this._serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml",
                                                Utils.EncodeTo64(metaData));
            }

        }

        /// <summary>
        /// Obtiene el metadocumento
        /// </summary>
        /// <returns></returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            DSLCommon.Metadata metaDocument = base.GetMetadata();
            try
            {
                this.SetDocument(metaDocument);
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = string.Concat(DSLErrorHandler.GetDetailErrorMessageExeption(e), " || ", e.StackTrace),
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "DocumentDoctoDigital.GetMetadata"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", e);
            }
            return metaDocument;
        }

        #endregion

        #region methods private

        /// <summary>
        /// Serializa un comprobante
        /// </summary>
        /// <returns>comprobante serializado</returns>
        public string SerializeDocument()
        {
            return FiscalDocumentSerializer.SerializeDoctoDigital_1_0(this._document, this._timeZone);
        }

        /// <summary>
        /// Stores value as the CFDI_Data_Value_Comprobante app entry and saves the metadata at
        /// once; a null value does nothing and raises no error.
        /// </summary>
        public void SetMetadataAppDoctoDigital(AdditionalDoctoDigital value)        
        {
            try
            {
                if (value != null)                
                { 
                    MetadataAppParam param = new MetadataAppParam
                    {
                        AppType = MetadataAppType.CFDI_Data_Value_Comprobante,
                        ValueProperty = value
                    };

                    // Calls the base loader rather than this class's override, so _document is not
                    // re-deserialized from the stored body before saving; the returned metadata is
                    // not used.
                    base.GetMetadata();
                    this.SetMetadataApp(param);
                    // Resolves to the parameterless SetMetadata inherited from MetadataDocument,
                    // since this class only declares the overload that needs a status and a type.
                    this.SetMetadata();
                } 
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = DSLErrorHandler.GetDetailErrorMessageExeption(e),
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "SetMetadataAppDoctoDigital"
                });
                // Any failure, including one inside the save, is reported as code 12109 with the
                // original exception kept as inner.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", e);
            }
        }        

        #endregion
    }
}
