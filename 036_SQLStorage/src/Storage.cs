/*
 * Exposes document storage operations over a session-checked service surface. It reads document
 * status, references, type and XML content from per-company SQL repositories and a content
 * manager, and stores public certificates through stored-procedure calls. Public methods that take
 * a guidSession first pass through SessionLoad, which loads the session and authorizes the caller
 * against the GUID in the calling method's Feature attribute. The WOSession variants skip that
 * step and take the company key (guidDSL) directly. Failures are routed to
 * DSLErrorHandler.HandleError; when that handler returns, each method returns its initial default
 * value (an empty string, empty list, false, zero, None or null).
 */
using DigitalStorageRepository;
using Newtonsoft.Json;
using SaciEntities.Security;
using SaciEntities.Sessions;
using TorvoTo.ConfigurationServices;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;
using SQLStorage.Repository.Acuse;
using SQLStorage.Repository.Certificado;
using SQLStorage.Repository.Comprobante;
using SQLStorage.Repository.Document;
using SQLStorage.Repository.Documento;
using SQLStorage.Repository.Index;
using SQLStorage.Repository.Metadata;
using SQLStorage.Repository.StoredProc;
using StorageBaseEntities;
using StorageInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Services;
namespace SQLStorage
{
    /// <summary>
    /// Lógica para el almacenado del objeto Documento, tanto en la base de datos
    /// </summary>
    public partial class Storage : DigitalStorageBase
    {
        /// <summary>
        /// Configuration client created in the constructor and read by SetPublicCertificate.
        /// </summary>
        private ConfigurationClient _config;
        /// <summary>
        /// Session client shared by SessionLoad and SessionLoaded to fetch session data by GUID.
        /// </summary>
        private TorvoTo.SessionsServices.ISessionServices _sessionService;
        /// <summary>
        /// Connection repository whose special connection string is initialized once, at the end of
        /// the constructor.
        /// </summary>
        private AllaZa.Repository.ConnectionRepository _connRepo;
        private string _guidEmpresa;

        #region Query Products Indexes Versión

        /// <summary>
        /// Numeric and dotted-text forms of the same index version value, kept side by side so
        /// either representation can be compared.
        /// </summary>
        private const int INDEXVERSION_UPDATED_1041 = 1041;
        private const string INDEXVERSION_UPDATED_STR_1041 = "1.0.4.1";

        #endregion Query Products Indexes Versión

        /// <summary>
        /// Repositories created once in the constructor with an empty connection key. Several
        /// methods below build their own repository bound to the caller's guidDSL instead, and some
        /// overwrite these fields with that instance.
        /// </summary>
        private QueryViewerRowsRepository _queryViewRowsRepository;
        private TextDocumentRepository _textDocumentRepository;
        private MetadaRepository _metadataRepository;
        private CertificadoPublicoRepository _certificadoPublicoRepository;
        private CertificadoInfoRepository _certificadoInfoRepository;
        private CertificadoRepository _certificadoRepository;
        private CreateIndexRepository _createIndexRepository;
        private ReIndexRepository _reIndexRepository;
        private IndexMetadataRepository _indexMetadataRepository;
        private IndexRepository _indexRepository;
        private LockDocumentCertificateRepository _lockDocumentCertificateRepository;
        private SQLStorage.Repository.Documento.Documento _DocumentoRepository;
        private DocumentStatusRepository _documentStatusRepository;
        private DocumentCFDIRepository _documentCFDIRepository;
        private DocumentCFDRepository _documentCFDRepository;
        private AcuseCFDIRepository _acuseCFDRepository;
        private DocumentActualStatusRepository _documentActualStatusRepository;
        private IndexInfoRepository _indexInfoRepository;
        private IndexTagRepository _indexTagRepository;
        private IndexDocumentAssociatedRepository _indexDocumentAssocietedRepository;
        private IndexDocumentRefRepository _indexDocumentRefRepository;
        private CRUDIndexRepository _crudIndexRepository;
        private DocumentRefRepository _documentRefRepository;
        private MetadataDocumentRefRepository _metadataDocumentRefRepository;
        private DocumentStringRepository _documentObjRepository;
        private HeaderPublicCertRepository _hedaderPublicCertRepository;
        /// <summary>
        /// Replaced with a fresh instance on every SetPublicCertificate call, so the event handlers
        /// attached there are bound only to that call's instance.
        /// </summary>
        private StoredProcOperations _storedProcOps;

