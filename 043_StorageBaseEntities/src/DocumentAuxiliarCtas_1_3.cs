/*
 * Wraps the version 1.3 accounting-auxiliary document (AuxiliarCtasSACI_1_3) and moves it between
 * the typed object and a metadata record kept in a search index. Loading runs base.GetMetadata and
 * then reads the record's Document XML as an envelope and its Body as the typed object. Saving
 * goes the other way: SetDocumentBody stores the serialized object in the record, then SetMetadata
 * stamps it as MetadataType.AuxiliarCtas13 and writes it Base64-encoded to the index. The envelope
 * itself is still typed DocumentType.AuxiliarCtas, so only the record type marks the 1.3 variant.
 * Errors are logged and rethrown as ExceptionDSL with numeric codes.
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
    /// Bound to one index name and document guid through the base class; _document and the base's
    /// _metaDocument must be kept in step by SetDocument and SetDocumentBody.
    /// </summary>
    public class DocumentAuxiliarCtas_1_3 : MetadataDocument, IDocument
    {
        /// <summary>
        /// Documento a manejar de Auxiliar de Contabilidad
        /// </summary>
        protected DSLCommon.CFDI.AuxiliarCtasSACI_1_3 _document;
        /// <summary>
        /// Taken from DigitalStorage/AppSettings/PathXSD in both constructors and read only by
        /// ValidateDocument; a non-string stored value makes the cast throw.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Feeds SerializeDocument and so every save; ValidateDocument uses its own time zone
        /// argument.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        /// <summary>
        /// Constructor que inicializa el documento de auxiliar de Contabilidad
        /// </summary>        
        public DocumentAuxiliarCtas_1_3(String indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone) :
                base(guidDocument, indexName)
        {
            // Empty 1.3 object, returned as is by GetComprobante until a load or SetDocument
            // replaces it.
            _document = new AuxiliarCtasSACI_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Constructor que inicializa el documento de auxiliar de Contabilidad        
        /// </summary>
        public DocumentAuxiliarCtas_1_3(String indexName, Guid guidDocument, AuxiliarCtasSACI_1_3 document, SaciEntities.Sessions.Etc.TimeZone timeZone) :
                base(guidDocument, indexName)
        {
            // Starts from the caller's object, for saving a document built elsewhere.
            _document = document;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Obtiene un documento
        /// </summary>
        /// <returns>Documento de Auxiliar de contabilidad</returns>        
        public IDocumentBase GetComprobante()
        {
            // No index access: whatever object is held right now is returned.
            return _document;
        }
        /// <summary>
        /// Metodo que convierte una cadena a base 64
        /// </summary>        
        private String EncodeTo64(String toEncode)
        {
            // Encodes the text as UTF-8, then Base64; for example "ab" becomes 0x61 0x62 and then
            // "YWI=". Used only for the index payload in SetMetadata.
            Byte[] toEncodeAsByte = new UTF8Encoding().GetBytes(toEncode);
            return Convert.ToBase64String(toEncodeAsByte);
        }

        /// <summary>
        /// Obtiene un documento
        /// </summary>
        /// <returns>Documento de Auxiliar de contabilidad</returns>       
        public IDocumentBase GetDocument()
        {
            AuxiliarCtasSACI_1_3 returnDocument = new AuxiliarCtasSACI_1_3();
            try
            {
                // GetMetadata already unpacks the record into _document, and SetDocument then
                // unpacks the stored _metaDocument a second time.
                GetMetadata();
                SetDocument(_metaDocument);
                returnDocument = _document;
            }
            catch (Exception e)
            {
                // Whatever fails, including codes 12103 or 12202 from the calls above, is logged
                // with stack trace and rethrown as 12201 wrapping the original.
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
                // Assigned before parsing, so a failed parse leaves the new record in
                // _metaDocument next to the previous _document.
                _metaDocument = document;
                // Serializes the record's Document XML and reads it back as the Document envelope,
                // then does the same with its Body as AuxiliarCtasSACI_1_3; a failure in either
                // step gives 12202.
                Document tmpDocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<AuxiliarCtasSACI_1_3>(Serializer.SerializeObject(tmpDocument.Body));
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, "ExceptionHandling",
                    1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.SetDocument", null));
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", e);
            }
        }

        /// <summary>
        /// Replaces only the object; the record keeps its old body until SetDocumentBody is called.
        /// </summary>
        private void SetDocument(AuxiliarCtasSACI_1_3 document)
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
                // The 1.3 serialization goes into an uncompressed envelope typed AuxiliarCtas, and
                // that envelope's XML overwrites _metaDocument.Document. Errors are logged without
                // the stack trace and rethrown as 12203.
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
            // Serializes with the caller's time zone rather than _timeZone, so this XML need not
            // match the stored body.
            xsdResponse = DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarCtas_1_3(_document, timeZone);
            // The 1.3 validator checks the object and this XML against the configured XSD path.
            var response = new Validator.ValidateAuxiliarCtas_1_3().ValidaComprobante(_document, xsdResponse, _pathXSD);
            if (response.HasError)
            {
                // Code 12023 carries the joined validator messages, both as the message and in the
                // inner exception.
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            // The validated XML is returned in xmlValid when there are no errors.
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
            // Refreshes the body before anything else, so the hash and the saved record use the
            // current object.
            SetDocumentBody();
            // true stores the given status (ToString text) as an Estatus entry; false skips it and
            // the status argument goes unused.
            if (setStatusFromDb)
            {
                var tmpEstatus = new MetadataEstatus();
                tmpEstatus = status;
                var metadataAppParam = new MetadataAppParam { AppType = MetadataAppType.Estatus, ValueProperty = tmpEstatus.ToString() };
                SetMetadataApp(metadataAppParam);
            }
            _metaDocument.Hash = GetHash();
            // Server local time, independent of _timeZone.
            _metaDocument.TimeStamp = DateTime.Now;
            // The record is typed AuxiliarCtas13 even though the envelope written above says
            // AuxiliarCtas.
            _metaDocument.Type = MetadataType.AuxiliarCtas13;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            String index = Serializer.SerializeObject(_metaDocument);
            // Searches for "guid:<GuidDocument>". One or more hits update that entry; no hits
            // index a new <guid>.xml. Both paths send the Base64 of the serialized record.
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
            // Exceptions from base.GetMetadata are not caught here; only SetDocument failures are
            // wrapped as 12103.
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

            // This is the same object that is now in _metaDocument.
            return metaDocument;
        }

        /// <summary>
        /// Metodo que Serializa el documento(XML sin Certificacion, sello y timbre)
        /// </summary>        
        public string SerializeDocument()
        {
            // The constructor's time zone is used; this text becomes the envelope Body on save.
            return DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarCtas_1_3(_document, _timeZone);
        }

        /// <summary>
        /// Setea la metadata AdditionalAccounting
        /// </summary>
        /// <param name="value">lista de nodos a agregar</param>
        public void SetMetadataAppAccounting(DSLCommon.AdditionalAccounting value)
        {
            try
            {
                // Nothing happens for null, and nothing is saved.
                if (value != null)
                {
                    var metadataAppParam = new MetadataAppParam { AppType = MetadataAppType.Accounting, ValueProperty = value };
                    SetMetadataApp(metadataAppParam);
                    // Binds to the parameterless SetMetadata overload, since this class's own
                    // SetMetadata requires a status; any failure in these steps becomes 12109.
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
