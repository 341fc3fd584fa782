/*
 * Exposes lookups and updates for fiscal documents (comprobantes), acknowledgements (acuses) and
 * certificates, plus field queries and index maintenance over a document index. Most methods
 * follow the same route: SessionLoad validates the caller's session, a parameter object is built
 * with the session's ControlTagSaci.GuidDSL as the index name, and a repository's GetResult does
 * the work. Exceptions go to DSLErrorHandler.HandleError, and if that returns, the method falls
 * through and returns whatever it initialized at the top. The search methods all go through
 * _queryViewRowsRepository, whose rows are JSON arrays of IndexTerm name/value pairs that are
 * deserialized and filtered here. ReindexInTask coordinates with other calls through the shared
 * IndexDiccionary state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using DigitalStorageRepository.Parameters.Acuse;
using DigitalStorageRepository.Parameters.Certificado;
using DigitalStorageRepository.Parameters.Comprobante;
using DigitalStorageRepository.Parameters.Index;
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Reindexer;
using DSLCommon.Utilities;
using MongoStorage.Repository.Acuse;
using MongoStorage.Repository.Certificado;
using MongoStorage.Repository.Comprobante;
using MongoStorage.Repository.Document;
using MongoStorage.Repository.Index;
using MongoStorage.Repository.Metadata;
using Newtonsoft.Json;
using SaciEntities.Security;
using SaciEntities.Sessions.Etc;
using TorvoTo.ConfigurationServices;
using StorageBaseEntities;
using StorageInterface;
using SearchDocumentParameter = DigitalStorageRepository.Parameters.Index.SearchDocumentParameter;

namespace MongoStorage
{
    public partial class Storage : DigitalStorageBase
    {
        /// <summary>
        /// Converts the document guid, loads the session, and asks _documentCFDIRepository for the
        /// CFDI with that guid in the caller's index. The result starts as an empty Comprobante, so
        /// if HandleError returns after a failure, the caller gets that empty object rather than
        /// null.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override Comprobante GetComprobanteCFDI(string guidSession, string guidDocument)
        {
            var comprobante = new Comprobante();
            try
            {
                // The guid is converted before the session is loaded, and both steps sit inside
                // the try, so an exception from either one lands in the catch below.
                var guidDoc = GuidHandler.GetGuid(guidDocument);
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                var temp = new DocumentPublicCertificate("PublicCertificate", guidDoc);

                // The index name and time zone both come from the loaded session, so a document
                // guid resolves only inside the caller's own index.
                var documentParameter = new DocumentCFDIParameter
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    GuidDocument = guidDoc,
                    TimeZone = session.ControlTagSaci.timeZone
                };

                comprobante = _documentCFDIRepository.GetResult<DocumentCFDIParameter>(documentParameter);

            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }
            return comprobante;
        }

        /// <summary>
        /// Same flow as GetComprobanteCFDI, but it builds a DocumentCFDParameter for
        /// _documentCFDRepository and returns the DSLCommon.CFD.Comprobante type; an empty instance
        /// is the fallback value.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.CFD.Comprobante GetComprobanteCFD(string guidSession, string guidDocument)
        {
            var comprobante = new DSLCommon.CFD.Comprobante();
            try
            {
                var guidDoc = GuidHandler.GetGuid(guidDocument);
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                var documentParameter = new DocumentCFDParameter
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    GuidDocument = guidDoc,
                    TimeZone = session.ControlTagSaci.timeZone
                };

                comprobante = _documentCFDRepository.GetResult<DocumentCFDParameter>(documentParameter);

            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }
            return comprobante;
        }

        /// <summary>
        /// Finds a CFDI by its UUID rather than its guid. It searches the index for the UUID,
        /// treats the first hit as a file path under indexLocationPath, loads that XML, and
        /// deserializes the nested Metadata/Document/Document element into a Comprobante.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument)
        {
            Comprobante comprobante = new Comprobante();
            string path = string.Empty;
            string parentPath = string.Empty;
            string pdfFile = string.Empty;
            string bitacora = string.Empty;

            var doc = new XmlDocument();
            doc = new System.Xml.XmlDocument();
            // With XmlResolver set to null, doc.Load does not fetch external DTDs or entities
            // referenced by the loaded file.
            doc.XmlResolver = null;
            try
            {
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Builds a quoted phrase query; for example, uuid ABC123 becomes "uuid:ABC123"
                // wrapped in double quotes. The uuid is inserted as given.
                var query = "\"uuid:" + uuidDocument + "\"";
                var keyword = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    Keyword = query,
                    SortKeyword = "",
                    SortReverse = true
                };

                var rows = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(keyword);

                // The configured index root is read only when the search returned at least one
                // row; with no rows the empty Comprobante is returned.
                if (rows.rows.Count() > 0)
                {
                    parentPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                    foreach (var row in rows.rows)
                    {
                        // Each row is a path relative to indexLocationPath. Path.Combine returns
                        // the row unchanged if it is already rooted.
                        path = Path.Combine(parentPath, row.ToString());
                        doc.Load(path);

                        // The walk expects the root element Metadata, then a child Document, then
                        // a grandchild also named Document; matching is by exact, case-sensitive
                        // element name.
                        foreach (XmlNode item in doc.ChildNodes)
                        {
                            if (item.Name == "Metadata")
                            {
                                foreach (XmlNode itemChild in item.ChildNodes)
                                {
                                    if (itemChild.Name == "Document")
                                    {
                                        foreach (XmlNode itemDetail in itemChild.ChildNodes)
                                        {
                                            if (itemDetail.Name == "Document")
                                            {
                                                var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Comprobante));
                                                // Only the InnerXml of the innermost Document is
                                                // handed to the serializer, so its first child
                                                // element must be the serialized Comprobante root.
                                                var stringReader = new StringReader(itemDetail.InnerXml);
                                                var xmlReader = new XmlTextReader(stringReader);
                                                // The reader used for deserialization also has its
                                                // resolver cleared, matching the XmlDocument above.
                                                xmlReader.XmlResolver = null;
                                                comprobante = (Comprobante)xmlSerializer.Deserialize(xmlReader);
                                                // Returns as soon as the first matching element is
                                                // deserialized; any later matches in the file are
                                                // ignored.
                                                return comprobante;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Only the first search hit is ever examined. If its file lacks the
                        // expected structure, the empty Comprobante is returned without trying
                        // other rows.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }
            return comprobante;
        }

        /// <summary>
        /// Fetches the acknowledgement for a document guid from _acuseCFDRepository. The parameter
        /// type names its fields IndexNameParameter and GuidParameter, unlike the other parameter
        /// objects here.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override Acuse GetAcuse(string guidSession, string guidDocument)
        {
            Acuse acuse = new Acuse();
            try
            {
                var guidDoc = GuidHandler.GetGuid(guidDocument);
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                var documentParameter = new AcuseParameter
                {
                    IndexNameParameter = session.ControlTagSaci.GuidDSL,
                    GuidParameter = guidDoc
                };

                acuse = _acuseCFDRepository.GetResult<AcuseParameter>(documentParameter);
            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }

            return acuse;
        }

        /// <summary>
        /// Returns certificate details for one certificate guid, scoped by the session's index and
        /// RFC. GetGuid runs before the empty check, so that check only guards the repository call;
        /// on failure the empty CertificateInfo is returned.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate)
        {
            CertificateInfo CertInformation = new CertificateInfo();
            try
            {
                var guidDoc = GuidHandler.GetGuid(guidCertificate);
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                if (!string.IsNullOrEmpty(guidCertificate))
                {
                    var certParam = new CertificadoDocumentParameter
                    {
                        GuidDocument = guidDoc,
                        IndexName = session.ControlTagSaci.GuidDSL,
                        Rfc = session.ControlTagSaci.Rfc
                    };

                    CertInformation = _certificadoInfoRepository.GetResult<CertificadoDocumentParameter>(certParam);
                }
            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }

            return CertInformation;
        }

        /// <summary>
        /// Lists every certificate in the caller's index. It searches for documents typed
        /// Certificate, loads each hit's metadata to get its document guid, fetches the certificate
        /// through _certificadoRepository, and collects those that have CertificateInf.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override CertificateInfo[] GetCertificateList(string guidSession)
        {
            var certificates = new List<CertificateInfo>();

            try
            {
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                //Query to find Certificates documents
                string query = "\"type:Certificate\" ";

                var parameterDocumet = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    Keyword = query
                };

                var query_rows = _queryViewRowsRepository.GetResult<SearchDocumentParameter>(parameterDocumet);

                foreach (string item in query_rows.rows)
                {
                    // The per-row try means a row that fails is only logged with WriteError and
                    // skipped, so the remaining certificates are still listed. The outer catch
                    // covers session and search failures.
                    try
                    {
                        var doc = _metadataDocumentFileRepository.GetResult<String>(item);

                        //Repository to get all the certificate information
                        var paramCer = new CertificadoDocumentParameter
                        {
                            Rfc = session.ControlTagSaci.Rfc,
                            GuidDocument = new Guid(doc.GuidDocument),
                            IndexName = session.ControlTagSaci.GuidDSL
                        };

                        var certificateWrapper = _certificadoRepository.GetResult<CertificadoDocumentParameter>(paramCer);

                        // Wrappers without certificate details are dropped rather than added as
                        // empty entries.
                        if (certificateWrapper.CertificateInf != null)
                        {
                            // GuidCertificate is filled from the metadata document guid, so
                            // callers can pass it back to GetCertificateInfo or LockCertificate.
                            certificateWrapper.CertificateInf.GuidCertificate = doc.GuidDocument;
                            certificates.Add(certificateWrapper.CertificateInf);
                        }
                    }
                    catch (Exception e)
                    {
                        DSLErrorHandler.WriteError(e, MethodBase.GetCurrentMethod().Name);
                    }
                }

            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            // An empty array comes back when nothing matched or when the search failed and
            // HandleError returned.
            return certificates.ToArray();
        }

        /// <summary>
        /// The password arrives Base64-encoded and is decoded with Encoding.Default, which is the
        /// system ANSI code page on .NET Framework and UTF-8 on .NET Core. Decoding runs outside
        /// any try, so a non-Base64 password throws FormatException straight to the caller instead
        /// of going through HandleError.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetCertificate(string guidSession, string cer, string key, string password)
        {
            var decodedBytes = Convert.FromBase64String(password);
            password = Encoding.Default.GetString(decodedBytes);
            return SetCertificateBase(guidSession, cer, key, password);
        }

        /// <summary>
        /// Stores a certificate/key pair for the session's RFC. A new guid is generated up front;
        /// the pair is validated with the password and written with SetMetadata(true) only if
        /// validation reports no error. That guid string is returned even when validation fails and
        /// HandleError returns, so the return value alone does not indicate success.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetCertificateBase(string guidSession, string cer, string key, string password)
        {
            Guid guidDoc = Guid.NewGuid();
            try
            {
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Both the public certificate and the private key must be non-empty; otherwise the
                // message registered under code 12009 is thrown.
                if (!string.IsNullOrEmpty(cer) && !string.IsNullOrEmpty(key))
                {
                    var cert = new DSLCommon.Certificado
                    {
                        LlavePrivada = key,
                        LlavePublica = cer
                    };
                    // The owning RFC is taken from the session here, whereas SetCertificateWithRFC
                    // takes it from the caller.
                    var document = new DocumentCertificate(session.ControlTagSaci.GuidDSL, guidDoc, session.ControlTagSaci.Rfc, cert);
                    var validationResponse = document.ValidateDocument(password);
                    if (!validationResponse.HasError)
                    {
                        document.SetMetadata(true);
                    }
                    else
                    {
                        // The ExceptionDSL carries the validation's joined error messages, its
                        // CodError code, and an inner exception with the same text.
                        throw new ExceptionDSL(validationResponse.GetErrorMessageFromArray(validationResponse.ErrorMessage), validationResponse.CodError, new Exception(validationResponse.GetErrorMessageFromArray(validationResponse.ErrorMessage)));
                    }
                }
                else
                {
                    throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }
            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }

            return guidDoc.ToString();

        }

        /// <summary>
        /// Looks up a public certificate by serial number alone, without a session. Nothing here
        /// catches exceptions, so repository failures reach the caller directly.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override CertificadoPublico SearchPublicCertificateBySerie(string Serial)
        {
            System.Guid guidDoc = System.Guid.NewGuid();
            //Document is created
            StorageBaseEntities.DocumentPublicCertificate document = new StorageBaseEntities.DocumentPublicCertificate("PublicCertificate", guidDoc);

            var parameterSerial = new CertificadoPublicoParameter
            {
                Serial = Serial
            };

            DSLCommon.CertificadoPublico certificate = _certificadoPublicoRepository.GetResult<CertificadoPublicoParameter>(parameterSerial);

            return certificate;
        }

        /// <summary>
        /// Same validate-then-store flow as SetCertificateBase, but the RFC comes from the caller
        /// instead of the session. The password is used as given, with no Base64 decoding.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc)
        {
            Guid guidDoc = Guid.NewGuid();
            try
            {
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                if (!string.IsNullOrEmpty(cer) && !string.IsNullOrEmpty(key))
                {
                    var cert = new DSLCommon.Certificado
                    {
                        LlavePrivada = key,
                        LlavePublica = cer
                    };

                    // The caller-supplied rfc becomes the owner of the stored certificate
                    // document.
                    var document = new DocumentCertificate(session.ControlTagSaci.GuidDSL, guidDoc, rfc, cert);
                    var validation_response = document.ValidateDocument(password);

                    if (!validation_response.HasError)
                    {
                        document.SetMetadata(true);
                    }
                    else
                    {
                        throw new ExceptionDSL(validation_response.GetErrorMessageFromArray(validation_response.ErrorMessage), validation_response.CodError, new Exception(validation_response.GetErrorMessageFromArray(validation_response.ErrorMessage)));
                    }
                }
                else
                {
                    throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }
            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }

            return guidDoc.ToString();
        }

        /// <summary>
        /// Sends the certificate guid, the session's index and the session's RFC to
        /// _lockDocumentCertificateRepository; the repository's return value is discarded.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void LockCertificate(string guidSession, string guidCertificate, bool lockDocument)
        {
            try
            {
                Guid certificateGuid = DSLCommon.Utilities.GuidHandler.GetGuid(guidCertificate);
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                var certParam = new CertificadoDocumentParameter
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    GuidDocument = certificateGuid,
                    Rfc = session.ControlTagSaci.Rfc
                };

                var emptyParameter = _lockDocumentCertificateRepository.GetResult<CertificadoDocumentParameter>(certParam);

            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Validates a public certificate without a session or storage. The random guid only serves
        /// to build the in-memory DocumentPublicCertificate. The response starts as null, so an
        /// empty cer or a validation exception returns null if HandleError returns.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override ValidatePublicCerResponse ValidatePublicCertificate(string cer)
        {
            Guid guidDoc = Guid.NewGuid();
            DSLCommon.ValidatePublicCerResponse ValidatePubResponse = null;
            try
            {

                if (!String.IsNullOrEmpty(cer))
                {
                    var cert = new DSLCommon.CertificadoPublico
                    {
                        LlavePublica = cer,
                    };

                    var document = new DocumentPublicCertificate("PublicCertificate", guidDoc, cert);
                    ValidatePubResponse = document.ValidateDocument();
                }
                else
                {
                    throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage, "12009", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("12009").SaciMessage));
                }
            }
            catch (Exception e)
            {
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }
            return ValidatePubResponse;
        }

        #region UAT
        /// <summary>
        /// Obtiene un listado de los documentos indexados segun los parametros indicados.
        /// </summary>
        /// <param name="guidSession"></param>
        /// <param name="keyField"></param>
        /// <param name="keyValueList"></param>
        /// <param name="fieldList"></param>
        /// <returns></returns>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<List<string>> GetDocumentFieldValues(string guidSession, string keyField, List<String> keyValueList, List<String> fieldList)
        {
            // Returns one list per entry in keyValueList. Each starts with "1" if a document
            // matched keyField:keyValue and "0" if none did, followed by one value per fieldList
            // entry, in order. For example, with fieldList [a, b], a hit whose a is "x" and which
            // has no b gives ["1", "x", ""].
            var result = new List<List<string>>();
            List<IndexTerm> indexTerms = null;
            try
            {
                var SesionUDSTrue = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                string query;

                foreach (string keyValue in keyValueList)
                {
                    var row = new List<string>();
                    // Example: keyField rfc and keyValue ABC give the quoted phrase "rfc:ABC".
                    query = string.Format("\"{0}:{1}\"", keyField, keyValue);

                    var searchParameter = new SearchDocumentMultipleValuesParameter()
                    {
                        IndexName = SesionUDSTrue.ControlTagSaci.GuidDSL,
                        Keyword = query,
                        SortKeyword = null,
                        SortReverse = false,
                    };

                    var rows = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(searchParameter);

                    if (rows.rows.Count == 0)
                    {
                        row.Add("0");
                        // indexTerms is reset for each key, so a miss never reuses the previous
                        // key's terms and yields empty field cells.
                        indexTerms = null;
                    }
                    else
                    {
                        row.Add("1");
                        // Por si llegaran a existir más de 2 documentos que cumplieran con las restricciones se tomará solo el primero. 
                        var resultQuery = rows.rows[0];
                        // The first row is a JSON array of IndexTerm objects; when several
                        // documents match, only the first is used.
                        indexTerms = JsonConvert.DeserializeObject<List<IndexTerm>>(resultQuery);
                    }

                    // With a null fieldList, each row holds only the found flag.
                    if (fieldList != null)
                    {
                        foreach (var field in fieldList)
                        {
                            var fieldValue = "";

                            //reviso si el indexTerm no es nulo, que no tenga 0 elementos y que terga datos diferentes a null
                            if (!(indexTerms == null || indexTerms.Count < 1))
                            {
                                // Field names are matched with ==, which is ordinal and
                                // case-sensitive; the first term with that name wins.
                                var indexTerm = indexTerms.Find(t => t.Name == field);
                                if (indexTerm != null && indexTerm.Value != null)
                                {
                                    fieldValue = indexTerm.Value;
                                }
                            }

                            // A cell is added for every requested field even when the term is
                            // missing, so all rows have the same width.
                            row.Add(fieldValue);

                        }
                    }

                    result.Add(row);
                }
            }
            catch (Exception sException)
            {
                DSLErrorHandler.HandleError(sException, MethodBase.GetCurrentMethod().Name);
            }
            return result;
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc)
        {
            List<string> result = new List<string>();
            QueryViewerRows queryResult = null;

            try
            {
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Count mode uses Paging(0, 0) and reads only totalHits, so no rows need to be
                // processed.
                if (fromDoc < 0 || toDoc < 0)
                {
                    var parameterDocument = new SearchDocumentMultipleValuesParameter()
                    {
                        IndexName = session.ControlTagSaci.GuidDSL,
                        Keyword = query,
                        SortKeyword = "",
                        SortReverse = (true),
                        PagingParam = new Paging(0, 0),
                        IndexSortDataTypeParam = SortFieldType.String,
                        MultipleValuesReturn = true
                    };

                    queryResult = _queryViewRowsRepository.GetResult<SearchDocumentMultipleValuesParameter>(parameterDocument);
                    result.Add(queryResult.totalHits.ToString());
                    return result;
                }

                var parameterDocumet = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    Keyword = query,
                    SortKeyword = null,
                    SortReverse = false,
                    PagingParam = new Paging(fromDoc, (toDoc < int.MaxValue ? toDoc + 1 : toDoc)),
                    IndexSortDataTypeParam = SortFieldType.String,
                    MultipleValuesReturn = true
                };

                queryResult = _queryViewRowsRepository.GetResult<SearchDocumentMultipleValuesParameter>(parameterDocumet);

                if (queryResult.rows.Count == 0)
                {
                    return result;
                }

                foreach (var row in queryResult.rows)
                {
                    // Each row is deserialized on its own; rows that produce null or an empty list
                    // are skipped.
                    var indexTerms = JsonConvert.DeserializeObject<List<IndexTerm>>(row);
                    if (indexTerms != null && indexTerms.Count >= 1)
                    {
                        var field = indexTerms.Find(t => t.Name == fieldName);

                        // Missing, null and whitespace-only values are skipped, so no blank
                        // entries appear in the result.
                        if (field != null && field.Value != null && field.Value.Trim() != String.Empty)
                        {
                            bool isRepeated = false;
                            foreach (var item in result)
                            {
                                // Duplicates are found with a current-culture comparison that
                                // ignores case and nonspacing marks, so "José" and "JOSE" count as
                                // one value and the spelling seen first is kept. The scan is
                                // linear per row.
                                if (String.Compare(item, field.Value, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0) // Case Insensitive and diacritics insensitive
                                {
                                    isRepeated = true;
                                    break;
                                }
                            }

                            if (!isRepeated)
                            {
                                result.Add(field.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception sException)
            {
                DSLErrorHandler.HandleError(sException, MethodBase.GetCurrentMethod().Name);
            }
            return result;
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<MetadataField> GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query)
        {
            // For each requested field, returns the value shared by every matching document that
            // has a non-blank value for it, or "" when those values disagree or none exist. Within
            // the loop, FieldValue null means "not seen yet", "" means "conflict", and any other
            // text is the agreed value.
            List<MetadataField> result = new List<MetadataField>();

            // The result is filled before the try, so even on failure the caller gets one entry
            // per requested field, in input order.
            foreach (var item in fieldList)
            {
                result.Add(new MetadataField { FieldName = item, FieldValue = null });
            }

            try
            {
                var queryFilter = query;
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                var indexSearchConfig = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    Keyword = query,
                    SortKeyword = null,
                    SortReverse = false
                };

                var queryResults = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(indexSearchConfig);
                // With no hits, every field is set to "" and returned at once.
                if (queryResults.rows.Count == 0)
                {
                    foreach (var item in result)
                        item.FieldValue = "";
                    return result;
                }
                foreach (var row in queryResults.rows)
                {
                    var indexTerms = JsonConvert.DeserializeObject<List<IndexTerm>>(row);
                    if (indexTerms != null && indexTerms.Count >= 1)
                    {
                        foreach (var metadataField in result)
                        {
                            // Documents without the field, or with a blank value, leave its state
                            // unchanged.
                            var field = indexTerms.Find(t => t.Name == metadataField.FieldName);

                            if (field != null && field.Value != null && field.Value.Trim() != String.Empty)
                            {

                                if (metadataField.FieldValue == null)
                                {
                                    // The first non-blank value seen becomes the candidate.
                                    if (field.Value != null && field.Value != "")
                                    {
                                        metadataField.FieldValue = field.Value;
                                    }
                                }
                                else
                                {
                                    if (metadataField.FieldValue != "")
                                    {
                                        // A later value that differs, ignoring case and accents,
                                        // turns the field into "" for good. For example, "Mexico"
                                        // then "MÉXICO" keeps "Mexico", and a following "Peru"
                                        // sets it to "".
                                        if (String.Compare(metadataField.FieldValue, field.Value, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) != 0) // Case Insensitive and diacritics insensitive
                                        {
                                            metadataField.FieldValue = "";
                                        }
                                    }
                                    else
                                    {
                                        // Once a field is "", later documents cannot restore it,
                                        // so the loop simply moves on to the next field.
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception sException)
            {
                DSLErrorHandler.HandleError(sException, MethodBase.GetCurrentMethod().Name);
            }

            // Fields never seen with a value are changed from null to "", so callers never receive
            // null values.
            foreach (var item in result)
                if (item.FieldValue == null) item.FieldValue = "";
            return result;
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> SearchTextDocument(string indexName, string keyword, SearcherParamType searcherParamType)
        {
            // Searches inside document text in the named index under the configured index root,
            // without loading a session.
            List<string> result = new List<string>();
            var path = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            var searchTextDocumentParameter = new SearchInsideDocumentParameter
            {
                PathIndex = path,
                IndexName = indexName
            };

            try
            {
                result = _textDocumentRepository.GetResults<SearchInsideDocumentParameter>(searchTextDocumentParameter).ToList();
            }
            catch (Exception e)
            {
                // Unlike most methods here, failures are rethrown as a CustomSoapException with a
                // server fault code instead of going through HandleError.
                throw CustomSoapException.RaiseException(e.Source, e.Message, CustomSoapException.FaultCode.Server, e);
            }

            return result;
        }
        #endregion

        #region Index Storage
        /// <summary>
        /// Creates the index for the given guid without a session check. Errors are logged with
        /// WriteError and then rethrown, so the caller sees the failure.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void Create(string guid)
        {
            try
            {
                var indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                var indexParameter = new CreateIndexParameter() { Guid = guid };

                _createIndexRepository.GetResult<CreateIndexParameter>(indexParameter);
            }
            catch (Exception e)
            {
                DSLErrorHandler.WriteError(e, MethodBase.GetCurrentMethod().Name);
                throw e;
            }
        }

        /// <summary>
        /// Creates the Index
        /// </summary>
        /// <param name="guidSession"></param>
        /// <param name="guid"></param>
        /// <param name="optionalDestinyDirectory"></param>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory)
        {
            try
            {
                var session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                var indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                if (optionalDestinyDirectory != null) if (optionalDestinyDirectory.Trim().Length > 0) indexPath = optionalDestinyDirectory;

                var indexParameter = new CreateIndexParameter() { Guid = guid };

                _createIndexRepository.GetResult<CreateIndexParameter>(indexParameter);
            }
            catch (Exception e)
            {
                Console.WriteLine("Ocurrió un error al crear el indice {0}", guid);
                DSLErrorHandler.HandleError(e, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Rebuilds one index, guarded by the shared IndexDiccionary. Work starts only when
        /// canProcessDictionaryRegIndex returns 1; any other value makes the call do nothing.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void ReindexInTask(string index)
        {
            int canProcess = IndexDiccionary.canProcessDictionaryRegIndex(index);

            //en curso, set en curso.
            if (canProcess == 1)
            {
                // The status entry is written before reindexing starts, so other callers checking
                // the shared dictionary see this index as in progress while it runs.
                IndexDiccionary.setValueDictionaryRegIndex(index, "1|1|0|Indexando|INDEXACION|");

                try
                {
                    string destination = @"\docs\" + index;
                    var indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                    // The reindex receives the index name and the configured index root directory.
                    var reindexParameter = new ReIndexParameter
                    {
                        Index = index,
                        IndexDirectory = indexPath
                    };

                    _reIndexRepository.GetResult<ReIndexParameter>(reindexParameter);
                }
                catch (Exception e)
                {
                    // On failure the index's entry is removed from the shared dictionary, so the
                    // status written above does not remain for a run that failed. A successful run
                    // leaves the entry as written.
                    IndexDiccionary.globalDictionaryRegIndex.Remove(index);
                    DSLErrorHandler.WriteError(e, MethodBase.GetCurrentMethod().Name);
                }
            }
        }
        #endregion
    }
}