        // Nuevos Repositorios

        private SQLStorage.Repository.Declaracion.DeclaracionRepository _declaracionRepository;

        /// Validación de sesión entregando el objeto ObSession
        private SaciEntities.Sessions.Etc.ObSession SessionLoad(string guidSession, MethodBase currentMethod)
        {
            // Placeholder value. It is overwritten on success, and on failure the method throws
            // before returning it.
            SaciEntities.Sessions.Etc.ObSession sess = new SaciEntities.Sessions.Etc.ObSession();
            try
            {
                //cargar la session en curso
                sess = new DSLCommon.Utilities.SessionHandler().GetSession(_sessionService.GetValueObSession(new Session { guid = guidSession }, "ObSession"));

                //primer parametro: nombre del método actual
                //segundo parametro: todos los atributos que tenga definido el método
                string methodGuid = GuidFeatureAttribute.Get(currentMethod.GetCustomAttributes(typeof(FeatureAttribute), true));

                //cargamos servicio de autorización
                SecurityServicesClient security = new SecurityServicesClient();

                //acá vamos a mandar llamar el método de Authorizate
                security.Authorize(guidSession, new Guid(methodGuid));
            }
            catch (Exception e)
            {
                // Every failure, whether in loading, attribute lookup or authorization, is
                // converted into one ExceptionDSL with code 12401. The original message is
                // appended to both the outer and inner text, so callers see a single code whatever
                // the cause.
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + e.Message, "12401", new Exception("12401 : " + e.Message));
            }

            return sess;
        }

        /// Validación de sesión entregando el objeto Session
        private Session SessionLoaded(string guidSession, MethodBase currentMethod)
        {
            // Starts as null. A successful load replaces it, and any failure throws, so callers
            // never receive this null.
            Session sess = null;
            try
            {
                //cargar la session en curso
                sess = _sessionService.GetSession(new Session { guid = guidSession });

                //primer parametro: nombre del método actual
                //segundo parametro: todos los atributos que tenga definido el método
                string methodGuid = GuidFeatureAttribute.Get(currentMethod.GetCustomAttributes(typeof(FeatureAttribute), true));

                //cargamos servicio de autorización
                SecurityServicesClient security = new SecurityServicesClient();

                //acá vamos a mandar llamar el método de Authorizate
                security.Authorize(guidSession, new Guid(methodGuid));
            }
            catch (Exception e)
            {
                // Same 12401 wrapping as SessionLoad, so both loaders fail the same way.
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + e.Message, "12401", new Exception("12401 : " + e.Message));
            }

