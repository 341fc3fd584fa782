/*
 * Stores and loads a certificate (base64 public certificate plus private key) as a metadata
 * document in an index. GetMetadata and GetDocument load the stored metadata, unwrap it into a
 * Certificado, decrypt the private key and look up the certificate's current CSD status.
 * SetMetadata goes the other way: it encrypts the key for serialization, wraps the body,
 * optionally stamps a status read from the database, and then indexes the document or writes it to
 * a temporary file. ValidateDocument and ValidateDocumentPassword pass the decoded key material to
 * ValidateCertificate and turn error codes into ExceptionDSL. Every failure path logs first and
 * then rethrows with a numeric error code.
 */
using DigitalStorage.Interface;
using DSLCommon;
using DSLCommon.Interface;
using static Indexer.Implement.Index.IndexFileInsideDAO;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using UtilsCryptography;
using Validator;

namespace DigitalStorage.Documents
{
    /// <summary>
    /// Fields _metaDocument, _serviceIndex, _indexName and _config come from MetadataDocument, and
    /// every load or save here goes through them.
    /// </summary>
    public class DocumentCertificate : MetadataDocument, IDocument
    {
        /// <summary>
        /// After a load, this holds the private key decrypted in memory, and every validation
        /// method reads it.
        /// </summary>
        private Certificado _document;
        /// <summary>
        /// Storage kind name passed to StorageTypeList in GetCSDStatus to choose which index holds
        /// CSD status lines.
        /// </summary>
        private const string STR_COMPANY = "company";
		private const string STR_SESSION = "session";
		private readonly string _rfc;
        /// <summary>
        /// Read from configuration once per instance and used only as the SAT certificate path in
        /// ValidateDocument.
        /// </summary>
        private readonly string _pathCerSAT;

        /// <summary>
        /// Leaves an empty Certificado with a fresh CertificateInfo. Its real content only arrives
        /// when GetMetadata or GetDocument loads it from storage.
        /// </summary>
        public DocumentCertificate(string indexName, Guid guidDocument, string rfc)
            : base(guidDocument, indexName)
        {
            _rfc = rfc;
            _document = new Certificado();
            _document.CertificateInf = new CertificateInfo();
            _pathCerSAT = (string)_config.GetValue("DigitalStorage", "AppSettings", "pathCerSAT");
        }

        /// <summary>
        /// Constructor para Documento
        /// </summary>
        /// <param name="guidDocument">Identificador del Documento</param>
        /// <param name="document">Certificado</param>
        public DocumentCertificate(string indexName, Guid guidDocument, string rfc, Certificado document)
            : base(guidDocument, indexName)
        {
            _rfc = rfc;
            _document = new Certificado();
            _document.CertificateInf = new CertificateInfo();
            _pathCerSAT = (string)_config.GetValue("DigitalStorage", "AppSettings", "pathCerSAT");
            // The private overload replaces _document with the passed object, so the placeholder
            // built just above is discarded.
            SetDocument(document);
        }

