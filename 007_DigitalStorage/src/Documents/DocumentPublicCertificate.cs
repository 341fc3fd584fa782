/*
 * Keeps a public certificate (CertificadoPublico) as a metadata document, reading X.509 data out
 * of its base64 key, validating it, and storing or finding it in the index by serial number.
 * Setting a certificate parses LlavePublica into an X509Certificate2 and fills CertificateInf;
 * reading back unwraps Metadata.Document and its Body as the other typed documents do. SetMetadata
 * refuses a serial number already in the index, creates the index on first use, and indexes the
 * metadata under the document guid. The lookup methods read stored metadata files from the
 * configured index location and return null instead of throwing.
 */
using DigitalStorage.Context;
using DSLCommon;
using DSLCommon.Entities;
using Indexer.Implement.Index;
using Indexer.Implement.Index.etc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using MongoStorage.Repository.Index;
using SaciEntities.Indexer;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DigitalStorage.Documents
{
    public class DocumentPublicCertificate : MetadataDocument
    {
        #region Private Prop.
        private const string IndexVersion = "1.0.0.0";
        /// <summary>
        /// Shared by every instance in the process; set only after SetMetadata has created the
        /// index, and from then on the existence check is skipped.
        /// </summary>
        private static bool _indexExistValidate;
        #endregion

        /// <summary>
        /// The constructors start it with an empty CertificateInf so that object can be written to
        /// before a certificate is loaded.
        /// </summary>
        private DSLCommon.CertificadoPublico _document;
        /// <summary>
        /// Read from the pathCerSAT setting and passed to the certificate validator.
        /// </summary>
        private readonly string _pathValidationCer;

        private QueryViewerRowsRepository _queryViewRowsRepository;

        /// <summary>
        /// Constructor de DocumentPublicCertificate documento Metadata
        /// </summary>
        /// <param name="indexName">nombre de indice</param>
        /// <param name="guidDocument">identificador de documento</param>
        public DocumentPublicCertificate(string indexName, System.Guid guidDocument)
            : base(guidDocument, indexName)
        {
            this._document = new DSLCommon.CertificadoPublico();
            this._document.CertificateInf = new DSLCommon.CertificateInfo();
            this._pathValidationCer = (string)_config.GetValue("DigitalStorage", "AppSettings", "pathCerSAT");

            _queryViewRowsRepository = new QueryViewerRowsRepository();

        }

        /// <summary>
        /// Constructor de DocumentPublicCertificate de documento Metadata
        /// </summary>
        /// <param name="indexName">nombre de indice</param>
        public DocumentPublicCertificate(string indexName, System.Guid guidDocument, DSLCommon.CertificadoPublico document)
            : base(guidDocument, indexName)
        {
            this._document = new DSLCommon.CertificadoPublico();
            this._document.CertificateInf = new DSLCommon.CertificateInfo();
            this._pathValidationCer = (string)_config.GetValue("DigitalStorage", "AppSettings", "pathCerSAT");

            _queryViewRowsRepository = new QueryViewerRowsRepository();

            // Replaces the empty certificate built above with the given one and derives its
            // CertificateInf from its key.
            this.SetDocument(document);
        }


        #region public methods
        public DSLCommon.CertificadoPublico GetCertificadoPublico()
        {
            return this._document;
        }

        /// <summary>
        /// Permite establecer un metadocumento de tipo certificado publico
        /// </summary>
        /// <param name="document"></param>
        private void SetDocument(DSLCommon.Metadata document)
        {

            try
            {
                this._metaDocument = document;
                // Two-step unwrap: the metadata's Document element becomes a DSLCommon.Document,
                // and its Body element becomes the CertificadoPublico.
                DSLCommon.Document doc = (DSLCommon.Document)Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject<System.Xml.XmlElement>(this._metaDocument.Document));
                this._document = (DSLCommon.CertificadoPublico)Serializer.DeserializeObject<DSLCommon.CertificadoPublico>(Serializer.SerializeObject<XmlElement>(doc.Body));
                // The status is set after deserializing, so it is not taken from the stored XML.
                this._document.CertificateInf.ActualCSDStatus = GetCSDStatus();

            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = e.Message,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "CertificateGetDocument"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", e);
            }
        }

        /// <summary>
        /// Permite establecer un documento de tipo cetificado publico
        /// </summary>
        /// <param name="document">certificado publico</param>
        private void SetDocument(DSLCommon.CertificadoPublico document)
        {
            try
            {
                this._document = document;
                // CertificateInf is always rebuilt from the key, so any info that came with the
                // argument object is discarded.
                this._document.CertificateInf = new DSLCommon.CertificateInfo();
                // LlavePublica must be base64 certificate bytes; a bad string or certificate
                // throws and is reported as code 12203.
                X509Certificate2 certificadoPublico = new X509Certificate2(Convert.FromBase64String(this._document.LlavePublica));

                _document.CertificateInf.SerialNumber = DSLCommon.Util.getCertNumber(certificadoPublico);
                _document.CertificateInf.NotBefore = certificadoPublico.NotBefore;
                _document.CertificateInf.NotAfter = certificadoPublico.NotAfter;
                // A missing subject or issuer name becomes an empty string, so getRFC receives no
                // null from a certificate set here.
                _document.CertificateInf.SubjectName = certificadoPublico.SubjectName == null ? "" : certificadoPublico.SubjectName.Name;
                _document.CertificateInf.IssuerName = certificadoPublico.IssuerName == null ? "" : certificadoPublico.IssuerName.Name;
                _document.CertificateInf.ActualCSDStatus = GetCSDStatus();
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = e.Message,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "CertificateSetDocument"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }

        /// <summary>
        /// Permite establecer un documento body en los metadatos
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                //Se setea en la convs a objeto Document            
                Document document = new Document()
                {
                    Body = Serializer.GetXMLElement(this.SerializeDocument()),
                    Compressed = false,
                    Type = DSLCommon.DocumentType.certificadopublico
                };

                // Replaces only the Document element of the existing _metaDocument; SetMetadata
                // sets the other fields afterwards.
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject<DSLCommon.Document>(document));
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = e.Message,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "CFDISetDocument"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", e);
            }
        }

        public ValidatePublicCerResponse ValidateDocument()
        {

            Validator.ValidateCertificate validationCertificate = new Validator.ValidateCertificate();
            // The key is decoded again here, and the validator checks the raw certificate bytes
            // against the configured path.
            DSLCommon.ValidateCerResponse certificateValidity = validationCertificate.ValidateDocument(Convert.FromBase64String(this._document.LlavePublica), this._pathValidationCer);

            // Warning 12006 only marks the certificate as a testing certificate; it does not stop
            // validation.
            if (certificateValidity.HasWarning && certificateValidity.WarningCodError.Contains("12006"))  //pruebas
            {
                _document.CertificateInf.IsTestingCertificate = true;
            }

            // CertificateSATType is set on every call: revocado when warning 12002 is present,
            // activo otherwise, including when there are no warnings at all.
            if (certificateValidity.HasWarning && certificateValidity.WarningCodError.Contains("12002")) //12002-Revocado
            {
                _document.CertificateSATType = DSLCommon.CertificateSATType.revocado;
            }
            else
            {
                _document.CertificateSATType = DSLCommon.CertificateSATType.activo;
            }

            //respuesta completa de validaciones y certificado por si aplica
            ValidatePublicCerResponse response = new ValidatePublicCerResponse();

            if (certificateValidity != null)
            {
                response.Validations = new ValidateCerResponseSer();
                response.Validations.CodError = certificateValidity.CodError;
                response.Validations.ErrorMessage = certificateValidity.ErrorMessage;
                response.Validations.HasError = certificateValidity.HasError;
                response.Validations.HasWarning = certificateValidity.HasWarning;
                response.Validations.WarningCodError = certificateValidity.WarningCodError;
                response.Validations.WarningMessage = certificateValidity.WarningMessage;
                response.Validations.CodError = certificateValidity.CodError;
            }
            // The response holds this instance's certificate object itself, so later changes to
            // _document show in it.
            response.CertificadoPublico = this._document;

            // Tells the caller whether the index already has an entry with this serial number,
            // which SetMetadata would refuse.
            if (_serviceIndex.SearchDocument(_indexName, "\"SerialNumber:" + this._document.CertificateInf.SerialNumber + "\"").rows.Count() > 0)
            {
                response.isInDSLPublicCertificate = true;
            }
            else
            {
                response.isInDSLPublicCertificate = false;
            }

            // Only an error message containing 12008 aborts: it is logged and thrown using
            // CodError. Other errors come back in Validations without throwing, and the changes to
            // _document above stay in place in both cases.
            if (certificateValidity.HasError && certificateValidity.ErrorMessage.Contains("12008")) //revocado
            {             
                Logger.Write(new LogEntry()
                {
                    Message = Convert.ToString(certificateValidity.GetErrorMessageFromArray(certificateValidity.ErrorMessage)),
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "CertificateValidation"
                });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(certificateValidity.CodError).SaciMessage, certificateValidity.CodError, new System.Exception(DSLErrorHandler.DSLErrorConvert(certificateValidity.CodError).SaciMessage));
            }
            return response;
        }

        /// <summary>
        /// Permite establecer  todo el metadocumento
        /// </summary>
        public override void SetMetadata()
        {

            this.SetDocumentBody();

            DSLCommon.MetadataEstatus metadataStatus = DSLCommon.MetadataEstatus.sinDefinir;

            // Status is read from DocumentStatusDS for this guid and index, not passed in as in
            // the DoctoDigital document.
            global::DigitalStorage.Context.DocumentStatus _documentStatus = new DocumentStatusDS(GuidDocument, _indexName).GetDocumentStatus();

            // The stored status is cast only when it is a defined MetadataEstatus value; any other
            // number leaves sinDefinir.
            if (Enum.IsDefined(typeof(DSLCommon.MetadataEstatus), (int)_documentStatus.Status))
            {
                metadataStatus = (DSLCommon.MetadataEstatus)_documentStatus.Status;
            }

            MetadataAppParam param = new MetadataAppParam
            {
                AppType = DSLCommon.MetadataAppType.FinancialStatus,
                ValueProperty = metadataStatus.ToString()                
            };

                base.SetMetadataApp(param);
            _metaDocument.Hash = this.GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = DSLCommon.MetadataType.cartificadoPublico;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();

            string metaData = Serializer.SerializeObject<global::DSLCommon.Metadata>(_metaDocument);


            base.IsDuplicated();

            /* Se valida que no exista el certificado*/
            if (_serviceIndex.SearchDocument(this._indexName, "\"SerialNumber:" + this._document.CertificateInf.SerialNumber + "\"").rows.Count() > 0)
            {
                throw new Exception("El certificado con número " + this._document.CertificateInf.SerialNumber + " ya se encuetra almacenado");
            }

            // When the index already exists the flag stays false, and the metadata index check
            // repeats on each save.
            if (!_indexExistValidate)
            {
                if (_serviceIndex.GetMetadataIndex(this._indexName) == null)
                {
                    try
                    {
                        // A failing Create is only logged; the metadata index is still set and the
                        // file indexed below.
                        _serviceIndex.Create(this._indexName);
                    }
                    catch (Exception Ex)
                    {
                        Logger.Write("NoCatched: " + Ex.Message);
                    }

                    // The index metadata uses the index name as both alias and guid and marks it
                    // PUBLIC.
                    _serviceIndex.SetMetadataIndex(new IndexMetadata() { alias = this._indexName, accessibility = AccessibilityType.PUBLIC, guid = this._indexName });
                    _indexExistValidate = true;
                }
            }
            // Always a fresh IndexFile call; unlike the DoctoDigital document there is no update
            // path here.
            this._serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml",
                                            Utils.EncodeTo64(metaData));
        }

        /// <summary>
        /// Obtiene el certificado publico de tipo metadocumento
        /// </summary>
        /// <returns>metadocumento</returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            DSLCommon.Metadata metaDocument = base.GetMetadata();
            try
            {   
                this.SetDocument(metaDocument);
                this._document.CertificateInf.ActualCSDStatus = GetCSDStatus();
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry()
                {
                    Message = e.Message,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "CertificateGetMetadata"
                });
                // Only the 12103 message is kept; the original exception goes to the log by
                // message and is not attached as inner.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", new System.Exception(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage));
            }
            return metaDocument;
        }

        public DSLCommon.CertificadoPublico SearchPublicCertificateBySerie(string Serial)
        {
            DSLCommon.CertificadoPublico certificadoPublico = null;

            try
            {
                // Search rows are file paths relative to indexLocationPath, and the first match is
                // read from disk.
                string locationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                QueryViewerRows query = _serviceIndex.SearchDocument(this._indexName, "\"SerialNumber:" + Serial + "\"");
                // No match leaves null, and any error is logged and also gives null, so callers
                // cannot tell a missing serial from a failed read.
                if (query.rows.Count > 0)
                {
                    string path = Path.Combine(locationPath, query.rows.First());

                    // DesserializeMetadata from the base class parses the file text, then the same
                    // two-step unwrap as SetDocument(Metadata) yields the certificate.
                    DSLCommon.Document document = (DSLCommon.Document)Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject<XmlElement>(DesserializeMetadata(File.ReadAllText(path)).Document));
                    certificadoPublico = DesserializeDocument(Serializer.SerializeObject<System.Xml.XmlElement>(document.Body));
                }
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry()
                {
                    Message = ex.Message,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "CertificateGetCSDStatus"
                });
            }
            return certificadoPublico;
        }

        /// <summary>
        /// obtiene el header del documento a partir del nombre del archivo
        /// </summary>
        public DSLCommon.HeaderPublicCert getHeaderPublicCertByFile(string pathFile)
        {
            // A null from getCertificadoPublicoByFile, whether from a missing file or bad content,
            // is turned into an exception below.
            DSLCommon.CertificadoPublico certificadoPublico = getCertificadoPublicoByFile(pathFile);
            DSLCommon.HeaderPublicCert headerPublicCert = new DSLCommon.HeaderPublicCert();

            if (certificadoPublico != null)
            {
                headerPublicCert.EndDate = certificadoPublico.CertificateInf.NotAfter;
                headerPublicCert.IsTestingCertificate = certificadoPublico.CertificateInf.IsTestingCertificate;
                headerPublicCert.RFC = getRFC(certificadoPublico.CertificateInf.SubjectName);
                headerPublicCert.SerialNumber = certificadoPublico.CertificateInf.SerialNumber;
                headerPublicCert.StartDate = certificadoPublico.CertificateInf.NotBefore;
            }
            else
            {
                throw new Exception("Error al leer la información del certificado");
            }

            return headerPublicCert;
        }

        /// <summary>
        /// Returns the first part of the OID.2.5.4.45 attribute of a subject string, upper-cased:
        /// for "CN=Name, OID.2.5.4.45=abc123 / xyz" the comma split yields " OID.2.5.4.45=abc123 /
        /// xyz", the '=' split yields "abc123 / xyz", and the text before '/' becomes "ABC123".
        /// Returns an empty string when no part has that key.
        /// </summary>
        private static string getRFC(string Subject)
        {
            string[] fInfo = Subject.Trim().Split(',');
            string[] sfInfo = new string[2];
            for (int i = 0; i < fInfo.Length; i++)
            {
                sfInfo = fInfo[i].Split('=');
                if (sfInfo[0].Trim().Equals("OID.2.5.4.45"))
                {
                    return sfInfo[1].Trim().Split('/')[0].ToUpper().Trim();
                }
            }
            return string.Empty;
        }

        public DSLCommon.CertificadoPublico getCertificadoPublicoByFile(string pathFile)
        {
            DSLCommon.CertificadoPublico certificadoPublico = null;

            try
            {
                string locationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // pathFile is meant to be relative to indexLocationPath; an absolute pathFile is
                // returned unchanged by Path.Combine.
                string path = Path.Combine(locationPath, pathFile);
                DSLCommon.Document document = (DSLCommon.Document)Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject<XmlElement>(DesserializeMetadata(File.ReadAllText(path)).Document));
                certificadoPublico = DesserializeDocument(Serializer.SerializeObject<System.Xml.XmlElement>(document.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry()
                {
                    Message = ex.Message,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Categories = new string[] { "ExceptionHandling" },
                    ActivityId = 1,
                    Priority = 1,
                    Title = "CertificateGetCSDStatus"
                });
            }
            // Null when reading or deserializing failed; the error is only logged.
            return certificadoPublico;
        }

        /// <summary>
        /// Permite obtener el estatus del CSD
        /// </summary>
        /// <returns>Estatus CSD</returns>
        public DSLCommon.CertificateInfoActualCSDStatus GetCSDStatus()
        {
            return DSLCommon.CertificateInfoActualCSDStatus.activo;
        }

        /// <summary>
        /// Permite obtener el estatus completo del CSD
        /// </summary>
        /// <returns>Estatus completo CSD</returns>
        public static DSLCommon.RecordCSDStatus GetFullCSDStatus(string SerialNumber)
        {
            return null;
        }

        #endregion

        #region methods private
        /// <summary>
        /// Serializa un certificado publico
        /// </summary>
        /// <returns>certificado publico serializado</returns>
        private string SerializeDocument()
        {
            // Plain XML serialization of the whole certificate, CertificateInf included;
            // SetDocumentBody puts this text in the Body.
            return Serializer.SerializeObject<DSLCommon.CertificadoPublico>(this._document);
        }
        /// <summary>
        /// Deserializa un certificado publico
        /// </summary>
        /// <param name="document">certificado publico deserializar</param>
        /// <returns>certificado publico deserializado</returns>
        private DSLCommon.CertificadoPublico DesserializeDocument(string document)
        {
            return Serializer.DeserializeObject<DSLCommon.CertificadoPublico>(document);
        }

        /// <summary>
        /// Método que permite bloquear y desbloquear un documento
        /// </summary>
        /// <param name="lockDocument">Tipo de bloqueo a realizar</param>
        private void LockDocument(bool lockDocument)
        {
            this.GetMetadata();
            if (lockDocument)
            {
                _metaDocument.Status = DSLCommon.MetadataStatus.locked;
            }
            else
            {
                _metaDocument.Status = DSLCommon.MetadataStatus.none;
            }

            this.SetMetadata();
        }
        #endregion
    }
}