            return sess;
        }

        /// <summary>
        /// Genera una cadena con todos los errores de la operacion de recepcion de documento separados por |
        /// </summary>
        /// <param name="listError"></param>
        /// <returns></returns>
        public string GetErrorMessageFromArray(string listError)
        {
            // Collects the translated messages. Each one is prefixed with a pipe, so any non-empty
            // result starts with "|".
            StringBuilder errorMessage = new StringBuilder();

            try
            {
                // An empty input returns "". A null input passes this test, and Split then throws
                // NullReferenceException, which the empty catch swallows, so null also returns "".
                if (listError != string.Empty)
                {
                    // Empty segments are dropped. For example, "A||B|" splits into "A", "", "B"
                    // and "", and only "A" and "B" are kept.
                    List<string> errorList = listError.Split(new char[] { '|' })
                                                      .Where(w => w != string.Empty)
                                                      .ToList();

                    foreach (string error in errorList)
                    {
                        DSLCommon.DSLErrorDictionary er = DSLCommon.DSLErrorHandler.DSLErrorConvert(error);
                        // Falls back to the raw code when the dictionary has no message. For
                        // "A|B", where only B has a message, the result is "|A|<message of B>".
                        string message = er.SaciMessage != string.Empty ? er.SaciMessage : error;
                        errorMessage.Append("|" + message);
                    }
                }
            }
            catch (Exception)
            {
            }

            // If DSLErrorConvert throws partway through, the empty catch keeps whatever was
            // appended before the failure.
            return errorMessage.ToString();
        }

        /// <summary>
        /// Constructor de storage
        /// </summary>
        public Storage()
        {

            // Session client used by the two session loaders; it must be set before any public
            // method calls them.
            _sessionService = new SessionServicesClient();

            _config = new ConfigurationClient();
            // Default repositories use an empty connection key. Methods that need company data
            // construct new ones with the session's GuidDSL.
            _queryViewRowsRepository = new QueryViewerRowsRepository("");
            _textDocumentRepository = new TextDocumentRepository();
            _metadataRepository = new MetadaRepository("");
            _certificadoPublicoRepository = new CertificadoPublicoRepository("");
            _lockDocumentCertificateRepository = new LockDocumentCertificateRepository();
            _documentStatusRepository = new DocumentStatusRepository("");
            _documentCFDIRepository = new DocumentCFDIRepository("");
            _documentCFDRepository = new DocumentCFDRepository("");
            _acuseCFDRepository = new AcuseCFDIRepository();
            _documentActualStatusRepository = new DocumentActualStatusRepository("");
            _indexInfoRepository = new IndexInfoRepository("");
            _indexTagRepository = new IndexTagRepository();
            _indexDocumentAssocietedRepository = new IndexDocumentAssociatedRepository();
            _indexDocumentRefRepository = new IndexDocumentRefRepository();
            _crudIndexRepository = new CRUDIndexRepository("");
            _documentRefRepository = new DocumentRefRepository("");
            _metadataDocumentRefRepository = new MetadataDocumentRefRepository("");

            _documentObjRepository = new DocumentStringRepository("");

            _hedaderPublicCertRepository = new HeaderPublicCertRepository("");
            _createIndexRepository = new CreateIndexRepository("");
            _reIndexRepository = new ReIndexRepository();
            _indexMetadataRepository = new IndexMetadataRepository();
            _indexRepository = new IndexRepository("");
            _storedProcOps = new StoredProcOperations("");

            _certificadoInfoRepository = new CertificadoInfoRepository();
            _certificadoRepository = new CertificadoRepository();

            // Llamado al método que que nos la la cadena de conexión desde la BD
            _connRepo = new AllaZa.Repository.ConnectionRepository();
            // Runs last, after all repositories exist, to prepare the special connection string
            // held by _connRepo.
            _connRepo.initConnStrSpecial();
        }

        /// <summary>
        /// Obtiene el estado actual de un documento con la información completa
        /// </summary>
        /// <param name="guidDocument"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument)
        {

            // Stays with default field values if any step fails and HandleError returns.
            DSLCommon.ActualStatus actualStatus = new DSLCommon.ActualStatus();

            try
            {
                // The document GUID is parsed before the session is loaded, so a malformed
                // document identifier fails before any session or authorization call is made.
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // A local repository bound to the company from the session, separate from the
                // empty-key field created in the constructor.
                DocumentStatusRepository documentStatusRepository = new DocumentStatusRepository(session.ControlTagSaci.GuidDSL);

                DigitalStorageRepository.Parameters.Document.DocumentStatusDSParameter paramDocumentStatus = new DigitalStorageRepository.Parameters.Document.DocumentStatusDSParameter
                {
                    GuidDoc = guidDoc,
                    Session = session
                };

                DocumentStatus documentstatus = documentStatusRepository.GetResult(paramDocumentStatus);
                // A null RalvoTorCode from the error dictionary becomes an empty string, so
                // CodeError is never null on the success path.
                actualStatus.CodeError = DSLCommon.DSLErrorHandler.DSLErrorConvert(documentstatus.iError).RalvoTorCode != null ? DSLCommon.DSLErrorHandler.DSLErrorConvert(documentstatus.iError).RalvoTorCode : string.Empty;
                actualStatus.Error = documentstatus.ErrorMessage;
                // The stored numeric status is cast directly to MetadataEstatus; a value with no
                // named member still casts without error.
                actualStatus.Status = (DSLCommon.MetadataEstatus)documentstatus.Status;
                actualStatus.TimeStamp = documentstatus.CreatedDate;
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return actualStatus;
        }

        /// <summary>
        /// Obtiene los documentos asociados mediante la referencia RefPertenece
        /// </summary>
        /// <param name="guidReference"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<DSLCommon.DocumentRef> GetAssociatedDocuments(string guidSession, string guidReference)
        {

            List<DSLCommon.DocumentRef> lstDocumentRef = new List<DSLCommon.DocumentRef>();
            try
            {
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Delegates to the WOSession variant with the session's company key. That variant
                // has its own try/catch, so a repository failure is handled there and an empty
                // list comes back here.
                return lstDocumentRef = GetAssociatedDocumentsWOSession(session.ControlTagSaci.GuidDSL, guidReference);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            // Reached only when SessionLoad throws and HandleError returns, giving an empty list.
            return lstDocumentRef;

        }

        /// <summary>
        /// Obtiene los documentos asociados mediante la referencia RefPertenece, asumiendo que la base de datos ya está abierta
        /// </summary>
        /// <param name="guidDSL"></param>
        /// <param name="guidReference"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<DSLCommon.DocumentRef> GetAssociatedDocumentsWOSession(string guidDSL, string guidReference)
        {

            List<DSLCommon.DocumentRef> lstDocumentRef = new List<DSLCommon.DocumentRef>();
            try
            {
                // Filters only by GuidRelacionado, so the result lists the documents related to
                // this reference.
                DigitalStorageRepository.Parameters.Document.DocumentRefParameter paramDocumentRef = new DigitalStorageRepository.Parameters.Document.DocumentRefParameter
                {
                    GuidRelacionado = guidReference
                };

                // Overwrites the shared field with a repository bound to guidDSL. Later calls on
                // the same instance see whichever company was set last.
                _documentRefRepository = new DocumentRefRepository(guidDSL);

                // ToList materializes the results inside the try block, so enumeration errors are
                // caught here.
                lstDocumentRef = _documentRefRepository.GetResults(paramDocumentRef).ToList();
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return lstDocumentRef;

        }


        /// <summary>
        /// Nos devuelve el estatus del documento 
        /// </summary>
        /// <param name="guidDocument"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.MetadataEstatus GetDocumentStatus(string guidSession, string guidDocument)
        {

            DSLCommon.MetadataEstatus documentStatus = default(DSLCommon.MetadataEstatus);
            try
            {
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                // The document GUID is validated before the session is loaded, as in
                // GetActualDocumentStatus.
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                DocumentStatusRepository documentStatusRepository = new DocumentStatusRepository(session.ControlTagSaci.GuidDSL);

                DigitalStorageRepository.Parameters.Document.DocumentStatusDSParameter paramDocumentStatus = new DigitalStorageRepository.Parameters.Document.DocumentStatusDSParameter
                {
                    GuidDoc = guidDoc,
                    Session = session
                };

                DocumentStatus docStatus = documentStatusRepository.GetResult(paramDocumentStatus);

                // Only the status is taken. Error code and timestamp are available through
                // GetActualDocumentStatus.
                documentStatus = (DSLCommon.MetadataEstatus)docStatus.Status;
            }



            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return documentStatus;
        }



        /// <summary>
        /// obtiene el estado del documento que primero que se le mande
        /// </summary>
        /// <param name="guidDocument"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetStatusDocument(string guidSession, string guidDocument)
        {
            return "";
        }

        /// <summary>
        /// Obtiene el XML del documento
        /// </summary>
        /// <param name="guidDocument"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetXMLDocument(string guidSession, string guidDocument)
        {

            // Stays empty unless a content search returns a document.
            string xml = string.Empty;

            // Kept outside the try block so the finally clause can dispose it whatever path is
            // taken.
            Stream response = null;

            try
            {

                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                // Company key used both to open the company connection and to search content.
                string guidDSL = session.ControlTagSaci.GuidDSL;

                ContentManager.ContentManager content = new ContentManager.ContentManager();

                List<ContentManager.Entities.DocumentSearch> ltsDocumentSearch = new List<ContentManager.Entities.DocumentSearch>();

                AllaZa.Repository.ConnectionRepository connRepo = new AllaZa.Repository.ConnectionRepository();
                // Initializes the company connection string before DocumentRepository is created
                // for the same guidDSL.
                connRepo.initConnStrCompany(guidDSL);

                AllaZa.Repository.DocumentRepository docRepo = new AllaZa.Repository.DocumentRepository(guidDSL);
                

                SessionServicesClient session_serviceasxml = new SessionServicesClient();
                // The session is fetched a second time as a plain Session to read its application
                // type, which the ObSession from SessionLoad does not supply here.
                Session sessionXML = session_serviceasxml.GetSession(new Session { guid = session.Guid });

                ContentManager.DBDocumentType dbDocumentType = ContentManager.DBDocumentType.Undefined;
                // Defaults to COI when the session has no application, which sends it down the
                // default branch that looks up the type per document.
                SaciEntities.Sessions.Type typeApp = SaciEntities.Sessions.Type.COI;
                if (sessionXML.aplication != null)
                {
                    typeApp = sessionXML.aplication.type;
                }


                switch (typeApp)
                {
                    // These four application types always search the Main store first, with no
                    // per-document lookup.
                    case SaciEntities.Sessions.Type.NOM:
                    case SaciEntities.Sessions.Type.PNT:
                    case SaciEntities.Sessions.Type.ADD:
                    case SaciEntities.Sessions.Type.BO:
                        dbDocumentType = ContentManager.DBDocumentType.Main;
                        break;
                    default:
                        // Other application types ask the database for the document's type. A null
                        // value is retried up to 8 more times, so at most 9 calls are made before
                        // continuing.
                        AllaZa.Repository.Parameters.OutPutParameter docValue = docRepo.GetDocumentType(guidDocument);
                        var p = 0;
                        while (docValue.Value == null && p < 8)
                        {
                             docValue = docRepo.GetDocumentType(guidDocument);
                            p++;
                        }
                        // The stored type is mapped to a store name and parsed case-insensitively
                        // into DBDocumentType. A name that matches no member throws
                        // ArgumentException, which goes to the catch.
                        string source = DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(docValue.Value.ToString());
                        dbDocumentType = (ContentManager.DBDocumentType) System.Enum.Parse(typeof(ContentManager.DBDocumentType), source, true);

                        break;
                }

                // Undefined means no store could be chosen, and that ends in error 12107.
                if (dbDocumentType != ContentManager.DBDocumentType.Undefined)
                {
                    ltsDocumentSearch.Add(new ContentManager.Entities.DocumentSearch
                    {
                        dbDocumentType = dbDocumentType,
                        guidDocument = guidDocument,
                    }
                    );

                    // First search, in the chosen store only.
                    IEnumerable<ContentManager.Entities.ContentDocument> docs = content.getContentDocs(guidDSL, ltsDocumentSearch);

                    if (docs != null && docs.Count() > 0)
                    {
                        response = docs.FirstOrDefault().content;
                        // Rewinds before reading, because the stream may be positioned at its end
                        // after being filled. This requires a seekable stream.
                        response.Position = 0;
                        using (StreamReader sr = new StreamReader(response))
                        {
                            xml = sr.ReadToEnd();
                        };

                    }
                    else
                    {
                        ltsDocumentSearch.Clear();

                        // Fallback: searches the other store. Main flips to Secondary, and any
                        // other value flips to Main. For example, a BO session searches Main,
                        // finds nothing, then searches Secondary.
                        dbDocumentType = dbDocumentType == ContentManager.DBDocumentType.Main ? ContentManager.DBDocumentType.Secondary : ContentManager.DBDocumentType.Main;
                        ltsDocumentSearch.Add(new ContentManager.Entities.DocumentSearch
                        {
                            dbDocumentType = dbDocumentType,
                            guidDocument = guidDocument,
                        }
                        );

                        docs = content.getContentDocs(guidDSL, ltsDocumentSearch);

                        if (docs != null && docs.Count() > 0)
                        {
                            response = docs.FirstOrDefault().content;
                            response.Position = 0;
                            using (StreamReader sr = new StreamReader(response))
                            {
                                xml = sr.ReadToEnd();
                            };

                        }
                    }


                    // Throws 12107 only when the last search returned a non-null empty set. A null
                    // result from the fallback search leaves xml empty without raising an error.
                    if (docs != null)
                    {
                        if (!(docs.Count() > 0))
                            throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage));
                    }

                }
                else
                {

                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            finally
            {
                // Disposes the content stream on every path, including after a failed read.
                if (response != null)
                {
                    response.Dispose();
                }
            }

            return xml;
        }


        /// <summary>
        /// Obtiene el XML del documento
        /// </summary>
        /// <param name="guidDocument"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetXMLDocumentWOSession(string guidDSL, string guidDocument)
        {

            // Same flow as GetXMLDocument without session or authorization. It makes a single type
            // lookup with no retries and searches one store with no fallback.
            string xml = string.Empty;

            Stream response = null;

            try
            {
                string guidDSLs = guidDSL;

                ContentManager.ContentManager content = new ContentManager.ContentManager();

                List<ContentManager.Entities.DocumentSearch> ltsDocumentSearch = new List<ContentManager.Entities.DocumentSearch>();

                AllaZa.Repository.ConnectionRepository connRepo = new AllaZa.Repository.ConnectionRepository();
                // Prepares the company connection string before the document repository for that
                // company is built.
                connRepo.initConnStrCompany(guidDSL);

                AllaZa.Repository.DocumentRepository docRepo = new AllaZa.Repository.DocumentRepository(guidDSLs);
                AllaZa.Repository.Parameters.OutPutParameter docType = docRepo.GetDocumentType(guidDocument);

                // A null type skips the mapping and yields "". Either a null type or an empty
                // mapping leads to error 12107.
                string source = docType.Value != null ? DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(docType.Value.ToString()) : string.Empty;

                if (docType.Value != null && !source.Equals(""))
                {

                    // The stored type, upper-cased, must name a ContentManager.DocumentType
                    // member. Otherwise Enum.Parse throws and the method ends through the catch.
                    ContentManager.DocumentType typeProduct = (ContentManager.DocumentType) System.Enum.Parse(typeof(ContentManager.DocumentType), docType.Value.ToString().ToUpper());

                    // The store name is parsed case-insensitively, so a mapping such as "main"
                    // still matches Main.
                    ContentManager.DBDocumentType dbDocumentType = (ContentManager.DBDocumentType)System.Enum.Parse(typeof(ContentManager.DBDocumentType), source, true);

                        ltsDocumentSearch.Add(new ContentManager.Entities.DocumentSearch
                        {
                            dbDocumentType = dbDocumentType,
                            guidDocument = guidDocument,
                        });

                        IEnumerable<ContentManager.Entities.ContentDocument> docs = content.getContentDocs(guidDSLs, ltsDocumentSearch);

                        // Calls Count() directly on the result, so a null result throws here and
                        // is handled by the catch rather than treated as "not found".
                        if (docs.Count() > 0)
                        {
                            response = docs.FirstOrDefault().content;
                            // Rewinds the returned stream before reading it from the start.
                            response.Position = 0;
                            using (StreamReader sr = new StreamReader(response))
                            {
                                xml = sr.ReadToEnd();
                            };


                        }
                        else
                        {

                            // The document type resolved, but the chosen store holds no content
                            // for it.
                            throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage));
                        }
                }


                else
                {

                    // No document type was found, or it mapped to no store.
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            finally
            {
                if (response != null)
                {
                    response.Dispose();
                }
            }

            return xml;
        }


        /// <summary>
        /// Obtiene el XML del documento
        /// </summary>
        /// <param name="guidDocument"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetXMLString(string guidDSL, string guidDocument)
        {

            // Same flow as GetXMLDocumentWOSession, but it also validates guidDocument and does
            // not require the stored type to match a ContentManager.DocumentType member.
            string xml = string.Empty;

            Stream response = null;

            try
            {

                // Parses the document identifier only to validate it; the search below still uses
                // the original string.
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                string guidDSLs = guidDSL;

                ContentManager.ContentManager content = new ContentManager.ContentManager();

                List<ContentManager.Entities.DocumentSearch> ltsDocumentSearch = new List<ContentManager.Entities.DocumentSearch>();

                AllaZa.Repository.ConnectionRepository connRepo = new AllaZa.Repository.ConnectionRepository();
                connRepo.initConnStrCompany(guidDSL);

                AllaZa.Repository.DocumentRepository docRepo = new AllaZa.Repository.DocumentRepository(guidDSLs);
                AllaZa.Repository.Parameters.OutPutParameter docType = docRepo.GetDocumentType(guidDocument);

                // Type lookup and store mapping as in the WOSession variant. A missing or unmapped
                // type leads to error 12107 below.
                string source = docType.Value != null ? DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(docType.Value.ToString()) : string.Empty;

                if (docType.Value != null && !source.Equals(""))
                {
                        // Case-insensitive parse of the store name; an unknown name throws and
                        // goes to the catch.
                        ContentManager.DBDocumentType dbDocumentType = (ContentManager.DBDocumentType)System.Enum.Parse(typeof(ContentManager.DBDocumentType), source, true);
                        ltsDocumentSearch.Add(new ContentManager.Entities.DocumentSearch
                        {
                            dbDocumentType = dbDocumentType,
                            guidDocument = guidDocument,
                        }
                        );

                    IEnumerable<ContentManager.Entities.ContentDocument> docs = content.getContentDocs(guidDSLs, ltsDocumentSearch);

                    // A null search result throws on Count() and is handled by the catch.
                    if (docs.Count() > 0)
                    {

                        response = docs.FirstOrDefault().content;
                        // Rewinds so the whole document is read.
                        response.Position = 0;
                        using (StreamReader sr = new StreamReader(response))
                        {
                            xml = sr.ReadToEnd();
                        };
                    }
                    else
                    {
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage));

                    }
                }
                else
                {

                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12107").SaciMessage));
                }

            }

            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            finally
            {
                if (response != null)
                {
                    response.Dispose();
                }
            }

            return xml;
        }

       
        /// <summary>
        /// Ontiene el estatus del CSD asociado a un documento
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.RecordCSDStatus GetFullCSDStatus(string SerialNumber)
        {
            #region

            Guid guidDocument = Guid.NewGuid();

            // Delegates the serial-number lookup entirely to DocumentPublicCertificate and returns
            // its record unchanged, with no session check and no local error handling.
            var publicCertificate = DocumentPublicCertificate.GetFullCSDStatus(SerialNumber);

            #endregion

            return publicCertificate;
        }


        /// <summary>
        /// Almacena un certificado Público
        /// </summary>
        /// <param name="certificate"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetPublicCertificate(string certificate)
        {


            // Each stored certificate gets a new GUID as its document identifier.
            Guid guidDocument = Guid.NewGuid();

            DocumentPublicCertificate publicCertificate = null;

            // Receives the value reported by the success handler; it stays empty if no success
            // event fires during Create.
            string serial = string.Empty;
            object txt = _config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

            try
            {
                // A null or empty certificate skips storage and throws 12009, which the catch
                // below handles.
                if (!string.IsNullOrEmpty(certificate))
                {


                    // The raw certificate text is stored as the public key of the wrapper passed
                    // to DocumentPublicCertificate.
                    DSLCommon.CertificadoPublico cert = new DSLCommon.CertificadoPublico
                    {
                        LlavePublica = certificate
                    };

                    publicCertificate = new DocumentPublicCertificate("PublicCertificate", guidDocument, cert);


                    // A new instance per call keeps the handlers attached below from piling up on
                    // a shared instance across calls.
                    _storedProcOps = new StoredProcOperations("");
                    // If raised during Create, this throw propagates out of Create into the catch
                    // below, so no serial is returned.
                    _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) =>
                    {
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                    };

                    // The closure writes the execution result into the local serial, which is
                    // returned right after Create.
                    _storedProcOps.OnStoredProcSuccessEventHandler += (sender, args) =>
                    {
                        serial = args.ExecutionResult;
                    };

                    publicCertificate.GuidDocument = guidDocument;

                    // The handlers must be attached before this call; any events raised during it
                    // go to them.
                    _storedProcOps.Create(publicCertificate);

                    // Returns the serial captured by the success handler, or "" if neither event
                    // fired.
                    return serial;

                }
                else
                {
                    // Codigo error 12009 Certificado vacío.
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            // Reached only after a failure when HandleError returns.
            return null;
        }

        /// <summary>
        /// Valida si es un Guid un string
        /// </summary>
        /// <param name="toTest"></param>
        /// <returns></returns>
        private bool isGuid(string toTest)
        {
            Guid guid;
            // TryParse never throws: a null or malformed string gives false.
            return Guid.TryParse(toTest, out guid);
        }

        /// <summary>
        /// Obtiene el tipo de un documento
        /// </summary>
        /// <param name="guidDocument"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.MetadataType GetDocumentType(string guidSession, string guidDocument)
        {

            DSLCommon.MetadataType metadataType = DSLCommon.MetadataType.None;

            try
            {

                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                // Loads and authorizes the session; the metadata lookup below uses guidSession
                // directly.
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Construimos el filtro con el documento padre

                DSLCommon.Metadata metadataResult = GetMetadata(guidSession, guidDoc.ToString());

                // Si se encontró el documento y los metadatos, entonces continuamos con la operación

                if (metadataResult != null)
                {

                    // Extraemos el tipo del documento
                    metadataType = metadataResult.Type;

                }

                else
                {
                    // No metadata means the document was not found, reported as 12102.
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return metadataType;
        }


        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.MetadataType GetDocumentTypeWOSession(string guidDSL, string guidDocument)
        {

            DSLCommon.MetadataType metadataType = DSLCommon.MetadataType.None;

            try
            {

                // Validates and normalizes the document GUID. This variant makes no session or
                // authorization call.
                Guid guidDoc = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                
                // Construimos el filtro con el documento padre
                DSLCommon.Metadata metadataResult = GetMetadataWOSession(guidDSL, guidDoc.ToString());

                // Si se encontró el documento y los metadatos, entonces continuamos con la operación

                if (metadataResult != null)
                {

                    // Extraemos el tipo del documento

                    metadataType = metadataResult.Type;

                }

                else
                {
                    // Same 12102 result as GetDocumentType when no metadata exists.
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return metadataType;
        }

        /// <summary>
        /// Si existe el documento asociado
        /// </summary>
        /// <param name="guidReference"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool IsAssociated(string guidSession, string guidReference)
        {
            bool isAssociated = false;
            try
            {
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                // Both reference fields are set to the same GUID; the repository decides how the
                // two filters combine.
                DigitalStorageRepository.Parameters.Document.DocumentRefParameter paramDocumentRef = new DigitalStorageRepository.Parameters.Document.DocumentRefParameter
                {
                    GuidPertenece = guidReference,
                    GuidRelacionado = guidReference
                };

                // Replaces the shared field with a repository bound to this session's company.
                _documentRefRepository = new DocumentRefRepository(session.ControlTagSaci.GuidDSL);

                IEnumerable<DSLCommon.DocumentRef> lstDocumentRef = _documentRefRepository.GetResults(paramDocumentRef);

                // Any returned row counts as associated. Count() enumerates the results inside the
                // try block.
                if (lstDocumentRef.Count() > 0)
                {
                    isAssociated = true;
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return isAssociated;
        }

        /// <summary>
        /// Counts references under the same single GuidRelacionado filter that
        /// GetAssociatedDocumentsWOSession uses, but after a session check and authorization.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override int GetAssociatedDocumentsCount(string guidSession, string guidReference)
        {
            int countAssociatedDocument = 0;
            try
            {
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                DigitalStorageRepository.Parameters.Document.DocumentRefParameter paramDocumentRef = new DigitalStorageRepository.Parameters.Document.DocumentRefParameter
                {
                    GuidRelacionado = guidReference
                };

                // Overwrites the shared repository field with one bound to the session's company.
                _documentRefRepository = new DocumentRefRepository(session.ControlTagSaci.GuidDSL);

                IEnumerable<DSLCommon.DocumentRef> lstDocumentRef = _documentRefRepository.GetResults(paramDocumentRef);
                // Enumerates inside the try block, so a query failure leaves the count at zero
                // when HandleError returns.
                countAssociatedDocument = lstDocumentRef.Count();
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return countAssociatedDocument;
        }

    }


}
