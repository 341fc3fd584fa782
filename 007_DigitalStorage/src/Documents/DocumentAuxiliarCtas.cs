/*
 * Wraps an account auxiliary document of type AuxiliarCtas and keeps it in step with the metadata
 * indexed under its guid. GetMetadata and GetDocument read the stored metadata and unpack its
 * Document envelope and Body into _document. SetMetadata reverses this: it wraps the
 * time-zone-aware serialization back into _metaDocument, stamps status, hash, time, Contabilidad
 * type and guid, then updates or creates the indexed file. SetMetadataAppAccounting attaches a
 * contGuidIE parameter. With Lucene storage it rewrites the whole metadata; with any other storage
 * it sends just that parameter through DigitalStorage.
 */
using DigitalStorage.Interface;
using System;
using System.Linq;
using SaciEntities.Indexer;
using DSLCommon;
using Indexer.Implement.Index.etc;
using MongoStorage;
using StorageBaseEntities;
using Validator;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using IDocument = DigitalStorage.Interface.IDocument;
using QueryViewerRows = SaciEntities.Indexer.QueryViewerRows;

namespace DigitalStorage.Documents
{
    /*
     * https://www.sat.gob.mx/informacion_fiscal/factura_electronica/Documents/CFDv2.pdf
     * http://www.sat.gob.mx/sitio_internet/informacion_fiscal/factura_electronica/Documents/ExpedicionCFDv2.pdf
     * https://www.sat.gob.mx/informacion_fiscal/factura_electronica/Paginas/prefactura_idc.aspx
     * https://www.sat.gob.mx/informacion_fiscal/factura_electronica/Paginas/anexo_20_version3.2.aspx
     */

    public class DocumentAuxiliarCtas : MetadataDocument, IDocument
    {

        #region "Attributes"

        /// <summary>
        /// Typed auxiliary content; replaced by each SetDocument overload and read by serialization
        /// and validation.
        /// </summary>
        protected DSLCommon.CFDI.AuxiliarCtas _document;
        /// <summary>
        /// Schema path from the DigitalStorage AppSettings configuration, handed to
        /// ValidateAuxiliarCtas.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone for SerializeDocument; the second constructor assigns it last, after loading.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        /// <summary>
        /// Scope key given to StorageTypeList when SetMetadataAppAccounting asks which storage
        /// backs the index.
        /// </summary>
        private const string STR_COMPANY = "company";
        private const string STR_SESSION = "session";
        
        #endregion

        #region "Constructor"

        /// <summary>
        /// Empty document for the given index and guid; the index is not queried here.
        /// </summary>
        public DocumentAuxiliarCtas(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone) : base(guidDocument, indexName)
        {
            _document = new DSLCommon.CFDI.AuxiliarCtas();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// When the guid already has a row in the index, the supplied document is set aside and the
        /// stored one is loaded through a helper instance. With no row, the supplied one is used.
        /// Unlike the policy document, there is no storage-type exception here.
        /// </summary>
        public DocumentAuxiliarCtas(string indexName, Guid guidDocument, DSLCommon.CFDI.AuxiliarCtas document, SaciEntities.Sessions.Etc.TimeZone timeZone) : base(guidDocument, indexName)
        {
            _document = new DSLCommon.CFDI.AuxiliarCtas();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            // Exact-phrase guid query; any row counts as an existing stored copy.
            QueryViewerRows query = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"");
            if (query.rows.Count() > 0)
            {
                // Helper instance on the same index and guid, used only to read the stored
                // document.
                DocumentAuxiliarCtas cfdi = new DocumentAuxiliarCtas(indexName, guidDocument, timeZone);
                SetDocument((DSLCommon.CFDI.AuxiliarCtas)cfdi.GetDocument());
                // Loads this instance's own _metaDocument. Through SetDocument(Metadata) this sets
                // _document again from the stored body.
                GetMetadata();
            }
            else
                SetDocument(document);
            
            _timeZone = timeZone;
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Método encargado de devolver del documento en el formato que se
        /// necesita (IDocumentBase).
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            // Returns the in-memory document without reloading, unlike GetDocument.
            return (DSLCommon.CFDI.AuxiliarCtas)_document;
        }

        /// <summary>
        /// Reloads on every call: GetMetadata fills _metaDocument and _document, SetDocument
        /// unpacks the same metadata again, and the result is returned. Failures are logged with
        /// stack trace and rethrown as 12201 with the original attached.
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DSLCommon.CFDI.AuxiliarCtas document = new DSLCommon.CFDI.AuxiliarCtas();
            try
            {
                GetMetadata();
                SetDocument(_metaDocument);
                document = _document;

            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAuxiliarCtas.GetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return document;
        }

