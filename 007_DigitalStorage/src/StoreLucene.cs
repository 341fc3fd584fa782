using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using DigitalStorage.Context;
using DigitalStorage.Documents;
using DigitalStorage.Implement.Domain;
using DigitalStorage.Implement.Management;
using DigitalStorage.Utilities;
using DSLCommon;
using DSLCommon.Add;
using Indexer.Implement.Index;
using Indexer.Implement.Index.Viewer;
using SaciBus.Implement.Msmq;
using SaciEntities.Indexer;
using SaciEntities.Security;
using SaciLog;
using UtilsExtensions;
using DocumentFactory = StorageBaseEntities.DocumentFactory;
using ViewerProvider = StorageBaseEntities.ViewerProvider;

namespace DigitalStorage
{
    public class StoreLucene
    {
        /// <summary>
        /// Async helper whose BackupIndex, ExtractZip and RestoreIndex delegates are started with
        /// BeginInvoke, so those jobs run off the calling thread while the public method returns a
        /// process guid at once.
        /// </summary>
        CallAsyncDSLServices _callAsync;
        /// <summary>
        /// Session client that SessionLoad and SessionLoaded use to fetch the caller's session by
        /// guid; every session-scoped method below depends on it.
        /// </summary>
        TorvoTo.SessionsServices.ISessionServices _sessionService;
        /// <summary>
        /// Configuration client read on nearly every call, always with section
        /// DigitalStorage/AppSettings. The key indexLocationPath is the root folder, and
        /// IndexExists and the session lock methods show each index living in a subfolder named
        /// after its guid.
        /// </summary>
        TorvoTo.ConfigurationServices.ConfigurationClient _config;

        #region VariableGlobales
        #region IndexVersionUpdate
        private const int INDEXVERSION_UPDATED_1030 = 1030;
        private const string INDEXVERSION_UPDATED_STR_1030 = "1.0.3.0";
        #endregion
        #region IndexProcess
        /// <summary>
        /// Result that IndexDiccionary.canProcessDictionaryRegIndex must return before
        /// ReindexInTask and the IndexUpdateVersion task start a rebuild; any other value skips the
        /// rebuild.
        /// </summary>
        private const int DC_CAN_REINDEX_OK = 1;
        /// <summary>
        /// Process-type codes passed to IndexDiccionary.canProcessIndexException: this one by
        /// ReindexInTask, the reference code by the reference writers, the delete-reference code by
        /// the reference removers and the metadata code by RemoveMetadataApp. Changing a value
        /// changes how the dictionary classifies that caller.
        /// </summary>
        private const int CAN_PROCESS_REINDEX = 1;
        private const int CAN_PROCESS_REFERENCE = 3;
        private const int CAN_PROCESS_DELETEREFERENCE = 4;
        private const int CAN_PROCESS_METADATA = 7;
        #endregion

