/*
 * Keeps a CatalogoSACI_1_3 catalog in _document and the index record that stores it in
 * _metaDocument, and converts between the two. GetMetadata fetches the record through the base
 * class and has SetDocument(Metadata) unpack the envelope Body into _document; GetDocument repeats
 * this and returns the result. SetMetadata goes the other way: SetDocumentBody rebuilds the
 * envelope from SerializeDocument, then status, hash, time stamp and type are set before the index
 * entry is updated or added. Any read replaces _document, so an edited catalog must be saved
 * first.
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
    /// <summary>
    /// Version 1.3 chart-of-accounts catalog, stored under MetadataType.CatalogoCuentas13 with
    /// the same index flow.
    /// </summary>
    public class DocumentAccountingCatalog_1_3 : MetadataDocument, IDocument
    {
        /// <summary>
        /// GetMetadata and GetDocument replace this with the stored catalog.
        /// </summary>
        protected CatalogoSACI_1_3 _document;
        /// <summary>
        /// Read in both constructors and used only by ValidateDocument.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Feeds SerializeDocument and so SetDocumentBody and SetMetadata; ValidateDocument takes a
        /// separate time zone.
        /// </summary>
        protected readonly TimeZone _timeZone;
        /// <summary>
        /// Constructor de la clase DocumentAccountingCatalog
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        /// <param name="guidDocument">Guid del documento</param>
        public DocumentAccountingCatalog_1_3(string indexName, Guid guidDocument, TimeZone timeZone) : base(guidDocument, indexName)
        {
            // This constructor itself reads nothing from the index; GetMetadata or GetDocument
            // must do that.
            _document = new CatalogoSACI_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Constructor de la clase DocumentAccountingCatalog
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        /// <param name="guidDocument">Guid del documento</param>
        /// <param name="document">Objeto con la información del catálogo</param>
        public DocumentAccountingCatalog_1_3(string indexName, Guid guidDocument, CatalogoSACI_1_3 document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            // Unlike the other two classes, this constructor does not read back the stored
            // metadata; _document starts out as the catalog passed in.
            SetDocument(document);
            // Calling GetMetadata or GetDocument before saving would replace the caller's catalog
            // with the stored one, and until then _metaDocument holds only what the base
            // constructor set.
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }
        
        /// <summary>
        /// Función para obtener el comprobante
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetComprobante()
        {
            // Returns the in-memory catalog without touching the index.
            return _document;
        }

        /// <summary>
        /// Función para codificar un string utf-8 en base64
        /// </summary>
        /// <param name="toEncode"></param>
        /// <returns></returns>
        private string EncodeTo64(string toEncode)
        {
            // Example: "Ñ" is UTF-8 bytes 0xC3 0x91, giving "w5E=".
            byte[] toEncodeAsBytes = new System.Text.UTF8Encoding().GetBytes(toEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Función para obtener un documento
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetDocument()
        {
            CatalogoSACI_1_3 outValue = new CatalogoSACI_1_3();
            try
            {
                // Loads the record and its body; the following SetDocument unpacks _metaDocument
                // again, so the returned catalog is the stored one.
                this.GetMetadata();
                this.SetDocument(_metaDocument);
                outValue = _document;
            }
            catch (Exception ex)
            {
                // Failures, already 12103 or 12202 when they come from those calls, are logged
                // with their stack trace and rethrown as 12201 wrapping them.
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog_1_3.GetDocument"));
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
                // Set before unpacking: if a step below throws, the new record stays while
                // _document keeps the previous catalog.
                _metaDocument = document;
                // Two round trips through the serializer: the record's Document into the envelope,
                // then the envelope Body into CatalogoSACI_1_3, the shape SetDocumentBody writes.
                var workDocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<CatalogoSACI_1_3>(Serializer.SerializeObject(workDocument.Body));
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog_1_3.SetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Función para asignar el catálogo
        /// </summary>
        /// <param name="document">Catálogo</param>
        private void SetDocument(CatalogoSACI_1_3 document)
        {
            try
            {
                // Takes the catalog as given, with no parsing or checks; the second constructor
                // relies on this to start from the caller's catalog.
                _document = document;
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog_1_3.SetDocument"));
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
                // The Body is the fiscal XML from SerializeAccountingCatalog_1_3 in _timeZone,
                // uncompressed and typed Accounting like the other two classes.
                var temp = new Document
                {
                    Body = Serializer.GetXMLElement(this.SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.Accounting
                };
                // Writes into the record _metaDocument holds now; after the second constructor,
                // nothing from the index has been loaded into it.
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(temp));
            }
            catch (Exception ex)
            {
                // Logged without the stack trace and rethrown as 12203, a code shared with the
                // private SetDocument.
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog_1_3.SetDocumentBody"));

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
            // Uses the timeZone argument rather than _timeZone, so with different zones the XML
            // validated here differs from the XML saved.
            originalString = FiscalDocumentSerializer.SerializeAccountingCatalog_1_3(this._document, timeZone);
            Validator.ValidateAccountingCatalog_1_3 validator = new Validator.ValidateAccountingCatalog_1_3();
            DSLCommon.ValidateXMLResponse errors = validator.ValidaComprobante(_document, originalString, _pathXSD);
            // Any error aborts with a 12023 ExceptionDSL of the joined messages; only a passing
            // response is returned, carrying the validated XML in xmlValid.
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
            // Rebuilt first so the later steps and the saved record hold the current _document.
            this.SetDocumentBody();
            // se actualiza el estatus
            if (setStatusFromDb)
            {
                // Written as ToString text, the member name for a defined value; nothing is
                // written when setStatusFromDb is false.
                var tempStatus = (MetadataEstatus)status;
                MetadataAppParam metadataAppParam = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = tempStatus.ToString()
                };
                SetMetadataApp(metadataAppParam);
            }
            // Runs only after the body and status are updated.
            _metaDocument.Hash = this.GetHash();

            _metaDocument.TimeStamp = DateTime.Now;
            // Distinguishes a 1.3 catalog record from the other two classes' records, whose
            // envelopes share DocumentType.Accounting.
            _metaDocument.Type = MetadataType.CatalogoCuentas13;

            _metaDocument.GuidDocument = GuidDocument.ToString();
            string strMetaDocument = Serializer.SerializeObject(_metaDocument);
            // A quoted guid:<guid> search decides between UpdateFile for one or more hits and
            // IndexFile for none; both store <guid>.xml holding the record serialized, UTF-8
            // encoded and then Base64 encoded.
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
            // Outside the try, so base failures propagate unwrapped.
            DSLCommon.Metadata outValue = base.GetMetadata();
            try
            {
                // Sets _metaDocument to this record and _document to its catalog; failures here
                // become 12103.
                SetDocument(outValue);
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingCatalog_1_3.GetMetadata"));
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
            return FiscalDocumentSerializer.SerializeAccountingCatalog_1_3(_document, _timeZone);
        }

        /// <summary>
        /// Función para guarar el adicional del documento
        /// </summary>
        /// <param name="value"></param>
        public void SetMetadataAppAccounting(AdditionalAccounting value)
        {
            try
            {
                // A null value is ignored silently.
                if (value != null)
                {
                    MetadataAppParam metadataAppParam = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AppAccounting,
                        ValueProperty = value
                    };
                    SetMetadataApp(metadataAppParam);
                    // Persists through the base class's parameterless SetMetadata rather than the
                    // status overload above.
                    base.SetMetadata();
                }
            }
            catch (Exception ex)
            {
                // Logged without the stack trace and rethrown as 12109.
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "SetMetadataAppAccounting"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }
    }
}