        /// <summary>
        /// Keeps the metadata and unpacks it in two hops: Document element to envelope, then
        /// envelope Body to AuxiliarCtas. Failures become 12202.
        /// </summary>
        public void SetDocument(DSLCommon.Metadata document)
        {
            try
            {
                _metaDocument = document;
                DSLCommon.Document docAux = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(DSLCommon.Serializer.SerializeObject(_metaDocument.Document));

                _document = DSLCommon.Serializer.DeserializeObject<DSLCommon.CFDI.AuxiliarCtas>(DSLCommon.Serializer.SerializeObject(docAux.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAuxiliarCtas.SetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Replaces only the typed document and leaves _metaDocument unchanged.
        /// </summary>
        private void SetDocument(DSLCommon.CFDI.AuxiliarCtas document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAuxiliarCtas.SetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Serializes with the instance time zone, wraps the result as the Body of an uncompressed
        /// MetadataV3 envelope, and stores it in _metaDocument.Document. A null _metaDocument or
        /// serialization error ends as 12203.
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                DSLCommon.Document document = new DSLCommon.Document()
                {
                    Body = DSLCommon.Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DSLCommon.DocumentType.MetadataV3
                };

                _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));
            }
            catch (Exception ex)
            {
                string exception = ex.Message + " | ";
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex)) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAuxiliarCtas.SetDocumentBody" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Uses the time zone given here, not _timeZone, and validates the object and its XML
        /// against the schema path. Joined errors are thrown as 12023; on success the XML is
        /// returned as xmlValid.
        /// </summary>
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            string xml = string.Empty;
            xml = DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarCtas(_document, timeZone);
            ValidateAuxiliarCtas validate = new ValidateAuxiliarCtas();
            DSLCommon.ValidateXMLResponse result = validate.ValidaComprobante(_document, xml, _pathXSD);

            if (result.HasError)
            {
                throw new DSLCommon.ExceptionDSL(result.GetErrorMessageFromArray(result.ErrorMessage), "12023", new Exception(result.GetErrorMessageFromArray(result.ErrorMessage)));
            }

            result.xmlValid = xml;
            return result;
        }

        /// <summary>
        /// Refreshes the body, optionally adds the status entry, then stamps hash, local time,
        /// Contabilidad type and guid. It writes the serialized metadata under &lt;guid&gt;.xml.
        /// </summary>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            SetDocumentBody();

            //status
            if (setStatusFromDb)
            {
                // Reached only when setStatusFromDb is true; the Finalizado default is immediately
                // replaced, so the passed status is stored as its enum name.
                MetadataEstatus statusEstatus = MetadataEstatus.Finalizado;

                statusEstatus = status;

                MetadataAppParam appParam = new MetadataAppParam() { AppType = MetadataAppType.status, ValueProperty = statusEstatus.ToString() };
                SetMetadataApp(appParam);
            }

            // GetHash runs only after the refreshed body and any status entry are in the metadata.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Contabilidad;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            // The full metadata is serialized, not only the body, so hash and stamps travel with
            // the file.
            string output = DSLCommon.Serializer.SerializeObject(_metaDocument);


            // A hit on the guid search replaces the existing indexed file; no hit indexes a new
            // one. Both paths encode the text with Utils.EncodeTo64.
            QueryViewerRows query = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (query.rows.Count() > 0)
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Utils.EncodeTo64(output));
            else
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Utils.EncodeTo64(output));
        }

        /// <summary>
        /// The base class loads the metadata, then SetDocument unpacks it. Only unpacking errors
        /// are caught, logged and rethrown as 12103.
        /// </summary>
        public override Metadata GetMetadata()
        {
            Metadata metadata = base.GetMetadata();

            try
            {
                SetDocument(metadata);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAuxiliarCtas.GetMetadata" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }

            return metadata;
        }

        /// <summary>
        /// Stored instance time zone; ValidateDocument may serialize with a different one.
        /// </summary>
        public string SerializeDocument()
        {
            return DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarCtas(_document, _timeZone);
        }

        /// <summary>
        /// Adds a contGuidIE app parameter holding the AdditionalAccounting object, then persists
        /// it in a way that depends on the storage type. A null value does nothing, and any failure
        /// becomes code 12109.
        /// </summary>
        public void SetMetadataAppAccounting(DSLCommon.AdditionalAccounting value)
        {
            try
            {
                if (value != null)
                {
                    DSLCommon.MetadataAppParam appParam = new DSLCommon.MetadataAppParam() { AppType = DSLCommon.MetadataAppType.contGuidIE, ValueProperty = value };
                    SetMetadataApp(appParam);

                    // Equals is called on the returned storage name, so a null name throws here
                    // and ends as 12109. Lucene storage rewrites the whole metadata through
                    // SetMetadata().
                    if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false).Equals("Lucene"))
                    {
                        SetMetadata();
                    }
                    else
                    {
                        // Any non-Lucene storage sends only this parameter, with index name, guid,
                        // parameter type and appParam.Value as text, through
                        // SetMetadataAppWOSession.
                        DigitalStorage digitalStorage = new DigitalStorage();
                        digitalStorage.SetMetadataAppWOSession(_indexName, GuidDocument.ToString(), appParam.AppType, appParam.Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                string exception = ex.Message + " | ";
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex)) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "SetMetadataAppAccounting" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }

        #endregion
    }
}
