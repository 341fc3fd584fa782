/*
 * Wraps an accounting-auxiliary fiscal document and moves it between its typed object and a
 * metadata record kept in a search index. Loading calls base.GetMetadata, reads the record's
 * Document XML as an envelope, and reads the envelope Body as the typed object. Saving reverses
 * this: SetDocumentBody writes the serialized object back into the record. SetMetadata then stamps
 * hash, time, type and guid and sends the whole record, Base64-encoded, to the index as an update
 * or a new file. The typed object (_document) and the record (_metaDocument) are shared state, and
 * ValidateDocument checks a separate serialization against the configured XSD path.
 */
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using SaciEntities.Sessions.Etc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Validator;

namespace StorageBaseEntities
{
    /// <summary>
    /// Each instance is bound to one index name and document guid through the base class;
    /// SetDocument turns the record into the object and SetDocumentBody turns the object back into
    /// the record.
    /// </summary>
    public class DocumentAuxiliarCtas : MetadataDocument, IDocument
    {
        /// <summary>
        /// Documento a manejar de Auxiliar de Contabilidad
        /// </summary>
        protected DSLCommon.CFDI.AuxiliarCtas _document;
        /// <summary>
        /// Read in each constructor from section DigitalStorage, AppSettings, key PathXSD, and used
        /// only by ValidateDocument; a stored value that is not a string makes the cast throw
        /// InvalidCastException.
        /// </summary>
        protected readonly string _pathXSD; 
        /// <summary>
        /// Used by SerializeDocument, and so by SetDocumentBody and SetMetadata; ValidateDocument
        /// takes its own time zone instead.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        /// <summary>
        /// Constructor que inicializa el documento de auxiliar de Contabilidad
        /// </summary>        
        public DocumentAuxiliarCtas(String indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone) :
                base(guidDocument, indexName)
        {
            // Starts from an empty object, so GetComprobante returns it empty until GetDocument or
            // SetDocument replaces it.
            _document = new AuxiliarCtas();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Constructor que inicializa el documento de auxiliar de Contabilidad        
        /// </summary>
        public DocumentAuxiliarCtas(String indexName, Guid guidDocument, AuxiliarCtas document, SaciEntities.Sessions.Etc.TimeZone timeZone) :
                base(guidDocument, indexName)
        {
            // Use this constructor to save an object already built by the caller; the other one
            // starts empty.
            _document = document;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Metodo que convierte una cadena a base 64
        /// </summary>        
        private String EncodeTo64(String toEncode)
        {
            // UTF-8 bytes, then standard Base64: "ab" gives bytes 0x61 0x62 and then "YWI=".
            // SetMetadata sends the serialized record to the index in this form.
            Byte[] toEncodeAsByte = new UTF8Encoding().GetBytes(toEncode);
            return Convert.ToBase64String(toEncodeAsByte);
        }

        /// <summary>
        /// Obtiene un documento
        /// </summary>
        /// <returns>Documento de Auxiliar de contabilidad</returns>        
        public IDocumentBase GetComprobante()
        {
            // Returns the held object as it is, without reading the index; call GetDocument first
            // to reload it.
            return _document;
        }

        /// <summary>
        /// Obtiene un documento
        /// </summary>
        /// <returns>Documento de Auxiliar de contabilidad</returns>       
        public IDocumentBase GetDocument()
        {
            AuxiliarCtas returnDocument = new AuxiliarCtas();
            try
            {
                // GetMetadata loads the record and already unpacks it into _document; the next
                // call unpacks it again from the _metaDocument that GetMetadata stored.
                GetMetadata();
                SetDocument(_metaDocument);
                returnDocument = _document;
            }
            catch (Exception e)
            {
                // Any failure is logged with its stack trace and rethrown as code 12201, including
                // ExceptionDSL 12103 or 12202 raised inside, which end up as the inner exception.
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.GetDocument", null));
                throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", e);
            }
            return returnDocument;
        }

        /// <summary>
        /// Setea la metadata del Documento de AuxiliarCtas y deserealiza la parte del documento(Body) del XML
        /// </summary>        
        public void SetDocument(Metadata document)
        {
            try
            {
                // The record is stored before the body is parsed, so if parsing fails
                // _metaDocument already holds the new record while _document keeps the old object.
                _metaDocument = document;
                // Two-stage round trip: the record's Document XML is read back as the Document
                // envelope, then its Body is read back as AuxiliarCtas; a failure in either stage
                // is reported as 12202.
                Document tmpDocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<AuxiliarCtas>(Serializer.SerializeObject(tmpDocument.Body));
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.SetDocument", null));
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", e);
            }
        }

        /// <summary>
        /// Swaps only the typed object; the record's stored body stays unchanged until
        /// SetDocumentBody runs.
        /// </summary>
        private void SetDocument(AuxiliarCtas document)
        {
            try
            {
                _document = document;
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.SetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }

        /// <summary>
        /// Setea el documento de Auxiliar de ctas en el Body de MetaData de Documento
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // Inverse of SetDocument(Metadata): the object is serialized with the
                // constructor's time zone, wrapped in an uncompressed AuxiliarCtas envelope, and
                // the envelope XML replaces _metaDocument.Document. Failures are logged without
                // the stack trace and reported as 12203.
                Document tmpDocument = new Document { Body = Serializer.GetXMLElement(SerializeDocument()), Compressed = false, Type = DocumentType.AuxiliarCtas };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(tmpDocument));
            }
            catch (Exception ex)
            {
                string message = ex.Message + " | ";
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex),
                    "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAuxiliarCtas.SetDocumentBody", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Valida todo el Document contra su clase correspondiente
        /// </summary>  
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            string xsdResponse = string.Empty;
            // Uses the time zone passed here, not _timeZone, so the XML checked here can differ
            // from the one SetDocumentBody stores.
            xsdResponse = DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarCtas(_document, timeZone);
            // The validator receives the object, its XML and the configured XSD path.
            var response = new Validator.ValidateAuxiliarCtas().ValidaComprobante(_document, xsdResponse, _pathXSD);
            if (response.HasError)
            {
                // Any validation error stops the call with code 12023; the message is the
                // validator's error list joined by GetErrorMessageFromArray, and the inner
                // exception repeats it.
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            // On success the checked XML is handed back in xmlValid.
            response.xmlValid = xsdResponse;
            return response;
        }

        /// <summary>
        /// Setea la metdata con respecto al document
        /// </summary>
        /// <param name="status">Estado a poner en metadata</param>
        /// <param name="setStatusFromDb">banderar para definir de donde sacar el estado, 
        /// True de la base de datos o de la variable(el parametro), por default viene true</param>
        public void SetMetadata(DSLCommon.MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is rebuilt first, so the hash and the record written below carry the
            // current _document.
            SetDocumentBody();
            // When true, the passed status is written as an Estatus entry using its ToString text;
            // when false, the status argument is ignored and no status entry is written here.
            if(setStatusFromDb)
            {
                var tmpEstatus = new MetadataEstatus();
                tmpEstatus = status;
                var metadataAppParam = new MetadataAppParam { AppType = MetadataAppType.Estatus, ValueProperty = tmpEstatus.ToString() };
                SetMetadataApp(metadataAppParam);
            }
            _metaDocument.Hash = GetHash();
            // Local server time from DateTime.Now, not converted with _timeZone.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.AuxiliarCtas;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            String index = Serializer.SerializeObject(_metaDocument);
            // Upsert keyed by the quoted query guid:<GuidDocument>. If the search returns any row,
            // the existing entry is updated; otherwise a new file named <guid>.xml is indexed.
            // Both paths send the Base64 form of the serialized record.
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", EncodeTo64(index));
            else
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", EncodeTo64(index));
        }

        /// <summary>
        /// Obtiene la metadata  y hace un casting 
        /// </summary>        
        public override Metadata GetMetadata()
        {
            // base.GetMetadata runs outside the try, so its own exceptions pass through unchanged;
            // only unpacking failures become 12103.
            Metadata metaDocument = base.GetMetadata();
            try
            {
                SetDocument(metaDocument);
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.GetMetadata", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", e);
            }

            // This is the same record that SetDocument stored in _metaDocument.
            return metaDocument;
        }

        /// <summary>
        /// Metodo que Serializa el documento(XML sin Certificacion, sello y timbre)
        /// </summary>        
        public string SerializeDocument()
        {            
            // Uses the constructor's time zone; SetDocumentBody puts this string into the envelope
            // Body.
            return DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarCtas(_document, _timeZone);
        }

        /// <summary>
        /// Setea la metadata AdditionalAccounting
        /// </summary>
        /// <param name="value">lista de nodos a agregar</param>
        public void SetMetadataAppAccounting(DSLCommon.AdditionalAccounting value)
        {
            try
            {
                // A null value does nothing and saves nothing.
                if (value != null)
                {
                    var metadataAppParam = new MetadataAppParam { AppType = MetadataAppType.Accounting, ValueProperty = value };
                    SetMetadataApp(metadataAppParam);
                    // This calls the parameterless SetMetadata overload; it cannot bind to this
                    // class's SetMetadata, which needs a status. A failure here or in
                    // SetMetadataApp is rethrown as 12109.
                    SetMetadata();
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message + " | ";
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex),
                    "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "SetMetadataAppAccounting", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }
    }
}
