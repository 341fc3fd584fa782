/*
 * Implements document-storage queries over a set of repositories: most public methods first load
 * and authorize the caller's session through SessionLoad, then build a parameter object, query a
 * repository and return a value mapped from the result. Authorization depends on the Feature
 * attribute of the method that calls SessionLoad, so each caller passes its own MethodBase. The
 * WOSession and GetXMLString variants take the DSL guid directly and skip session loading and
 * authorization. Exceptions inside a method go to DSLErrorHandler.HandleError, and the method's
 * starting default is returned if that call returns. The repository fields are built once per
 * instance and shared by every call on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using StorageInterface;
using DSLCommon;
using SaciEntities.Sessions;
using SaciEntities.Security;
using TorvoTo;
using SaciEntities;
using TorvoTo.SessionsServices;
using StorageBaseEntities;
using DigitalStorageRepository;
using DigitalStorageRepository.Parameters.Document;
using DigitalStorageRepository.Parameters.Index;
using DigitalStorageRepository.Parameters.Metadata;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;
using System.IO;
using System.Reflection;
using TorvoTo.ConfigurationServices;
using MongoStorage.Repository.Index;
using MongoStorage.Repository.Metadata;
using MongoStorage.Repository.Certificado;
using MongoStorage.Repository.Document;
using TorvoTo.SecurityService;
using Newtonsoft.Json;
using System.IO.Compression;
using System.ServiceModel;
using MongoStorage.Repository.Comprobante;
using MongoStorage.Repository.Acuse;
namespace MongoStorage
{
    public partial class Storage : DigitalStorageBase
    {
        /// <summary>
        /// Read by SetPublicCertificate for the "indexLocationPath" setting of the "DigitalStorage"
        /// AppSettings section.
        /// </summary>
        private ConfigurationClient _config;
        /// <summary>
        /// Source for both session helpers: SessionLoad reads the serialized "ObSession" value from
        /// it, and SessionLoaded reads the Session entity.
        /// </summary>
        private ISessionServices _sessionService;        
        /// <summary>
        /// Index version as an integer; the string constant below carries the same digits in dotted
        /// form.
        /// </summary>
        private const int INDEXVERSION_UPDATED_1030 = 1030;
        private const string INDEXVERSION_UPDATED_STR_1030 = "1.0.3.0";
        /// <summary>
        /// Runs keyword searches against the index named by a session's GuidDSL; IsAssociated
        /// relies on it.
        /// </summary>
        private QueryViewerRowsRepository _queryViewRowsRepository;
        private TextDocumentRepository _textDocumentRepository;
        private MetadaRepository _metadataRepository;
        private CertificadoPublicoRepository _certificadoPublicoRepository;
        private CertificadoInfoRepository _certificadoInfoRepository;
        private CertificadoRepository _certificadoRepository;
        private MetadataDocumentRepository _metadataDocumentRepository;
        private MetadataDocumentFileRepository _metadataDocumentFileRepository;
        private CreateIndexRepository _createIndexRepository;
        private ReIndexRepository _reIndexRepository;
        private IndexMetadataRepository _indexMetadataRepository;
        private IndexRepository _indexRepository;
        private LockDocumentCertificateRepository _lockDocumentCertificateRepository;
        private DocumentStatusRepository _documentStatusRepository;
        private DocumentCFDIRepository _documentCFDIRepository;
        private DocumentCFDRepository _documentCFDRepository;
        private AcuseCFDIRepository _acuseCFDRepository;
        private DocumentActualStatusRepository _documentActualStatusRepository;
        private IndexInfoRepository _indexInfoRepository;
        private IndexTagRepository _indexTagRepository;

        #region Session
        /// <summary>
        /// Deserializes the session's stored "ObSession" value, then authorizes the session against
        /// the feature GUID taken from the Feature attribute on currentMethod. The session is
        /// loaded before authorization, so a load failure means Authorize is never called. Any
        /// exception in these steps, whether from loading, reading the feature GUID or authorizing,
        /// is rethrown as ExceptionDSL code 12401 with the original message appended. The empty
        /// ObSession created first is therefore never returned on failure.
        /// </summary>
        private SaciEntities.Sessions.Etc.ObSession SessionLoad(string guidSession, MethodBase currentMethod)
        {
            SaciEntities.Sessions.Etc.ObSession oSess = new SaciEntities.Sessions.Etc.ObSession();
            try
            {
                // GetValueObSession returns the raw value stored under the "ObSession" key, and
                // SessionHandler turns it into the typed session object.
                oSess = new DSLCommon.Utilities.SessionHandler().GetSession(_sessionService.GetValueObSession(new Session { guid = guidSession }, "ObSession"));
                // The attribute is read from the caller's method, not from SessionLoad, so a
                // caller passing the wrong MethodBase is authorized against the wrong feature.
                string guidfeature = GuidFeatureAttribute.Get(currentMethod.GetCustomAttributes(typeof(FeatureAttribute), true));
                SecurityServicesClient security = new SecurityServicesClient();
                security.Authorize(guidSession, new Guid(guidfeature));
            }
            catch (Exception ex)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + ex.Message, "12401", new Exception("12401 : " + ex.Message));
            }
            return oSess;
        }

        /// <summary>
        /// Same load, authorize and wrap-as-12401 sequence as SessionLoad, but returns the Session
        /// entity from GetSession instead of the deserialized ObSession.
        /// </summary>
        private Session SessionLoaded(string guidSession, MethodBase currentMethod)
        {
            Session s = null;
            try
            {
                s = _sessionService.GetSession(new Session { guid = guidSession });
                string guidfeature = GuidFeatureAttribute.Get(currentMethod.GetCustomAttributes(typeof(FeatureAttribute), true));
                SecurityServicesClient security = new SecurityServicesClient();
                security.Authorize(guidSession, new Guid(guidfeature));
            }
            catch (Exception ex)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + ex.Message, "12401", new Exception("12401 : " + ex.Message));
            }
            return s;
        }
        #endregion Session
        #region GetErrorMessageFromArray
        /// <summary>
        /// Turns a pipe-separated list of error codes into a pipe-prefixed list of display
        /// messages. For example, "12008||12009" splits into "12008" and "12009", the empty piece
        /// is dropped, and the result is "|m1|m2", where each m is that code's SaciMessage, or the
        /// code itself when its message is empty.
        /// </summary>
        public string GetErrorMessageFromArray(string listError)
        {
            StringBuilder messageError = new StringBuilder();
            try
            {
                // A null input passes this test, then Split throws; the empty catch below absorbs
                // it, so null yields an empty string.
                if (listError != string.Empty)                
                {
                    List<string> errorDetails = listError.Split('|').Where(w => w != string.Empty).ToList();
                    foreach (string err in errorDetails)
                    {
                        DSLErrorDictionary dslError = DSLErrorHandler.DSLErrorConvert(err);
                        string errorDsp = dslError.SaciMessage != string.Empty ? dslError.SaciMessage : err;
                        // Each entry gets a leading separator, so a non-empty result always starts
                        // with "|".
                        messageError.Append("|" + errorDsp);
                    }
                }
            }
            catch (Exception)
            {              
            }
            return messageError.ToString();
        }
        #endregion GetErrorMessageFromArray
        #region GetErrorMessageFromArray
        /// <summary>
        /// Builds the repository instances that the query methods below read from.
        /// </summary>
        public Storage()
        {
            _queryViewRowsRepository = new QueryViewerRowsRepository();
            _textDocumentRepository = new TextDocumentRepository();            
            _metadataRepository = new MetadaRepository();
            _certificadoPublicoRepository = new CertificadoPublicoRepository();
            _metadataDocumentRepository = new MetadataDocumentRepository();
            _metadataDocumentFileRepository = new MetadataDocumentFileRepository();
            _lockDocumentCertificateRepository = new LockDocumentCertificateRepository();
            _documentStatusRepository = new DocumentStatusRepository();
            _documentCFDIRepository = new DocumentCFDIRepository();
            _documentCFDRepository = new DocumentCFDRepository();
            _acuseCFDRepository = new AcuseCFDIRepository();
            _documentActualStatusRepository = new DocumentActualStatusRepository();
            _indexInfoRepository = new IndexInfoRepository();
            _indexTagRepository = new IndexTagRepository();
        }
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument)
        {
            DSLCommon.ActualStatus actStatus = new DSLCommon.ActualStatus();
            try
            {
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                DocumentStatusDSParameter docStatusParam = new DocumentStatusDSParameter
                {
                    GuidDoc = guidDoc,
                    Session = session
                };
                actStatus = _documentActualStatusRepository.GetResult(docStatusParam);
                
                DocumentStatusDS docStatus = new DocumentStatusDS
                                                (guidDoc, session.ControlTagSaci.GuidDSL);
                // The numeric iError is converted to its RalvoTor code rather than copied as is.
                actStatus.CodeError = DSLErrorHandler.DSLErrorConvert(docStatus.iError).RalvoTorCode;
                actStatus.Error = docStatus.ErrorMessage;
                // The DocumentStatusDS status replaces the repository value only when it is a
                // defined MetadataEstatus member; otherwise the repository's status is kept.
                if (Enum.IsDefined(typeof(MetadataEstatus), docStatus.Status))
                    actStatus.Status = docStatus.Status;
                actStatus.TimeStamp = docStatus.LastmodifiedDate;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return actStatus;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<DSLCommon.DocumentRef> GetAssociatedDocuments(string guidSession, string guidReference)
        {
            List<DocumentRef> associatedDocs = new List<DocumentRef>();
            try
            {
                associatedDocs = GetAssociatedDocumentsPaging(guidSession, guidReference, null);
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return associatedDocs;
        }
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override MetadataEstatus GetDocumentStatus(string guidSession, string guidDocument)
        {
            // Error is the value returned whenever loading or the repository lookup fails and
            // HandleError returns.
            MetadataEstatus status = MetadataEstatus.Error;
            try
            {
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                DocumentStatusDSParameter docStatusParam = new DocumentStatusDSParameter { GuidDoc = guidDoc, Session = session };
                // The repository's Status value is cast straight to MetadataEstatus without a
                // defined-value check.
                status = (MetadataEstatus)_documentStatusRepository.GetResult(docStatusParam).Status.Value;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return status;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetStatusDocument(string guidSession, string guidDocument)
        {
            return "";
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetXMLDocument(string guidSession, string guidDocument)
        {
            string strXML = string.Empty;
            try
            {
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                // Cargamos el documento 
                DocumentFactory fd = new DocumentFactory();
                TimeZone oTime = new TimeZone() { offset = 0 };
                dynamic xmlDoc = fd.CreateDocument(session.ControlTagSaci.GuidDSL, guidDoc, oTime);
                
                // Realizamos la Serializacion del xmlDoc
                if (DSLCommon.Util.HasMethod(xmlDoc, "SerializeDocument"))
                    strXML = xmlDoc.SerializeDocument();
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return strXML;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetXMLDocumentWOSession(string guidDSL, string guidDocument)
        {
            string strXML = string.Empty;
            try
            {
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                // Cargamos el documento 
                DocumentFactory fd = new DocumentFactory();
                TimeZone oTime = new TimeZone() { offset = 0 };
                dynamic xmlDoc = fd.CreateDocument(guidDSL, guidDoc, oTime);

                // Realizamos la Serializacion del xmlDoc
                if (DSLCommon.Util.HasMethod(xmlDoc, "SerializeDocument"))
                    strXML = xmlDoc.SerializeDocument();
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return strXML;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetXMLString(string guidDSL, string guidDocument)
        {
            string strXML = string.Empty;
            try
            {
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                // Cargamos el documento 
                DocumentFactory fd = new DocumentFactory();
                TimeZone oTime = new TimeZone() { offset = 0 };
                dynamic xmlDoc = fd.CreateDocument(guidDSL, guidDoc, oTime);

                // Realizamos la Serializacion del xmlDoc
                if (DSLCommon.Util.HasMethod(xmlDoc, "SerializeDocument"))
                    strXML = xmlDoc.SerializeDocument();
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return strXML;
        }


        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override RecordCSDStatus GetFullCSDStatus(string SerialNumber)
        {
            Guid guid = Guid.NewGuid();

            return DocumentPublicCertificate.GetFullCSDStatus(SerialNumber);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetPublicCertificate(string certificate)
        {
            Guid guid = Guid.NewGuid();
            // This first configuration read sits outside the try block, so an exception here
            // reaches the caller without going through HandleError.
            object guidDigitalStorage = _config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            try
            {
                if (!string.IsNullOrEmpty(certificate))
                {
                    CertificadoPublico certificateData = new CertificadoPublico { LlavePublica = certificate };
                    DocumentPublicCertificate documentPublicCertificate = new DocumentPublicCertificate("PublicCertificate", guid, certificateData);
                    ValidatePublicCerResponse response = documentPublicCertificate.ValidateDocument();
                    // Only a validation result whose error codes include 12008 stops the method;
                    // other validation errors let it continue to the folder step.
                    if (response.Validations.HasError && response.Validations.CodError.Contains("12008"))
                    {
                        // The raw pipe-separated message list is converted to display text before
                        // it goes into the exception.
                        throw new ExceptionDSL(this.GetErrorMessageFromArray(response.Validations.ErrorMessage), response.Validations.CodError, new Exception(this.GetErrorMessageFromArray(response.Validations.ErrorMessage)));
                    }
                    guidDigitalStorage = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                    // Directory creation runs only when the folder is absent, so repeated calls
                    // leave an existing folder in place.
                    if (!Directory.Exists(Path.Combine(guidDigitalStorage.ToString(), "PublicCertificate")))
                    {
                        Directory.CreateDirectory(Path.Combine(guidDigitalStorage.ToString(), "PublicCertificate"));
                    }

                }
                else
                {
                    // An empty or null certificate is reported as code 12009.
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return null;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override MetadataType GetDocumentType(string guidSession, string guidDocument)
        {
            MetadataType result = MetadataType.Invalid;
            try
            {
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                DocumentMetaData documentMetaData = new DocumentMetaData(guidDoc, session.ControlTagSaci.GuidDSL);
                Metadata metadata = _metadataDocumentRepository.GetResult(guidDoc.ToString());
                if (metadata != null)
                {
                    result = metadata.Type;
                }
                else
                {
                    // Missing metadata is reported as code 12102, which the catch below passes to
                    // HandleError.
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return result;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override MetadataType GetDocumentTypeWOSession(string guidDSL, string guidDocument)
        {
            MetadataType result = MetadataType.Invalid;

            return result;
        }


        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool IsAssociated(string guidSession, string guidReference)
        {
            bool isAssociated = false;
            try
            {
                // The keyword is wrapped in double quotes; for guidReference "abc" it becomes
                // "\"DocumentReferences:abc\"".
                string keyword = "\"DocumentReferences:" + guidReference + "\"";
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                SearchDocumentMultiReturnParameter searchParam = new SearchDocumentMultipleValuesParameter { IndexName = session.ControlTagSaci.GuidDSL, Keyword = keyword, SortKeyword = "", SortReverse = true };
                QueryViewerRows resultIndex = _queryViewRowsRepository.GetResult(searchParam);
                // A single matching row is enough for true; zero rows leave the result false.
                if (resultIndex.rows.Count() > 0)
                {
                    isAssociated = true;
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return isAssociated;
        }
        #endregion
    }
}
