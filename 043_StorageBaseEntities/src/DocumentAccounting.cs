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
    /// clase que representa las polizas de contabilidad almacenadas en cfdi index como JSON
    /// </summary>
    public class DocumentAccounting : MetadataDocument, IDocument
    {
        /// <summary>
        /// Kept as the typed póliza; GetDocument, GetMetadata and SetDocument(Metadata) overwrite
        /// it with whatever the index currently holds.
        /// </summary>
        protected Polizas_1_1 _document;
        protected readonly string _pathXSD;
        protected readonly TimeZone _timeZone;

        /// <summary>
        /// Constructor de la clase DocumentAccounting
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        /// <param name="guidDocument">Guid del documento</param>
        /// <param name="timeZone">timeZone de la sesión</param>
        public DocumentAccounting(string indexName, Guid guidDocument, TimeZone timeZone) : base(guidDocument, indexName)
        {
            _document = new Polizas_1_1();
            // Read once per instance from the DigitalStorage/AppSettings section; ValidateDocument
            // passes it to the validator as the schema location.
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Constructor de la clase DocumentAccounting
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        /// <param name="guidDocument">Guid del documento</param>
        /// <param name="document">Objeto con la información de la póliza</param>
        /// <param name="timeZone">timeZone de la sesión</param>
        public DocumentAccounting(string indexName, Guid guidDocument, Polizas_1_1 document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Polizas_1_1();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            // A second instance over the same guid and index reads back what is already stored, so
            // the base metadata document is loaded before this instance replaces the póliza.
            var temp = new DocumentAccounting(indexName, guidDocument, timeZone);
            this.SetDocument((Polizas_1_1)temp.GetDocument());
            // Loads the stored metadata into this instance; as a side effect it also overwrites
            // _document with the stored body, which is why the caller's póliza is only assigned
            // after this call.
            this.GetMetadata();
            // The caller's póliza must be set last, or the read-back from the index would replace
            // it before SetMetadata serializes it.
            this.SetDocument(document);
            // Assigned after the read-back, so _timeZone is still unset while the constructor
            // reads back the stored document.
            _timeZone = timeZone;
        }

        /// <summary>
        /// Función encargada de codificar la cadena utf-8 en base64
        /// </summary>
        /// <param name="toEncode">cadena a codificar</param>
        /// <returns></returns>
        private string EncodeTo64(string toEncode)
        {
            // The index receives the metadata as Base64 of its UTF-8 bytes, so non-ASCII text such
            // as accents survives the transfer.
            byte[] toEncodeAsBytes = new System.Text.UTF8Encoding().GetBytes(toEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Función que regresa el comprobante
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetComprobante()
        {
            return _document;
        }

        /// <summary>
        /// Función que regresa el documento con la información de la póliza
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetDocument()
        {
            Polizas_1_1 outValue = new Polizas_1_1();
            try
            {
                // Refreshes _metaDocument from the index first; any local change to the póliza
                // that was not saved with SetMetadata is lost here.
                this.GetMetadata();
                this.SetDocument(_metaDocument);
                outValue = _document;
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingGetDocument"));
                // Every failure, including index or deserialization errors raised inside
                // GetMetadata, surfaces to the caller as code 12201.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return outValue;
        }

        /// <summary>
        /// Función encargada de obtener la póliza a partir del meta documento
        /// </summary>
        /// <param name="document"></param>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                // The stored Document is an XML element; it goes through a serialize and
                // deserialize round trip to become a typed Document, and its Body goes through one
                // to become a Polizas_1_1.
                var workDocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Polizas_1_1>(Serializer.SerializeObject(workDocument.Body));
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingSetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Función encargada de asignar la póliza del documento
        /// </summary>
        /// <param name="document"></param>
        private void SetDocument(Polizas_1_1 document)
        {
            try
            {
                // Only replaces the reference, with no copy, so later changes by the caller to the
                // passed object show up in what gets saved.
                _document = document;
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingSetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Función encargada de serializar la póliza y asignarla como cuerpo del meta documento
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // The body is the póliza as CFDI XML, built with the session time zone; it is
                // stored uncompressed and tagged as Accounting.
                var temp = new Document
                {
                    Body = Serializer.GetXMLElement(this.SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.Accounting
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(temp));
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingSetDocumentBody"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Función encargada de validar si el documento es valido contra el xsd
        /// </summary>
        /// <param name="timeZone">timeZone de la sesión</param>
        /// <returns></returns>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            string originalString = string.Empty;
            // The same serialization used for the stored body, but with the time zone passed in
            // rather than the one the instance was built with.
            originalString = FiscalDocumentSerializer.SerializeAccounting(this._document, timeZone);
            Validator.ValidateAccounting validator = new Validator.ValidateAccounting();
            DSLCommon.ValidateXMLResponse errors = validator.ValidaComprobante(_document, originalString, _pathXSD);
            // Any schema error becomes ExceptionDSL code 12023, carrying the joined messages both
            // as the message and as the inner exception.
            if (errors.HasError)
                throw new ExceptionDSL(errors.GetErrorMessageFromArray(errors.ErrorMessage), "12023", new Exception(errors.GetErrorMessageFromArray(errors.ErrorMessage)));
            // On success the caller gets back the exact XML that was validated.
            errors.xmlValid = originalString;
            return errors;
        }

        /// <summary>
        /// Función encargada de guardar los datos de la póliza en formato json 
        /// </summary>
        /// <param name="status">estatus de la póliza</param>
        /// <param name="setStatusFromDb">estatus de la operacion en base a datos</param>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is rebuilt from the current póliza before the hash, so the hash and the
            // stored document describe the same content.
            this.SetDocumentBody();
            // se actualiza el estatus
            if (setStatusFromDb)
            {
                var tempStatus = (MetadataEstatus)status;
                MetadataAppParam metadataAppParam = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = tempStatus.ToString()
                };
                SetMetadataApp(metadataAppParam);
            }
            // Taken after the body and the status are set, so a change to either one changes the
            // hash.
            _metaDocument.Hash = this.GetHash();

            // Local server time, not UTC.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Polizas;

            _metaDocument.GuidDocument = GuidDocument.ToString();
            string strMetaDocument = Serializer.SerializeObject(_metaDocument);
            // Update or insert keyed by the quoted "guid:<guid>" search; when at least one row
            // matches, that document is updated, otherwise a new <guid>.xml file is indexed.
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"",
                    GuidDocument.ToString() + ".xml", EncodeTo64(strMetaDocument));
            else
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", EncodeTo64(strMetaDocument));
        }

        /// <summary>
        /// Función encargada de agregar los valores adicionales requeridos 
        /// </summary>
        /// <param name="additionalAccounting"></param>
        public void SetMetadataAppAccounting(AdditionalAccounting additionalAccounting)
        {
            try
            {
                // A null additional is ignored silently and nothing is persisted.
                if (additionalAccounting != null)
                {
                    MetadataAppParam metadataAppParam = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AppAccounting,
                        ValueProperty = additionalAccounting
                    };
                    SetMetadataApp(metadataAppParam);
                    // Persists through the base SetMetadata, which does not rebuild the body or
                    // the hash the way SetMetadata(status) does.
                    base.SetMetadata();
                }
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "SetMetadataAppAccounting"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }

        /// <summary>
        /// Función que regresa el meta documento actual
        /// </summary>
        /// <returns></returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            // Errors from the base read are not caught here and propagate unwrapped; only a
            // failure turning the result into a póliza is wrapped as 12103.
            DSLCommon.Metadata outValue = base.GetMetadata();
            try
            {
                SetDocument(outValue);
            }
            catch (Exception ex)
            {
                string exceptionMessage = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry(exceptionMessage + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "DocumentAccountingGetMetadata"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return outValue;
        }

        /// <summary>
        /// Función encargada de serializar la póliza en formato xml cfdi
        /// </summary>
        /// <returns></returns>
        public string SerializeDocument()
        {
            return FiscalDocumentSerializer.SerializeAccounting(_document, _timeZone);
        }
    }
}