        /// <summary>
        /// Writer lock handed to every index DAO this class builds, and passed by ref to
        /// StorageDAO.Delete so that call may replace it. All instances share StringLock's static
        /// keyLocks dictionary, which the constructor creates once.
        /// </summary>
        public Indexer.Implement.Index.StringLock luceneWriterLock = new Indexer.Implement.Index.StringLock();
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the three service clients. The static keyLocks dictionary doubles as a first-run
        /// flag: only a construction that finds it null creates it and its guard object, then
        /// starts a ManagementDAO over the index root, so later instances in the same process skip
        /// that start.
        /// </summary>
        public StoreLucene()
        {
            _callAsync = new CallAsyncDSLServices();
            _sessionService = new TorvoTo.SessionsServices.SessionServicesClient();
            _config = new TorvoTo.ConfigurationServices.ConfigurationClient();

            // Para evitar la variable static de StringLock
            if (Indexer.Implement.Index.StringLock.keyLocks == null)
            {
                Indexer.Implement.Index.StringLock.keyLocks = new Dictionary<string, StringLock.LockObject>();
                Indexer.Implement.Index.StringLock.keyLocksLock = new object();

                ManagementDAO managementDAO = new Implement.Management.ManagementDAO(luceneWriterLock, (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"));
                managementDAO.Start();
            }
        }
        #endregion

        #region GetDataDocument 
        #region GetDataDocumentSession
        /// <summary>
        /// Returns a stored CFDI voucher from the session's index. The document guid is parsed, the
        /// session is authorized, then DocumentCFDI, built from the index guid, document guid and
        /// session time zone, loads the document and the result is cast to the CFDI Comprobante
        /// type. Failures go to HandleError; if it returns, the caller receives the empty
        /// Comprobante created at the start rather than null.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.CFDI.Comprobante GetComprobanteCFDI(string guidSession, string guidDocument)
        {
            DSLCommon.CFDI.Comprobante comp = new DSLCommon.CFDI.Comprobante();
            try
            {
                #region Validacion
                // Parsing happens before SessionLoad, so the document guid is checked ahead of any
                // session or authorization call.
                Guid lGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                // MethodInfo.GetCurrentMethod passes this method, so SessionLoad authorizes
                // against the GUID in this method's Feature attribute; the returned session
                // supplies the index guid, RFC and time zone used below.
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                global::DigitalStorage.Documents.DocumentCFDI documentCFDI = new global::DigitalStorage.Documents.DocumentCFDI(obSession.ControlTagSaci.GuidDSL, lGuidDocument, obSession.ControlTagSaci.timeZone);

                // The cast expects GetDocument to yield a CFDI Comprobante; an object of any other
                // type makes the cast throw into the catch below.
                comp = (DSLCommon.CFDI.Comprobante)documentCFDI.GetDocument();
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return comp;
        }

        /// <summary>
        /// Same path as GetComprobanteCFDI, but through DocumentCFD and the CFD Comprobante type.
        /// The empty CFD Comprobante built first is what callers receive when loading fails and
        /// HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.CFD.Comprobante GetComprobanteCFD(string guidSession, string guidDocument)
        {
            DSLCommon.CFD.Comprobante comp = new DSLCommon.CFD.Comprobante();
            try
            {
                #region Validacion
                Guid lGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                global::DigitalStorage.Documents.DocumentCFD documentCFDI = new global::DigitalStorage.Documents.DocumentCFD(obSession.ControlTagSaci.GuidDSL, lGuidDocument, obSession.ControlTagSaci.timeZone);

                comp = (DSLCommon.CFD.Comprobante)documentCFDI.GetDocument();
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return comp;
        }


        /// <summary>
        /// Returns the acknowledgment (Acuse) for a document guid. Unlike the voucher readers,
        /// DocumentAcuse gets no time zone, and the session is loaded inline only to read its index
        /// guid.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.CFDI.Acuse GetAcuse(string guidSession, string guidDocument)
        {
            DSLCommon.CFDI.Acuse pAcuse = new DSLCommon.CFDI.Acuse();
            try
            {
                #region Validacion
                Guid lGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                #endregion

                // SessionLoad runs inside the constructor arguments, so authorization still
                // happens before DocumentAcuse is built.
                global::DigitalStorage.Documents.DocumentAcuse documentAcuse = new Documents.DocumentAcuse(SessionLoad(guidSession, MethodInfo.GetCurrentMethod()).ControlTagSaci.GuidDSL, lGuidDocument);

                pAcuse = (DSLCommon.CFDI.Acuse)documentAcuse.GetDocument();
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return pAcuse;
        }

        /// <summary>
        /// Returns the CertificateInfo part of one stored certificate, loaded through
        /// DocumentCertificate with the session's index guid and RFC. An empty guidCertificate
        /// leaves the blank CertificateInfo created at the start, as does any failure once
        /// HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate)
        {
            DSLCommon.CertificateInfo pCertificate = new DSLCommon.CertificateInfo();
            try
            {
                #region Validacion
                Guid lGuidCertificate = DSLCommon.Utilities.GuidHandler.GetGuid(guidCertificate);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                if (!String.IsNullOrEmpty(guidCertificate))
                {
                    Documents.DocumentCertificate documentCertificado = new Documents.DocumentCertificate(obSession.ControlTagSaci.GuidDSL, lGuidCertificate, obSession.ControlTagSaci.Rfc);
                    DSLCommon.Certificado certificado = (DSLCommon.Certificado)documentCertificado.GetDocument();

                    // Only CertificateInf is handed back; the rest of the loaded Certificado,
                    // including its key material fields, stays inside this method.
                    pCertificate = certificado.CertificateInf;
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return pCertificate;
        }


        /// <summary>
        /// Lists the certificates stored in the session's index. A search on the type term yields
        /// rows that DocumentMetaData.GetMetadata resolves to metadata; the metadata's GuidDocument
        /// then loads each certificate. Certificates without a CertificateInf are left out of the
        /// list.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.CertificateInfo[] GetCertificateList(string guidSession)
        {
            List<DSLCommon.CertificateInfo> ListDocumentoCertificado = new List<DSLCommon.CertificateInfo>();
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                // Queries in this class use the quoted "field:value" form; here the type term must
                // equal Certificate. The trailing space is part of the query text.
                string query = "\"type:Certificate\" ";

                IDigitalStorage tmpDS = new DigitalStorage();
                // SearchDocument without multiple values gives one string per row, and each string
                // is what GetMetadata(element) takes to find the document.
                SaciEntities.Indexer.QueryViewerRows viewerRows = tmpDS.SearchDocument(obSession.ControlTagSaci.GuidDSL, query);
                foreach (var element in viewerRows.rows)
                {
                    // Each row has its own try block, so one unreadable certificate is logged with
                    // WriteError and skipped instead of emptying the whole list.
                    try
                    {
                        DocumentMetaData documentMetaData = new DocumentMetaData(obSession.ControlTagSaci.GuidDSL);
                        DSLCommon.Metadata metadata = documentMetaData.GetMetadata(element);

                        DSLCommon.Certificado certificadoInfo = (DSLCommon.Certificado)(new DocumentCertificate(obSession.ControlTagSaci.GuidDSL, new Guid(metadata.GuidDocument), obSession.ControlTagSaci.Rfc).GetDocument());
                        if (certificadoInfo.CertificateInf != null)
                        {
                            // GuidCertificate is copied from the metadata so each entry carries
                            // the guid that GetCertificateInfo and LockCertificate take.
                            certificadoInfo.CertificateInf.GuidCertificate = metadata.GuidDocument;
                            ListDocumentoCertificado.Add(certificadoInfo.CertificateInf);
                        }
                    }
                    catch (Exception ex)
                    {
                        DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return ListDocumentoCertificado.ToArray();
        }


        /// <summary>
        /// Returns a document's recorded status, starting from Sello as the default.
        /// DocumentStatusDS reads the status; an integer that is not a defined MetadataEstatus
        /// keeps the default. Any error message or error code on the record becomes an ExceptionDSL
        /// that the catch hands to HandleError, so a document with recorded errors is reported
        /// through the error handler rather than only through the return value.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.MetadataEstatus GetDocumentStatus(string guidSession, string guidDocument)
        {
            DSLCommon.MetadataEstatus result = DSLCommon.MetadataEstatus.Sello;
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                // DocumentStatusDS takes the document guid before the index guid, like
                // DocumentMetaData and unlike the Document* classes used above.
                DocumentStatus documentStatus = new DocumentStatusDS(pGuidDocument, obSession.ControlTagSaci.GuidDSL).GetDocumentStatus();
                // Enum.IsDefined guards the cast, since casting an undefined integer would produce
                // an enum value with no named member.
                if (Enum.IsDefined(typeof(DSLCommon.MetadataEstatus), documentStatus.Status))
                {
                    result = (DSLCommon.MetadataEstatus)(documentStatus.Status);
                }

                if (!String.IsNullOrEmpty(documentStatus.ErrorMessage) || !String.IsNullOrEmpty(documentStatus.iError))
                {
                    // ErrorMessage serves as both the exception message and the inner exception
                    // text, while iError is passed as the code.
                    throw new DSLCommon.ExceptionDSL(documentStatus.ErrorMessage, documentStatus.iError, new Exception(documentStatus.ErrorMessage));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }


        /// <summary>
        /// Builds an ActualStatus holding the status, a cleaned error text, a mapped error code and
        /// the last-modified time. The text is normalized with the separator fields of a
        /// SotrageResults built from an empty message, so only those separators are used from it.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument)
        {
            SotrageResults results = new SotrageResults("");
            DSLCommon.ActualStatus aStatus = new DSLCommon.ActualStatus();
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                DocumentStatus documentStatus = new DocumentStatusDS(pGuidDocument, obSession.ControlTagSaci.GuidDSL).GetDocumentStatus();
                // Captcha markers and licence dividers become stamp dividers, and inner value
                // separators become ':', so the whole message turns into one list of
                // stamp-divider-separated parts.
                documentStatus.ErrorMessage = documentStatus.ErrorMessage.Replace(results.captchaIdentifier, results.stampDivider).Replace(results.separadorInterValues, ':').Replace(results.licencingDivider, results.stampDivider);

                if (documentStatus.ErrorMessage != null && documentStatus.ErrorMessage != "")
                {
                    // Trailing stamp dividers are removed one at a time; the non-empty check above
                    // keeps Substring from being called on an empty message at entry. With divider
                    // D, "aDDbD" becomes "aDDb".
                    while (documentStatus.ErrorMessage.Substring(documentStatus.ErrorMessage.Length - 1) == results.stampDivider.ToString())
                    {
                        documentStatus.ErrorMessage = documentStatus.ErrorMessage.Substring(0, documentStatus.ErrorMessage.Length - 1);
                    }
                }

                // Runs of dividers are collapsed by repeating Replace until none are left, because
                // one pass over "DDD" only yields "DD". Continuing the example, "aDDb" becomes
                // "aDb".
                string duplicatedLicenceVal = results.stampDivider.ToString() + results.stampDivider.ToString();
                while (documentStatus.ErrorMessage.Contains(duplicatedLicenceVal))
                {
                    documentStatus.ErrorMessage = documentStatus.ErrorMessage.Replace(duplicatedLicenceVal, results.stampDivider.ToString());
                }

                aStatus.CodeError = "";

                // The error code is mapped to the commercial RalvoTorCode except when the caller's
                // application is Mobile and the code contains "CFDI", in which case the raw code
                // is returned. A Desktop session with code X therefore gets
                // DSLErrorConvert(X).RalvoTorCode.
                if (!string.IsNullOrWhiteSpace(documentStatus.iError))
                {
                    SaciEntities.Sessions.Type appType = SaciEntities.Sessions.Type.Desktop;
                    SaciEntities.Sessions.Session currSession = null;
                    // The session is fetched again through a new client only to read its
                    // application type; if that fails the error is logged and Desktop is assumed,
                    // which selects the mapped code.
                    try
                    {
                        currSession = new SaciEntities.Sessions.Session() { guid = guidSession };
                        currSession = new TorvoTo.SessionsServices.SessionServicesClient().GetSession(currSession);
                        appType = currSession.aplication.type;
                    }
                    catch(Exception ex)
                    {
                        SaciLog.Logger.Write("NoCatched: " + ex.Message);
                    }
                    if ( ( appType != SaciEntities.Sessions.Type.Mobile || !documentStatus.iError.Contains("CFDI")) )
                    {
                        aStatus.CodeError = DSLCommon.DSLErrorHandler.DSLErrorConvert(documentStatus.iError).RalvoTorCode;
                    }
                    else
                    {
                        aStatus.CodeError = documentStatus.iError;
                    }
                }
                aStatus.Error = documentStatus.ErrorMessage;

                if (Enum.IsDefined(typeof(DSLCommon.MetadataEstatus), documentStatus.Status))
                {
                    aStatus.Status = (DSLCommon.MetadataEstatus)(documentStatus.Status);
                }

                // TimeStamp is the status record's last modification time, not the time of this
                // call.
                aStatus.TimeStamp = documentStatus.LastmodifiedDate;
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return aStatus;
        }


        /// <summary>
        /// Returns a JSON StatusResult with the status name, captcha, one entry per error code and
        /// licence information, all parsed from the document's error text. The "PAC_MESSAGE "
        /// prefix is stripped first, and SotrageResults, built from the remaining text, splits it
        /// into stamp, captcha and licence parts through its getters.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string GetStatusDocument(string guidSession, string guidDocument)
        {
            string result = String.Empty;
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                DocumentStatus documentStatus = new DocumentStatusDS(pGuidDocument, obSession.ControlTagSaci.GuidDSL).GetDocumentStatus();
                documentStatus.ErrorMessage = documentStatus.ErrorMessage.Replace("PAC_MESSAGE ", "");
                // SotrageResults is built from the stripped message, so getCaptcha,
                // getStampMessage and getLicenmessages all read that text.
                SotrageResults sotrageResults = new SotrageResults(documentStatus.ErrorMessage);

                StatusResult statusResult = new StatusResult();

                // An undefined status integer produces an empty Status string instead of a number
                // or a default name.
                statusResult.Status = Enum.IsDefined(typeof(DSLCommon.MetadataEstatus), documentStatus.Status) ? ((DSLCommon.MetadataEstatus)(documentStatus.Status)).ToString() : "";
                // The captcha is extracted only when the message contains the captcha identifier;
                // otherwise Captcha stays empty.
                statusResult.Captcha = documentStatus.ErrorMessage.Contains(sotrageResults.captchaIdentifier.ToString()) ? sotrageResults.getCaptcha() : "";

                if (!string.IsNullOrWhiteSpace(documentStatus.iError))
                {
                    statusResult.Error = new List<Utilities.Error>();
                    // Codes and stamp segments are matched by position, so the stamp message needs
                    // at least as many divider-separated segments as iError has codes. With codes
                    // "C1DC2" and stamp message "m1SdDm2", S being the inner separator, C1 gets
                    // message m1 and detail d, and C2 gets message m2 with an empty detail.
                    string[] errorSplit = documentStatus.iError.Split(sotrageResults.stampDivider);
                    string[] errorMessageStampSplit = sotrageResults.getStampMessage().Split(sotrageResults.stampDivider);

                    for (int i = 0; i < errorSplit.Length; i++)
                    {
                        // Each stamp segment is split once more into a simple message and an
                        // optional detail; a segment without the inner separator yields a message
                        // only.
                        string[] errorMessageIntervalValue = errorMessageStampSplit[i].Split(sotrageResults.separadorInterValues);

                        string simpleErrorString = errorMessageIntervalValue[0] != null?errorMessageIntervalValue[0]:string.Empty;

                        string detailErrorString = string.Empty;
                        if (errorMessageIntervalValue.Length > 1)
                        {
                            detailErrorString = errorMessageIntervalValue[1] != null? errorMessageIntervalValue[1] : string.Empty;
                        }

                        // Each entry keeps the raw code next to the commercial RalvoTorCode that
                        // DSLErrorConvert returns for it.
                        statusResult.Error.Add( new Utilities.Error() {Code = errorSplit[i], ComercialCode = DSLCommon.DSLErrorHandler.DSLErrorConvert(errorSplit[i]).RalvoTorCode ,Message = simpleErrorString, Detail = detailErrorString });
                    }
                }

                // Licence data appears only when the message contains the licence divider. The
                // licence part is split on the inner separator: the first piece becomes
                // InformacionAdicional and the second InformacionSaldo, and missing pieces leave
                // those fields unset.
                if (documentStatus.ErrorMessage.Contains(sotrageResults.licencingDivider.ToString()))
                {
                    statusResult.LicenseInfo = new LicenseInfo();

                    string[] mensajesLicencia = sotrageResults.getLicenmessages().Split(sotrageResults.separadorInterValues);

                    if (mensajesLicencia.Length > 0)
                    {
                        statusResult.LicenseInfo.InformacionAdicional = mensajesLicencia[0] != null ? mensajesLicencia[0] : "";
                    }

                    if (mensajesLicencia.Length > 1)
                    {
                        statusResult.LicenseInfo.InformacionSaldo = mensajesLicencia[1] != null ? mensajesLicencia[1] : "";
                    }

                }

                // Serialization goes through the same SotrageResults instance that parsed the
                // message.
                result = sotrageResults.SerializeJsonObject(statusResult);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                // Unlike most methods here, the exception is rethrown after HandleError, so
                // callers see the failure instead of an empty string.
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Returns the body of a stored document as an XML string. Metadata.Document is an
        /// XmlElement; it is serialized and deserialized into DSLCommon.Document to reach Body,
        /// which is serialized back to text. Missing metadata, or a document that does not
        /// deserialize, leaves the empty string.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string GetXMLDocument(string guidSession, string guidDocument)
        {
            string result = String.Empty;
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion


                // DocumentMetaData is built with the document guid here, so the argument-less
                // GetMetadata loads that one document.
                DocumentMetaData documentMetaData = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                DSLCommon.Metadata metadata = documentMetaData.GetMetadata();

                if (metadata != null)
                {
                    // The round trip through text turns the raw XmlElement into the typed Document
                    // wrapper whose Body is needed.
                    DSLCommon.Document document = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(DSLCommon.Serializer.SerializeObject<XmlElement>(metadata.Document));

                    if (document != null)
                    {
                        result = DSLCommon.Serializer.SerializeObject<XmlElement>(document.Body);
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }
        #endregion

        #region GetDataDocumentPublic
        /// <summary>
        /// Same extraction as GetXMLDocument, but the index guid is passed in directly instead of
        /// coming from a session, and the method carries no Feature attribute.
        /// </summary>
        public string GetXMLString(string guidDSL, string guidDocument)
        {
            string result = String.Empty;
            try
            {

                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                DocumentMetaData documentMetaData = new DocumentMetaData(pGuidDocument, guidDSL);
                DSLCommon.Metadata metadata = documentMetaData.GetMetadata();


                if (metadata != null)
                {
                    DSLCommon.Document document = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(DSLCommon.Serializer.SerializeObject<XmlElement>(metadata.Document));

                    if (document != null)
                    {
                        result = DSLCommon.Serializer.SerializeObject<XmlElement>(document.Body);
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }
        #endregion

        #region GetDataDocumentMigration
        /// <summary>
        /// Finds a CFDI voucher by its uuid term and deserializes it straight from the stored
        /// metadata file. The search row is used as a path relative to the index root, and the file
        /// must hold Metadata, then Document, then an inner Document whose inner XML is the
        /// Comprobante. A match returns at once; otherwise the empty Comprobante is returned.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.CFDI.Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument)
        {
            //Initialize the document
            DSLCommon.CFDI.Comprobante result = new DSLCommon.CFDI.Comprobante();
            string path = string.Empty;
            XmlDocument xml = null;
            xml = new XmlDocument();
            // Both the XmlDocument and the XmlTextReader below have XmlResolver set to null, so
            // external resources referenced by the stored file are not resolved while it is
            // loaded.
            xml.XmlResolver = null;
            try
            {
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                //Get the associated document from the index.
                string query = "\"uuid:" + uuidDocument + "\"";

                IDigitalStorage dgStorage = new DigitalStorage();
                QueryViewerRows rows = dgStorage.SearchDocument(obSession.ControlTagSaci.GuidDSL, query);

                if (rows.rows.Count() > 0)
                {

                    string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                    //Load the values from rows

                    foreach (var document in rows.rows)
                    {
                        // Rows from SearchDocument are combined with indexLocationPath and loaded
                        // as file paths.
                        path = System.IO.Path.Combine(indexPath, document.ToString());
                        xml.Load(path);

                    // The walk descends from the root's Metadata child to its Document child and
                    // then to that element's Document child; any other shape leaves the default
                    // result.
                    foreach (XmlNode data in xml.ChildNodes)
                    {
                        if (data.Name == "Metadata")
                        {
                            foreach (XmlNode xmlDoc in data.ChildNodes)
                            {
                                if (xmlDoc.Name == "Document")
                                {
                                    foreach (XmlNode xmlNode in xmlDoc.ChildNodes)
                                    {
                                        if (xmlNode.Name == "Document")
                                        {
                                            XmlSerializer serializer = new XmlSerializer(typeof(DSLCommon.CFDI.Comprobante));
                                            // The inner Document element's InnerXml holds the
                                            // serialized Comprobante that XmlSerializer reads.
                                            XmlTextReader reader = new XmlTextReader(new StringReader(xmlNode.InnerXml));
                                            reader.XmlResolver = null;

                                            result = (DSLCommon.CFDI.Comprobante)serializer.Deserialize(reader);
                                            return result;

                                        }
 
                                    }
                                }

                            }
                        }

                    }
                        // The break ends the loop after the first row's file, whether or not that
                        // file held a Comprobante.
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }
        #endregion
        #endregion

        #region GetMetadataDocument
        /// <summary>
        /// Returns a document's metadata through DocumentFactory, whose CreateDocument yields an
        /// object typed as dynamic. Util.HasMethod checks for GetMetadata before the dynamic call,
        /// and a document object without it raises ExceptionDSL 12108. The empty Metadata created
        /// first is returned when a failure reaches HandleError and it returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.Metadata GetMetadata(string guidSession, string guidDocument)
        {
            DSLCommon.Metadata metadata = new DSLCommon.Metadata();
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                DocumentFactory factory = new DocumentFactory();
                // CreateDocument gets the session time zone, as the voucher readers do.
                dynamic document = factory.CreateDocument(obSession.ControlTagSaci.GuidDSL, pGuidDocument, obSession.ControlTagSaci.timeZone);
                if (DSLCommon.Util.HasMethod(document, "GetMetadata"))
                {
                    metadata = document.GetMetadata();
                }
                else
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12108").SaciMessage, "12108", new Exception("12108"));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return metadata;
        }


        /// <summary>
        /// Returns one application value of a document from its index terms, picked by type:
        /// Estatus reads appStatus, Reference reads referencia, Comentario reads observaciones,
        /// UsuarioResponsable reads usuarioresponsable, Deuda reads appNoPaymentStatus and Proceso
        /// reads proceso. A missing term or a null value comes back as an empty string.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string GetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type)
        {
            string result = string.Empty;
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                string query = "\"guid:" + guidDocument + "\"";

                IDigitalStorage dgStorage = new DigitalStorage();
                // SearchDocumentMultiReturn makes each row a JSON array of IndexTerm name/value
                // pairs, which the loop deserializes.
                SaciEntities.Indexer.QueryViewerRows viewerRows = dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, "", false);

                foreach (var item in viewerRows.rows)
                {
                    var terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(item);
                    if (terms != null)
                    {
                        foreach (Indexer.Implement.Index.IndexTerm tem in terms)
                        {
                            switch (tem.Name)
                            {
                                case "appStatus":
                                    if (type == DSLCommon.MetadataAppType.Estatus)
                                    {
                                        result = tem.Value;
                                    }
                                    break;
                                case "referencia":
                                    if (type == DSLCommon.MetadataAppType.Reference)
                                    {
                                        result = tem.Value;
                                    }
                                    break;
                                case "observaciones":
                                    if (type == DSLCommon.MetadataAppType.Comentario)
                                    {
                                        result = tem.Value;
                                    }
                                    break;
                                case "usuarioresponsable":
                                    if (type == DSLCommon.MetadataAppType.UsuarioResponsable)
                                    {
                                        result = tem.Value;
                                    }
                                    break;
                                case "appNoPaymentStatus":
                                    if (type == DSLCommon.MetadataAppType.Deuda)
                                    {
                                        result = tem.Value;
                                    }
                                    break;
                                case "proceso":
                                    if (type == DSLCommon.MetadataAppType.Proceso)
                                    {
                                        result = tem.Value;
                                    }
                                    break;
                            }
                        }
                        // The break ends the search after the first row with terms, so one
                        // document is read even if several rows match the guid; a row whose JSON
                        // yields null terms raises ExceptionDSL 12108 instead.
                        break;
                    }
                    else
                    {
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12108").SaciMessage, "12108", new Exception("12108"));
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            if (result != null)
            {
                return result;
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Returns a document's MetadataType, Ninguno by default. Missing metadata raises
        /// ExceptionDSL 12102, so once HandleError returns, Ninguno is what both a missing and an
        /// unreadable document yield.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.MetadataType GetDocumentType(string guidSession, string guidDocument)
        {
            DSLCommon.MetadataType result = DSLCommon.MetadataType.Ninguno;
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                DocumentMetaData documentMetaData = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                DSLCommon.Metadata metadata = documentMetaData.GetMetadata();

                if (metadata != null)
                {
                    result = metadata.Type;
                }
                else
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }
        #endregion

        #region GetDocumentReference
        /// <summary>
        /// Reports whether any document in the session's index lists guidReference in its
        /// DocumentReferences term, that is, whether anything references it. If the search fails,
        /// false is returned once HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool IsAssociated(string guidSession, string guidReference)
        {
            bool result = false;
            try
            {
                #region Validacion
                string query = "\"DocumentReferences:" + guidReference + "\"";

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                IDigitalStorage dgStorage = new DigitalStorage();
                // The rows are only counted here, never read.
                SaciEntities.Indexer.QueryViewerRows viewerRows = dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, "", false);
                if (viewerRows.rows.Count() > 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }

        /// <summary>
        /// Counts the documents that reference guidReference. The page is limited to range 0–1
        /// because only totalHits is read, the same field SearchPublicCertificateDSL uses as the
        /// total row count independent of the page.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public int GetAssociatedDocumentsCount(string guidSession, string guidReference)
        {
            int result = 0;
            try
            {
                string query = "\"DocumentReferences:" + guidReference + "\"";

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                Paging paging = new Paging();
                paging.beginRange = 0;
                paging.endRange = 1;

                IDigitalStorage digitalStorage = new DigitalStorage();
                SaciEntities.Indexer.QueryViewerRows viewerRows = digitalStorage.SearchDocumentMultipleValues(obSession.ControlTagSaci.GuidDSL, query, "", false, paging, Indexer.Implement.Index.SortFieldType.Long, true);

                result = viewerRows.totalHits;
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }

        /// <summary>
        /// Unpaged form of GetAssociatedDocumentsPaging: null paging, no sort keyword, ascending
        /// order and the Long sort type.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<DSLCommon.DocumentRef> GetAssociatedDocuments(string guidSession, string guidReference)
        {
            List<DSLCommon.DocumentRef> result = new List<DSLCommon.DocumentRef>();
            try
            {
                IDigitalStorage dgStorage = new DigitalStorage();
                result = dgStorage.GetAssociatedDocumentsPaging(guidSession, guidReference, null, "", false, Indexer.Implement.Index.SortFieldType.Long);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }


        /// <summary>
        /// Lists the documents that reference guidReference as DocumentRef values built from each
        /// row's type and guid terms. More than 510 rows raises ExceptionDSL 12209 before any row
        /// is converted. The type term is parsed ignoring case, so "nominas" maps to Nominas; a
        /// value that names no MetadataType makes Enum.Parse throw and ends the whole call in
        /// HandleError.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<DSLCommon.DocumentRef> GetAssociatedDocumentsPaging(string guidSession, string guidReference, Paging paging, string sortKeyword, bool SortReverse, Indexer.Implement.Index.SortFieldType sortFieldType)
        {
            List<DSLCommon.DocumentRef> result = new List<DSLCommon.DocumentRef>();
            string type = "";
            string documentGuid = "";


            try
            {
                #region Validacion
                string query = "\"DocumentReferences:" + guidReference + "\"";
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion
                IDigitalStorage dgStorage = new DigitalStorage();
                // multipleValuesReturn is true so each row is a JSON list of IndexTerm pairs that
                // the loop deserializes.
                SaciEntities.Indexer.QueryViewerRows viewerRows = dgStorage.SearchDocumentMultipleValues(obSession.ControlTagSaci.GuidDSL, query, sortKeyword, SortReverse, paging, sortFieldType, true);

                // The cap counts rows of this page, so with paging the check applies to the page
                // size rather than to all matches.
                if (viewerRows.rows.Count > 510)
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12209").SaciMessage, "12209", new Exception("12209"));
                }

                foreach (var item in viewerRows.rows)
                {
                    var terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(item);
                    foreach (Indexer.Implement.Index.IndexTerm tem in terms)
                    {
                        switch (tem.Name)
                        {
                            case "type":
                                type = tem.Value;
                                break;
                            case "guid":
                                documentGuid = tem.Value;
                                break;
                        }
                    }
                    result.Add(new DSLCommon.DocumentRef() { DocumentType = (DSLCommon.MetadataType)(Enum.Parse(typeof(DSLCommon.MetadataType), type, true)), GuidDocument = documentGuid });
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }


        /// <summary>
        /// Lists documents whose guidReference term equals the value, resolving each row to its
        /// metadata for the type and guid. This matches a different term from
        /// GetAssociatedDocuments, which searches inside DocumentReferences.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<DSLCommon.DocumentRef> GetAssociatedDocumentsRPC(string guidSession, string guidReference)
        {
            List<DSLCommon.DocumentRef> result = new List<DSLCommon.DocumentRef>();
            try
            {
                #region Validacion
                string query = "\"guidReference:" + guidReference + "\"";

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                IDigitalStorage dgStorage = new DigitalStorage();
                SaciEntities.Indexer.QueryViewerRows viewerRows = dgStorage.SearchDocument(obSession.ControlTagSaci.GuidDSL, query);
                foreach (var item in viewerRows.rows)
                {
                    DocumentMetaData dMetadata = new DocumentMetaData(obSession.ControlTagSaci.GuidDSL);
                    // GetMetadata(item) loads the document the row points to, and its Type and
                    // GuidDocument fill the DocumentRef.
                    DSLCommon.Metadata metadata = dMetadata.GetMetadata(item);

                    result.Add(new DSLCommon.DocumentRef() { DocumentType = metadata.Type, GuidDocument = metadata.GuidDocument });
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }

        /// <summary>
        /// Returns the references held in a document's own metadata, that is, what this document
        /// points to. Every returned reference gets AggregationType Term; the metadata is not saved
        /// afterwards, so the change reaches only the caller. A null Reference list gives an empty
        /// result, and missing metadata raises ExceptionDSL 12102.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<DSLCommon.MetadataDocumentRef> GetDocumentRefs(string guidSession, string guidDocument)
        {
            List<DSLCommon.MetadataDocumentRef> result = new List<DSLCommon.MetadataDocumentRef>();
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                DocumentMetaData dMetadata = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                DSLCommon.Metadata metadata = dMetadata.GetMetadata();

                if (metadata != null)
                {
                    if (metadata.Reference != null)
                    {
                        foreach (DSLCommon.MetadataDocumentRef mdRef in metadata.Reference)
                        {
                            mdRef.AggregationType = DSLCommon.MetadataDocumentRefAggregationType.Term;
                            result.Add(mdRef);
                        }
                    }
                }
                else
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }


        /// <summary>
        /// Builds a view of a document's links in both directions and returns it as JSON inside a
        /// PVResultHeader. The first search reads the document's own DocumentReferences term, a
        /// JSON list of MetadataDocumentRef, and adds one entry per child with GuidDocument set to
        /// this document. The second search finds parents whose DocumentReferences contain this
        /// guid and keeps only their references back to it, with GuidDocument set to the parent.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.PVResultHeader GetDocumentRefsView(string guidSession, string guidDocument)
        {
            DSLCommon.PVResultHeader pvResultsHeader = new DSLCommon.PVResultHeader();
            List<DSLCommon.PVAssociated> result = new List<DSLCommon.PVAssociated>();

            try
            {
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #region HijosDelHeader
                // Se obtiene la lista de documentos hijos del documento Header
                string query = "\"guid:" + guidDocument + "\"";
                IDigitalStorage tmpDS = new DigitalStorage();
                // This search is by the document's own guid, so its rows are the document itself.
                SaciEntities.Indexer.QueryViewerRows viewerRows = tmpDS.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, "", false);

                foreach (var item in viewerRows.rows)
                {
                    var terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(item);
                    string jsonRefs = string.Empty;
                    if (terms != null)
                    {
                        foreach (Indexer.Implement.Index.IndexTerm tem in terms)
                        {
                            switch (tem.Name)
                            {
                                case "DocumentReferences":
                                    jsonRefs = tem.Value;
                                    // An empty DocumentReferences value is skipped, because
                                    // Json.NET deserializes "" to null and the foreach would then
                                    // fail.
                                    if (jsonRefs.Length > 0)
                                    {
                                        List<DSLCommon.MetadataDocumentRef> metaRef = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DSLCommon.MetadataDocumentRef>>(jsonRefs);
                                        foreach (DSLCommon.MetadataDocumentRef metaDocRef in metaRef)
                                        {
                                            DSLCommon.PVAssociated pvassociated = new DSLCommon.PVAssociated();

                                            pvassociated.AggregationType = metaDocRef.AggregationType.ToString();
                                            pvassociated.ApplicationType = metaDocRef.ApplicationType.ToString();
                                            pvassociated.Comment = metaDocRef.Comment;
                                            pvassociated.GuidDocument = guidDocument;
                                            pvassociated.GuidReference = metaDocRef.Guid;
                                            result.Add(pvassociated);
                                        }
                                    }
                                    break;
                            }
                        }
                        // A row with terms continues to the next row; only a row whose JSON yields
                        // null terms reaches the throw of ExceptionDSL 12102.
                        continue;
                    }
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));

                }
                #endregion

                #region PadreDelHeader
                // Se obtiene el padre del documento Header
                query = "\"DocumentReferences:" + guidDocument + "\"";
                // The parent search looks for this guid inside other documents' DocumentReferences
                // terms, reusing query and viewerRows.
                viewerRows = tmpDS.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, "", false);
                if (viewerRows.rows.Count() > 0)
                {
                    // guidParent holds the last guid term seen in the row, so it pairs with the
                    // row's DocumentReferences only when the guid term comes first in the term
                    // order.
                    string guidParent = string.Empty;
                    foreach (var item in viewerRows.rows)
                    {
                        var terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(item);
                        string jsonRefs = string.Empty;
                        if (terms != null)
                        {
                            foreach (Indexer.Implement.Index.IndexTerm tem in terms)
                            {
                                switch (tem.Name)
                                {
                                    case "guid":
                                        guidParent = tem.Value;
                                        break;
                                    case "DocumentReferences":
                                        jsonRefs = tem.Value;
                                        if (jsonRefs.Length > 0)
                                        {
                                            List<DSLCommon.MetadataDocumentRef> metaRef = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DSLCommon.MetadataDocumentRef>>(jsonRefs);
                                            foreach (DSLCommon.MetadataDocumentRef metaDocRef in metaRef)
                                            {
                                                DSLCommon.PVAssociated pvassociated = new DSLCommon.PVAssociated();
                                                // si el Guid del documento es igual al GuidReference quiere decir que es el padre
                                                if (metaDocRef.Guid == guidDocument)
                                                {
                                                    pvassociated.AggregationType = metaDocRef.AggregationType.ToString();
                                                    pvassociated.ApplicationType = metaDocRef.ApplicationType.ToString();
                                                    pvassociated.Comment = metaDocRef.Comment;
                                                    pvassociated.GuidDocument = guidParent; // GuidDocument
                                                    pvassociated.GuidReference = metaDocRef.Guid;
                                                    result.Add(pvassociated);
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            continue;
                        }
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                    }

                }
                #endregion
                // RangeFrom, RangeTo and TotalRows describe the whole list at once: three links
                // give 0, 3 and 3.
                pvResultsHeader.PVResultsJSON = result.ToJson();
                pvResultsHeader.RangeFrom = 0;
                pvResultsHeader.RangeTo = result.Count();
                pvResultsHeader.TotalRows = result.Count();
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return pvResultsHeader;
        }

        #endregion

        #region ConsultaCertificados
        /// <summary>
        /// Looks up a public certificate by serial number in the shared PublicCertificate index.
        /// The random guid only fills the DocumentPublicCertificate constructor; the lookup takes
        /// the serial. No session is involved.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.CertificadoPublico SearchPublicCertificateBySerie(string Serial)
        {
            Guid lguid = Guid.NewGuid();
            DocumentPublicCertificate documentPublicCertificate = new DocumentPublicCertificate("PublicCertificate", lguid);

            return documentPublicCertificate.SearchPublicCertificateBySerie(Serial);
        }


        /// <summary>
        /// Delegates to the static GetFullCSDStatus of DocumentPublicCertificate with the serial
        /// number; no session or index guid is involved.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.RecordCSDStatus GetFullCSDStatus(string SerialNumber)
        {
            return DocumentPublicCertificate.GetFullCSDStatus(SerialNumber);
        }


        /// <summary>
        /// Pages through the shared PublicCertificate index with the keyword and sort options,
        /// turning each row into a HeaderPublicCert read by getHeaderPublicCertByFile. TotalRows is
        /// the overall hit count and ToRow is from plus the rows returned, so from 20 with 10 rows
        /// gives ToRow 30.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.ListHeadersPublicCert SearchPublicCertificateDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType)
        {
            List<DSLCommon.HeaderPublicCert> results = new List<DSLCommon.HeaderPublicCert>();

            Paging pagingg = new Paging();
            pagingg.beginRange = from;
            pagingg.endRange = to;
            IDigitalStorage dgStorage = new DigitalStorage();
            QueryViewerRows publicCertificateRows = dgStorage.SearchDocumentPaging("PublicCertificate", keyword, sortkeyword, sortAsc, pagingg, Indexer.Implement.Index.SortFieldType.Long);

            DocumentPublicCertificate documentPublicCertificate = new DocumentPublicCertificate("PublicCertificate", Guid.NewGuid());

            // Each row is passed as is to getHeaderPublicCertByFile, one header per row, in search
            // order.
            foreach (var guid in publicCertificateRows.rows)
            {
                DSLCommon.HeaderPublicCert headerPublicCert = documentPublicCertificate.getHeaderPublicCertByFile(guid);
                results.Add(headerPublicCert);
            }

            return new DSLCommon.ListHeadersPublicCert()
            {
                TotalRows = publicCertificateRows.totalHits,
                FromRow = from,
                ToRow = from + publicCertificateRows.rows.Count(),
                HeadersPublicCert = results.ToArray()
            };
        }

        /// <summary>
        /// Turns a '|'-separated list of error codes into '|'-prefixed messages. Each code becomes
        /// its SaciMessage from DSLErrorConvert, or stays as the code when that message is empty,
        /// so "|A||B" gives "|msgA|msgB", or "|A|msgB" if A has no message. An empty input returns
        /// ""; a null input fails in Split, is logged, and also returns "".
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string GetErrorMessageFromArray(string listError)
        {
            StringBuilder message = new StringBuilder();
            try
            {
                if (listError != String.Empty)
                {
                    // Where drops the empty strings produced by leading, trailing or doubled '|'
                    // characters.
                    var errors = listError.Split('|').Where(w => w != string.Empty).ToList();
                    foreach (string error in errors)
                    {
                        DSLCommon.DSLErrorDictionary detailError = DSLCommon.DSLErrorHandler.DSLErrorConvert(error);
                        string cadena = detailError.SaciMessage != string.Empty ? detailError.SaciMessage : error;
                        message.Append("|" + cadena);
                    }

                }
            }
            catch (Exception mensajeError)
            {
                SaciLog.Logger.Write("NoCatched: " + mensajeError.Message);
            }
            return message.ToString();
        }
          

        /// <summary>
        /// Validates and stores a public certificate in the shared PublicCertificate index,
        /// returning its serial number. Only a validation error list containing code 12008 stops
        /// the call here. An empty input raises ExceptionDSL 12009, and any failure returns null
        /// once HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string SetPublicCertificate(string cer)
        {
            Guid id = Guid.NewGuid();
            DocumentPublicCertificate documentCertificado = null;
            string IndexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            try
            {
                if (!String.IsNullOrEmpty(cer))
                {
                    // Only LlavePublica is set; the public certificate carries no private key.
                    DSLCommon.CertificadoPublico certificadoPublico = new CertificadoPublico();
                    certificadoPublico.LlavePublica = cer;
                    documentCertificado = new Documents.DocumentPublicCertificate("PublicCertificate", id, certificadoPublico);

                    DSLCommon.ValidatePublicCerResponse validates = documentCertificado.ValidateDocument();
                    if (validates.Validations.HasError && validates.Validations.CodError.Contains(("12008")))
                    {
                        // The exception text is built from the validation's '|'-separated message
                        // list through GetErrorMessageFromArray, once for the message and once for
                        // the inner exception.
                        throw new DSLCommon.ExceptionDSL(this.GetErrorMessageFromArray(validates.Validations.ErrorMessage), validates.Validations.CodError, new Exception(this.GetErrorMessageFromArray(validates.Validations.ErrorMessage)));
                    }

                    //Si la escritura es válida verificamos que exista el directorio de los certificados públicos
                    IndexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                    // The PublicCertificate folder under the index root is created if absent
                    // before SetMetadata runs; Directory.CreateDirectory also creates any missing
                    // parent folders.
                    if (!System.IO.Directory.Exists(System.IO.Path.Combine(IndexPath, "PublicCertificate")))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(IndexPath, "PublicCertificate"));
                    }
                    //Procedemos a la escritura de la metadata
                    //Si ocurre algun error se generar una excepcion y no se escribira la metadata
                    documentCertificado.SetMetadata();

                    //Se obtiene el certificado insertado como parte de la metadata funcional
                    //Nota importante: el certificado extrae y almacena la metadata funcional.
                    DSLCommon.CertificadoPublico comp = documentCertificado.GetCertificadoPublico();
                    return comp.CertificateInf.SerialNumber;
                }
                else
                {
                    // El archivo .cer esta vacio
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }
            }
            catch (Exception ex)
            {
                // En caso de ocurrir un error se genera una excepcion
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return null;
        }

        /// <summary>
        /// Runs the same validation as SetPublicCertificate without writing anything and returns
        /// the response as is, errors included. Empty input raises ExceptionDSL 12009, and on
        /// failure null is returned once HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.ValidatePublicCerResponse ValidatePublicCertificate(string cer)
        {
            Guid id = Guid.NewGuid();
            DSLCommon.ValidatePublicCerResponse response = null;
            try
            {
                if (!String.IsNullOrEmpty(cer))
                {
                    DSLCommon.CertificadoPublico certificadoPublico = new CertificadoPublico();
                    certificadoPublico.LlavePublica = cer;

                    DocumentPublicCertificate documentCertificado = new DocumentPublicCertificate("PublicCertificate", id, certificadoPublico);
                    response = documentCertificado.ValidateDocument();
                }
                else
                {
                    // El archivo .cer esta vacio
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return response;
        }

        /// <summary>
        /// Entry point whose password arrives Base64-encoded: "MTIz" decodes to "123". The bytes
        /// become text through Encoding.Default, the active code page on .NET Framework, before
        /// SetCertificateBase does the work. Invalid Base64 throws FormatException here, outside
        /// any catch, straight to the caller.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string SetCertificate(string guidSession, string cer, string key, string password)
        {
            // Convert base64-encoded string to plain-text string
            byte[] datos = Convert.FromBase64String(password);
            password = System.Text.Encoding.Default.GetString(datos);

            return SetCertificateBase(guidSession, cer, key, password);
        }

        /// <summary>
        /// Validates a certificate and private key against the password and stores them in the
        /// session's index under a new guid, which is returned. Both cer and key must be non-empty,
        /// else ExceptionDSL 12009; a failed validation raises ExceptionDSL with the validation's
        /// codes and messages. The guid is returned even when nothing was stored, once HandleError
        /// returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string SetCertificateBase(string guidSession, string cer, string key, string password)
        {
            Guid id = Guid.NewGuid();
            string guidDSL = string.Empty;
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                guidDSL = obSession.ControlTagSaci.GuidDSL;
                #endregion

                // From here the index is held for the Certificados process; both the success path
                // and the catch release it as long as guidDSL was read from the session.
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidDSL, DSLCommon.semaphore.ProviderProcess.Certificados);

                if (!String.IsNullOrEmpty(cer) && !String.IsNullOrEmpty(key))
                {
                    DSLCommon.Certificado certificado = new Certificado();
                    certificado.LlavePrivada = key;
                    certificado.LlavePublica = cer;

                    // Each call builds the document with a freshly generated guid, so every
                    // successful call stores a separate certificate entry.
                    DocumentCertificate documentCertificado = new DocumentCertificate(obSession.ControlTagSaci.GuidDSL, id, obSession.ControlTagSaci.Rfc, certificado);
                    // The password is passed only to ValidateDocument; SetMetadata(true) below
                    // receives none.
                    DSLCommon.ValidateCerResponse validates = documentCertificado.ValidateDocument(password);
                    if (!validates.HasError)
                    {
                        //Procedemos a la escritura de la metadata
                        //Si ocurre algun error se generar una excepcion y no se escribira la metadata
                        documentCertificado.SetMetadata(true);
                    }
                    else
                    {
                        throw new DSLCommon.ExceptionDSL(validates.GetErrorMessageFromArray(validates.ErrorMessage), validates.CodError, new Exception(validates.GetErrorMessageFromArray(validates.ErrorMessage)));
                    }
                }
                else
                {
                    // El archivo .cer o .key esta vacio
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }

                if (!string.IsNullOrWhiteSpace(guidDSL))
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDSL, DSLCommon.semaphore.ProviderProcess.Certificados);
                }
            }
            catch (Exception ex)
            {
                //Controlamos bandera error

                if (!string.IsNullOrWhiteSpace(guidDSL))
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDSL, DSLCommon.semaphore.ProviderProcess.Certificados);
                }
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return id.ToString();
        }

        /// <summary>
        /// Same validation and storage as SetCertificateBase, except that the RFC comes from the
        /// rfc argument instead of the session and no Certificados exclusivity is taken. The
        /// password is used as given, with no Base64 decoding.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc)
        {
            Guid id = Guid.NewGuid();
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion
                if (!String.IsNullOrEmpty(cer) && !String.IsNullOrEmpty(key))
                {
                    DSLCommon.Certificado certificado = new Certificado();
                    certificado.LlavePrivada = key;
                    certificado.LlavePublica = cer;

                    DocumentCertificate documentCertificado = new DocumentCertificate(obSession.ControlTagSaci.GuidDSL, id, rfc, certificado);
                    DSLCommon.ValidateCerResponse validates = documentCertificado.ValidateDocument(password);
                    if (!validates.HasError)
                    {
                        //Procedemos a la escritura de la metadata
                        //Si ocurre algun error se generar una excepcion y no se escribira la metadata
                        documentCertificado.SetMetadata(true);
                    }
                    else
                    {
                        throw new DSLCommon.ExceptionDSL(validates.GetErrorMessageFromArray(validates.ErrorMessage), validates.CodError, new Exception(validates.GetErrorMessageFromArray(validates.ErrorMessage)));
                    }
                }
                else
                {
                    // El archivo .cer o .key esta vacio
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return id.ToString();
        }
        #endregion

        #region InsertData
        /// <summary>
        /// Imports a batch of documents from a binary file at objectPath that holds a serialized
        /// list of UploadDocument. Each item's compressed content is decompressed, decoded as UTF-8
        /// and classified by Util.ClassifiedDocument; items without a guid get a new one.
        /// ViewerProvider.ProcessDocuments then stores the batch and returns the guids it reports.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<string> SetDocuments(string guidSession, string objectPath)
        {
            List<string> listOfGuids = new List<String>();
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                List<DSLCommon.UploadDocument> list = new List<DSLCommon.UploadDocument>();

                // FileUtils gets an empty first argument and the full path as the second;
                // ReadBinaryFile deserializes the file into the requested list type.
                list = new DSLCommon.Utilities.FileUtils("", objectPath).ReadBinaryFile<List<DSLCommon.UploadDocument>>();

                ViewerProvider viewerProvider = new ViewerProvider();

                //Deserializamos los archivos
                foreach (DSLCommon.UploadDocument item in list)
                {
                    // Decompression comes before classification because ClassifiedDocument reads
                    // the decoded text, not the compressed bytes.
                    item.fileDecompressed = Encoding.UTF8.GetString(DSLCommon.Serializer.Decompress(item.fileCompressed));
                    item.type = DSLCommon.Util.ClassifiedDocument(item.fileDecompressed);

                    // Only empty guids are replaced; supplied ones pass through unchanged.
                    if (string.IsNullOrEmpty(item.guidDocument))
                    {
                        item.guidDocument = System.Guid.NewGuid().ToString();
                    }
                }
                // ProcessDocuments receives the session's whole control tag, not only its index
                // guid.
                listOfGuids = viewerProvider.ProcessDocuments(list, obSession.ControlTagSaci);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return listOfGuids;
        }
        #endregion
        #region Lock/Unlock
        /// <summary>
        /// Passes lockDocument to DocumentCertificate.LockDocument for one certificate of the
        /// session's index, built with the session's RFC.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void LockCertificate(string guidSession, string guidCertificate, bool lockDocument)
        {
            try
            {
                #region Validacion
                Guid lGuidCertificate = DSLCommon.Utilities.GuidHandler.GetGuid(guidCertificate);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion                
                DocumentCertificate documentCertificado = new DocumentCertificate(obSession.ControlTagSaci.GuidDSL, lGuidCertificate, obSession.ControlTagSaci.Rfc);
                documentCertificado.LockDocument(lockDocument);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion
        #region MetadataDocument
        /// <summary>
        /// Writes one application value, chosen by type, into a document's metadata. An empty value
        /// makes the call a no-op: no session is loaded and no exclusivity taken. Otherwise the
        /// Metadata process is held exclusive on the index, the metadata is loaded, changed by
        /// SetMetadataApp and saved, and the exclusivity is released on success or failure.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type, string value)
        {
            string guidDsl = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    #region Validacion
                    Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                    SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                    //Bloqueamos la escritura del archivo
                    guidDsl = obSession.ControlTagSaci.GuidDSL;
                    // guidDsl stays empty until the session has loaded, so a failure before this
                    // line skips the release in the catch.
                    DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
                    #endregion

                    DocumentMetaData documentMetaData = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                    if (documentMetaData != null)
                    {
                        DSLCommon.MetadataAppParam param = new DSLCommon.MetadataAppParam();
                        param.AppType = type;
                        param.ValueProperty = value;

                        // GetMetadata loads the current state into documentMetaData first;
                        // SetMetadataApp then changes it and SetMetadata writes it back, the same
                        // order every writer here uses.
                        DSLCommon.Metadata md = documentMetaData.GetMetadata();
                        documentMetaData.SetMetadataApp(param);
                        documentMetaData.SetMetadata();
                    }
                    else
                    {
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                    }
                }

                if (!string.IsNullOrWhiteSpace(guidDsl))
                {
                    //Desbloqueamos la escritura del archivo
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrWhiteSpace(guidDsl))
                {
                    //Desbloqueamos la escritura del archivo
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
                }
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Stores an AdditionalNominas object as the AdditionalNominas application value, with the
        /// same load, change, save sequence and Metadata exclusivity as SetMetadataApp. Unlike that
        /// method, it has no empty-value check, so a null value is still written.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetMetadataAppNominas(string guidSession, string guidDocument, AdditionalNominas value)
        {
            string guidDsl = string.Empty;
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                #endregion

                //Bloqueamos la escritura del archivo
                guidDsl = obSession.ControlTagSaci.GuidDSL;
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);

                DocumentMetaData documentMetaData = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                if (documentMetaData != null)
                {
                    DSLCommon.MetadataAppParam param = new DSLCommon.MetadataAppParam();
                    // AppType is fixed to AdditionalNominas; only the value comes from the caller.
                    param.AppType = MetadataAppType.AdditionalNominas;
                    param.ValueProperty = value;

                    DSLCommon.Metadata md = documentMetaData.GetMetadata();
                    documentMetaData.SetMetadataApp(param);
                    documentMetaData.SetMetadata();
                }
                else
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                }

                if (!string.IsNullOrWhiteSpace(guidDsl))
                {
                    //Desbloqueamos la escritura del archivo
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrWhiteSpace(guidDsl))
                {
                    //Desbloqueamos la escritura del archivo
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
                }
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Rebuilds AdditionalNominas from a document's index terms. Dates are stored as DateTime
        /// tick counts, so 864000000000 becomes one day after DateTime.MinValue; period and year
        /// are parsed as integers and the payroll total as a double. Every row returned for the
        /// guid is read, later rows overwriting earlier values. A Period of 0 after the loop,
        /// including when nothing matched, makes the method return null.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument)
        {
            AdditionalNominas additionalNominas = new AdditionalNominas();
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                string query = "\"guid:" + guidDocument + "\"";

                IDigitalStorage dgStorage = new DigitalStorage();
                SaciEntities.Indexer.QueryViewerRows viewerRows = dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, "", false);

                foreach (var item in viewerRows.rows)
                {
                    var terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(item);
                    if (terms != null)
                    {
                        foreach (Indexer.Implement.Index.IndexTerm tem in terms)
                        {
                            switch (tem.Name)
                            {
                                // Term names must match the index exactly, including the space
                                // after "Nom" in most names and its absence in NomTipoSalario.
                                case "Nom FechaInicialPago":
                                    long startDateTicks = Convert.ToInt64(tem.Value);
                                    // new DateTime(ticks) yields DateTimeKind.Unspecified, so no
                                    // time zone conversion is applied to the stored value.
                                    DateTime startDate = new DateTime(startDateTicks);
                                    additionalNominas.StartPeriodDate = startDate;
                                    break;
                                case "Nom FechaFinalPago":
                                    long endDateTicks = Convert.ToInt64(tem.Value);
                                    DateTime endDate = new DateTime(endDateTicks);
                                    additionalNominas.EndPeriodDate = endDate;
                                    break;
                                case "Nom Periodo":
                                    additionalNominas.Period = Convert.ToInt32(tem.Value);
                                    break;
                                case "Nom Ejercicio":
                                    additionalNominas.Year = Convert.ToInt32(tem.Value);
                                    break;
                                case "Nom NetoRecibo":
                                    additionalNominas.TotalPayroll = Convert.ToDouble(tem.Value);
                                    break;
                                case "NomTipoSalario":
                                    additionalNominas.SalaryType = tem.Value;
                                    break;
                            }
                        }
                        // continue moves to the next row; only a row whose JSON yields null terms
                        // reaches the throw of ExceptionDSL 12108.
                        continue;

                    }
                    else
                    {
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12108").SaciMessage, "12108", new Exception("12108"));
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            if (additionalNominas.Period == 0)
            {
                return null;
            }

            return additionalNominas;
        }

        /// <summary>
        /// Applies several application values, one per MetadataAppObj, each through SetMetadataApp.
        /// The Metadata exclusivity is taken here for the whole batch, while each SetMetadataApp
        /// call also loads the session and brackets its own write with the same process on the same
        /// index. Errors inside one item are handled by SetMetadataApp, so the loop moves on once
        /// HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetMetadataApps(string guidSession, List<DSLCommon.MetadataAppObj> apps)
        {
            string guidDsl = string.Empty;
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                //Bloqueamos la escritura del archivo
                guidDsl = obSession.ControlTagSaci.GuidDSL;
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
                #endregion


                foreach (DSLCommon.MetadataAppObj obj in apps)
                {
                    // Values come from DataApp.AppType and DataApp.Value of each item; an item
                    // with an empty Value is skipped by SetMetadataApp without error.
                    SetMetadataApp(guidSession, obj.GuidDocument, obj.DataApp.AppType, obj.DataApp.Value);
                }

                //Desbloqueamos la escritura del archivo
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrWhiteSpace(guidDsl))
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDsl, DSLCommon.semaphore.ProviderProcess.Metadata);
                }
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Adds one reference to a document's metadata with the load, AddReference, save sequence.
        /// An empty guidDocument does nothing. The index must pass canProcessIndexException for
        /// reference processing, and no ProviderLock exclusivity is taken, unlike SetReferences.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetReference(string guidSession, string guidDocument, DSLCommon.MetadataDocumentRef reference)
        {
            try
            {
                if (!String.IsNullOrEmpty(guidDocument))
                {
                    #region Validacion
                    Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                    SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                    // Se bloquea si hay una exlusividad en el Indice
                    DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_REFERENCE);
                    #endregion

                    DocumentMetaData dMeta = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                    if (dMeta != null)
                    {
                        dMeta.GetMetadata();
                        dMeta.AddReference(reference);
                        dMeta.SetMetadata();
                    }
                    else
                    {
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Starts associating references in the background and returns a process guid at once, or
        /// "" for an empty session guid. The progress entry is stored under "indexGuid:processGuid"
        /// before the task starts; with 4 references it reads "4|0|0|Asociando|ASOCIACION|".
        /// SetReferencesInBulk does the work on the task with its own Escritura exclusivity, while
        /// the Referencia exclusivity taken here is released once the task has been started.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string SetReferencesByTerm(string guidSession, List<DSLCommon.MetadataDocumentRefs> references, string term)
        {
            if (!String.IsNullOrEmpty(guidSession))
            {
                #region Validacion
                // SessionLoad runs outside any try here, so an invalid or unauthorized session
                // reaches the caller as the ExceptionDSL that SessionLoad raises.
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                //Bloqueamos la escritura del archivo
                string guidDSL = obSession.ControlTagSaci.GuidDSL;
                // This Referencia exclusivity is separate from the Escritura exclusivity that
                // SetReferencesInBulk takes inside the task.
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidDSL, DSLCommon.semaphore.ProviderProcess.Referencia);

                // Se bloquea si hay una exlusividad en el Indice
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_REFERENCE);

                #endregion

                #region Manejo de Procesos del Diccionario

                //Generamos el guid del proceso que esta a punto de comenzar                    
                Guid processGuid = Guid.NewGuid();

                // Se asigna el Process a la variables globales de Reindexacion
                string key = obSession.ControlTagSaci.GuidDSL + ":" + processGuid.ToString();

                string msgProccess = references.Count.ToString();
                string msgIndexacion = "0";
                string msgPorcentaje = "0";
                string msgProceso = "Asociando";
                string msgTipoProceso = "ASOCIACION";


                // Fields are joined with '|' and end with a trailing '|': total references,
                // processed count, percent, label and process type.
                string valueToStore = msgProccess + '|' + msgIndexacion + '|' + msgPorcentaje + '|' + msgProceso + '|' + msgTipoProceso + '|';
                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, valueToStore);

                #endregion


                try
                {
                    #region Manejo del Task
                    // The task is created and started in two steps; its exceptions are observed
                    // only by the continuation below.
                    Task t = new Task(() =>
                    {
                        SetReferencesInBulk(obSession, references, term, processGuid.ToString());
                    });
                    t.Start();

                    t.ContinueWith((task) =>
                    {
                        // OnlyOnFaulted means task.Exception is set whenever this runs; Flatten
                        // unwraps nested AggregateExceptions so each inner failure is logged
                        // separately.
                        foreach (Exception ex in task.Exception.Flatten().InnerExceptions) // InnerExceptions
                        {
                            DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                        }
                    }, TaskContinuationOptions.OnlyOnFaulted);

                    #endregion
                }
                catch (Exception ex)
                {
                    // Only creating and starting the task sit inside this try, so this catch
                    // covers failing to schedule it, not failures of the association work itself.
                    if (!string.IsNullOrWhiteSpace(guidDSL))
                    {
                        DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDSL, DSLCommon.semaphore.ProviderProcess.Referencia);
                    }

                    DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                    throw ex;
                }

                // Desbloqueamos Proceso Global
                if (!string.IsNullOrWhiteSpace(guidDSL))
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidDSL, DSLCommon.semaphore.ProviderProcess.Referencia);
                }

                // Regresamos el proceso en secundario
                return processGuid.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Synchronous form of SetReferencesByTerm returning one BooleanStatusResult per reference.
        /// Progress is keyed "indexGuid:guidSession" instead of a new process guid. For each
        /// reference the document is located by term and guid, the reference is added, the metadata
        /// file is rewritten and a replacement DocumentReferences term is queued; all queued terms
        /// go to the index in one UpdateTerms call after the loop.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<DSLCommon.BooleanStatusResult> SetReferencesByTermSync(string guidSession, List<DSLCommon.MetadataDocumentRefs> references, string term)
        {

            List<DSLCommon.BooleanStatusResult> result = new List<DSLCommon.BooleanStatusResult>();
            if (!String.IsNullOrEmpty(guidSession))
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                #region Manejo de Procesos del Diccionario

                // Se asigna el Process a la variables globales de Reindexacion
                string key = obSession.ControlTagSaci.GuidDSL + ":" + guidSession;

                string msgProccess = references.Count.ToString();
                string msgIndexacion = "0";
                string msgPorcentaje = "0";
                string msgProceso = "Asociando";
                string msgTipoProceso = "ASOCIACION";

                try
                {
                    // Se bloquea si hay una exlusividad en el Indice
                    DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_REFERENCE);

                    string valueToStore = msgProccess + '|' + msgIndexacion + '|' + msgPorcentaje + '|' + msgProceso + '|' + msgTipoProceso + '|';
                    int counter = 0;
                    // The initial entry is stored only after canProcessIndexException passes, so a
                    // blocked call leaves just the error entry written by the catch.
                    DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, valueToStore);

                    string ismPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                    List<Indexer.Implement.Index.UpdatedBulkTerm> updatedTerms = new List<Indexer.Implement.Index.UpdatedBulkTerm>();
                    Indexer.Implement.Index.IndexFileDAO dao = new Indexer.Implement.Index.IndexFileDAO();

                    DocumentMetaData dMeta = new DocumentMetaData(obSession.ControlTagSaci.GuidDSL);
                    if (dMeta != null)
                    {
                        foreach (var myref in references)
                        {
                            #region Logic associate
                            try
                            {
                                // The document is located by passing term and the reference's Guid
                                // to GetMetadata, which loads it into dMeta for AddReference and
                                // SerializeMetadata.
                                var metadata = dMeta.GetMetadata(term, myref.Guid);

                                dMeta.AddReference(myref.Reference);

                                //Asignamos el valor de la metadata                         
                                string serializedMetadata = dMeta.SerializeMetadata();
                                //Escribimos la metadata

                                dao.SaveExistingFile(System.IO.Path.Combine(ismPath, dMeta.DocumentPath), serializedMetadata);

                                //----update index-----

                                var docRefFieldValue = Newtonsoft.Json.JsonConvert.SerializeObject(metadata.Reference, Newtonsoft.Json.Formatting.None);

                                // The queued term replaces the DocumentReferences value of the
                                // document whose guid term matches, using the reference list
                                // serialized as compact JSON, the same form GetDocumentRefsView
                                // reads back.
                                updatedTerms.Add(new UpdatedBulkTerm("guid", dMeta.GuidDocument.ToString(), new Lucene.Net.Index.Term("DocumentReferences", docRefFieldValue)));
                                counter++;

                                result.Add(new DSLCommon.BooleanStatusResult() { guid = myref.Guid, result = true });

                                key = obSession.ControlTagSaci.GuidDSL + ":" + guidSession;

                                msgProccess = references.Count.ToString();
                                msgIndexacion = counter.ToString();
                                // The percentage is truncated toward zero: 1 of 3 references gives
                                // 33, 2 of 3 gives 66 and 3 of 3 gives 100.
                                msgPorcentaje = ((int)(((double)counter / references.Count) * 100)).ToString();
                                msgProceso = "Asociando términos";
                                msgTipoProceso = "ASOCIACION";
                                // For 2 of 5 references the stored entry becomes "5|2|40|Asociando
                                // términos|ASOCIACION|".
                                valueToStore = msgProccess + '|' + msgIndexacion + '|' + msgPorcentaje + '|' + msgProceso + '|' + msgTipoProceso + '|';

                                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, valueToStore);
                            }
                            catch (Exception indvEx)
                            {
                                // A failure on one reference is recorded with its message and the
                                // loop goes on; its term is never queued, so the index is not
                                // updated for it.
                                result.Add(new DSLCommon.BooleanStatusResult() { guid = myref.Guid, result = false, error = indvEx.Message });
                            }
                            #endregion
                        }
                    }

                    // The entry is reset to "0|0|0|||" before, not after, the bulk UpdateTerms
                    // call below.
                    DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, "0|0|0|||");


                    // Terms are applied with this instance's writer lock and the session guid,
                    // after every metadata file has been written.
                    Indexer.Implement.Index.IndexTermDAO itermDAO = new Indexer.Implement.Index.IndexTermDAO(this.luceneWriterLock, ismPath, obSession.ControlTagSaci.GuidDSL);
                    itermDAO.UpdateTerms(updatedTerms, guidSession);
                }
                catch (Exception ex)
                {
                    // Se asigna el Process a la variables globales de Reindexacion
                    key = obSession.ControlTagSaci.GuidDSL + ":" + guidSession.ToString();
                    // '|', ':' and ';' are replaced because the status store uses them as
                    // separators: '|' between fields, ':' inside keys and ';' between entries, as
                    // GetProcessStatus splits on it. A message "a|b:c;d" is stored as "1|0|0|||a
                    // b.c,d".
                    string errorMessage = ex.Message;
                    errorMessage = errorMessage.Replace('|', ' ');
                    errorMessage = errorMessage.Replace(':', '.');
                    errorMessage = errorMessage.Replace(';', ',');
                    DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, "1|0|0|||" + errorMessage);

                    DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }

                #endregion

                return result;
            }
            else
            {
                return result;
            }
        }


        /// <summary>
        /// Worker run on the task that SetReferencesByTerm starts; it does the same per-reference
        /// work as SetReferencesByTermSync. The index must pass canProcessIndexException, and the
        /// Escritura process is held exclusive until the terms are applied. A failing reference is
        /// only logged, with no per-reference result.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        private void SetReferencesInBulk(SaciEntities.Sessions.Etc.ObSession obSession, List<DSLCommon.MetadataDocumentRefs> references, string term, string processGuid)
        {
            string key = "";
            string msgProccess = "";
            string msgIndexacion = "";
            string msgPorcentaje = "";
            string msgProceso = "";
            string msgTipoProceso = "";
            string valueToStore = "";
            string ismPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            try
            {
                #region Validation
                // Se bloquea si hay una exlusividad en el Indice
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_REFERENCE);

                //Bloqueamos la escritura del archivo
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.Escritura);
                #endregion

                List<Indexer.Implement.Index.UpdatedBulkTerm> updatedTerms = new List<Indexer.Implement.Index.UpdatedBulkTerm>();
                Indexer.Implement.Index.IndexFileDAO dao = new Indexer.Implement.Index.IndexFileDAO();
                int counter = 0;
                foreach (var myref in references)
                {
                    #region Manejo de Procesos de asociacion
                    // A new DocumentMetaData is created for each reference here, while the
                    // synchronous version reuses one.
                    DocumentMetaData dMeta = new DocumentMetaData(obSession.ControlTagSaci.GuidDSL);
                    if (dMeta != null)
                    {
                        try
                        {

                            var metadata = dMeta.GetMetadata(term, myref.Guid);

                            dMeta.AddReference(myref.Reference);

                            //Asignamos el valor de la metadata                         
                            string serializedMetadata = dMeta.SerializeMetadata();
                            //Escribimos la metadata

                            dao.SaveExistingFile(System.IO.Path.Combine(ismPath, dMeta.DocumentPath), serializedMetadata);

                            //----update index-----

                            var docRefFieldValue = Newtonsoft.Json.JsonConvert.SerializeObject(metadata.Reference, Newtonsoft.Json.Formatting.None);

                            updatedTerms.Add(new UpdatedBulkTerm("guid", dMeta.GuidDocument.ToString(), new Lucene.Net.Index.Term("DocumentReferences", docRefFieldValue)));
                            counter++;

                            // Without a process guid no progress is written, and key keeps its
                            // initial empty value.
                            if (!String.IsNullOrEmpty(processGuid))
                            {
                                key = obSession.ControlTagSaci.GuidDSL + ":" + processGuid.ToString();

                                msgProccess = references.Count.ToString();
                                msgIndexacion = counter.ToString();
                                msgPorcentaje = ((int)(((double)counter / references.Count) * 100)).ToString();
                                msgProceso = "Asociando términos";
                                msgTipoProceso = "ASOCIACION";
                                valueToStore = msgProccess + '|' + msgIndexacion + '|' + msgPorcentaje + '|' + msgProceso + '|' + msgTipoProceso + '|';

                                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, valueToStore);
                            }
                        }
                        catch (Exception ex)
                        {
                            DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                        }
                    }
                    #endregion
                }
                // key holds the value set during the last successful reference, so the reset lands
                // on that process's entry.
                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, "0|0|0|||");


                //-------------update values in terms---------------
                Indexer.Implement.Index.IndexTermDAO itermDAO = new Indexer.Implement.Index.IndexTermDAO(this.luceneWriterLock, ismPath, obSession.ControlTagSaci.GuidDSL);
                // UpdateTerms receives the process guid in the position where the synchronous
                // version passes the session guid.
                itermDAO.UpdateTerms(updatedTerms, processGuid);

                // Desbloqueamos la escritura del archivo
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.Escritura);
            }
            catch (Exception ex)
            {
                // Escritura is released first in the catch, then the error is stored in the same
                // sanitized "1|0|0|||message" form as the synchronous version.
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.Escritura);
                key = obSession.ControlTagSaci.GuidDSL + ":" + processGuid.ToString();
                string errorMessage = ex.Message;
                errorMessage = errorMessage.Replace('|', ' ');
                errorMessage = errorMessage.Replace(':', '.');
                errorMessage = errorMessage.Replace(';', ',');
                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(key, "1|0|0|||" + errorMessage);
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Adds a batch of references, one per target document guid, each through load,
        /// AddReference and save. The Metadata exclusivity is taken and released with the same new
        /// operation guid, through canProcessExclusive and setAsyncProcess. The loop has no
        /// per-item catch: one failure stops the batch, and references already written to earlier
        /// documents stay.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetReferences(string guidSession, List<DSLCommon.MetadataDocumentRefs> references)
        {
            string guidOperation = Guid.NewGuid().ToString();
            //Guardamos la exclusividad de escritura para ese lote de documentos
            string guidDSL = string.Empty;
            try
            {
                // An empty session guid makes the method return without doing anything.
                if (!String.IsNullOrEmpty(guidSession))
                {
                    #region Validacion
                    SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                    //Bloqueamos la escritura del archivo
                    guidDSL = obSession.ControlTagSaci.GuidDSL;
                    DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidDSL, DSLCommon.semaphore.ProviderProcess.Metadata, guidOperation);

                    // Se bloquea si hay una exlusividad en el Indice
                    DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_REFERENCE);

                    #endregion

                    foreach (DSLCommon.MetadataDocumentRefs mdatRef in references)
                    {
                        // Each entry names its target document by Guid, parsed with GuidHandler
                        // before that document's metadata is loaded.
                        DocumentMetaData dMeta = new DocumentMetaData(DSLCommon.Utilities.GuidHandler.GetGuid(mdatRef.Guid), obSession.ControlTagSaci.GuidDSL);
                        if (dMeta != null)
                        {
                            dMeta.GetMetadata();
                            dMeta.AddReference(mdatRef.Reference);
                            dMeta.SetMetadata();
                        }
                        else
                        {
                            throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                        }
                    }

                    //Liberamos la exclusividad de lock
                    if (!string.IsNullOrWhiteSpace(guidDSL))
                    {
                        DSLCommon.semaphore.ProviderLock.setAsyncProcess(guidDSL, DSLCommon.semaphore.ProviderProcess.Metadata, guidOperation);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrWhiteSpace(guidDSL))
                {
                    DSLCommon.semaphore.ProviderLock.setAsyncProcess(guidDSL, DSLCommon.semaphore.ProviderProcess.Metadata, guidOperation);
                }
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        #endregion
        #region DeleteDocument
        /// <summary>
        /// Deletes one document of the session's index by guid, with the EliminarCFDI process held
        /// exclusive and released on every path once the index guid is known.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DeleteDocumentCFDI(string guidSession, string guidDocument)
        {
            string guString = string.Empty;
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                //Bloqueamos la escritura del archivo

                guString = obSession.ControlTagSaci.GuidDSL;
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(guString, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                #endregion

                // Se eliminá el comprobante.


                IDigitalStorage dgStorage = new DigitalStorage();
                // The quoted guid query selects documents by their guid term, and true is passed
                // as the deleleFile flag seen in DeleteFile below.
                dgStorage.DeleteFile(obSession.ControlTagSaci.GuidDSL, "\"guid:" + guidDocument + "\"", true);

                // The log records an attempt and is written whether or not a document matched the
                // query.
                SaciLog.Logger.Write(new LogEntry("Se intentó eliminar el CFDI " + guidDocument, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                if (!string.IsNullOrWhiteSpace(guString))
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guString, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrWhiteSpace(guString))
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guString, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                }

                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Deletes a list of documents while refusing those still linked to others, and returns an
        /// HTML-formatted message. For each guid it reads folio, serie, uuid, source file name and
        /// type from the index, then gets lRef, the documents that reference it, and mRef, the
        /// references it holds itself. The numbered cases below decide whether the item may go;
        /// some first delete a linked payroll or source file.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string DeleteDocumentsCFDI(string guidSession, List<string> listado)
        {
            string Message = "";
            int TotalRegistros = 0;
            int TotalRegistrosBorrados = 0;
            bool flag = true;
            string tempMessage = String.Empty;
            string Folio = String.Empty;
            string Serie = String.Empty;
            string UUID = String.Empty;
            string OriginalFile = String.Empty;
            bool bArchivosOrigen = false;
            MetadataType mtipoDocumento = DSLCommon.MetadataType.Ninguno;
            try
            {
                Message = "El o los comprobantes no se pueden eliminar debido a que se encuentra asociado a documentos y/o pólizas: <br>";
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                IDigitalStorage dgStorage = new DigitalStorage();
                foreach (string item in listado)
                {
                    TotalRegistros++;
                    string query = "\"guid:" + item + "\"";

                    flag = true;
                    bArchivosOrigen = false;
                    // Display fields are reset per item, so a document lacking a term does not
                    // show the previous item's value.
                    mtipoDocumento = DSLCommon.MetadataType.Ninguno; Folio = String.Empty; Serie = String.Empty; UUID = String.Empty; OriginalFile = String.Empty;
                    foreach (string element in dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, "", false).rows)
                    {
                        #region Foreach principal
                        List<Indexer.Implement.Index.IndexTerm> terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(element);
                        if (terms != null)
                        {
                            foreach (Indexer.Implement.Index.IndexTerm tem in terms)
                            {
                                switch (tem.Name)
                                {
                                    case "folio":
                                        Folio = tem.Value;
                                        break;
                                    case "serie":
                                        Serie = tem.Value;
                                        break;
                                    case "uuid":
                                        if (!String.IsNullOrEmpty(tem.Value))
                                        {
                                            // Only the first 8 characters of the uuid are shown,
                                            // followed by "..."; a shorter uuid is shown whole
                                            // with the dots.
                                            UUID = tem.Value.Substring(0, Math.Min(tem.Value.Length, 8)) + "...";
                                        }
                                        break;
                                    case "archivo origen":
                                            OriginalFile = tem.Value;
                                        break;
                                    case "type":
                                        // The type term is parsed with case sensitivity here, so
                                        // the stored value must match a MetadataType name exactly.
                                        mtipoDocumento = (DSLCommon.MetadataType)Enum.Parse(typeof(DSLCommon.MetadataType), tem.Value);
                                        break;
                                }
                            }
                        }
                        #endregion
                    }

                    #region Validaciones

                    List<DSLCommon.DocumentRef> lRef = dgStorage.GetAssociatedDocuments(guidSession, item);
                    List<DSLCommon.MetadataDocumentRef> mRef = dgStorage.GetDocumentRefs(guidSession, item);
                    #region 1 - Caso sencillo eliminar comprobante.
                    // Case 1: a typed document referenced by exactly one document and holding no
                    // references. It stays blocked unless the linker is payroll, or an untyped
                    // file that is its source, found by "PDF Comprobante" in that file's
                    // referencia value or by a matching source file name; then the linker is
                    // deleted first and the item is freed.
                    if (mtipoDocumento != DSLCommon.MetadataType.Ninguno && lRef.Count() == 1 && mRef.Count() == 0)
                    {
                        flag = false;

                        if (DSLCommon.MetadataType.Ninguno == lRef[0].DocumentType)
                        {
                            // A referencia value containing "PDF Comprobante" marks the untyped
                            // linker as the voucher's source without comparing file names.
                            if ((dgStorage.GetMetadataApp(guidSession, lRef[0].GuidDocument, DSLCommon.MetadataAppType.Reference)).IndexOf("PDF Comprobante") >= 0)
                            {
                                bArchivosOrigen = true;
                            }
                            else
                               {
                                string queryChildren = "\"guid:" + lRef[0].GuidDocument + "\"";
                                foreach (string elementChildren in dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, queryChildren, "", false).rows)
                                {
                                    #region Foreach principal
                                    List<Indexer.Implement.Index.IndexTerm> termsChildren = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(elementChildren);
                                    if (termsChildren != null)
                                    {
                                        foreach (Indexer.Implement.Index.IndexTerm itemChildren in termsChildren)
                                        {
                                            if (itemChildren.Name == "archivo origen")
                                            {
                                                // Source files match on name without extension,
                                                // compared ordinally with case, so "inv01.xml"
                                                // matches "inv01.pdf" but not "INV01.pdf".
                                                if (string.Equals(System.IO.Path.GetFileNameWithoutExtension(OriginalFile), System.IO.Path.GetFileNameWithoutExtension(itemChildren.Value)))
                                                {
                                                    bArchivosOrigen = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                        // If deleting the linker throws, the empty catch leaves flag false and the
                        // item is kept.
                        if ((DSLCommon.MetadataType.Nominas == lRef[0].DocumentType) || bArchivosOrigen)
                        {
                            try
                            {
                                dgStorage.DeleteDocumentCFDI(guidSession, lRef[0].GuidDocument);
                                flag = true;
                            }
                            catch { }
                        }
                    }
                    #endregion

                    #region 1 - Caso sencillo eliminar comprobante con los archivos originales.
                    // Case 1b: a typed document referenced by exactly two documents and holding
                    // none. iDocEliminar picks the untyped linker, the second if both are untyped.
                    // Both linkers are deleted, freeing the item, only when one is untyped, the
                    // other is payroll and the untyped one was confirmed as the source.
                    if (mtipoDocumento != DSLCommon.MetadataType.Ninguno && lRef.Count() == 2 && mRef.Count() == 0)
                    {
                        flag = false;

                        int iDocEliminar = -1;
                        if (DSLCommon.MetadataType.Ninguno == lRef[0].DocumentType)
                        {
                            iDocEliminar = 0;
                        }
                        if (DSLCommon.MetadataType.Ninguno == lRef[1].DocumentType)
                        {
                            iDocEliminar = 1;
                        }
                        if (iDocEliminar >= 0)
                        {
                            if ((dgStorage.GetMetadataApp(guidSession, lRef[iDocEliminar].GuidDocument, DSLCommon.MetadataAppType.Reference)).IndexOf("PDF Comprobante") >= 0)
                            {
                                bArchivosOrigen = true;
                            }
                            else
                            {
                                string queryChildren = "\"guid:" + lRef[iDocEliminar].GuidDocument + "\"";
                                foreach (string elementChildren in dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, queryChildren, "", false).rows)
                                {
                                    #region Foreach principal
                                    List<Indexer.Implement.Index.IndexTerm> termsChildren = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(elementChildren);
                                    if (termsChildren != null)
                                    {
                                        foreach (Indexer.Implement.Index.IndexTerm itemChildren in termsChildren)
                                        {
                                            if (itemChildren.Name == "archivo origen")
                                            {
                                                if (string.Equals(System.IO.Path.GetFileNameWithoutExtension(OriginalFile), System.IO.Path.GetFileNameWithoutExtension(itemChildren.Value)))
                                                {
                                                    bArchivosOrigen = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
 
                        // The pair is accepted in either order, untyped first and payroll second
                        // or the reverse, and the source confirmation must hold in both.
                        if ((DSLCommon.MetadataType.Ninguno == lRef[0].DocumentType && DSLCommon.MetadataType.Nominas == lRef[1].DocumentType) && bArchivosOrigen || (DSLCommon.MetadataType.Ninguno == lRef[1].DocumentType && DSLCommon.MetadataType.Nominas == lRef[0].DocumentType) && bArchivosOrigen)
                        {
                            try
                            {
                                // Linkers are deleted in list order; if the second deletion
                                // throws, the first stays deleted and the item is kept.
                                dgStorage.DeleteDocumentCFDI(guidSession, lRef[0].GuidDocument);
                                dgStorage.DeleteDocumentCFDI(guidSession, lRef[1].GuidDocument);
                                flag = true;
                            }
                            catch { }
                        }
                    }
                    #endregion

                    #region 2 - Caso de otros documentos asociados al comprobante - o xml o archivos fuente original.
                    // Case 2 relies on && binding tighter than ||: it blocks an untyped item that
                    // anything references or that holds more than one reference, and any item
                    // referenced by more than two documents or holding more than one reference.
                    if (mtipoDocumento == DSLCommon.MetadataType.Ninguno && (lRef.Count() > 0 || mRef.Count() > 1) || (lRef.Count() > 2 || mRef.Count() > 1))
                    {
                        flag = false;
                    }
                    #endregion

                    #region 3 - Caso de otros documentos asoxados al comprobante - otra razon.
                    // Case 3: an untyped item holding exactly one reference is blocked unless that
                    // reference points to the item itself.
                    if (mtipoDocumento == DSLCommon.MetadataType.Ninguno && mRef.Count() == 1)
                    {
                        if (item != mRef[0].Guid)
                        {
                            flag = false;
                        }
                    }
                    #endregion

                    #region 4 - Caso de otros documentos asoxados al comprobante - otra razon.
                    // Case 4: a typed item holding any reference of its own is blocked, whatever
                    // the cases above decided.
                    if (mtipoDocumento != DSLCommon.MetadataType.Ninguno && mRef.Count() > 0)
                    {
                        flag = false;
                    }

                    #endregion
                    #endregion

                    #region FromaEliminar
                    // A failed deletion of the item itself also counts as blocked.
                    if (flag)
                    {
                        try
                        {
                            dgStorage.DeleteDocumentCFDI(guidSession, item);
                        }
                        catch
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        TotalRegistrosBorrados++;
                    }
                    // Blocked items are listed only while the running count of kept items is at
                    // most 5, so at most five lines appear. With 8 items all kept, items 1 to 5
                    // are listed.
                    if (!flag == true && ( (TotalRegistros - TotalRegistrosBorrados) <= 5 && (TotalRegistros - TotalRegistrosBorrados) <= 5))
                    {
                        tempMessage = "Serie: " + Serie + " Folio: " + Folio + " UUID:" + UUID;
                        // Untyped items with a source file name longer than 3 characters are named
                        // by file instead of by serie, folio and uuid.
                        if (mtipoDocumento == DSLCommon.MetadataType.Ninguno && !String.IsNullOrEmpty(OriginalFile) && OriginalFile.Length > 3)
                        {
                            tempMessage = "Nombre del archivo: " + OriginalFile;
                        }

                        // Each listed item ends with an HTML line break.
                        Message = Message + tempMessage + "<br>";
                    }
                    #endregion
                }
                // Evaluated after the loop: more than five kept items appends " y otros más" after
                // the five listed.
                if ((TotalRegistros - TotalRegistrosBorrados) > 5)
                    {
                    Message += " y otros más";
                    }
                // When every item was deleted, including when the list is empty, the message is
                // replaced by the success text; otherwise the retry advice is appended.
                if (TotalRegistrosBorrados == TotalRegistros)
                    {
                    Message = "Los documentos han sido eliminados.";
                    }
                else
                    {
                    Message += "<br> desasocie el comprobante e intente de nuevo.";
                    }
                return Message;
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return Message;
        }

        /// <summary>
        /// Dry run of DeleteDocumentsCFDI: the same cases judge each item, but nothing is deleted
        /// and passing items are collected instead. The returned list holds those guids followed by
        /// one message. The message is emptied when at least one item passes, so a last element of
        /// "" means some items can go; with none passing it lists the blocked ones, and for an
        /// empty input it holds the success text.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<string> ValidateDeleteDocumentsCFDI(string guidSession, List<string> listado)
        {

            string Message = "";
            int TotalRegistros = 0;
            int TotalRegistrosBorrados = 0;
            bool flag = true;
            string tempMessage = String.Empty;
            string Folio = String.Empty;
            string Serie = String.Empty;
            string UUID = String.Empty;
            string OriginalFile = String.Empty;
            bool bArchivosOrigen = false;
            MetadataType mtipoDocumento = DSLCommon.MetadataType.Ninguno;
            List<string> validResults = new List<string>();

            try
            {
                Message = "El o los comprobantes no se pueden eliminar debido a que se encuentra asociado a documentos y/o pólizas: <br>";
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                IDigitalStorage dgStorage = new DigitalStorage();
                foreach (string item in listado)
                {
                    TotalRegistros++;
                    string query = "\"guid:" + item + "\"";

                    flag = true;
                    bArchivosOrigen = false;
                    foreach (string element in dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, "", false).rows)
                    {
                        #region Foreach principal
                        List<Indexer.Implement.Index.IndexTerm> terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(element);
                        if (terms != null)
                        {
                            foreach (Indexer.Implement.Index.IndexTerm tem in terms)
                            {
                                switch (tem.Name)
                                {
                                    case "folio":
                                        Folio = tem.Value;
                                        break;
                                    case "serie":
                                        Serie = tem.Value;
                                        break;
                                    case "uuid":
                                        if (!String.IsNullOrEmpty(tem.Value))
                                        {
                                            UUID = tem.Value.Substring(0, Math.Min(tem.Value.Length, 8)) + "...";
                                        }
                                        break;
                                    case "archivo origen":
                                        OriginalFile = tem.Value;
                                        break;
                                    case "type":
                                        mtipoDocumento = (DSLCommon.MetadataType)Enum.Parse(typeof(DSLCommon.MetadataType), tem.Value);
                                        break;
                                }
                            }
                        }
                        #endregion
                    }

                    #region Validaciones

                    List<DSLCommon.DocumentRef> lRef = dgStorage.GetAssociatedDocuments(guidSession, item);
                    List<DSLCommon.MetadataDocumentRef> mRef = dgStorage.GetDocumentRefs(guidSession, item);
                    #region 1 - Caso sencillo eliminar comprobante.
                    if (mtipoDocumento != DSLCommon.MetadataType.Ninguno && lRef.Count() == 1 && mRef.Count() == 0)
                    {
                        flag = false;

                        if (DSLCommon.MetadataType.Ninguno == lRef[0].DocumentType)
                        {
                            if ((dgStorage.GetMetadataApp(guidSession, lRef[0].GuidDocument, DSLCommon.MetadataAppType.Reference)).IndexOf("PDF Comprobante") >= 0)
                            {
                                bArchivosOrigen = true;
                            }
                            else
                            {
                                string queryChildren = "\"guid:" + lRef[0].GuidDocument + "\"";
                                foreach (string elementChildren in dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, queryChildren, "", false).rows)
                                {
                                    #region Foreach principal
                                    List<Indexer.Implement.Index.IndexTerm> termsChildren = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(elementChildren);
                                    if (termsChildren != null)
                                    {
                                        foreach (Indexer.Implement.Index.IndexTerm itemChildren in termsChildren)
                                        {
                                            if (itemChildren.Name == "archivo origen")
                                            {
                                                // Unlike DeleteDocumentsCFDI, names are compared
                                                // with their extensions, so "inv01.xml" and
                                                // "inv01.pdf" do not match here.
                                                if (string.Compare(System.IO.Path.GetFileName(OriginalFile), System.IO.Path.GetFileName(itemChildren.Value)) == 0)
                                                {
                                                    bArchivosOrigen = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                        if ((DSLCommon.MetadataType.Nominas == lRef[0].DocumentType) || bArchivosOrigen)
                        {
                            try
                            {
                                // The flag is set instead of deleting the linker, so a passing
                                // item here is one that the linker's deletion would free.
                                flag = true;
                            }
                            catch { }
                        }
                    }
                    #endregion

                    #region 1 - Caso sencillo eliminar comprobante con los archivos originales.
                    // This case 1b does not require the item to hold no references; case 4 below
                    // still blocks a typed item that holds any.
                    if (mtipoDocumento != DSLCommon.MetadataType.Ninguno && lRef.Count() == 2)
                    {
                        flag = false;

                        int iDocEliminar = -1;
                        if (DSLCommon.MetadataType.Ninguno == lRef[0].DocumentType)
                        {
                            iDocEliminar = 0;
                        }
                        if (DSLCommon.MetadataType.Ninguno == lRef[1].DocumentType)
                        {
                            iDocEliminar = 1;
                        }
                        if (iDocEliminar >= 0)
                        {
                            if ((dgStorage.GetMetadataApp(guidSession, lRef[iDocEliminar].GuidDocument, DSLCommon.MetadataAppType.Reference)).IndexOf("PDF Comprobante") >= 0)
                            {
                                bArchivosOrigen = true;
                            }
                            else
                            {
                                string queryChildren = "\"guid:" + lRef[iDocEliminar].GuidDocument + "\"";
                                foreach (string elementChildren in dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, queryChildren, "", false).rows)
                                {
                                    #region Foreach principal
                                    List<Indexer.Implement.Index.IndexTerm> termsChildren = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(elementChildren);
                                    if (termsChildren != null)
                                    {
                                        foreach (Indexer.Implement.Index.IndexTerm itemChildren in termsChildren)
                                        {
                                            if (itemChildren.Name == "archivo origen")
                                            {
                                                if (string.Compare(System.IO.Path.GetFileName(OriginalFile), System.IO.Path.GetFileName(itemChildren.Value)) == 0)
                                                {
                                                    bArchivosOrigen = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                        if ((DSLCommon.MetadataType.Ninguno == lRef[0].DocumentType && DSLCommon.MetadataType.Nominas == lRef[1].DocumentType) && bArchivosOrigen || (DSLCommon.MetadataType.Ninguno == lRef[1].DocumentType && DSLCommon.MetadataType.Nominas == lRef[0].DocumentType) && bArchivosOrigen)
                        {
                            try
                            {
                                flag = true;
                            }
                            catch { }
                        }
                    }
                    #endregion

                    #region 2 - Caso de otros documentos asociados al comprobante - o xml o archivos fuente original.
                    if (mtipoDocumento == DSLCommon.MetadataType.Ninguno && (lRef.Count() > 0 || mRef.Count() > 1) || (lRef.Count() > 2 || mRef.Count() > 1))
                    {
                        flag = false;
                    }
                    #endregion

                    #region 3 - Caso de otros documentos asoxados al comprobante - otra razon.
                    if (mtipoDocumento == DSLCommon.MetadataType.Ninguno && mRef.Count() == 1)
                    {
                        if (item != mRef[0].Guid)
                        {
                            flag = false;
                        }
                    }
                    #endregion

                    #region 4 - Caso de otros documentos asoxados al comprobante - otra razon.
                    if (mtipoDocumento != DSLCommon.MetadataType.Ninguno && mRef.Count() > 0)
                    {
                        flag = false;
                    }

                    #endregion
                    #endregion

                    #region FromaEliminar
                    if (flag)
                    {
                        try
                        {
                            // The item joins the result list instead of being deleted, so flag
                            // stays true.
                            validResults.Add(item);
                        }
                        catch
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        TotalRegistrosBorrados++;
                    }
                    if (!flag == true && ((TotalRegistros - TotalRegistrosBorrados) <= 5 && (TotalRegistros - TotalRegistrosBorrados) <= 5))
                    {
                        tempMessage = "Serie: " + Serie + " Folio: " + Folio + " UUID:" + UUID;
                        if (mtipoDocumento == DSLCommon.MetadataType.Ninguno && !String.IsNullOrEmpty(OriginalFile) && OriginalFile.Length > 3)
                        {
                            tempMessage = "Nombre del archivo: " + OriginalFile;
                        }

                        Message = Message + tempMessage + "<br>";
                    }
                    #endregion
                }
                if ((TotalRegistros - TotalRegistrosBorrados) > 5)
                {
                    Message += " y otros más";
                }
                if (TotalRegistrosBorrados == TotalRegistros)
                {
                    Message = "Los documentos han sido eliminados.";
                }
                else
                {
                    Message += "<br> desasocie el comprobante e intente de nuevo.";
                }
                if(TotalRegistrosBorrados > 0) { Message = ""; }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            // The message is always the last element, after any passing guids.
            validResults.Add(Message);
            return validResults;
        }

        #endregion

        #region RemoveData
        /// <summary>
        /// Removes the same application value type from each listed document through
        /// RemoveMetadataApp, which loads the session and handles errors per document.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void RemoveMetadataApps(string guidSession, List<string> guidDocuments, DSLCommon.MetadataAppType type)
        {
            foreach (string guidDocument in guidDocuments)
            {
                this.RemoveMetadataApp(guidSession, guidDocument, type);
            }
        }

        /// <summary>
        /// Deletes one application value from a document's metadata with the load, change, save
        /// sequence. The index must pass canProcessIndexException for metadata processing, and no
        /// ProviderLock exclusivity is taken.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void RemoveMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type)
        {
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                // Se bloquea si hay una exlusividad en el Indice
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_METADATA);
                #endregion

                DocumentMetaData documentMetaData = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                if (documentMetaData != null)
                {
                    documentMetaData.GetMetadata();
                    documentMetaData.RemoveMetadataApp(type);
                    documentMetaData.SetMetadata();
                }
                else
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Removes one reference from a document's metadata. The MetadataDocumentRef passed to
        /// RemoveReference carries only the guid of the reference to remove.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void RemoveReference(string guidSession, string guidDocument, string guidReference)
        {
            try
            {
                #region Validacion
                Guid pGuidDocument = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);


                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                // Se bloquea si hay una exlusividad en el Indice
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_DELETEREFERENCE);
                #endregion

                DocumentMetaData documentMetaData = new DocumentMetaData(pGuidDocument, obSession.ControlTagSaci.GuidDSL);
                if (documentMetaData != null)
                {
                    documentMetaData.GetMetadata();

                    DSLCommon.MetadataDocumentRef reference = new DSLCommon.MetadataDocumentRef();
                    reference.Guid = guidReference;

                    documentMetaData.RemoveReference(reference);
                    documentMetaData.SetMetadata();
                }
                else
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Removes every link to each listed guid across the session's index, calling
        /// RemoveAllReferenceByGuid per guid under an EliminarDocumento exclusivity held for the
        /// batch; each inner call also takes and releases that same process. A failing guid is
        /// logged and the loop goes on. SessionLoad and the first exclusivity call sit outside any
        /// try, so their failures reach the caller.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void RemoveAllReferencesByGuid(string guidSession, List<string> references)
        {
            SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
            foreach (string guidReference in references)
            {
                try
                {
                    RemoveAllReferenceByGuid(guidSession, guidReference);
                }
                catch (Exception ex)
                {
                    DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }
            DSLCommon.semaphore.ProviderLock.setExclusiveProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
        }

        /// <summary>
        /// Finds every document whose DocumentReferences term contains guidReference, through
        /// SearchDocumentAll, and removes that reference from each one's metadata. A document that
        /// fails is logged and skipped. The EliminarDocumento exclusivity is released on success
        /// and in the catch once the session has loaded.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void RemoveAllReferenceByGuid(string guidSession, string guidReference)
        {
            SaciEntities.Sessions.Etc.ObSession obSession = null;
            try
            {
                #region Validacion

                obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                // Se bloquea si hay una exlusividad en el Indice
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_DELETEREFERENCE);

                DSLCommon.semaphore.ProviderLock.canProcessExclusive(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
                #endregion

                string query = "\"DocumentReferences:" + guidReference + "\"";
                foreach (string reference in this.SearchDocumentAll(obSession.ControlTagSaci.GuidDSL, query).rows)
                {
                    try
                    {
                        DocumentMetaData documentMetaData = new DocumentMetaData(obSession.ControlTagSaci.GuidDSL);
                        // Each row goes to GetMetadata(row), which loads that document into
                        // documentMetaData before the removal and save.
                        DSLCommon.Metadata metadata = documentMetaData.GetMetadata(reference);

                        DSLCommon.MetadataDocumentRef mRef = new DSLCommon.MetadataDocumentRef();
                        mRef.Guid = guidReference;
                        documentMetaData.RemoveReference(mRef);
                        documentMetaData.SetMetadata();
                    }
                    catch (Exception ex)
                    {
                        DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                    }
                }

                if (obSession != null)
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
                }
            }
            catch (Exception ex)
            {
                if (obSession != null)
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
                }
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Removes, from every document whose appTypeReference term equals appType's name, all its
        /// references of that application type. Exclusivity and per-document error handling follow
        /// RemoveAllReferenceByGuid, except that the exclusivity is taken before the index-process
        /// check.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void RemoveAllReferencesByApplication(string guidSession, DSLCommon.MetadataDocumentRefApplicationType appType)
        {
            SaciEntities.Sessions.Etc.ObSession obSession = null;
            try
            {
                #region Validacion
                obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
                // Se bloquea si hay una exlusividad en el Indice
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, CAN_PROCESS_DELETEREFERENCE);

                #endregion

                // The query uses the enum member name, so the stored appTypeReference value must
                // match that name.
                string query = "\"appTypeReference:" + appType.ToString() + "\"";
                foreach (string reference in this.SearchDocumentAll(obSession.ControlTagSaci.GuidDSL, query).rows)
                {
                    try
                    {
                        DocumentMetaData documentMetaData = new DocumentMetaData(obSession.ControlTagSaci.GuidDSL);
                        DSLCommon.Metadata metadata = documentMetaData.GetMetadata(reference);

                        DSLCommon.MetadataDocumentRef mRef = new DSLCommon.MetadataDocumentRef();
                        mRef.ApplicationType = appType;
                        // RemoveReferenceByAppType gets a MetadataDocumentRef with only
                        // ApplicationType set.
                        documentMetaData.RemoveReferenceByAppType(mRef);
                        documentMetaData.SetMetadata();
                    }
                    catch (Exception ex)
                    {
                        DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                    }
                }

                if (obSession != null)
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
                }
            }
            catch (Exception ex)
            {
                if (obSession != null)
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.EliminarDocumento);
                }
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region Index

        /// <summary>
        /// Indexes one file into the named index through IndexFileInsideDAO and returns the double
        /// that Indexing reports. Failures are rethrown as a server-side CustomSoapException
        /// carrying the original message twice.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public double IndexDocument(string indexName, string fileToIndex)
        {
            double time = -1;

            Indexer.Implement.Index.IndexFileInsideDAO dao = new Indexer.Implement.Index.IndexFileInsideDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName);
            try
            {
                time = dao.Indexing(fileToIndex);
            }
            catch (Exception ex)
            {
                throw DSLCommon.CustomSoapException.RaiseException(ex.Message, ex.Message, DSLCommon.CustomSoapException.FaultCode.Server, ex);
            }

            return time;
        }
      

        /// <summary>
        /// Full-text search in the named index through IndexFileInsideDAO.SearchText. Failures
        /// become a CustomSoapException whose first argument is ex.Source, where IndexDocument
        /// passes the message.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<string> SearchTextDocument(string indexName, string keyword, Indexer.Implement.Index.IndexFileInsideDAO.SearcherParamType searcherParamType)
        {
            List<string> result = new List<string>();

            Indexer.Implement.Index.IndexFileInsideDAO dao = new Indexer.Implement.Index.IndexFileInsideDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName);
            try
            {
                result = dao.SearchText(keyword, searcherParamType);
            }
            catch (Exception ex)
            {
                throw DSLCommon.CustomSoapException.RaiseException(ex.Source, ex.Message, DSLCommon.CustomSoapException.FaultCode.Server, ex);
            }

            return result;
        }


        /// <summary>
        /// Deletes the documents matching keyword from the named index with the EliminarCFDI
        /// process held exclusive on it. deleleFile is passed through and the DAO's third argument
        /// is false. The keyword is logged before the deletion, the exclusivity is released on both
        /// paths, and errors are logged and rethrown.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool DeleteFile(string indexName, string keyword, bool deleleFile)
        {
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexName, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexFileDAO dao = new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, indexName);

                SaciLog.Logger.Write(new LogEntry("Se eliminaron archivos del indice " + indexName + " con la siguiente búsqueda: " + keyword, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                bool deleted = dao.DeleteFile(keyword, deleleFile, false);
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexName, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);

                return deleted;
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexName, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }


        /// <summary>
        /// Replaces the stored file matched by keyword with new Base64 content and name through
        /// IndexFileDAO; no exclusivity is taken.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            Indexer.Implement.Index.IndexFileDAO dao = new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, indexName);
            bool res = dao.UpdateFile(keyword, newfileName, newStreamFileBase64);

            return res;
        }

        /// <summary>
        /// Same body as UpdateFile, reached through its own Feature attribute.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool UpdateFileToStamp(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            Indexer.Implement.Index.IndexFileDAO dao = new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, indexName);
            bool res = dao.UpdateFile(keyword, newfileName, newStreamFileBase64);

            return res;
        }

        /// <summary>
        /// Queues the indexing of a whole directory instead of doing it inline. The message is a
        /// dictionary whose keys indexName and directoryPath must match what IndexDirectory_worker
        /// reads. The returned text is the Send result, which IndexDirectory_out takes to fetch the
        /// outcome.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string IndexDirectory(string indexName, string directoryPath)
        {
            // MethodBase.GetCurrentMethod().Name yields "IndexDirectory", which names the queue.
            var queue = new Queue(System.Reflection.MethodBase.GetCurrentMethod().Name);

            Dictionary<string, object> paramaters = new Dictionary<string, object>();
            paramaters.Add("indexName", indexName);
            paramaters.Add("directoryPath", directoryPath);

            return queue.Send(paramaters).ToString();
        }


        /// <summary>
        /// Reads the two parameters queued by IndexDirectory and indexes the directory with
        /// IndexFilesDAO. That constructor takes the index name before the root path, the reverse
        /// of the IndexFileDAO constructors used elsewhere.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool IndexDirectory_worker(Dictionary<string, object> paramaters)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            var result = new Indexer.Implement.Index.IndexFilesDAO(luceneWriterLock, (string)paramaters["indexName"], indexPath).IndexDirectory((string)paramaters["directoryPath"]);

            Console.WriteLine("Execute IndexDirectory_worker=" + result.ToString());
            return result;
        }

        /// <summary>
        /// Fetches the result body for a message id from a queue named IndexDirectory_out, after
        /// this method.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string IndexDirectory_out(string guid)
        {
            var queue = new Queue(System.Reflection.MethodBase.GetCurrentMethod().Name);
            return queue.GetResultMessage(guid).body;

        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SearchDocument2()
        {
        }

        /// <summary>
        /// Private search used by the bulk reference removers; it passes 100000 as a third
        /// IndexSearchDAO constructor argument that the other search helpers leave to its default.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        private SaciEntities.Indexer.QueryViewerRows SearchDocumentAll(string indexName, string keyword)
        {
            return new Indexer.Implement.Index.IndexSearchDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName, 100000).Search(keyword);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public SaciEntities.Indexer.QueryViewerRows SearchDocument(string indexName, string keyword)
        {
            return new Indexer.Implement.Index.IndexSearchDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName).Search(keyword);
        }

        /// <summary>
        /// Search with no sort field, no paging, sort type 0 and multiple values on, which makes
        /// each row a JSON list of IndexTerm pairs, the form its callers deserialize.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public SaciEntities.Indexer.QueryViewerRows SearchDocumentMultiReturn(string indexName, string keyword, string sortKeyword, bool SortReverse)
        {
            return new Indexer.Implement.Index.IndexSearchDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName).Search(keyword, sortKeyword, SortReverse, (string)null, (Paging)null, 0, true);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public SaciEntities.Indexer.QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse)
        {
            // Sorts on the path field, together with the caller's sort keyword and direction.
            string sortField = "path";
            return new Indexer.Implement.Index.IndexSearchDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName).Search(keyword, sortKeyword, SortReverse, sortField);
        }

        /// <summary>
        /// Paged search routed through DigitalStorage with multiple values off. Errors are logged
        /// and null is returned, so callers that read rows then fail inside their own try.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public SaciEntities.Indexer.QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword, bool SortReverse, Paging paging, Indexer.Implement.Index.SortFieldType sortFieldType)
        {
            SaciEntities.Indexer.QueryViewerRows viewerRows = null;
            try
            {
                IDigitalStorage dgStorage = new DigitalStorage();
                viewerRows = dgStorage.SearchDocumentMultipleValues(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType, false);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return viewerRows;
        }

        /// <summary>
        /// Core paged search: sortField is fixed to path, the sort type enum is passed as its
        /// integer, and multipleValuesReturn chooses between term-list rows and single values.
        /// Errors are logged and null is returned.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public SaciEntities.Indexer.QueryViewerRows SearchDocumentMultipleValues(string indexName, string keyword, string sortKeyword, bool SortReverse, Paging paging, Indexer.Implement.Index.SortFieldType sortFieldType, bool multipleValuesReturn)
        {
            SaciEntities.Indexer.QueryViewerRows viewerRows = null;
            try
            {
                string sortField = "path";
                viewerRows = new Indexer.Implement.Index.IndexSearchDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName).Search(keyword, sortKeyword, SortReverse, sortField, paging, (int)sortFieldType, multipleValuesReturn);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return viewerRows;
        }



        /// <summary>
        /// Sums the total field over three searches: rows of the first, which excludes
        /// tipocomprobante egreso and E, are added, and rows of the egreso and E searches are
        /// subtracted. Each row goes through Convert.ToDecimal under the current culture. Totals
        /// 100 and 50, then 30 under egreso and 20 under E, give 100. A failed search or conversion
        /// is logged and the partial sum reached so far is returned.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public decimal SearchTotalFieldGetSum(string indexName, string keyword, string sortKeyword, bool SortReverse, Paging paging, Indexer.Implement.Index.SortFieldType sortFieldType, bool multipleValuesReturn)
        {
            decimal totalVal = 0;
            SaciEntities.Indexer.QueryViewerRows viewerRows = null;
            SaciEntities.Indexer.QueryViewerRows viewerRowsE = null;
            SaciEntities.Indexer.QueryViewerRows viewerRowse = null;
            try
            {
                string sortField = "total";
                Indexer.Implement.Index.IndexSearchDAO isearch = new Indexer.Implement.Index.IndexSearchDAO((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName);
                // The first query appends two NOT clauses, and the next two fetch each spelling on
                // its own, so no row is both added and subtracted.
                viewerRows = isearch.Search(keyword + " \"tipocomprobante:NOT egreso\" \"tipocomprobante:NOT E\"", null, SortReverse, sortField, paging, (int)sortFieldType, false);

                viewerRowsE = isearch.Search(keyword + " \"tipocomprobante:egreso\"", null, SortReverse, sortField, paging, (int)sortFieldType, false);
                viewerRowse = isearch.Search(keyword + " \"tipocomprobante:E\"", null, SortReverse, sortField, paging, (int)sortFieldType, false);

                try
                {

                    foreach (var item in viewerRows.rows)
                    {
                        totalVal += System.Convert.ToDecimal(item);
                    }
                    foreach (var item in viewerRowsE.rows)
                    {
                        totalVal -= System.Convert.ToDecimal(item);
                    }

                    foreach (var item in viewerRowse.rows)
                    {
                        totalVal -= System.Convert.ToDecimal(item);
                    }

                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return totalVal;
        }

        /// <summary>
        /// Index summary without per-index document counts.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Indexer.Implement.Index.IndexInfo GetIndexInfos()
        {
            return GetIndexInfosNumber(false);
        }

        /// <summary>
        /// Lists index information through ManagementDAO over the root and the IndexManager.NAME
        /// index; getDocumentsNumber asks it for document counts as well.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Indexer.Implement.Index.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber)
        {
            string root = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            Implement.Management.ManagementDAO dao = new Implement.Management.ManagementDAO(luceneWriterLock, root, Indexer.Implement.Index.IndexManager.NAME);
            return dao.GetIndexInfos(getDocumentsNumber);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Indexer.Implement.Index.Index GetIndexInfo(string index)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexInfoDAO(indexPath).GetInfo(index);
        }

        /// <summary>
        /// Indexes one Base64-encoded file into the named index with the Certificados process held
        /// exclusive; the finally releases it whether indexing succeeds or throws. The third DAO
        /// argument is true.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public double IndexFile(string indexName, string fileName, string streamFileBase64)
        {
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexName, DSLCommon.semaphore.ProviderProcess.Certificados);
            try
            {
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                return new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, indexName).IndexFile(fileName, streamFileBase64, true);
            }
            finally
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexName, DSLCommon.semaphore.ProviderProcess.Certificados);
            }
        }
        #endregion

        #region Administrador
        /// <summary>
        /// Deletes a whole index folder. The path goes through CombineIndexPath first, so a name
        /// escaping the root throws before anything is deleted. EliminarCFDI is held during the
        /// work and released on both paths; errors are logged and rethrown.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool DeleteIndex(string indexName)
        {
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexName, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                string indexPath = CombineIndexPath((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), indexName);

                new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock).DeleteIndex(indexPath);
                SaciLog.Logger.Write(new LogEntry("Se eliminó el index " + indexName, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexName, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                return true;
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexName, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a storage through StorageDAO. The path is checked by CombineIndexPath before the
        /// exclusivity is taken, so an invalid name throws without touching the lock; once taken,
        /// the finally releases it.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool DeleteStorage(string name, string session)
        {
            var path = CombineIndexPath((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), name);
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(name, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
            try
            {
                var dao = new StorageDAO();
                return dao.Delete(name, session, path, ref this.luceneWriterLock);
            }
            finally
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(name, DSLCommon.semaphore.ProviderProcess.EliminarCFDI);
            }
        }

        /// <summary>
        /// Joins the index root and a name and rejects any result that does not resolve inside the
        /// root. With root C:\idx, name abc resolves to C:\idx\abc and passes, while ..\other
        /// resolves to C:\other and throws ArgumentException. An empty name resolves to the root
        /// itself, which the trailing-separator test also rejects.
        /// </summary>
        private static string CombineIndexPath(string basePath, string name)
        {
            // Path.Combine returns name unchanged when it is rooted, so an absolute name such as
            // D:\x ignores the root and is then rejected.
            string combined = Path.Combine(basePath, name);
            // An empty root falls back to ".", the current directory, because Path.GetFullPath
            // rejects an empty string.
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The appended separator keeps a sibling such as C:\idx2 from passing as a child
                // of C:\idx.
                baseFull += Path.DirectorySeparatorChar;
            }
            // When both inputs are empty, combined is empty too and "." is resolved instead.
            string full = Path.GetFullPath(string.IsNullOrEmpty(combined) ? "." : combined);
            // The prefix test ignores case, as Windows paths do: C:\IDX\a and C:\idx\a are the
            // same folder.
            if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Nombre de índice no válido: " + name);
            }
            // The combined path is returned, not the resolved absolute form, so a relative root
            // stays relative.
            return combined;
        }

        /// <summary>
        /// Servicio para desbloquear escritura de el servicio de escritura y de búsqueda. 
        /// Solo usullizar cuando el ISM esta "sucio" y requiere ser ejecutado.
        /// </summary>
        /// <param name="indexName"></param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void UnLocked(string indexName)
        {
            // The name is checked by CombineIndexPath; the DAO is built from the raw root and
            // name, and UnLocked receives the checked path.
            var indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            var path = CombineIndexPath(indexPath, indexName);

            new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, indexName).UnLocked(path);
        }

        /// <summary>
        /// Servicio para bloquear escritura de el servicio de escritura y de búsqueda. 
        /// Solo usullizar cuando el ISM esta "sucio" y requiere ser ejecutado.
        /// </summary>
        /// <param name="indexName"></param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void Locked(string indexName)
        {
            // Same check as UnLocked: CombineIndexPath rejects a name outside the root before
            // Locked runs.
            var indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            var path = CombineIndexPath(indexPath, indexName);

            new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, indexName).Locked(path);
        }

        /// <summary>
        /// Unlocks the session's own index; its path is built with Path.Combine from the session's
        /// index guid rather than through CombineIndexPath. Failures are printed to the console and
        /// passed to HandleError.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void UnLockedBySession(string guidSession)
        {
            try
            {
                #region Validacion

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                var indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                var path = Path.Combine(indexPath, obSession.ControlTagSaci.GuidDSL);

                new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, obSession.ControlTagSaci.GuidDSL).UnLocked(path);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al desbloquear el índice");
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Locking counterpart of UnLockedBySession, on the session's own index.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void LockedBySession(string guidSession)
        {
            try
            {
                #region Validacion

                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion


                var indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                var path = Path.Combine(indexPath, obSession.ControlTagSaci.GuidDSL);

                new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, obSession.ControlTagSaci.GuidDSL).Locked(path);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al bloquear el índice");
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region Indexacion
        /// <summary>
        /// Delegates the paged viewer search to PageViewerServices; no session or index guid is
        /// involved.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Indexer.Implement.Index.Viewer.PageViewer SearchByPageViwer(Indexer.Implement.Index.Viewer.TermViewer[] terms, Indexer.Implement.Index.Viewer.QueryTerm[] QueryTerms, Indexer.Implement.Index.Viewer.Range[] range, Indexer.Implement.Index.Viewer.PageInfo pageInfo, Indexer.Implement.Index.Viewer.SortOrder sort)
        {
            return new Indexer.Implement.Index.Viewer.PageViewerServices().SearchByPageViwer(terms, QueryTerms, range, pageInfo, sort);
        }
        #endregion

        #region Metadata
        /// <summary>
        /// Reads the metadata of an index by its guid from the root, without loading a session.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Indexer.Implement.Index.IndexMetadata GetMetadataIndex(string guid)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexMetadataDAO(luceneWriterLock, indexPath).GetMetadataIndex(guid);
        }

        /// <summary>
        /// Same read as GetMetadataIndex over the same root.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Indexer.Implement.Index.IndexMetadata GetMetadataIndexSession(string guidSession, string guid)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexMetadataDAO(luceneWriterLock, indexPath).GetMetadataIndex(guid);
        }

        /// <summary>
        /// Writes index metadata with the Metadata process held exclusive on the index guid.
        /// ReindexDAO's back-file status message is logged before and after the write. Errors
        /// release the exclusivity and are logged and rethrown.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetMetadataIndex(Indexer.Implement.Index.IndexMetadata indexMetadata)
        {
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexMetadata.guid, DSLCommon.semaphore.ProviderProcess.Metadata);
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexMetadataDAO index = new Indexer.Implement.Index.IndexMetadataDAO(luceneWriterLock, indexPath);

                ReindexDAO rDAO = new ReindexDAO();
                // GetIsmBackFileStatusMessage builds a log line about the index's back file,
                // tagged with the calling method's name.
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexMetadata.guid, "SetMetadataIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                index.SetMetadataIndex(indexMetadata);
                SaciLog.Logger.Write(new LogEntry("Se incluyó metadata para el index " + indexMetadata.guid, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexMetadata.guid, "SetMetadataIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexMetadata.guid, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexMetadata.guid, DSLCommon.semaphore.ProviderProcess.Metadata);
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// Session-checked variant of SetMetadataIndex: SessionLoad runs before the exclusivity is
        /// taken, and failures go to HandleError instead of being rethrown.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetMetadataIndexSession(string guidSession, Indexer.Implement.Index.IndexMetadata indexMetadata)
        {
            try
            {
                #region Validacion

                SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexMetadata.guid, DSLCommon.semaphore.ProviderProcess.Metadata);
                #endregion


                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexMetadataDAO index = new Indexer.Implement.Index.IndexMetadataDAO(luceneWriterLock, indexPath);

                ReindexDAO rDAO = new ReindexDAO();
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexMetadata.guid, "SetMetadataIndexSession"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                index.SetMetadataIndex(indexMetadata);
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexMetadata.guid, "SetMetadataIndexSession"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexMetadata.guid, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexMetadata.guid, DSLCommon.semaphore.ProviderProcess.Metadata);
                Console.WriteLine("Ocurrió un error al asignar metadata del índice");
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion

       

        #region Security
        /// <summary>
        /// Reads the security members of an index without loading a session.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<Indexer.Implement.Index.IndexSecurityMember> GetSecurityIndex(string index)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexSecurityDAO(luceneWriterLock, indexPath).GetSecurityIndex(index);
        }

        /// <summary>
        /// Checks the session through SessionLoaded, which returns the plain Session rather than an
        /// ObSession, then reads the same data as GetSecurityIndex.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<Indexer.Implement.Index.IndexSecurityMember> GetSecurityIndexSession(string guidSession, string index)
        {
            SessionLoaded(guidSession, MethodInfo.GetCurrentMethod());

            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexSecurityDAO(luceneWriterLock, indexPath).GetSecurityIndex(index);
        }

        /// <summary>
        /// Writes a security member for an index under Metadata exclusivity, logging back-file
        /// status before and after. The owner logged afterwards is the text of the member's first
        /// RFC tag, or empty when it has none. Errors release the exclusivity and are logged and
        /// rethrown.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetSecurityIndex(Indexer.Implement.Index.IndexSecurityMember indexSecurity)
        {
            string tagRFC = "";
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexSecurityDAO index = new Indexer.Implement.Index.IndexSecurityDAO(luceneWriterLock, indexPath);

                ReindexDAO rDAO = new ReindexDAO();
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexSecurity.index, "SetSecurityIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                index.SetSecurityIndex(indexSecurity);
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexSecurity.index, "SetSecurityIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                // ?? Enumerable.Empty lets a member without tags log an empty owner instead of
                // throwing.
                foreach (var item in indexSecurity.member.MemberTags ?? Enumerable.Empty<Indexer.Implement.Index.MemberTag>())
                {
                    if (item.type == Indexer.Implement.Index.MemberTagType.RFC)
                    {
                        tagRFC = item.text;
                        break;
                    }
                }
                SaciLog.Logger.Write(new LogEntry("Se asignó el owner \"" + tagRFC + "\" al index " + indexSecurity.index, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// Session-checked variant of SetSecurityIndex. The Metadata exclusivity is taken with the
        /// session guid as operation id, before the session is checked, and released through
        /// setAsyncProcess with that id. Failures go to HandleError.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetSecurityIndexMetadata(string guidSession, Indexer.Implement.Index.IndexSecurityMember indexSecurity)
        {
            string tagRFC = "";
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata, guidSession);
                #region Validacion

                SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion


                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexSecurityDAO index = new Indexer.Implement.Index.IndexSecurityDAO(luceneWriterLock, indexPath);

                ReindexDAO rDAO = new ReindexDAO();
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexSecurity.index, "SetSecurityIndexMetadata"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                index.SetSecurityIndex(indexSecurity);
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexSecurity.index, "SetSecurityIndexMetadata"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                foreach (var item in indexSecurity.member.MemberTags ?? Enumerable.Empty<Indexer.Implement.Index.MemberTag>())
                {
                    if (item.type == Indexer.Implement.Index.MemberTagType.RFC)
                    {
                        tagRFC = item.text;
                        break;
                    }
                }
                SaciLog.Logger.Write(new LogEntry("Se asignó el owner \"" + tagRFC + "\" al index " + indexSecurity.index + " (SetSecurityIndexMetadata)", "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                DSLCommon.semaphore.ProviderLock.setAsyncProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata, guidSession);
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setAsyncProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata, guidSession);
                Console.WriteLine("Ocurrió un error al asignar información del índice");
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Removes a security member from an index under Metadata exclusivity, logging back-file
        /// status around the removal and the removed member's guid afterwards; errors are rethrown.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DelSecurityIndex(Indexer.Implement.Index.IndexSecurityMember indexSecurity)
        {
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexSecurityDAO index = new Indexer.Implement.Index.IndexSecurityDAO(luceneWriterLock, indexPath);

                ReindexDAO rDAO = new ReindexDAO();
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexSecurity.index, "DelSecurityIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                index.DeleteSecurityIndex(indexSecurity);
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexSecurity.index, "DelSecurityIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new LogEntry("Se eliminó el owner \"" + indexSecurity.member.guid + "\" del index " + indexSecurity.index, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// Session-checked variant of DelSecurityIndex without the back-file status lines; the
        /// exclusivity is taken before the session is checked, and errors go to HandleError.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DelSecurityIndexMetadata(string guidSession, Indexer.Implement.Index.IndexSecurityMember indexSecurity)
        {
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
                #region Validacion

                SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion


                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexSecurityDAO index = new Indexer.Implement.Index.IndexSecurityDAO(luceneWriterLock, indexPath);

                index.DeleteSecurityIndex(indexSecurity);
                SaciLog.Logger.Write(new LogEntry("Se eliminó el owner \"" + indexSecurity.member.guid + "\" del index " + indexSecurity.index + " (DelSecurityIndexMetadata)", "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
            catch (Exception ex)
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexSecurity.index, DSLCommon.semaphore.ProviderProcess.Metadata);
                Console.WriteLine("Ocurrió un error al eliminar la metadata del índice");
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region Tag
        /// <summary>
        /// Reads the tags of an index without loading a session.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<Indexer.Implement.Index.IndexTag> GetTagsIndex(string index)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexTagDAO(luceneWriterLock, indexPath).GetTagsIndex(index);
        }

        /// <summary>
        /// Adds a tag to an index under Metadata exclusivity on the tag's index, with back-file
        /// status logged around the write.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void SetTagIndex(Indexer.Implement.Index.IndexTag indexTag)
        {
            // The exclusivity is taken outside the try, so if taking it throws, the finally is
            // never entered.
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexTag.index, DSLCommon.semaphore.ProviderProcess.Metadata);
            try
            {
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexTagDAO tag = new Indexer.Implement.Index.IndexTagDAO(luceneWriterLock, indexPath);

                ReindexDAO rDAO = new ReindexDAO();
                string indexName = indexTag.index;
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexName, "SetTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                tag.SetTagIndex(indexTag);
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexName, "SetTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            finally
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexTag.index, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
        }

        /// <summary>
        /// Tag-removal counterpart of SetTagIndex, with the same exclusivity, finally release and
        /// logging.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DelTagIndex(Indexer.Implement.Index.IndexTag indexTag)
        {
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexTag.index, DSLCommon.semaphore.ProviderProcess.Metadata);
            try
            {
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                Indexer.Implement.Index.IndexTagDAO tag = new Indexer.Implement.Index.IndexTagDAO(luceneWriterLock, indexPath);

                ReindexDAO rDAO = new ReindexDAO();
                string indexName = indexTag.index;
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexName, "DelTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                tag.DelTagIndex(indexTag);
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, indexName, "DelTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            finally
            {
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexTag.index, DSLCommon.semaphore.ProviderProcess.Metadata);
            }
        }
        #endregion

        #region ConfigureIndex

        /// <summary>
        /// Creates an index under the root, passing true as IndexDAO.Create's second argument. The
        /// back-file status and a creation line are logged only after Create returns; errors are
        /// logged and rethrown.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void Create(string guid)
        {
            try
            { 
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                new Indexer.Implement.Index.IndexDAO(luceneWriterLock, indexPath).Create(guid, true);

                ReindexDAO rDAO = new ReindexDAO();
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, guid, "Create"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new LogEntry("Se creo el index " + guid, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// Session-checked index creation. A non-blank optionalDestinyDirectory replaces the
        /// configured root for both creation and the status log; null or whitespace keeps the root.
        /// Failures are printed and passed to HandleError.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory)
        {
            try
            {
                #region Validacion

                SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                if(optionalDestinyDirectory != null && optionalDestinyDirectory.Trim().Length > 0){
                    indexPath = optionalDestinyDirectory;
                }

                new Indexer.Implement.Index.IndexDAO(luceneWriterLock, indexPath).Create(guid, true);

                ReindexDAO rDAO = new ReindexDAO();
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, guid, "CreateIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new LogEntry("Se creo el index " + guid + " (CreateIndex)", "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al crear el indice {0}", guid);
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Rebuilds one index synchronously; Reindex and IndexUpdateVersion run it on a task.
        /// Reindexado is taken exclusive whatever the dictionary says, but the rebuild runs only
        /// when canProcessDictionaryRegIndex returns DC_CAN_REINDEX_OK. On failure the dictionary
        /// entry is removed and the error logged, and the exclusivity is released at the end.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        private void ReindexInTask(string index)
        {
            // The dictionary is queried before the exclusivity is taken.
            int result = DSLCommon.Reindexer.IndexDiccionary.canProcessDictionaryRegIndex(index);
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(index, DSLCommon.semaphore.ProviderProcess.Reindexado);
            if (result == DC_CAN_REINDEX_OK)
            {
                // A reindex's status entry is keyed by the index name alone, unlike association
                // entries keyed by index and process guid.
                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(index, "1|1|0|Indexando|INDEXACION|");
                try
                {
                    ReindexDAO rDAO = new ReindexDAO();
                    string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                    // Se bloquea si hay una exlusividad en el Indice
                    DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(index, CAN_PROCESS_REINDEX);
                    SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, index, "Reindex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                    // ReindexDAO.Do gets the index name, the root and this instance's writer lock.
                    rDAO.Do(index, indexPath,luceneWriterLock);
                    DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(index, "0|0|0|||");



                    string ismBackPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                    // The management record is updated in the IndexManager.NAME index after the
                    // status has been reset to "0|0|0|||".
                    Implement.Management.ManagementDAO dao = new Implement.Management.ManagementDAO(luceneWriterLock, ismBackPath, Indexer.Implement.Index.IndexManager.NAME);
                    dao.UpdateIndexManagement(index);

                    SaciLog.Logger.Write(new LogEntry("Se intentó reindexar " + index, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                }
                catch (Exception ex)
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(index, DSLCommon.semaphore.ProviderProcess.Reindexado);
                    DSLCommon.Reindexer.IndexDiccionary.globalDictionaryRegIndex.Remove(index);
                    DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }
            DSLCommon.semaphore.ProviderLock.setExclusiveProcess(index, DSLCommon.semaphore.ProviderProcess.Reindexado);
        }

        /// <summary>
        /// Starts ReindexInTask on a task and returns true at once, meaning only that the task
        /// started. ReindexInTask handles its own exceptions, so a failed rebuild never reaches
        /// this method.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool Reindex(string index)
        {
            try
            {
                Task t = new Task(() =>
                {
                    ReindexInTask(index);
                });
                t.Start();
                return true;
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        private int GetIndexVersion(string index)
        {
            string rootIndex = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            try
            {
                int lVersionInt = Int32.Parse(new Indexer.Implement.Index.IndexMetadataDAO(this.luceneWriterLock, rootIndex).GetMetadataIndex(index).version.Replace(".", ""));
                return lVersionInt;
            }
            catch (Exception)
            {
                return 0;
            }

        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool NeedsIndexUpdateVersion(string index)
        {
            if (index != null && index != "")
            {
                int lVersionInt = 0;

                lVersionInt = GetIndexVersion(index);
                if (lVersionInt != 0 && lVersionInt < INDEXVERSION_UPDATED_1030)
                {
                    return true;
                }
            }
            return false;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void IndexUpdateVersion(string index)
        {
            if (index != null && index != "")
                {
                int lVersionInt = 0;

                ReindexDAO lReindexsDAO = null;
                Indexer.Implement.Index.IndexMetadataDAO lMetadataDAO = null;

                Indexer.Implement.Index.IndexMetadata lMetadata = null;

                var rootIndex = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                // The version is read on the calling thread, and the task body uses that captured
                // value.
                lVersionInt = GetIndexVersion(index);

                try
                {
                    Task t = new Task(() =>
                    {
                        // The same dictionary check is repeated inside ReindexInTask.
                        if (lVersionInt != 0 && lVersionInt < INDEXVERSION_UPDATED_1030 && DSLCommon.Reindexer.IndexDiccionary.canProcessDictionaryRegIndex(index) == DC_CAN_REINDEX_OK) {
                            ReindexInTask(index);
                            lVersionInt = INDEXVERSION_UPDATED_1030;

                            lMetadataDAO = new Indexer.Implement.Index.IndexMetadataDAO(this.luceneWriterLock, rootIndex);

                            lMetadata = lMetadataDAO.GetMetadataIndex(index);
                            // After this write, NeedsIndexUpdateVersion reads 1030 and returns
                            // false for the index.
                            lMetadata.version = INDEXVERSION_UPDATED_STR_1030;
                            lMetadataDAO.SetMetadataIndex(lMetadata);

                            lReindexsDAO = new ReindexDAO(this.luceneWriterLock, rootIndex); 
                        }

                    });
                    t.Start();
                }
                catch (Exception ex)
                {
                    DSLCommon.DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                    throw ex;
                }
            }
        }


        /// <summary>
        /// Returns an index's entry from the global status string, whose entries are separated by
        /// ';'. Matching is by substring, so the first entry that contains the index text wins. An
        /// entry containing "|0|0|0|" and a missing entry both give "". On error a synthesized
        /// entry "index|0|0|0|Actualización del Indice|ACTUALIZACION|message;" is returned.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string GetProcessStatus(string index)
        {
            var lReturnValues = "";
            if (index != null && index != "") {
                try
                {
                    lReturnValues = Array.Find(DSLCommon.Reindexer.IndexDiccionary.getStatusDictionaryRegIndex().Split(';'), s => s.Contains(index));
                    if (lReturnValues == null || lReturnValues.Contains("|0|0|0|"))
                    {
                        lReturnValues = "";
                    }

                }
                catch (Exception ex)
                {
                    return index+"|0|0|0|Actualización del Indice|ACTUALIZACION|" + ex.Message + ";";
                }
            }
            return lReturnValues;
        }

        /// <summary>
        /// Delegates to ReindexDAO.getReindexStatus for the reindex status text.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string getReindexStatus()
        {
            ReindexDAO rDAO = new ReindexDAO();
            return rDAO.getReindexStatus();
        }
        
        /// <summary>
        /// True when the index folder exists under the root and its info reports field names. A
        /// missing folder, null fieldNames or any error gives false; errors are also printed and
        /// passed to HandleError.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool IndexExists(string index)
        {
            try
            {
                var path = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                if (!System.IO.Directory.Exists((System.IO.Path.Combine(path, index))))
                {
                    return false;
                }
                else
                {
                    var i = new IndexInfoDAO(path).GetInfo(index);

                    if (i.fieldNames == null)
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al obtener información del índice");
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                return false;
            }

            return true;
        }
        #endregion

        #region ConsultasWeb
        /// <summary>
        /// Paged search over the session's index whose rows ViewerProvider turns into results for
        /// viewType, returned as JSON with the total hit count. RangeTo is the number of rows
        /// returned, not an end position: from 20 with 10 rows gives 20 and 10. JSON is produced
        /// even after a failure, from the empty list.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            DSLCommon.PVResultHeader pvResultsHeader = new DSLCommon.PVResultHeader();
            List<DSLCommon.PVResult> result = new List<DSLCommon.PVResult>();
            try
            {
                SaciEntities.Sessions.Etc.ObSession currentSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                IDigitalStorage dgStorage = new DigitalStorage();
                // Paging(from, to) is passed as given; unlike GetDocFieldsInPeriod, no 1 is added
                // to the end.
                SaciEntities.Indexer.QueryViewerRows publicationsRows = dgStorage.SearchDocumentMultipleValues(currentSession.ControlTagSaci.GuidDSL, keyword, sortkeyword, sortAsc, new Paging(from, to), sortFieldType, true);

                pvResultsHeader.TotalRows = publicationsRows.totalHits;
                pvResultsHeader.RangeFrom = from;
                pvResultsHeader.RangeTo = publicationsRows.rows.Count();
                // ExportDocumentDSL casts the results of this same call to a viewType-specific
                // class.
                result = (new ViewerProvider(viewType).GetHeaderFromDocuments(publicationsRows.rows));
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            pvResultsHeader.PVResultsJSON = result.ToJson();
            return pvResultsHeader;
        }


        /// <summary>
        /// Returns SearchTotalFieldGetSum over the session's index for the keyword through
        /// DigitalStorage; a failure gives 0 once HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            decimal sum = 0;
            try
            {
                SaciEntities.Sessions.Etc.ObSession currentSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                IDigitalStorage dgStorage = new DigitalStorage();
                sum = dgStorage.SearchTotalFieldGetSum(currentSession.ControlTagSaci.GuidDSL, keyword, sortkeyword, sortAsc, new Paging(from, to), sortFieldType, true);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return sum;
        }

        /// <summary>
        /// Boolean form of canProcessIndexException: true when it returns, false when it throws and
        /// HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool canProcessIndex(string aIndex, int aTypeProcess) {
            bool result = false;
            try
            {
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(aIndex, aTypeProcess);
                result = true;
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }
        #endregion

        #region Documentos
        /// <summary>
        /// Delegates to SearchDocumentDSL through DigitalStorage.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            IDigitalStorage dgStorage = new DigitalStorage();
            return dgStorage.SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }

        /// <summary>
        /// Exports a page of search results. Document sends the page's guids to the delivery
        /// service's ExportDocuments; PDF builds a data table from the results and writes it as an
        /// .xlsx workbook in the temp folder, which SetFileExplorer hands to the delivery service;
        /// HTML does nothing. The result is whatever the delivery call returned, or "" for HTML and
        /// failures.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType, DSLCommon.DocumentType documentType)
        {
            string result = "";
            DSLCommon.PVResultHeader pvResults = new DSLCommon.PVResultHeader();
            List<DSLCommon.PVResult> listResult = new List<DSLCommon.PVResult>();

            try
            {
                SaciEntities.Sessions.Etc.ObSession currentSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                TorvoTo.DeliveryServices.DeliveryClient deliveryClient = new TorvoTo.DeliveryServices.DeliveryClient();
                IDigitalStorage dgStorage = new DigitalStorage();
                SaciEntities.Indexer.QueryViewerRows publicationsRows = dgStorage.SearchDocumentMultipleValues(currentSession.ControlTagSaci.GuidDSL, keyword, sortkeyword, sortAsc, new Paging(from, to), sortFieldType, true);

                pvResults.TotalRows = publicationsRows.totalHits;
                pvResults.RangeFrom = from;
                pvResults.RangeTo = publicationsRows.rows.Count();
                listResult = (new ViewerProvider(viewType).GetHeaderFromDocuments(publicationsRows.rows));

                string archivoDestino = string.Empty;
                string pathTmpTrabajo = System.IO.Path.GetTempPath();
                switch (documentType)
                {
                    case DSLCommon.DocumentType.Document:
                        List<string> lListGuids = new List<string>();
                        foreach (DSLCommon.PVResult guid in listResult)
                        {
                            lListGuids.Add(guid.GuidDocument);
                        }
                        // ExportDocuments receives the session guid and the guids of this page
                        // only.
                        result = deliveryClient.ExportDocuments(guidSession, lListGuids.ToArray());
                        break;
                    case DSLCommon.DocumentType.PDF:
                        DSLCommon.Utilities.DataTableConvert tmp = new DSLCommon.Utilities.DataTableConvert();
                        System.Data.DataTable Datos = null;
                        // Each view type has its own result subclass and every result is cast to
                        // it, so a result of another class throws into the catch. Types not listed
                        // fall back to PVAlmacenados.
                        if (viewType == ViewType.Others)
                        {
                            List<DSLCommon.PVOthers> pv = new List<DSLCommon.PVOthers>();
                            foreach (DSLCommon.PVResult item in listResult)
                            {
                                pv.Add((DSLCommon.PVOthers)item);
                            }
                            Datos = tmp.ConvertToDataTable(pv);
                        }
                        else if (viewType == ViewType.ReciboNomina)
                        {
                            List<DSLCommon.PVReciboNomina> pvReciboN = new List<DSLCommon.PVReciboNomina>();
                            foreach (DSLCommon.PVResult item in listResult)
                            {
                                pvReciboN.Add((DSLCommon.PVReciboNomina)item);
                            }
                            Datos = tmp.ConvertToDataTable(pvReciboN);
                        }
                        else if (viewType == ViewType.Retenciones || viewType == ViewType.Retenciones2)
                        {
                            List<DSLCommon.PVRetenciones> pvReten = new List<DSLCommon.PVRetenciones>();
                            foreach (DSLCommon.PVResult item in listResult)
                            {
                                pvReten.Add((DSLCommon.PVRetenciones)item);
                            }
                            Datos = tmp.ConvertToDataTable(pvReten);
                        }
                        else if (viewType == ViewType.DoctosConta)
                        {
                            List<DSLCommon.PVDoctosContaBan> pvContaBan = new List<DSLCommon.PVDoctosContaBan>();
                            foreach (DSLCommon.PVResult item in listResult)
                            {
                                pvContaBan.Add((DSLCommon.PVDoctosContaBan)item);
                            }
                            Datos = tmp.ConvertToDataTable(pvContaBan);
                        }
                        else if (viewType == ViewType.Pagos10 || viewType == ViewType.Pagos11)
                        {
                            List<DSLCommon.PVPayments> pvReten = new List<DSLCommon.PVPayments>();
                            foreach (DSLCommon.PVResult item in listResult)
                            {
                                pvReten.Add((DSLCommon.PVPayments)item);
                            }
                            Datos = tmp.ConvertToDataTable(pvReten);
                        }
                        else
                        {
                            List<DSLCommon.PVAlmacenados> pvAlmacenados = new List<DSLCommon.PVAlmacenados>();
                            foreach (DSLCommon.PVResult item in listResult)
                            {
                                pvAlmacenados.Add((DSLCommon.PVAlmacenados)item);
                            }
                            Datos = tmp.ConvertToDataTable(pvAlmacenados);
                        }

                        // A new guid names the file so concurrent exports do not overwrite each
                        // other in the shared temp folder.
                        archivoDestino = System.IO.Path.Combine(pathTmpTrabajo, System.Guid.NewGuid().ToString() + ".xlsx");
                        new UtilsExtensions.OpenXMLUtil.Export().ExportDataTableToXLSX(Datos, archivoDestino);
                        // SetFileExplorer gets the session guid, an empty second argument and the
                        // workbook path; the temp file is not deleted here.
                        result = deliveryClient.SetFileExplorer(guidSession, "", archivoDestino);
                        break;
                    case DSLCommon.DocumentType.HTML:
                        break;
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }
        #endregion
        #region Restore-Backup

        #region Backup
        /// <summary>
        /// Starts a backup of the session's index and returns its process guid at once.
        /// RespaldarBackup is marked exclusive with that guid before the asynchronous BackupIndex
        /// delegate starts; this method does not release it. GetBackupRestoreStatus takes the same
        /// guid.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath)
        {
            Guid processGuid = Guid.NewGuid();
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                //Bloqueamos el proceso del Backup
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.RespaldarBackup, processGuid.ToString());
                #endregion

                CallAsyncDSLServices.AsyncBackupIndex AsyncBackupPackage = new CallAsyncDSLServices.AsyncBackupIndex(_callAsync.BackupIndex);
                // Delegate BeginInvoke queues the call on the thread pool; it works on .NET
                // Framework and throws PlatformNotSupportedException on .NET Core and later.
                AsyncBackupPackage.BeginInvoke(processGuid.ToString(), obSession.ControlTagSaci.GuidDSL, backUpPath, addBakFile, configFilePath, obSession.CompanyPath, null, null);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return processGuid.ToString();
        }

        /// <summary>
        /// Starts extracting a zip from pathSource into restorePath asynchronously and returns its
        /// process guid; no exclusivity is taken, and the session is loaded only for authorization.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string ExtractZip(string guidSession, string pathSource, string restorePath)
        {
            Guid processGuid = Guid.NewGuid();
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                CallAsyncDSLServices.AsyncExtractZip AsyncExtractZip = new CallAsyncDSLServices.AsyncExtractZip(_callAsync.ExtractZip);
                AsyncExtractZip.BeginInvoke(processGuid.ToString(), pathSource, restorePath, null, null);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return processGuid.ToString();
        }


        #endregion

        #region Restore
        /// <summary>
        /// Starts restoring the session's index from sourceIndexPath and returns the process guid.
        /// RestaurarBackup is taken exclusive with that guid before the empty index guid check,
        /// which raises ExceptionDSL 12206; the restore delegate then runs asynchronously.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string RestoreIndex(string guidSession, string sourceIndexPath)
        {
            Guid processGuid = Guid.NewGuid();
            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                //Bloqueamos el proceso de la restauración
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.RestaurarBackup, processGuid.ToString());

                if (String.IsNullOrEmpty(obSession.ControlTagSaci.GuidDSL))
                {
                    throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12206").SaciMessage + "El guidDsl de la sesión no puede estar vacío", "12206", new Exception("12206"));
                }
                #endregion

                CallAsyncDSLServices.AsyncRestoreIndex AsyncRestorePackage = new CallAsyncDSLServices.AsyncRestoreIndex(_callAsync.RestoreIndex);
                AsyncRestorePackage.BeginInvoke(processGuid.ToString(), obSession.ControlTagSaci.GuidDSL, sourceIndexPath, null, null);

                SaciLog.Logger.Write(new LogEntry("Se inicio la restauración del indice de la ruta " + sourceIndexPath, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return processGuid.ToString();
        }
        #endregion
        #region GetBackupAndRestoreStatus
        /// <summary>
        /// Reports a backup or restore process from two files named after its guid in the process's
        /// current directory. While "&lt;guid&gt;.tmp" exists the status is InProcess at 50,
        /// otherwise Finished at 100. If "&lt;guid&gt;.log" exists, its first line is read and the
        /// file deleted, and a non-empty line raises ExceptionDSL 12206 with that text.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.ProcessStatus GetBackupRestoreStatus(string guidSession, string guidProcess, double progress)
        {
            string temporalFile = guidProcess.ToString() + ".tmp";
            string logFile = guidProcess.ToString() + ".log";

            string error = "";
            DSLCommon.ProcessStatus result = DSLCommon.ProcessStatus.NotStarted;
            progress = 0;

            try
            {
                SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                Guid parsedProcess;
                // The guid must parse before any file is probed, so only names of the form
                // guid.tmp and guid.log are checked.
                if (!Guid.TryParse(guidProcess, out parsedProcess))
                {
                    throw new ArgumentException("guidProcess");
                }

                if (System.IO.File.Exists(temporalFile))
                {
                    result = DSLCommon.ProcessStatus.InProcess;
                    progress = 50;
                }
                else
                {
                    result = DSLCommon.ProcessStatus.Finished;
                    progress = 100;
                }

                if (System.IO.File.Exists(logFile))
                {
                    using (System.IO.StreamReader file = System.IO.File.OpenText(logFile))
                    {
                        error = file.ReadLine();
                        file.Close();
                        // The log is deleted once read, so a given error is reported by one call
                        // only.
                        System.IO.File.Delete(logFile);
                    }
                    if (!String.IsNullOrEmpty(error))
                    {
                        throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12206").SaciMessage + error, "12206", new Exception("12206"));
                    }
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }
        #endregion
        #endregion

        #region Merge
        /// <summary>
        /// Queues a merge request with source, destination and metadata flag under the keys
        /// IndexMerger_worker reads, and returns the Send result that IndexMerger_out takes.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata)
        {
            string result = string.Empty;
            try
            {
                #region Validacion
                SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                // The queue is named after this method, IndexMerger.
                Queue queue = new SaciBus.Implement.Msmq.Queue(MethodInfo.GetCurrentMethod().Name);

                Dictionary<string, object> paramaters = new Dictionary<string, object>();
                paramaters.Add("indexSource", indexSource);
                paramaters.Add("indexDestination", indexDestination);
                paramaters.Add("includeMetadata", includeMetadata);

                result = queue.Send(paramaters).ToString(); 
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return result;
        }

        /// <summary>
        /// Reads the three queued parameters and writes the back-file status of source and
        /// destination to the log, each pair twice. It returns true after the logging and false on
        /// any exception, including a missing key or a parameter of another type.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool IndexMerger_worker(Dictionary<string, object> paramaters)
        {
            bool result = false;
            try
            {
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                string sourceIndexPath = (string)paramaters["indexSource"];
                string destinationIndexPath = (string)paramaters["indexDestination"];
                // The cast throws InvalidCastException unless the flag arrives as a boxed bool.
                bool includeMetadata = (bool)paramaters["includeMetadata"];

                ReindexDAO rDAO = new ReindexDAO();
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, sourceIndexPath, "IndexMerger_worker"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, destinationIndexPath, "IndexMerger_worker"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, sourceIndexPath, "IndexMerger_worker"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new LogEntry(rDAO.GetIsmBackFileStatusMessage(indexPath, destinationIndexPath, "IndexMerger_worker"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Fetches a merge result body from a queue named IndexMerger_out.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string IndexMerger_out(string guid)
        {
            var queue = new SaciBus.Implement.Msmq.Queue(MethodInfo.GetCurrentMethod().Name);
            return queue.GetResultMessage(guid).body;
        }



        #endregion

        #region ValidacionSesiones
        /// <summary>
        /// Método para el control de cargar una sesión
        /// </summary>
        /// <param name="guidSession">Guid de la Sesión</param>
        /// <param name="currentMethod">Método a cotejar</param>
        /// <returns>Contexto de sesión actual</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public SaciEntities.Sessions.Etc.ObSession SessionLoad(string guidSession, System.Reflection.MethodBase currentMethod)
        {
            // The session value is fetched under the "ObSession" key and converted by
            // SessionHandler. The Feature attribute of currentMethod, which callers pass as
            // MethodInfo.GetCurrentMethod(), yields the GUID that Authorize checks for this
            // session. Any failure, including a method without the attribute, becomes ExceptionDSL
            // 12401 with the original message appended.
            SaciEntities.Sessions.Etc.ObSession result = new SaciEntities.Sessions.Etc.ObSession();
            try
            {
                result = new DSLCommon.Utilities.SessionHandler().GetSession(
                            _sessionService.GetValueObSession(new SaciEntities.Sessions.Session() { guid = guidSession }, "ObSession")
                        );
                var guidMethod = GuidFeatureAttribute.Get(currentMethod.GetCustomAttributes(typeof(FeatureAttribute), true));

                // new Guid throws FormatException if the attribute text is not a valid GUID, which
                // the catch also turns into 12401.
                new TorvoTo.SecurityService.SecurityServicesClient().Authorize(guidSession, new Guid(guidMethod));
            }
            catch (Exception ex)
            {
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + ex.Message, "12401", new Exception("12401 : " + ex.Message));
            }
            return result;
        }

        /// <summary>
        /// Método para el control de cargar una sesión
        /// </summary>
        /// <param name="guidSession">Guid de la Sesión</param>
        /// <param name="currentMethod">Método a cotejar</param>
        /// <returns>Sesión actual</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        private SaciEntities.Sessions.Session SessionLoaded(string guidSession, System.Reflection.MethodBase currentMethod)
        {
            // Same authorization as SessionLoad, but the plain Session from GetSession is returned
            // instead of the ObSession value.
            SaciEntities.Sessions.Session result = null;
            try
            {
                result = _sessionService.GetSession(new SaciEntities.Sessions.Session() { guid = guidSession });

                var guidMethod = GuidFeatureAttribute.Get(currentMethod.GetCustomAttributes(typeof(FeatureAttribute), true));

                new TorvoTo.SecurityService.SecurityServicesClient().Authorize(guidSession, new Guid(guidMethod));
            }
            catch (Exception ex)
            {
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + ex.Message, "12401", new Exception("12401 : " + ex.Message));
            }
            return result;
        }

        /// <summary>
        /// Lists public indexes by guid, alias and provider RFC. Only indexes with metadata, PUBLIC
        /// accessibility and at least one security member are returned; one without an RFCProvider
        /// tag is still returned with no RFC. Indexes lacking metadata or members are only logged.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public DSLCommon.Entities.StorageBasicInfo[] GetListStorageInfo(string guidSession)
        {
            List<DSLCommon.Entities.StorageBasicInfo> result = new List<DSLCommon.Entities.StorageBasicInfo>();
            IDigitalStorage dgStorage = new DigitalStorage();
            Indexer.Implement.Index.IndexInfo listIndex = dgStorage.GetIndexInfosNumber(false);
            foreach (var element in listIndex.ListIndexDirectory)
            {
                if (element.metadata != null)
                {
                    if (element.metadata.accessibility == Indexer.Implement.Index.AccessibilityType.PUBLIC)
                    {
                        DSLCommon.Entities.StorageBasicInfo info = new DSLCommon.Entities.StorageBasicInfo();
                        info.guidIndex = element.name;
                        info.aliasIndex = element.metadata.alias;

                        if (element.securityMembers != null && element.securityMembers.Count > 0)
                        {
                            // Only the first security member's tags are searched for an
                            // RFCProvider tag, and the first one found supplies the RFC.
                            var x = element.securityMembers[0].member.MemberTags.Where(p => p.type == Indexer.Implement.Index.MemberTagType.RFCProvider);
                            if (x.Count() > 0)
                            {
                                info.RFC = x.First().text;
                            }
                            else
                            {
                                SaciLog.Logger.Write(new LogEntry("Se encontro un Indice sin informacion (RFC) de provider " + element.name, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                            }
                            result.Add(info);
                        }
                        else
                        {
                            SaciLog.Logger.Write(new LogEntry("Se encontro un Indice sin providers " + element.name, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                        }
                    }
                }
                else
                {
                    SaciLog.Logger.Write(new LogEntry("Se encontro un Indice sin informacion de metadata " + element.name, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                }
            }

            return result.ToArray();
        }
        #endregion

        #region Indexacion2
        /// <summary>
        /// Regresa todos los terminos/valores indexados.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<string> GetIndexTerms(string index)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, index).GetIndexTerms();
        }
        /// <summary>
        /// Regresa una lista de valores de un campo a buscar.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<string> GetIndexTermsValues(string index, string field)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, index).GetIndexTermsValues(field);
        }

        /// <summary>
        /// Runs IndexFileDAO.Optimize on the named index and returns its result; no exclusivity is
        /// taken.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Boolean Optimize(string index)
        {
            string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return (new Indexer.Implement.Index.IndexFileDAO(this.luceneWriterLock, indexPath, index).Optimize());
        }

        /// <summary>
        /// For each key value, searches keyField:keyValue and builds a row that starts with "1" if
        /// a document matched or "0" if not, followed by one value per requested field from the
        /// match, "" for a missing field. With keyField uuid, key A matching a document with folio
        /// 10 and no serie, fields [folio, serie] give ["1", "10", ""].
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<List<string>> GetDocumentFieldValues(string guidSession, string keyField, List<string> keyValueList, List<string> fieldList)
        {
            List<List<string>> result = new List<List<string>>();

            List<Indexer.Implement.Index.IndexTerm> terms = null;

            try
            {
                #region Validacion
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                #endregion

                IDigitalStorage dgStorage = new DigitalStorage();

                foreach (string keyValue in keyValueList) {
                    List<string> fieldValueList = new List<string>();

                    // The key value is placed into the quoted query unchanged.
                    string query = String.Format("\"{0}:{1}\"", keyField, keyValue);

                    // Only the first row of a match is read, even when several documents share the
                    // key value.
                    SaciEntities.Indexer.QueryViewerRows viewerRows = dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, null, false);
                    if (viewerRows.rows.Count == 0)
                    {
                        fieldValueList.Add("0");
                    }
                    else {
                        fieldValueList.Add("1");
                        terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(viewerRows.rows[0]);
                    }

                    if (fieldList != null)
                    {
                        foreach (string field in fieldList)
                        {
                            string fieldValue = "";
                            if (terms != null && terms.Count >= 1)
                            {
                                // List.Find returns the first term with that name, so only the
                                // first value of a repeated field is used.
                                Indexer.Implement.Index.IndexTerm term = terms.Find(t => t.Name == field);
                                if (term != null && term.Value != null)
                                {
                                    fieldValue = term.Value;
                                }
                            }
                            fieldValueList.Add(fieldValue);
                        }
                    }

                    result.Add(fieldValueList);
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return result;
        }

        
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<string> GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc) {
            List<string> result = new List<string>();
            try
            {
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                IDigitalStorage dgStorage = new DigitalStorage();
                SaciEntities.Indexer.QueryViewerRows viewerRows = null;
                if (fromDoc < 0 || toDoc < 0)
                {
                    // Paging(0, 0) requests no rows; only totalHits is read.
                    viewerRows = dgStorage.SearchDocumentMultipleValues(obSession.ControlTagSaci.GuidDSL, query, null, false, new Paging(0, 0), Indexer.Implement.Index.SortFieldType.Long, true);
                    result.Add(viewerRows.totalHits.ToString());
                    return result;
                }

                viewerRows = dgStorage.SearchDocumentMultipleValues(obSession.ControlTagSaci.GuidDSL, query, null, false, new Paging(fromDoc, toDoc < Int32.MaxValue ? toDoc + 1 : toDoc), Indexer.Implement.Index.SortFieldType.Long, true);
                
                if (viewerRows.rows.Count == 0)
                {
                    return result;
                } else {
                    foreach (string elemento in viewerRows.rows)
                    {
                        List<Indexer.Implement.Index.IndexTerm> terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(elemento);
                        if (terms != null && terms.Count >= 1)
                        {
                            Indexer.Implement.Index.IndexTerm term = terms.Find(t => t.Name == fieldName);
                            if (term != null && term.Value != null && term.Value.Trim() != "")
                            {
                                bool isDuplicated = false;
                                foreach (string value in result)
                                {
                                    if (String.Compare(value, term.Value, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0)
                                    {
                                        isDuplicated = true;
                                        break;
                                    }
                                }
                                if (! isDuplicated) {
                                    result.Add(term.Value);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return result;
        }

        /// <summary>
        /// Lists responsible users recorded in the last N days, N taken from
        /// DiasBusquedaResponsable or 90 when unparsable. Pages 0–999, 1000–1999 and so on are read
        /// through GetDocFieldsInPeriod until one comes back empty; the values are then trimmed,
        /// deduplicated ignoring case, sorted and optionally cut to limite.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<string> GetUsuariosResponsables(string guidSession, int limite)
        {
            List<string> usuariosResponsables = new List<string>();
            List<string> usuariosResponsablesPagina = new List<string>();
            List<string> usuariosResponsablesTodos = new List<string>();
 
            int rangoDesde = 0;
            int rangoHasta = 999;



            // A missing or non-numeric configuration value leaves the 90-day default.
            string diasStr = (string)_config.GetValue("DigitalStorage", "AppSettings", "DiasBusquedaResponsable");
            int dias = 90;
            if (!Int32.TryParse(diasStr, out dias))
            {
                dias = 90;
            }

            try
            {
                // The range bounds are filled with tick counts, so the stored timeStamp term must
                // hold DateTime ticks.
                string query = "\"timeStamp:[{0} TO {1}]\" ";
                // The start uses DateTime.Today, so the window opens at midnight N days ago, while
                // the end uses DateTime.Now.
                DateTime tStart = DateTime.Today;
                tStart = tStart.AddDays(0 - dias);
                Object tStartNumber = tStart.Ticks;
                tStart = DateTime.Now;
                query = string.Format(query, tStartNumber, tStart.Ticks);
                query += "\"usuarioresponsable:[0 TO z{]*\"";

                IDigitalStorage store = new DigitalStorage();
                do
                {
                    usuariosResponsablesPagina = store.GetDocFieldsInPeriod(guidSession, "usuarioresponsable", query, rangoDesde, rangoHasta);
                    // Each page already holds distinct values, but repeats across pages are
                    // removed only after the loop.
                    rangoDesde = rangoDesde + 1000;
                    rangoHasta = rangoHasta + 1000;
                    usuariosResponsablesTodos.AddRange(usuariosResponsablesPagina);

                } while (usuariosResponsablesPagina.Count() > 0);

                // Trimming before Distinct makes " abc" and "abc" count once; the comparison
                // ignores case under the current culture but, unlike GetDocFieldsInPeriod, not
                // accents.
                usuariosResponsables = usuariosResponsablesTodos.Select(x => x.Trim()).Distinct(StringComparer.CurrentCultureIgnoreCase).ToList();
                usuariosResponsables.Sort();

                // The cut applies only when limite is positive and below the count: with 10 users,
                // limite 9 keeps 9, while limite 10 or 0 keeps all 10.
                if (limite > 0 && limite <= usuariosResponsables.Count() - 1)
                {
                    usuariosResponsables = usuariosResponsables.GetRange(0, limite);
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return usuariosResponsables;
        }

        /// <summary>
        /// For each requested field, returns the value shared by every matching document, or ""
        /// when they differ or none has it. The first non-blank value seen is kept; a later value
        /// differing in more than case or accents sets "", and "" then sticks. Values "A", "a" give
        /// "A"; "A", "a", "B" give "". With no matching rows every field is "".
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<DSLCommon.MetadataField> GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query) {
            List<DSLCommon.MetadataField> result = new List<DSLCommon.MetadataField>();

            foreach (string field in fieldList)
            {
                DSLCommon.MetadataField mfresult = new DSLCommon.MetadataField();
                mfresult.FieldName = field;
                mfresult.FieldValue = null;

                result.Add(mfresult);
            }

            try
            {
                SaciEntities.Sessions.Etc.ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                IDigitalStorage dgStorage = new DigitalStorage();
                SaciEntities.Indexer.QueryViewerRows viewerRows = dgStorage.SearchDocumentMultiReturn(obSession.ControlTagSaci.GuidDSL, query, null, false);
                
                if (viewerRows.rows.Count == 0)
                {
                    foreach (DSLCommon.MetadataField RI in result)
                    {
                        RI.FieldValue = "";
                    }
                    return result;
                }

                foreach (string stringValue in viewerRows.rows)
                {
                    List<Indexer.Implement.Index.IndexTerm> terms = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(stringValue);
                    if (terms != null && terms.Count >= 1)
                    {
                        foreach (DSLCommon.MetadataField RI in result)
                        {
                            Indexer.Implement.Index.IndexTerm term = terms.Find(t => t.Name == RI.FieldName);
                            if (term != null && term.Value != null && term.Value.Trim() != "")
                            {
                                // null means no value seen yet and "" means a conflict was found;
                                // the two states must stay distinct for the comparison below.
                                if (RI.FieldValue == null)
                                {
                                    if (term.Value != null && term.Value != "")
                                    {
                                        RI.FieldValue = term.Value;
                                    }
                                }
                                else
                                {
                                    // One differing value is enough for a conflict; once
                                    // FieldValue is "", the first condition keeps it there.
                                    if (RI.FieldValue != "" && String.Compare(RI.FieldValue, term.Value, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) != 0)
                                    {
                                        RI.FieldValue = "";
                                    }
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            // Fields no document supplied, or left unset by a failure, end as "" so callers never
            // receive null.
            foreach (DSLCommon.MetadataField RI in result)
            {
                if (RI.FieldValue == null) {
                    RI.FieldValue = "";
                }
            }

            return result;
        }
        #endregion
    }
}
