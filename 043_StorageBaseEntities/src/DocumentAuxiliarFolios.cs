/*
 * Wraps a folio auxiliary report (RepAuxFol) and converts it between the typed object and a
 * metadata record kept in a search index. Reading runs base.GetMetadata, then parses the record's
 * Document XML as an envelope and the envelope Body as RepAuxFol. Writing reverses this:
 * SetDocumentBody stores the serialized report in the record, then SetMetadata stamps hash, local
 * time, type AuxiliarFolios and guid and updates or creates the index entry. ValidateDocument
 * checks a fresh serialization against the configured XSD path without changing the record.
 * Failures are logged and rethrown as ExceptionDSL with numeric codes.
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
    /// One instance per index name and document guid, both passed to the base class; _document and
    /// _metaDocument are synchronized only through SetDocument and SetDocumentBody.
    /// </summary>
    public class DocumentAuxiliarFolios : MetadataDocument, IDocument
    {
        /// <summary>
        /// Documento a manejar de Auxiliar de Folios
        /// </summary>
        protected DSLCommon.CFDI.RepAuxFol _document;
        /// <summary>
        /// Loaded from configuration DigitalStorage/AppSettings/PathXSD by each constructor and
        /// passed to the validator; the cast throws if the stored value is not a string.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone for SerializeDocument and hence for saves; validation takes a separate one.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        /// <summary>
        /// Constructor que inicializa el documento de auxiliar de Folios
        /// </summary>        
        public DocumentAuxiliarFolios(String indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone) :
                base(guidDocument, indexName)
        {
            // Begins with an empty report that GetComprobante returns until it is replaced.
            _document = new RepAuxFol();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Constructor que inicializa el documento de auxiliar de Folios        
        /// </summary>
        public DocumentAuxiliarFolios(String indexName, Guid guidDocument, RepAuxFol document, SaciEntities.Sessions.Etc.TimeZone timeZone) :
                base(guidDocument, indexName)
        {
            // Keeps the report supplied by the caller, ready for SetMetadata.
            _document = document;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Metodo que convierte una cadena a base 64
        /// </summary>        
        private String EncodeTo64(String toEncode)
        {
            // UTF-8 then Base64, as in "ab" to 0x61 0x62 to "YWI="; this is the form in which the
            // record reaches the index.
            Byte[] toEncodeAsByte = new UTF8Encoding().GetBytes(toEncode);
            return Convert.ToBase64String(toEncodeAsByte);
        }

        /// <summary>
        /// Obtiene un documento
        /// </summary>
        /// <returns>Documento de Auxiliar de Folios</returns>        
        public IDocumentBase GetComprobante()
        {
            // Returns the current object without reloading from the index.
            return _document;
        }

        /// <summary>
        /// Obtiene un documento
        /// </summary>
        /// <returns>Documento de Auxiliar de Folios</returns>       
        public IDocumentBase GetDocument()
        {
            RepAuxFol returnDocument = new RepAuxFol();
            try
            {
                // GetMetadata fills _document already; SetDocument repeats the unpacking from the
                // _metaDocument it left behind.
                GetMetadata();
                SetDocument(_metaDocument);
                returnDocument = _document;
            }
            catch (Exception e)
            {
                // Logs with stack trace and rethrows as 12201, which also wraps 12103 or 12202
                // coming from the calls above.
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace,"ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.GetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", e);
            }
            return returnDocument;
        }

        /// <summary>
        /// Setea la metadata del Documento de AuxiliarFolios y deserealiza la parte del documento(Body) del XML
        /// </summary>        
        public void SetDocument(Metadata document)
        {
            try
            {
                // Set before parsing, so on failure the record is new while the report is still
                // the previous one.
                _metaDocument = document;
                // Round trip in two steps: the record's Document XML becomes the Document
                // envelope, then its Body becomes RepAuxFol; either step failing yields 12202.
                Document tmpDocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<RepAuxFol>(Serializer.SerializeObject(tmpDocument.Body));
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.SetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", e);
            }
        }

        /// <summary>
        /// Changes only the report object; the record's body is updated later by SetDocumentBody.
        /// </summary>
        private void SetDocument(RepAuxFol document)
        {
            try
            {
                _document = document;
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.SetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }

        /// <summary>
        /// Setea el documento de Auxiliar de Folios en el Body de MetaData de Documento
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // Serializes the report with _timeZone, wraps it as an uncompressed AuxiliarFolios
                // envelope and writes the envelope XML into _metaDocument.Document; errors are
                // logged without stack trace and become 12203.
                Document tmpDocument = new Document { Body = Serializer.GetXMLElement(SerializeDocument()), Compressed = false, Type = DocumentType.AuxiliarFolios };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(tmpDocument));
            }
            catch (Exception ex)
            {
                string message = ex.Message + " | ";
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex),
                    "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAuxiliarFlios.SetDocumentBody", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Valida todo el Document contra su clase correspondiente
        /// </summary>  
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            string xsdResponse = string.Empty;
            // The time zone argument is used here, not _timeZone, so the validated XML can differ
            // from the stored one.
            xsdResponse = DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarFolios(_document, timeZone);
            // The folio validator checks both the object and its XML with the configured XSD path.
            var response = new Validator.ValidateAuxiliarFolios().ValidaComprobante(_document, xsdResponse, _pathXSD);
            if (response.HasError)
            {
                // Validation errors end the call as 12023, with the joined messages as text and
                // inner exception.
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            // A passing result carries the validated XML in xmlValid.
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
            // Rebuilding the body first makes the hash and the indexed record match the current
            // report.
            SetDocumentBody();
            // With true, the status argument's ToString text is stored as Estatus; with false,
            // nothing is written for status.
            if(setStatusFromDb)
            {
                var tmpEstatus = new MetadataEstatus();
                tmpEstatus = status;
                var metadataAppParam = new MetadataAppParam { AppType = MetadataAppType.Estatus, ValueProperty = tmpEstatus.ToString() };
                SetMetadataApp(metadataAppParam);
            }            
            _metaDocument.Hash = GetHash();
            // DateTime.Now gives local server time; _timeZone is not applied.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.AuxiliarFolios;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            String index = Serializer.SerializeObject(_metaDocument);
            // The quoted query guid:<GuidDocument> decides the path: any hit updates that entry,
            // none creates <guid>.xml. The payload is always the Base64 record.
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
            // Left outside the try, so base exceptions are not rewrapped; SetDocument failures
            // become 12103.
            Metadata metaDocument = base.GetMetadata();
            try
            {
                SetDocument(metaDocument);
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.GetMetadata", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", e);
            }

            // Same record SetDocument placed in _metaDocument.
            return metaDocument;
        }

        /// <summary>
        /// Metodo que Serializa el documento(XML sin Certificacion, sello y timbre)
        /// </summary>        
        public string SerializeDocument()
        {            
            // Serialized with the constructor's time zone; this is the Body stored on save.
            return DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarFolios(_document, _timeZone);
        }

        /// <summary>
        /// Setea la metadata AdditionalAccounting
        /// </summary>
        /// <param name="value">lista de nodos a agregar</param>
        public void SetMetadataAppAccounting(DSLCommon.AdditionalAccounting value)
        {
            try
            {
                // Null is ignored without saving.
                if (value != null)
                {
                    var metadataAppParam = new MetadataAppParam { AppType = MetadataAppType.Accounting, ValueProperty = value };
                    SetMetadataApp(metadataAppParam);
                    // Resolves to the parameterless SetMetadata overload, because the class's own
                    // version needs a status; errors in either call surface as 12109.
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
