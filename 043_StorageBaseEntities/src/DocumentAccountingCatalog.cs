/*
 * Pairs one Catalogo_1_1 account catalog with the Metadata record that stores it in a search
 * index. Reading goes through GetMetadata, which gets the record from the base class and has
 * SetDocument(Metadata) unwrap its Document envelope and deserialize the Body into _document.
 * Writing goes through SetMetadata, which has SetDocumentBody serialize _document with _timeZone
 * into a new envelope, then sets status, hash, time stamp and type, and updates or creates the
 * index entry for the Guid. Both paths replace _document, so a catalog changed in memory must be
 * saved before any read.
 */
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using System;
using System.Linq;
using System.Text;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace StorageBaseEntities
{
    public class DocumentAccountingCatalog : MetadataDocument, IDocument
    {
        /// <summary>
        /// Replaced by every SetDocument call, including those inside GetMetadata and GetDocument.
        /// </summary>
        protected Catalogo_1_1 _document;
        protected readonly string _pathXSD;
        /// <summary>
        /// Used by SerializeDocument and so by saves; ValidateDocument takes its own time zone
        /// instead.
        /// </summary>
        protected readonly TimeZone _timeZone;
        /// <summary>
        /// Constructor de la clase DocumentAccountingCatalog
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        /// <param name="guidDocument">Guid del documento</param>
        public DocumentAccountingCatalog(string indexName, Guid guidDocument, TimeZone timeZone) : base(guidDocument, indexName)
        {
            _document = new Catalogo_1_1();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Constructor de la clase DocumentAccountingCatalog
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        /// <param name="guidDocument">Guid del documento</param>
        /// <param name="document">Objeto con la información del catálogo</param>
        public DocumentAccountingCatalog(string indexName, Guid guidDocument, Catalogo_1_1 document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Catalogo_1_1();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            // The temporary instance reads the stored catalog for this Guid; the next two calls
            // replace what it returns.
            var temp = new DocumentAccountingCatalog(indexName, guidDocument, timeZone);
            this.SetDocument((Catalogo_1_1)temp.GetDocument());
            // GetMetadata loads the stored record into _metaDocument and also overwrites
            // _document, so the caller's catalog has to be assigned after it.
            this.GetMetadata();
            this.SetDocument(document);
            _timeZone = timeZone;
        }

        /// <summary>
        /// Función para codificar un string utf-8 en base64
        /// </summary>
        /// <param name="toEncode"></param>
        /// <returns></returns>
        private string EncodeTo64(string toEncode)
        {
            // For example "ab" gives bytes 0x61 0x62 and then "YWI=".
            byte[] toEncodeAsBytes = new System.Text.UTF8Encoding().GetBytes(toEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Función para obtener el comprobante
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetComprobante()
        {
            return _document;
        }

        /// <summary>
        /// Función para obtener un documento
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetDocument()
        {
            Catalogo_1_1 outValue = new Catalogo_1_1();
            try
            {
                // GetMetadata already fills _document from the stored body, and the SetDocument
                // call unpacks the same record again, so the result is the indexed catalog, not an
                // in-memory edit.
                this.GetMetadata();
                this.SetDocument(_metaDocument);
                outValue = _document;
            }
            catch (Exception ex)
            {
                // Failures, including a 12103 or 12202 ExceptionDSL raised above, are logged with
                // their stack trace and wrapped as the inner exception of a 12201 ExceptionDSL.
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog.GetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return outValue;
        }

        /// <summary>
        /// Función para asignar el documento como meta documento
        /// </summary>
        /// <param name="document"></param>
        public void SetDocument(Metadata document)
        {
            try
            {
                // Assigned before unpacking, so if a step below throws, _metaDocument already
                // holds the new record while _document keeps the old catalog.
                _metaDocument = document;
                // The record's Document is round-tripped through the serializer into the envelope
                // type, then the envelope Body into Catalogo_1_1; this reverses what
                // SetDocumentBody builds.
                var workDocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Catalogo_1_1>(Serializer.SerializeObject(workDocument.Body));
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog.SetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Función para asignar el catálogo
        /// </summary>
        /// <param name="document">Catálogo</param>
        private void SetDocument(Catalogo_1_1 document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog.SetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Función para asignar el catálogo serializado como cuerpo del meta documento
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // The Body is the fiscal XML of _document in _timeZone, marked uncompressed, with
                // the same envelope type the poliza class uses.
                var temp = new Document
                {
                    Body = Serializer.GetXMLElement(this.SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.Accounting
                };
                // Overwrites the Document of whatever record _metaDocument holds at this point.
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(temp));
            }
            catch (Exception ex)
            {
                // Logged without the stack trace and rethrown as 12203, the code the private
                // SetDocument also uses.
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog.SetDocumentBody"));

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Función para validar el documento
        /// </summary>
        /// <param name="timeZone">Zona horaria</param>
        /// <returns></returns>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            string originalString = string.Empty;
            // Uses the argument, not _timeZone, so if the two differ, the XML checked here is not
            // the XML that SetDocumentBody stores.
            originalString = FiscalDocumentSerializer.SerializeAccountingCatalog(this._document, timeZone);
            Validator.ValidateAccountingCatalog validator = new Validator.ValidateAccountingCatalog();
            DSLCommon.ValidateXMLResponse errors = validator.ValidaComprobante(_document, originalString, _pathXSD);
            // Any error becomes a 12023 ExceptionDSL carrying the joined messages, so a returned
            // response always has HasError false and xmlValid set to the checked XML.
            if (errors.HasError)
                throw new ExceptionDSL(errors.GetErrorMessageFromArray(errors.ErrorMessage), "12023", new Exception(errors.GetErrorMessageFromArray(errors.ErrorMessage)));
            errors.xmlValid = originalString;
            return errors;
        }

        /// <summary>
        /// Función para asignar el estatus del documento
        /// </summary>
        /// <param name="status"></param>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is rebuilt first so the saved record holds the current _document.
            this.SetDocumentBody();
            // se actualiza el estatus
            if (setStatusFromDb)
            {
                // Stored as ToString text, which for a defined member is its name; with
                // setStatusFromDb false, no status is written.
                var tempStatus = (MetadataEstatus)status;
                MetadataAppParam metadataAppParam = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = tempStatus.ToString()
                };
                SetMetadataApp(metadataAppParam);
            }
            _metaDocument.Hash = this.GetHash();

            _metaDocument.TimeStamp = DateTime.Now;
            // This type marks the record as this catalog kind, since the envelope type alone is
            // shared with polizas.
            _metaDocument.Type = MetadataType.CatalogoCuentas;

            _metaDocument.GuidDocument = GuidDocument.ToString();
            string strMetaDocument = Serializer.SerializeObject(_metaDocument);
            // Upsert on the quoted phrase guid:<guid>: any hit is updated, otherwise a new entry
            // is indexed, in both cases as the file <guid>.xml holding the serialized record as
            // UTF-8 and then Base64.
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"",
                    GuidDocument.ToString() + ".xml", EncodeTo64(strMetaDocument));
            else
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", EncodeTo64(strMetaDocument));
        }

        /// <summary>
        /// Función para obtener los metadatos
        /// </summary>
        /// <returns></returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            // base.GetMetadata sits outside the try, so its exceptions pass through unwrapped;
            // only a SetDocument failure becomes 12103.
            DSLCommon.Metadata outValue = base.GetMetadata();
            try
            {
                // Leaves the record in _metaDocument and its unpacked catalog in _document.
                SetDocument(outValue);
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog.GetMetadata"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return outValue;
        }

        /// <summary>
        /// Función para serializar el documento
        /// </summary>
        /// <returns></returns>
        public string SerializeDocument()
        {
            return FiscalDocumentSerializer.SerializeAccountingCatalog(_document, _timeZone);
        }

        /// <summary>
        /// Función para guarar el adicional del documento
        /// </summary>
        /// <param name="value"></param>
        public void SetMetadataAppAccounting(AdditionalAccounting value)
        {
            try
            {
                // A null value is ignored: nothing is stored and nothing is thrown.
                if (value != null)
                {
                    MetadataAppParam metadataAppParam = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AppAccounting,
                        ValueProperty = value
                    };
                    SetMetadataApp(metadataAppParam);
                    // Saves through the base class's parameterless SetMetadata, not the status
                    // overload above.
                    base.SetMetadata();
                }
            }
            catch (Exception ex)
            {
                // Any failure, the base save included, is logged and rethrown as 12109.
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "SetMetadataAppAccounting"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }
    }
}