        /// <summary>
        /// Always reloads from storage before returning, so the result reflects the stored state
        /// rather than earlier in-memory edits. It returns the same _document instance the class
        /// keeps using.
        /// </summary>
        public IDocumentBase GetDocument()
        {
            var document = new Certificado();
            try
            {
                GetMetadata();
                // A locked document cannot be read through this method, though LockDocument can
                // still unlock it because it calls GetMetadata directly.
                if (_metaDocument.Status == MetadataStatus.LOCKED)
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12106").DalrirenMessage,
                        "12106", new Exception(DSLErrorHandler.DSLErrorConvert("12106").DalrirenMessage));
                }
                document = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(
                    new LogEntry(DSLErrorHandler
                        .GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "DocumentCertificate.GetDocument", null));
                // ExceptionDSL errors, such as 12106 above or 12103 from GetMetadata, keep their
                // code. Any other exception becomes 12201.
                if (ex is ExceptionDSL)
                {
                    throw new ExceptionDSL(ex.Message, ((ExceptionDSL) ex).CodeError, new Exception(ex.Message));
                }
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").DalrirenMessage,
                    "12201", ex);
            }
            return document;
        }
        
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                // The serialize/deserialize round trip converts the stored XML element into a
                // typed Document and then its Body into a Certificado.
                var resDocument = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Certificado>(Serializer.SerializeObject(resDocument.Body));
                // Stored keys are encrypted by SetMetadata, so the key must be decrypted here
                // before any validation can use it.
                _document.LlavePrivada = CryptoProvider.Decrypt(_document.LlavePrivada);
                // The status is recomputed on each load from the deserialized serial number and
                // _rfc, instead of trusting the value that was saved.
                _document.CertificateInf.ActualCSDStatus = GetCSDStatus();
            }
            catch (Exception ex)
            {
                Logger.Write(
                    new LogEntry(DSLErrorHandler
                        .GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "DocumentCertificate.SetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").DalrirenMessage,
                    "12202", ex);
            }
        }

        /// <summary>
        /// Used by the constructor. It rebuilds CertificateInf from the X.509 certificate itself,
        /// so any incoming CertificateInf is overwritten.
        /// </summary>
        private void SetDocument(Certificado document)
        {
            try
            {
                _document = document;
                _document.CertificateInf = new CertificateInfo();
                // LlavePublica must be base64 of a certificate. Bad base64 or bad certificate data
                // ends in code 12203.
                var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(Convert.FromBase64String(_document.LlavePublica));
                _document.CertificateInf.SerialNumber = Util.getCertNumber(cert);
                _document.CertificateInf.NotBefore = cert.NotBefore;
                _document.CertificateInf.NotAfter = cert.NotAfter;
                _document.CertificateInf.SubjectName = (cert.SubjectName != null) ? cert.SubjectName.Name : "";
                _document.CertificateInf.IssuerName = (cert.IssuerName != null) ? cert.IssuerName.Name : "";
                // Must run after SerialNumber is set, because GetCSDStatus searches by that
                // serial.
                _document.CertificateInf.ActualCSDStatus = GetCSDStatus();
            }
            catch (Exception ex)
            {
                Logger.Write(
                    new LogEntry(DSLErrorHandler
                        .GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "DocumentCertificate.SetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage,
                    "12203", ex);
            }
        }

        /// <summary>
        /// Wraps the serialized certificate in an uncompressed Document envelope of type
        /// CERTIFICATE and stores it in _metaDocument.Document. It reports failures with the same
        /// 12203 code as SetDocument(Certificado).
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                var metadataDocument = new Document
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.CERTIFICATE
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(metadataDocument));
            }
            catch (Exception ex)
            {
                Logger.Write(
                       new LogEntry(DSLErrorHandler
                           .GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                           "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                           "DocumentCertificate.SetDocumentBody", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage,
                    "12203", ex);
            }
        }

        /// <summary>
        /// Full validation with the SAT path. A validator error throws with the validator's own
        /// code, warning 12006 marks the certificate as a test certificate, and the CSD status
        /// checks below then decide whether to throw.
        /// </summary>
        public ValidateCerResponse ValidateDocument(string password)
        {
            var v = (new ValidateCertificate()).ValidateDocument(Convert.FromBase64String(_document.LlavePublica), _rfc, Convert.FromBase64String(_document.LlavePrivada), password, _pathCerSAT);
            if (v.HasError)
            {
                Logger.Write(
                    new LogEntry(v.GetErrorMessageFromArray(v.ErrorMessage),
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "CertificateValidation", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(v.CodError).DalrirenMessage, v.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(v.CodError).DalrirenMessage));

            }
            if (v.HasWarning && (v.WarningCodError.Contains("12006")))
            {
                _document.CertificateInf.IsTestingCertificate = true;
            }
            // If warning 12002 is present, all CSD status checks are skipped.
            if (!v.HasWarning || !v.WarningCodError.Contains("12002"))
            {
                // An undetermined status is only logged as 12012 and never stops validation.
                if (_document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.Certificado_indeterminado)
                {
                    if (!_document.CertificateInf.IsTestingCertificate)
                    {
                        Logger.Write(
                        new LogEntry("12012",
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "CertificateValidation", null));
                    }
                 }

                // A revoked, expired or non-SAT status throws 12005, but only for non-test
                // certificates. For example, warning 12006 with status
                // Certificado_Revocado_o_Caduco sets IsTestingCertificate and returns v without
                // throwing.
                if (_document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.Certificado_Revocado_o_Caduco
                    ||
                    _document.CertificateInf.ActualCSDStatus ==
                    CertificateInfoActualCSDStatus.Certificado_no_emitido_por_el_SAT)
                {
                    if (!_document.CertificateInf.IsTestingCertificate)
                    {
                        Logger.Write(
                            new LogEntry("12005",
                                "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                                "CertificateValidation", null));
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12005").DalrirenMessage, "12005", new Exception(DSLErrorHandler.DSLErrorConvert("12005").DalrirenMessage));
                    }
                }
            }

		    return v;
        }

        /// <summary>
        /// Checks only the key/password pair against the RFC, with no SAT path and no CSD status
        /// check. Here the test flag depends on WarningMessage being exactly "12006", whereas
        /// ValidateDocument looks in WarningCodError.
        /// </summary>
        public ValidateCerResponse ValidateDocumentPassword(string password)
        {
            var v = (new ValidateCertificate()).ValidateCertificatePassword(Convert.FromBase64String(_document.LlavePublica), _rfc, Convert.FromBase64String(_document.LlavePrivada), password);
            if (v.HasError)
            {
                Logger.Write(
                    new LogEntry(v.GetErrorMessageFromArray(v.ErrorMessage),
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "CertificateValidation", null));
                
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(v.CodError).DalrirenMessage, v.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(v.CodError).DalrirenMessage));
            }
            if (v.HasWarning && (v.WarningMessage == "12006"))
            {
                _document.CertificateInf.IsTestingCertificate = true;
            }
            return v;
        }

        public void SetMetadata(bool setStatusFromDb = true)
        {
            // The private key is encrypted only while the body is serialized, so _document keeps
            // the plain key; SetDocument(Metadata) decrypts it again when the document is reloaded.
            string llavePrivada = _document.LlavePrivada;
            _document.LlavePrivada = CryptoProvider.Encrypt(llavePrivada);
            try
            {
                SetDocumentBody();
            }
            finally
            {
                // The finally block restores the plain key even when SetDocumentBody throws, so a
                // failed save never leaves _document holding the encrypted form.
                _document.LlavePrivada = llavePrivada;
            }
            // A null status, or a number not defined in MetadataEstatus, is saved as Undefined.
            // For example, a stored value outside the enum becomes "Undefined".
            if (setStatusFromDb)
            {
                var status = (new DocumentStatusDS(GuidDocument, _indexName)).GetDocumentStatus();
                var statusToSave = MetadataEstatus.Undefined;
                if (status.Status.HasValue && Enum.IsDefined(typeof (MetadataEstatus), status.Status))
                {
                    statusToSave = (MetadataEstatus) status.Status.Value;
                }
                var metadataStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = statusToSave.ToString()
                };
                SetMetadataApp(metadataStatus);
            }
            // The hash is taken only after the body and the status parameter are already in
            // _metaDocument.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.CERTIFICATE;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            var metadata = Serializer.SerializeObject(_metaDocument);
            // Upsert keyed on the quoted guid term: an existing hit is updated and no hit means a
            // new index entry, both stored as base64 of the metadata XML under "<guid>.xml".
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadata));
            }
        }

        /// <summary>
        /// Builds the same metadata as SetMetadata(bool), but writes the plain XML to
        /// "&lt;guid&gt;.xml" under tempPath and leaves the index untouched.
        /// </summary>
        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            string llavePrivada = _document.LlavePrivada;
            _document.LlavePrivada = CryptoProvider.Encrypt(llavePrivada);
            try
            {
                SetDocumentBody();
            }
            finally
            {
                _document.LlavePrivada = llavePrivada;
            }
            if (setStatusFromDb)
            {
                var status = (new DocumentStatusDS(GuidDocument, _indexName)).GetDocumentStatus();
                var statusToSave = MetadataEstatus.Undefined;
                if (status.Status.HasValue && Enum.IsDefined(typeof(MetadataEstatus), status.Status))
                {
                    statusToSave = (MetadataEstatus)status.Status.Value;
                }
                var metadataStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = statusToSave.ToString()
                };
                SetMetadataApp(metadataStatus);
            }
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.CERTIFICATE;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            var metadata = Serializer.SerializeObject(_metaDocument);
            new Indexer.Implement.Index.Persistence.TextFile(tempPath, _metaDocument.GuidDocument + ".xml").Write(metadata);
        }

        /// <summary>
        /// Loads through the base class and then fills _document. A failure in SetDocument is
        /// logged with its details and rethrown as 12103 without the original exception attached.
        /// </summary>
        public override Metadata GetMetadata()
        {
            var metadata = base.GetMetadata();
            try
            {
                SetDocument(metadata);
            }
            catch (Exception ex)
            {
                Logger.Write(
                    new LogEntry(DSLErrorHandler
                        .GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "DocumentCertificate.GetMetadata", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").DalrirenMessage,
                    "12103",
                    new Exception(DSLErrorHandler.DSLErrorConvert("12103").DalrirenMessage));
            }
            return metadata;
        }

        /// <summary>
        /// Returns Certificado_indeterminado unless a matching line is found. Search errors are
        /// only logged, so a failed lookup also falls back to that default.
        /// </summary>
        private CertificateInfoActualCSDStatus GetCSDStatus()
        {
            var status = CertificateInfoActualCSDStatus.Certificado_indeterminado;
            try
            {
                var searchResults = new List<string>();
                // If the company storage is Lucene, the document's own index is searched.
                // Otherwise the fixed "CSD" index is used.
                if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false).Equals("Lucene"))
                {
                    searchResults = _serviceIndex.SearchTextDocument(_indexName, _document.CertificateInf.SerialNumber, SearcherParamType.Multiple);
                }
                else
                {
                    searchResults = _serviceIndex.SearchTextDocument("CSD", _document.CertificateInf.SerialNumber, SearcherParamType.Multiple);
                }
                var searchResult =
                    searchResults.Where(w => w.Contains(_rfc)).ToList();
                foreach (var s in searchResult)
                {
                    string[] array = s.Split('|');
                    // The last pipe-separated field is treated as a status prefix. For example, a
                    // last field of "Certificado_Revocado" matches Certificado_Revocado_o_Caduco.
                    string csdStatus = array[array.Count() - 1];
                    var finds =
                        Enum.GetNames(typeof (CertificateInfoActualCSDStatus)).Where(x => x.StartsWith(csdStatus));
                    if (finds.Count() > 0)
                    {
                        // StartsWith is case-sensitive even though Parse ignores case. When
                        // several lines match, the last one processed decides the result.
                        status = (CertificateInfoActualCSDStatus)Enum.Parse(typeof(CertificateInfoActualCSDStatus), finds.First(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(
                    new LogEntry(DSLErrorHandler
                        .GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                        "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error,
                        "DocumentCertificate.GetCSDStatus", null));
            }
            return status;
        }

        /// <summary>
        /// Serializes the key in whatever state it currently has, which is why SetMetadata encrypts
        /// it before calling SetDocumentBody.
        /// </summary>
        public string SerializeDocument()
        {
            return Serializer.SerializeObject(_document);
        }

        public void LockDocument(bool lockDocument)
        {
            // Reloading first means the save below writes the stored content back with only the
            // status changed.
            GetMetadata();
            if (lockDocument)
            {
                _metaDocument.Status = MetadataStatus.LOCKED;
            } else
            {
                _metaDocument.Status = MetadataStatus.UNLOCKED;
            }
            // Uses the default setStatusFromDb=true, so the database status parameter is also
            // refreshed and the index entry is updated or created.
            SetMetadata();
        }

    }
}
