/*
 * Carries a CertificadoPublico whose LlavePublica holds a Base64-encoded certificate, fills its
 * CertificateInfo from the parsed certificate, validates it and embeds it in a Metadata record.
 * The three-argument constructor runs SetDocument, the only place _document is set, so
 * ValidateDocument, SetDocumentBody and GetHash need that constructor. ValidateDocument marks
 * testing and revocation-pending states from warning codes. GetHash reads back what
 * SetDocumentBody wrote into _metaDocument.Document, so the body must be set first.
 */
using DSLCommon;
using DSLCommon.Entities;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TorvoTo.ConfigurationServices;
using TorvoTo.SessionsServices;
using System;
using System.Security.Cryptography.X509Certificates;
using Convert = System.Convert;
using Exception = System.Exception;
using TraceEventType = System.Diagnostics.TraceEventType;
using Util = DSLCommon.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StorageBaseEntities
{
    public class DocumentPublicCertificate
    {
        #region Declaraciones

        private ConfigurationClient _config;
        private ISessionServices _sessionService;
        protected Metadata _metaDocument;
        protected readonly string _indexName;
        private Guid _guidDocument;
        private CertificadoPublico _document;
        /// <summary>
        /// Path read from the pathCerSAT setting and handed to the certificate validator.
        /// </summary>
        private readonly string _pathValidationCer;

        public Guid GuidDocument
        {
            get { return _guidDocument; }
            set { _guidDocument = value; }
        }

        #endregion

        public DocumentPublicCertificate(string indexName, Guid guidDocumen)
        {
            _config = new ConfigurationClient();
            _pathValidationCer =
                (string)_config.GetValue("DigitalStorage", "AppSettings", "pathCerSAT");
            _indexName = indexName;
            // Both constructors start with an empty Metadata that SetDocumentBody later fills.
            _metaDocument = new Metadata();
        }

        public object SearchPublicCertificateBySerie(string Serial)
        {
            return null;
        }
        public DocumentPublicCertificate(string indexName, Guid guidDocument, CertificadoPublico document)
        {
            _config = new ConfigurationClient();
            _pathValidationCer =
                (string)_config.GetValue("DigitalStorage", "AppSettings", "pathCerSAT");
            _metaDocument = new Metadata();
            // This placeholder is replaced right away by SetDocument.
            _document = new CertificadoPublico();
            _document.CertificateInf = new CertificateInfo();
            SetDocument(document);
        }

        /// <summary>
        /// Valida que el documento este correcto para poder guardar en el storage
        /// </summary>
        public ValidatePublicCerResponse ValidateDocument()
        {
            // Decodes the Base64 key to raw bytes and validates them against the configured path.
            var certificateValidateResponse = new Validator.ValidateCertificate().ValidateDocument(Convert.FromBase64String(_document.LlavePublica), _pathValidationCer);

            // A 12006 warning flags a testing certificate. A 12002 warning selects
            // A1_FIEL_SellosPendienteRevocar, and anything else, including no warning at all,
            // selects A1_FIEL.
            if (certificateValidateResponse.HasWarning && certificateValidateResponse.WarningCodError.Contains("12006"))
            {
                _document.CertificateInf.IsTestingCertificate = true;
            }
            if (certificateValidateResponse.HasWarning && certificateValidateResponse.WarningCodError.Contains("12002"))
            {
                _document.CertificateSATType = CertificateSATType.A1_FIEL_SellosPendienteRevocar;
            }
            else
            {
                _document.CertificateSATType = CertificateSATType.A1_FIEL;
            }

            ValidatePublicCerResponse result = new ValidatePublicCerResponse();

            if (certificateValidateResponse != null)
            {
                // Copies the validator's error and warning fields into a serializable response.
                result.Validations = new ValidateCerResponseSer();
                result.Validations.CodError = certificateValidateResponse.CodError;
                result.Validations.ErrorMessage = certificateValidateResponse.ErrorMessage;
                result.Validations.HasError = certificateValidateResponse.HasError;
                result.Validations.HasWarning = certificateValidateResponse.HasWarning;
                result.Validations.WarningCodError = certificateValidateResponse.WarningCodError;
                result.Validations.WarningMessage = certificateValidateResponse.WarningMessage;
                result.Validations.CodError = certificateValidateResponse.CodError;
            }
            // The response carries the certificate with the flags set above.
            result.CertificadoPublico = _document;

            // Only errors whose messages mention 12008 throw; other errors come back in
            // result.Validations with HasError set, for the caller to act on.
            if (certificateValidateResponse.HasError && certificateValidateResponse.ErrorMessage.Contains("12008"))
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(certificateValidateResponse.GetErrorMessageFromArray(certificateValidateResponse.ErrorMessage)));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(certificateValidateResponse.CodError).SaciMessage, certificateValidateResponse.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(certificateValidateResponse.CodError).SaciMessage));
            }
            return result;
        }

        private void SetDocument(CertificadoPublico document)
        {
            try
            {
                _document = document;
                // CertificateInfo is rebuilt from scratch, discarding whatever the caller passed.
                _document.CertificateInf = new CertificateInfo();
                // Throws on invalid Base64 or certificate bytes; every failure in this block,
                // including a null document, becomes 12203.
                X509Certificate2 certificate2 = new X509Certificate2(Convert.FromBase64String(_document.LlavePublica));

                // The serial number comes from Util.getCertNumber rather than straight from the
                // certificate object.
                _document.CertificateInf.SerialNumber = DSLCommon.Util.getCertNumber(certificate2);
                _document.CertificateInf.NotBefore = certificate2.NotBefore;
                _document.CertificateInf.NotAfter = certificate2.NotAfter;
                // Missing subject or issuer names become empty strings.
                _document.CertificateInf.SubjectName = certificate2.SubjectName != null ? certificate2.SubjectName.Name : "";
                _document.CertificateInf.IssuerName = certificate2.IssuerName != null ? certificate2.IssuerName.Name : "";
                _document.CertificateInf.ActualCSDStatus = GetCSDStatus();
            }
            catch (Exception ex)
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(ex.Message, "ExceptionHandling", 1, 1, SaciLog.TraceEventType.Error, "CertificateSetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        public CertificateInfoActualCSDStatus GetCSDStatus()
        {
            // Returns Valid for every certificate.
            return CertificateInfoActualCSDStatus.Valid;
        }

        public HeaderPublicCert getHeaderPublicCertByFile(string pathFile)
        {
            return new HeaderPublicCert();
        }

        public CertificadoPublico getCertificadoPublicoByFile(string pathFile)
        {
            return null;   
        }

        public virtual Metadata DesserializeMetadata(string metaDocument)
        {
            return null;
        }
        
        private CertificadoPublico DesserializeDocument(string document)
        {
            return Serializer.DeserializeObject<CertificadoPublico>(document);
        }

        public static string getRFC(string Subject)
        {
            // Splits the subject on commas, then each part on '=', and the first part whose key is
            // OID.2.5.4.45 wins. For "CN=X, OID.2.5.4.45=abc123 / XYZ", the value "abc123 / XYZ"
            // is cut at '/', upper-cased and trimmed to "ABC123". No match returns an empty
            // string, and a value that itself contains a comma is cut short.
            string[] subj = Subject.Trim().Split(',');
            string[] arrElement = new string[2];
            for (int i = 0; i < subj.Length; i++)
            {
                arrElement = subj[i].Split('=');
                if (arrElement[0].Trim().Equals("OID.2.5.4.45"))
                {
                    return arrElement[1].Trim().Split('/')[0].ToUpper().Trim();
                }
            }
            return "";
        }

        public static RecordCSDStatus GetFullCSDStatus(string SerialNumber)
        {
            return null;
        }

        #region CFDI

        public void SetDocumentBody()
        {           
            try
            {
                // The serialized certificate becomes the body of an uncompressed Comprobante
                // envelope, which is serialized again into the metadata.
                Document document = new Document()
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.Comprobante
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(document));
            }
            catch (Exception ex)
            {
                // A failure in either serialization is logged under CFDISetDocument and raised as
                // 12203.
                SaciLog.Logger.Write(new SaciLog.LogEntry(ex.Message, "ExceptionHandling", 1, 1, SaciLog.TraceEventType.Error, "CFDISetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        private string SerializeDocument()
        {
            return Serializer.SerializeObject<CertificadoPublico>(_document);
        }

        public virtual string GetHash()
        {
            string document = string.Empty;
            // Round-trips the embedded XML into a Document and hashes only its serialized Body, so
            // envelope fields such as Compressed do not affect the hash.
            var metadata = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
            document = Serializer.SerializeObject(metadata.Body);

            return Util.GetHashCodeFromString(document);
        }        

        #endregion
    }
}
