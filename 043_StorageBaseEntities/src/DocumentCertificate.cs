/*
 * Keeps one certificate, with its public and private keys, as a stored metadata document. The
 * certificate is loaded either from a Certificado, whose X.509 details are read out, or from
 * stored Metadata, whose private key is decrypted. It can then be validated against the taxpayer
 * RFC and a password, and written back to the search index. Both load paths and the writes share
 * _document and the base class's _metaDocument. A certificate must be loaded before
 * ValidateDocument or SetMetadata, because both read the Base64 keys and CertificateInf of
 * _document.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using DSLCommon;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using StorageBaseEntities.Base;
using UtilsCryptography;
using Validator;

namespace StorageBaseEntities
{
    /// <summary>
    /// Clase que administra los certificados de tipo (CSD,Fiel)
    /// </summary>
    public class DocumentCertificate : MetadataDocument, IBaseDocument
    {
        #region Properties

        /// <summary>
        /// Certificado
        /// </summary>
        Certificado _document;

        /// <summary>
        /// Llave del contribuyente
        /// </summary>
        readonly string _rfc;

        /// <summary>
        /// Path del certificado del SAT.
        /// </summary>
        readonly string _pathCerSAT;
        #endregion

        #region Constructors

        /// <summary>
        /// Construye una entidad con un certificado desde el cual se le puede extraer el documento
        /// </summary>
        /// <param name="indexName">Indice</param>
        /// <param name="guidDocument">Id del documento</param>
        /// <param name="rfc">Rfc del contribuyente del certificado</param>
        public DocumentCertificate(string indexName, Guid guidDocument, string rfc)
            : base(guidDocument, indexName)
        {
            // Starts with an empty Certificado and CertificateInfo, so CertificateInf is not null
            // even before SetDocument or GetMetadata fills the entity.
            _rfc = rfc;
            _document = new Certificado();
            _document.CertificateInf = new CertificateInfo();
            // The SAT certificate path comes from the configuration key pathCerSAT under
            // DigitalStorage/AppSettings and is passed unchanged as the last argument of
            // ValidateCertificate.ValidateDocument; the cast throws InvalidCastException if the
            // stored value is not a string.
            _pathCerSAT = (string)_config.GetValue("DigitalStorage",
                                                     "AppSettings",
                                                     "pathCerSAT");
        }

        /// <summary>
        /// Crea una entidad con un documento y un tipo de documento.
        /// </summary>
        /// <param name="indexName">Índice a donde se va a guardar el documento.</param>
        /// <param name="guidDocument">Guid del documento.</param>
        /// <param name="rfc">RFCde quien emite el documento.</param>
        /// <param name="document">Documento que se va a guardar.</param>
        public DocumentCertificate(string indexName, Guid guidDocument, string rfc, Certificado document)
            : base(guidDocument, indexName)
        {
            _rfc = rfc;
            _document = new Certificado();
            _document.CertificateInf = new CertificateInfo();
            _pathCerSAT = (string)_config.GetValue("DigitalStorage",
                                                 "AppSettings",
                                                 "pathCerSAT");
            // Loads the given certificate and records the entity guid as GuidCertificate; the
            // CertificateInfo created just above is replaced there, and unreadable certificate
            // data surfaces from this constructor as ExceptionDSL 12203.
            SetDocument(document, guidDocument.ToString());
        }


        #endregion

        #region Methods

        /// <summary>
        /// Metodo que realiza la codificacion de un string a Base64.
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            // Turns the text into UTF-8 bytes and then Base64, the form the index calls in
            // SetMetadata receive; for example "<a/>" becomes bytes 3C 61 2F 3E and then
            // "PGEvPg==".
            return Convert.ToBase64String(new System.Text.UTF8Encoding().GetBytes(toEncode));
        }
        /// <summary>
        /// Devuelve un documento instanciado con sus datos desde el documento de la DB.
        /// </summary>
        /// <returns>Documento</returns>
        public IDocumentBase GetDocument()
        {
            Certificado document = new Certificado();
            try
            {
                // Hands back the entity's current certificate as IDocumentBase, with the private
                // key in whatever form _document holds it at that moment.
                document = _document;
            }
            catch (System.Exception ex)
            {
                var entry = new LogEntry();
                entry.Message = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;
                entry.Categories.Add("ExceptionHandling");
                entry.Priority = 1;
                entry.EventId = 1;
                entry.Severity = System.Diagnostics.TraceEventType.Error;
                entry.Title = "DocumentCertificate.GetDocument";
                Logger.Write(entry);
                // An ExceptionDSL keeps its message and code but gets a fresh inner exception
                // built only from the message, so the original stack trace survives only in the
                // log entry; any other exception becomes code 12201 with the original as inner.
                if (ex is ExceptionDSL)
                {
                    throw new ExceptionDSL(((ExceptionDSL)ex).Message, ((ExceptionDSL)ex).CodeError, new Exception(((ExceptionDSL)ex).Message));
                }
                else
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
                }
            }
            return document;
        }

        /// <summary>
        /// Establece los metadados del DataCenter a partir de la entidad abstracta.
        /// </summary>
        /// <param name="document">Documento a establecer</param>
        public void SetDocument(Metadata document)
        {
            try
            {
                // _metaDocument is replaced before any parsing, so if a later step throws, the
                // entity holds the new metadata while _document may still be the previous
                // certificate.
                _metaDocument = document;
                // Two serialize/deserialize round trips turn the stored XML into objects: first
                // Metadata.Document into a Document wrapper, then that wrapper's Body into a
                // Certificado, the reverse of what SetDocumentBody builds.
                var docMeta = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Certificado>(Serializer.SerializeObject(docMeta.Body));
                // The stored body carries the key encrypted by SetMetadata; decrypting here undoes
                // that Encrypt call so the in-memory key matches what was there before writing.
                _document.LlavePrivada = CryptoProvider.Decrypt(_document.LlavePrivada);
                // The rest of CertificateInf comes from storage as written, but the status is
                // recomputed; GetCSDStatus yields CSDNoDefinido.
                _document.CertificateInf.ActualCSDStatus = GetCSDStatus();
            }
            catch (System.Exception ex)
            {
                var entry = new LogEntry();
                entry.Message = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;
                entry.Categories.Add("ExceptionHandling");
                entry.Priority = 1;
                entry.EventId = 1;
                entry.Severity = System.Diagnostics.TraceEventType.Error;
                entry.Title = "DocumentCertificate.SetDocument";
                Logger.Write(entry);
                // Every failure in this overload, including a decryption error, is logged and
                // reported as code 12202.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Establece los metadados del DataCenter a partir de la entidad abstracta.
        /// </summary>
        /// <param name="document">Documento a establecer</param>
        public void SetDocument(Certificado document, string guidCertificate = null)
        {
            try
            {
                _document = document;
                // Any CertificateInfo the caller supplied is discarded and rebuilt, so serial
                // number, validity dates and names come only from LlavePublica.
                _document.CertificateInf = new CertificateInfo();
                // Null when the caller omits guidCertificate; the second constructor passes the
                // entity guid as a string.
                _document.CertificateInf.GuidCertificate = guidCertificate;
                // LlavePublica must be Base64 of the certificate bytes; invalid Base64
                // (FormatException) or unreadable certificate data (CryptographicException) falls
                // into the catch and becomes code 12203.
                X509Certificate2 x509Cert = new X509Certificate2(Convert.FromBase64String(_document.LlavePublica));
                _document.CertificateInf.SerialNumber = Util.getCertNumber(x509Cert);
                _document.CertificateInf.NotBefore = x509Cert.NotBefore;
                _document.CertificateInf.NotAfter = x509Cert.NotAfter;
                // A missing subject or issuer name object is stored as an empty string.
                _document.CertificateInf.SubjectName = x509Cert.SubjectName != null ? x509Cert.SubjectName.Name : "";
                _document.CertificateInf.IssuerName = x509Cert.IssuerName != null ? x509Cert.IssuerName.Name : "";
                _document.CertificateInf.ActualCSDStatus = GetCSDStatus();
            }
            catch (System.Exception ex)
            {
                var entry = new LogEntry();
                entry.Message = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;
                entry.Categories.Add("ExceptionHandling");
                entry.Priority = 1;
                entry.EventId = 1;
                entry.Severity = System.Diagnostics.TraceEventType.Error;
                entry.Title = "DocumentCertificate.SetDocument";
                Logger.Write(entry);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Establece los metadados: Body y Document
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // Wraps the certificate XML from SerializeDocument as an uncompressed Document of
                // type Certificado, then stores the whole wrapper as an XML element in
                // _metaDocument.Document; the body holds the private key in whatever form
                // _document has right now, so SetMetadata encrypts it before calling this.
                Document document = new Document
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.Certificado
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(document));
            }
            catch (System.Exception ex)
            {
                var entry = new LogEntry();
                entry.Message = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;
                entry.Categories.Add("ExceptionHandling");
                entry.Priority = 1;
                entry.EventId = 1;
                entry.Severity = System.Diagnostics.TraceEventType.Error;
                entry.Title = "DocumentCertificate.SetDocumentBody";
                Logger.Write(entry);
                // Shares code 12203 with SetDocument(Certificado), so only the log title tells the
                // two failures apart.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Valida el certificado y su llave privada con la contraseña indicada.
        /// </summary>
        public ValidateCerResponse ValidateDocument(string password)
        {
            ValidateCerResponse _response;
            // Both keys are Base64-decoded before the call, so invalid Base64 in either throws
            // FormatException here, outside the ExceptionDSL handling below.
            _response = new ValidateCertificate().ValidateDocument(Convert.FromBase64String(_document.LlavePublica),_rfc,Convert.FromBase64String(_document.LlavePrivada),password,_pathCerSAT);
            // A hard error from the validator is logged and rethrown with its CodError translated
            // through DSLErrorConvert.
            if (_response.HasError)
            {
                Logger.Write(_response.GetErrorMessageFromArray(_response.ErrorMessage), "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "CertificateValidation");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(_response.CodError).SaciMessage, _response.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(_response.CodError).SaciMessage));
            }
            // Warnings are checked in order: 12006 marks the certificate as a test certificate,
            // then 12002 returns at once and skips the status checks; for example, warnings
            // holding both codes set the flag and then return the response.
            if (_response.HasWarning)
            {
                if (_response.WarningCodError.Contains("12006"))
                {
                    _document.CertificateInf.IsTestingCertificate = true;
                }
                if (_response.WarningCodError.Contains("12002"))
                {
                    return _response;
                }
            }

            // Because GetCSDStatus yields CSDNoDefinido, a certificate loaded through SetDocument
            // and not flagged as a test one logs 12012 here and carries on; this is a log entry
            // only, not a failure.
            if (_document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.CSDNoDefinido && !_document.CertificateInf.IsTestingCertificate)
            {
                Logger.Write("12012", "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "CertificateValidation");
            }
            // An expired or invalid status throws 12005 for a real certificate; a certificate
            // flagged by warning 12006 is let through and the response is returned.
            if (_document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.CSDVencido || _document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.CSDInvalido)
            {
                if (!_document.CertificateInf.IsTestingCertificate)
                {
                    Logger.Write("12005", "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "CertificateValidation");
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12005").SaciMessage, "12005", new Exception(DSLErrorHandler.DSLErrorConvert("12005").SaciMessage));
                }
            }
            return _response;
        }

        /// <summary>
        /// Runs the same sequence as ValidateDocument, with the same error codes, warning handling
        /// and IsTestingCertificate update.
        /// </summary>
        public ValidateCerResponse ValidateDocumentPassword(string password)
        {
            ValidateCerResponse _response;
            _response = new ValidateCertificate().ValidateDocument(Convert.FromBase64String(_document.LlavePublica), _rfc, Convert.FromBase64String(_document.LlavePrivada), password, _pathCerSAT);

            if (_response.HasError)
            {
                Logger.Write(_response.GetErrorMessageFromArray(_response.ErrorMessage), "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "CertificateValidation");
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(_response.CodError).SaciMessage, _response.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(_response.CodError).SaciMessage));
            }
            if (_response.HasWarning)
            {
                if (_response.WarningCodError.Contains("12006"))
                {
                    _document.CertificateInf.IsTestingCertificate = true;
                }
                if (_response.WarningCodError.Contains("12002"))
                {
                    return _response;
                }
            }

            if (_document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.CSDNoDefinido && !_document.CertificateInf.IsTestingCertificate)
            {
                Logger.Write("12012", "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "CertificateValidation");
            }
            if (_document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.CSDVencido || _document.CertificateInf.ActualCSDStatus == CertificateInfoActualCSDStatus.CSDInvalido)
            {
                if (!_document.CertificateInf.IsTestingCertificate)
                {
                    Logger.Write("12005", "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "CertificateValidation");
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12005").SaciMessage, "12005", new Exception(DSLErrorHandler.DSLErrorConvert("12005").SaciMessage));
                }
            }
            return _response;
        }


        /// <summary>
        /// Establece los Metadados del documento actual.
        /// </summary>
        public void SetMetadata(bool setStatusFromDb = true)
        {

            // Encrypts the private key only while serializing the body; the in-memory key stays
            // plain.
            string llavePrivada = _document.LlavePrivada;
            _document.LlavePrivada = CryptoProvider.Encrypt(llavePrivada);
            // The finally block restores the plain key even when SetDocumentBody throws, so a
            // failed write never leaves the encrypted value in _document.
            try
            {
                SetDocumentBody();
            }
            finally
            {
                _document.LlavePrivada = llavePrivada;
            }
            //Consultar e insertar el estado de la entidad en los metadatos.
            if (setStatusFromDb)
            {
                // Reads this document's status through DocumentStatusDS before tagging the
                // metadata with it.
                DocumentStatusDS status = new DocumentStatusDS(this.GuidDocument, _indexName);
                MetadataEstatus stat = MetadataEstatus.Creado;
                // A status whose value is not a named MetadataEstatus member falls back to Creado;
                // the chosen value is stored by its name, so Creado becomes the text "Creado".
                if (Enum.IsDefined(typeof(MetadataEstatus), status.Status))
                {
                    stat = (MetadataEstatus)status.Status;
                }
                MetadataAppParam metaParam = new MetadataAppParam
                                             {
                                                 AppType = MetadataAppType.AppStatus,
                                                 ValueProperty = stat.ToString()
                                             };
                base.SetMetadataApp(metaParam);
            }
            // Hash, local timestamp, system type and guid are filled after the body and app
            // status, so the serialized metadata carries all of them.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.System;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            var xmlString = Serializer.SerializeObject(_metaDocument);
            //Recupera el docstyle actual
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", EncodeTo64(xmlString));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", EncodeTo64(xmlString));
            }
        }

        /// <summary>
        /// Establece los Metadados del documento actual.
        /// </summary>
        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            // Runs the same encryption, body, status and field steps as the SetMetadata overload
            // without tempPath, ending with the metadata serialized to XML.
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
            //Consultar e insertar el estado de la entidad en los metadatos.
            if (setStatusFromDb)
            {
                DocumentStatusDS status = new DocumentStatusDS(this.GuidDocument, _indexName);
                MetadataEstatus stat = MetadataEstatus.Creado;
                if (Enum.IsDefined(typeof(MetadataEstatus), status.Status))
                {
                    stat = (MetadataEstatus)status.Status;
                }
                MetadataAppParam metaParam = new MetadataAppParam
                                             {
                                                 AppType = MetadataAppType.AppStatus,
                                                 ValueProperty = stat.ToString()
                                             };
                base.SetMetadataApp(metaParam);
            }
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.System;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            var xmlString = Serializer.SerializeObject(_metaDocument);
        }

        /// <summary>
        /// Obtiene la entidad de metadados.
        /// </summary>
        /// <returns>Metadatos.</returns>
        public override Metadata GetMetadata()
        {
            // Reads the metadata through the base class and loads the certificate from it, so the
            // caller gets the Metadata back and the entity's _document is filled as a side effect.
            Metadata metaDocument = base.GetMetadata();
            try
            {
                SetDocument(metaDocument);
            }
            catch (Exception ex)
            {
                // SetDocument has already logged its own 12202 entry, so a failure here is logged
                // twice and reaches the caller as 12103, whose inner exception carries only the
                // message.
                var entry = new LogEntry();
                entry.Message = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;
                entry.Categories.Add("ExceptionHandling");
                entry.Priority = 1;
                entry.EventId = 1;
                entry.Severity = System.Diagnostics.TraceEventType.Error;
                entry.Title = "DocumentCertificate.GetMetadata";
                Logger.Write(entry);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", new Exception(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage));
            }
            return metaDocument;
        }

        /// <summary>
        /// Obtiene el estatus del CSD
        /// </summary>
        /// <returns>Status del CDS</returns>
        CertificateInfoActualCSDStatus GetCSDStatus()
        {
            // Every certificate gets CSDNoDefinido; both SetDocument overloads store this value,
            // and the checks in ValidateDocument read it back.
            return CertificateInfoActualCSDStatus.CSDNoDefinido;
        }

        /// <summary>
        /// Instancia una Cadena XML con la información del documento Actual
        /// </summary>
        /// <returns>Cadena XML</returns>
        public string SerializeDocument()
        {
            // Serializes _document as it is now, private key included in its current form;
            // SetDocumentBody uses this output for the Body element.
            return Serializer.SerializeObject(_document);
        }

        /// <summary>
        /// Se le avisa al acceso a datos de certificado que se debe bloquear el documento por expediente de certificados.
        /// </summary>
        /// <param name="lockDocument">Bandera de bloqueo.</param>
        public void LockDocument(bool lockDocument)
        {
            // Only changes Status on _metaDocument in memory; the change reaches the index when
            // SetMetadata next serializes _metaDocument.
            if (lockDocument)
            {
                _metaDocument.Status = MetadataStatus.Locked;
            }
            else
            {
                _metaDocument.Status = MetadataStatus.Avaliable;
            }
        }
        #endregion

    }
}
