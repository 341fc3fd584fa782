/*
 * Wraps an accounting policy document of type PolizasSACI_1_3 so it can be loaded from, validated
 * against and written back to an index as metadata keyed by the document guid. Loading goes
 * through GetMetadata. It takes the base metadata, turns its Document element into a
 * DSLCommon.Document envelope, and turns that envelope's Body into the typed _document, each step
 * by a serialize and deserialize pair. Saving runs in the reverse direction. SetMetadata calls
 * SetDocumentBody to wrap the serialized policy back into _metaDocument and stamps status, hash,
 * time, type and guid. It then updates the indexed file if a search by guid finds rows, and
 * indexes a new one otherwise.
 */
using DigitalStorage.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using SaciEntities.Indexer;
using DSLCommon;
using Indexer.Implement.Index.etc;
using MongoStorage;
using StorageBaseEntities;
using Validator;
using SaciEntities.Sessions.Etc;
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

    public class DocumentAccounting_1_3 : MetadataDocument, IDocument
    {

        #region "Attributes"

        /// <summary>
        /// Typed policy content; each SetDocument overload replaces it wholesale, and serialization
        /// and validation read it.
        /// </summary>
        protected DSLCommon.CFDI.PolizasSACI_1_3 _document;
        /// <summary>
        /// Schema path read once from the DigitalStorage AppSettings configuration and handed to
        /// the validator in ValidateDocument.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone used by SerializeDocument; the second constructor assigns it only at its end,
        /// so nothing that runs earlier in that constructor may rely on it.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        /// <summary>
        /// Scope key passed to StorageTypeList when asking which storage type backs the index.
        /// </summary>
        private const string STR_COMPANY = "company";
        private const string STR_SESSION = "session";
        
        #endregion

        #region "Constructor"

        /// <summary>
        /// Creates an empty policy for the given index and guid without querying the index; content
        /// arrives later through GetDocument or GetMetadata.
        /// </summary>
        public DocumentAccounting_1_3(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone) : base(guidDocument, indexName)
        {
            _document = new DSLCommon.CFDI.PolizasSACI_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Starts from a caller-supplied policy, but what ends up in _document depends on whether
        /// the guid is already indexed and on the storage type. If the guid is not indexed, the
        /// supplied object is used as is.
        /// </summary>
        public DocumentAccounting_1_3(string indexName, Guid guidDocument, DSLCommon.CFDI.PolizasSACI_1_3 document, SaciEntities.Sessions.Etc.TimeZone timeZone) : base(guidDocument, indexName)
        {
            _document = new DSLCommon.CFDI.PolizasSACI_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            
            // Exact-phrase query on the guid field; one or more returned rows means a stored copy
            // of this document exists.
            QueryViewerRows query = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"");
            if (query.rows.Count() > 0)
            {
                // Separate instance bound to the same index and guid, used only to read the stored
                // policy in the non-SQL branch.
                DocumentAccounting_1_3 cfdi = new DocumentAccounting_1_3(indexName, guidDocument, timeZone); 

                // With SQL storage, the supplied document is kept even though a row exists, as the
                // inline note says. Any other storage name makes the stored copy win over the
                // argument.
                if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false) == "SQL")//si es storage SQL, viene con el parametro el objecto.
                {
                    // The supplied policy is passed through Serializer's serialize and deserialize
                    // calls before being kept.
                    _document = DSLCommon.Serializer.DeserializeObject<DSLCommon.CFDI.PolizasSACI_1_3>(DSLCommon.Serializer.SerializeObject(document));
                    this.SetMetadata(query.rows);
                }
                else
                {
                    // Adopts the policy read by the helper. GetMetadata then loads this instance's
                    // own _metaDocument, and through SetDocument(Metadata) it sets _document again
                    // from that same stored body.
                    SetDocument((DSLCommon.CFDI.PolizasSACI_1_3)cfdi.GetDocument());
                    GetMetadata();
                }
            }
            else
                SetDocument(document);

            _timeZone = timeZone;
        }

        private void SetMetadata(List<string> data)
        {
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Método encargado de devolver del documento en el formato que se
        /// necesita (IDocumentBase).
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            // Returns the in-memory policy as it stands, without reloading from the index as
            // GetDocument does.
            return (DSLCommon.CFDI.PolizasSACI_1_3)_document;
        }

        /// <summary>
        /// Reloads on every call: GetMetadata fills _metaDocument and _document, SetDocument
        /// unpacks the same metadata again, and the freshly parsed policy is returned. Any failure
        /// is logged with its stack trace and rethrown as ExceptionDSL code 12201 wrapping the
        /// original.
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DSLCommon.CFDI.PolizasSACI_1_3 document = new DSLCommon.CFDI.PolizasSACI_1_3();
            try
            {
                GetMetadata();
                SetDocument(_metaDocument);
                document = _document;

            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingGetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return document;
        }

        /// <summary>
        /// Keeps the metadata object and unpacks it in two hops, first to the envelope and then to
        /// the policy in its Body. A null or malformed Document ends as code 12202.
        /// </summary>
        public void SetDocument(DSLCommon.Metadata document)
        {
            try
            {
                _metaDocument = document;
                // Round trip through text converts the stored XML element into the envelope type.
                DSLCommon.Document docAux = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(DSLCommon.Serializer.SerializeObject(_metaDocument.Document));

                _document = DSLCommon.Serializer.DeserializeObject<DSLCommon.CFDI.PolizasSACI_1_3>(DSLCommon.Serializer.SerializeObject(docAux.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingSetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Replaces only the typed policy; unlike the Metadata overload, it leaves _metaDocument as
        /// it was.
        /// </summary>
        private void SetDocument(DSLCommon.CFDI.PolizasSACI_1_3 document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingSetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Inverse of SetDocument(Metadata). It serializes the policy with the instance time zone,
        /// wraps it as the Body of an uncompressed MetadataV3 envelope, and stores the serialized
        /// envelope in _metaDocument.Document. A null _metaDocument or a serialization error
        /// surfaces as code 12203.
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
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex)) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingSetDocumentBody" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Serializes with the time zone passed in rather than _timeZone, and gives the validator
        /// the object, that XML and the schema path. Errors are joined into one message and thrown
        /// as code 12023. On success, the validated XML is attached to the response as xmlValid.
        /// </summary>
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            string xml = string.Empty;
            xml = DSLCommon.FiscalDocumentSerializer.SerializeAccounting_1_3(_document, timeZone);
            ValidateAccounting_1_3 validate = new ValidateAccounting_1_3();
            DSLCommon.ValidateXMLResponse result = validate.ValidaComprobante(_document, xml, _pathXSD);

            if (result.HasError)
            {
                throw new DSLCommon.ExceptionDSL(result.GetErrorMessageFromArray(result.ErrorMessage), "12023", new Exception(result.GetErrorMessageFromArray(result.ErrorMessage)));
            }

            result.xmlValid = xml;
            return result;
        }

        /// <summary>
        /// Persists the current state. The body is refreshed first and the status is optionally
        /// added, so GetHash runs only after both are in place. The result is written under the
        /// name &lt;guid&gt;.xml.
        /// </summary>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            SetDocumentBody();

            //status
            if (setStatusFromDb)
            {
                // Reached only when setStatusFromDb is true. The Finalizado default is overwritten
                // by status at once, so the stored value is the passed status as its enum name.
                MetadataEstatus statusEstatus = MetadataEstatus.Finalizado;

                statusEstatus = status;

                MetadataAppParam appParam = new MetadataAppParam() { AppType = MetadataAppType.status, ValueProperty = statusEstatus.ToString() };
                SetMetadataApp(appParam);
            }

            _metaDocument.Hash = GetHash();
            // Local server time from DateTime.Now, not UTC.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = DSLCommon.MetadataType.ContPoliza;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            // The whole metadata is serialized, not just the body, so the indexed file carries
            // hash, status and stamps as well.
            string output = DSLCommon.Serializer.SerializeObject(_metaDocument);

            // Same exact-guid search as in the constructor. A hit replaces the existing file and
            // no hit indexes a new one; either way the payload goes through Utils.EncodeTo64.
            QueryViewerRows query = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (query.rows.Count() > 0)
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Utils.EncodeTo64(output));
            else
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Utils.EncodeTo64(output));
        }

        /// <summary>
        /// Adds a contGuidIE app parameter holding the AdditionalAccounting object and then calls
        /// SetMetadata() with no arguments. A null argument does nothing, and any failure becomes
        /// code 12109.
        /// </summary>
        public void SetMetadataAppAccounting(AdditionalAccounting additionalAccounting)
        {
            try
            {
                if (additionalAccounting != null)
                {
                    MetadataAppParam appParam = new MetadataAppParam() { AppType = MetadataAppType.contGuidIE, ValueProperty = additionalAccounting };
                    SetMetadataApp(appParam);
                    SetMetadata();
                }
            }
            catch (Exception ex)
            {
                string exception = ex.Message + " | ";
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex)) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "SetMetadataAppAccounting" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }

        /// <summary>
        /// The base class loads the metadata, then SetDocument unpacks it into _metaDocument and
        /// _document. Only unpacking errors are caught here, logged and rethrown as 12103; errors
        /// from the base call propagate unchanged.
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
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingGetMetadata" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }

            return metadata;
        }

        /// <summary>
        /// Uses the stored instance time zone, whereas ValidateDocument uses the one it is given,
        /// so the two XML texts can differ when the zones differ.
        /// </summary>
        public string SerializeDocument()
        {
            return DSLCommon.FiscalDocumentSerializer.SerializeAccounting_1_3(_document, _timeZone);
        }

        #endregion
    }
}
