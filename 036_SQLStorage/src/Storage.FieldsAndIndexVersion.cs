/*
 * Implements part of a SQL-backed storage service: private and public certificate handling,
 * reading field values out of index search results, and the lifecycle of a company index (create,
 * delete, existence checks, version and status). Most session-based methods first load an
 * ObSession through SessionLoad and use its ControlTagSaci.GuidDSL as the company and index id for
 * every repository they build. Search rows arrive as JSON strings that are deserialized into
 * IndexTerm lists and searched by term Name. The repository and stored-procedure fields are shared
 * instance state that many methods overwrite on each call. Errors usually go to
 * DSLErrorHandler.HandleError, but Create, DeleteIndex and IndexUpdateVersion write the error and
 * rethrow it.
 */
using DigitalStorageRepository.Parameters.Index;
using DSLCommon;
using Newtonsoft.Json;
using SaciEntities.Security;
using SaciLog;
using StorageBaseEntities;
using StorageInterface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using SQLStorage.Repository.Index;
using SQLStorage.Repository.StoredProc;

namespace SQLStorage
{
    public partial class Storage : DigitalStorageBase
    {
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc)
        {
            // The id is created before the try so the same value names the certificate document
            // and is what the method returns. It is returned after the catch as well, so if
            // HandleError returns instead of throwing, the caller still gets an id for a
            // certificate that was never stored.
            Guid guidDoc = Guid.NewGuid();
            try
            {
                // The session supplies GuidDSL, which scopes both the certificate document and the
                // stored-procedure operations to the caller's company.
                var objSession = (SaciEntities.Sessions.Etc.ObSession)SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Only cer and key are required here; an empty value for either is reported as
                // error 12009. Password and rfc are not checked before validation.
                if (!string.IsNullOrEmpty(cer) && !string.IsNullOrEmpty(key))
                {
                    DSLCommon.Certificado certificado = new DSLCommon.Certificado
                    {
                        LlavePrivada = key,
                        LlavePublica = cer
                    };
                    StorageBaseEntities.DocumentCertificate newDocument = new StorageBaseEntities.DocumentCertificate(objSession.ControlTagSaci.GuidDSL, guidDoc, rfc, certificado);

                    // The password is only used to validate the certificate pair. Nothing is
                    // persisted unless HasError is false.
                    DSLCommon.ValidateCerResponse result = newDocument.ValidateDocument(password);
                    if (!result.HasError)
                    {
                        // A new StoredProcOperations bound to the company replaces the shared
                        // field on every call, so any earlier handlers attached to the old
                        // instance no longer apply.
                        _storedProcOps = new StoredProcOperations(objSession.ControlTagSaci.GuidDSL);
                        // Any stored-procedure failure during the insert is turned into the same
                        // 12009 error used for missing input. The handler ignores args, so the
                        // original failure text is not carried into the exception.
                        _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) =>
                        {
                            throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage,
                                "12009", new Exception(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage));
                        };
                        // GetDocument returns the validated certificate, which is cast back to
                        // Certificado before it is inserted.
                        _storedProcOps.Create<Certificado>((Certificado)newDocument.GetDocument());
                    }
                    else
                    {
                        // The validator's messages are joined from its ErrorMessage array, and its
                        // own CodError is kept, so callers can see why validation failed.
                        throw new ExceptionDSL(result.GetErrorMessageFromArray(result.ErrorMessage), result.CodError, new Exception(result.GetErrorMessageFromArray(result.ErrorMessage)));
                    }
                }
                else
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage, "12009", new Exception(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage));
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return guidDoc.ToString();
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void LockCertificate(string guidSession, string guidCertificate, bool lockDocument)
        {
            try
            {

            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.ValidatePublicCerResponse ValidatePublicCertificate(string cer)
        {
            Guid guidDoc = Guid.NewGuid();
            DSLCommon.ValidatePublicCerResponse result = null;
            try
            {
                if (!string.IsNullOrEmpty(cer))
                {
                    DSLCommon.CertificadoPublico certificado = new DSLCommon.CertificadoPublico
                    {
                        LlavePublica = cer
                    };
                    // Public certificates need no session. The document gets the fixed name
                    // "PublicCertificate" and a throwaway id that is never returned.
                    StorageBaseEntities.DocumentPublicCertificate newDocument = new StorageBaseEntities.DocumentPublicCertificate("PublicCertificate", guidDoc, certificado);
                    result = newDocument.ValidateDocument();

                    // After validation, the certificate's serial number is used to look up a
                    // stored copy. The flag depends only on whether the returned copy has a
                    // LlavePublica; a null key means the certificate is not stored.
                    DSLCommon.CertificadoPublico certificadoPublicoResult = this.SearchPublicCertificateBySerie(result.CertificadoPublico.CertificateInf.SerialNumber);
                    if (certificadoPublicoResult.LlavePublica != null)
                    {
                        result.isInDSLPublicCertificate = true;
                    }
                    else {
                        result.isInDSLPublicCertificate = false;
                    }

                }
                else
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage, "12009", new Exception(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage));
                }
            }
            catch (Exception ex)
            {
               DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            // The result is null when cer is empty or when an exception is handled without being
            // rethrown.
            return result;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<List<string>> GetDocumentFieldValues(string guidSession, string keyField, List<string> keyValueList, List<string> fieldList)
        {
            // Each entry in keyValueList produces one inner list, in the same order. The first
            // item is "1" if a document matched and "0" if not, followed by one value per
            // requested field, with "" for anything missing. Example: keyField "uuid", keys
            // ["A","B"], fields ["total"], A found with total 10, B absent →
            // [["1","10"],["0",""]].
            var resultadoFieldByKeyField = new List<List<string>>();
            List<IndexTerm> terms = null;
            try
            {
                var objSession = (SaciEntities.Sessions.Etc.ObSession)SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                foreach (var keyValue in keyValueList)
                {
                    var listaValoresPedidos = new List<string>();
                    // The keyword is a quoted phrase of the form "field:value". For example,
                    // keyField uuid and value A give "\"uuid:A\"".
                    string keyword = string.Format("\"{0}:{1}\"", keyField, keyValue);
                    var searchDocument = new SearchDocumentMultiReturnParameter
                    {
                        IndexName = objSession.ControlTagSaci.GuidDSL,
                        Keyword = keyword,
                        SortKeyword = null,
                        SortReverse = false
                    };

                    // CompanyGuid on the session is set to GuidDSL, and the query repository is
                    // rebuilt for every key. The last repository built stays in the shared field.
                    objSession.CompanyGuid = objSession.ControlTagSaci.GuidDSL;
                    _queryViewRowsRepository = new QueryViewerRowsRepository(objSession.CompanyGuid);
                    var lstResultsSharedField = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(searchDocument);

                    SQLStorage.Repository.Parameters.ParamKeywordParser keywordParser = new SQLStorage.Repository.Parameters.ParamKeywordParser();

                    // When several documents match, only the first row is read; its JSON holds the
                    // document's IndexTerm list.
                    if (lstResultsSharedField.rows.Count == 0)//si no existe el documento
                    {
                        listaValoresPedidos.Add("0");
                        terms = null;

                    }
                    else
                    {
                        listaValoresPedidos.Add("1");
                        var result = lstResultsSharedField.rows[0].ToString();

                        terms = JsonConvert.DeserializeObject<List<IndexTerm>>(result);
                    }
                    // When fieldList is null, each inner list holds only the "0"/"1" existence
                    // flag.
                    if (fieldList != null)
                    {
                        foreach (var field in fieldList)
                        {
                            var valor = "";
                            if (terms != null && terms.Count >= 1)
                            {
                                // The document's Type_Otro term is passed to parserField, which
                                // maps the requested field to the stored term name. If that term
                                // is missing, null is passed.
                                var type = terms.Find(t => t.Name == "Type_Otro")?.Value;

                                var term = terms.Find(t => t.Name == keywordParser.parserField(field,type));
                                if (term != null && term.Value != null)
                                {
                                    valor = term.Value;
                                }
                            }
                            listaValoresPedidos.Add(valor);
                        }
                    }

                    resultadoFieldByKeyField.Add(listaValoresPedidos);

                }
            }
            catch (Exception ex)
            {
                // If an exception is handled without being rethrown, the lists built for earlier
                // keys are still returned, so the result can be shorter than keyValueList.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return resultadoFieldByKeyField;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc)
        {
            List<string> resultado = new List<string>();
            QueryViewerRows queryViewerRows = null;
            List<IndexTerm> terms = null;
            try
            {
                var objSession = (SaciEntities.Sessions.Etc.ObSession)SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                _queryViewRowsRepository = new QueryViewerRowsRepository(objSession.ControlTagSaci.GuidDSL);
                //si es -1, se cconsultan todos los registros
                if (fromDoc < 0 || toDoc < 0)
                {
                    var searchDocument = new SearchDocumentMultipleValuesParameter
                    {
                        IndexName = objSession.ControlTagSaci.GuidDSL,
                        Keyword = query,
                        SortKeyword = "",
                        SortReverse = true,
                        PagingParam = new Paging(0, 0),
                        IndexSortDataTypeParam = SortFieldType.LONG,
                        MultipleValuesReturn = true
                    };
                    queryViewerRows = _queryViewRowsRepository.GetResult<SearchDocumentMultipleValuesParameter>(searchDocument);
                    resultado.Add(queryViewerRows.totalHits.ToString());
                    return resultado;
                }

                var searchDocument2 = new SearchDocumentMultipleValuesParameter
                {
                    IndexName = objSession.ControlTagSaci.GuidDSL,
                    Keyword = query,
                    SortKeyword = null,
                    SortReverse = false,
                    PagingParam = new Paging(fromDoc, toDoc < int.MaxValue ? toDoc + 1 : toDoc),//Primero del indice y ultimo del indice
                    IndexSortDataTypeParam = SortFieldType.LONG,
                    MultipleValuesReturn = true
                };
                queryViewerRows = _queryViewRowsRepository.GetResult<SearchDocumentMultipleValuesParameter>(searchDocument2);

                if (queryViewerRows.rows.Count == 0)
                {
                    return resultado;
                }
                // The public name "usuarioresponsable" maps to the stored term UserResponsibleApp.
                // Any other fieldName is matched against term names exactly as given.
                switch (fieldName)
                {
                    case "usuarioresponsable":
                        fieldName = "UserResponsibleApp";
                        break;
                    default:
                        break;
                }
                // Distinct non-blank values of the field are collected in the order first seen.
                // Rows without the term, or with a blank value, add nothing.
                foreach (var result in queryViewerRows.rows)
                {
                    terms = JsonConvert.DeserializeObject<List<IndexTerm>>(result);
                    if (terms != null && terms.Count >= 1)
                    {
                        var term = terms.Find(t => t.Name == fieldName);
                        if (term != null && term.Value != null && term.Value.Trim() != "")
                        {
                            var adicionar = false;
                            // The check is a linear scan that compares without regard to case or
                            // accents under the current culture. The flag being true means the
                            // value is already present, so the first spelling seen is kept: "José"
                            // followed by "jose" yields only "José".
                            foreach (var Usuarios in resultado)
                            {
                                if (string.Compare(Usuarios, term.Value, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreNonSpace) == 0)
                                {
                                    adicionar = true;
                                    break;
                                }
                            }
                            if (!adicionar)
                            {
                                resultado.Add(term.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return resultado;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<MetadataField> GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query)
        {
            //Lista de la consulta
            var resultado = new List<MetadataField>();
            //iniciar los campos
            foreach (var fieldKey in fieldList)
            {
                // Each requested name is aliased like in GetDocFieldsInPeriod and starts with
                // FieldValue null, meaning no value has been seen yet. A null fieldList fails in
                // this loop before the try, so that error is not passed to HandleError.
                var field = fieldKey;
                switch (field)
                {
                    case "usuarioresponsable":
                        field = "UserResponsibleApp";
                        break;
                    default:
                        break;
                }
                resultado.Add(new MetadataField { FieldName = field, FieldValue = null });
            }

            try
            {
                var objSession = (SaciEntities.Sessions.Etc.ObSession)SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                // The variable is typed as the base SearchDocumentMultiReturnParameter but holds a
                // SearchDocumentMultipleValuesParameter, and GetResult is called with the base
                // type as its generic argument.
                SearchDocumentMultiReturnParameter searchDocument = new SearchDocumentMultipleValuesParameter
                {
                    IndexName = objSession.ControlTagSaci.GuidDSL,
                    Keyword = query,
                    SortKeyword = null,
                    SortReverse = false,
                    PagingParam = new Paging(0, 0)
                };
                _queryViewRowsRepository = new QueryViewerRowsRepository(objSession.ControlTagSaci.GuidDSL);
                var queryViewerRows = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(searchDocument);

                // An empty result sets every field to "" right away, so callers never see null
                // values.
                if (queryViewerRows.rows.Count == 0)
                {
                    //Setear los campos con vacio en caso de que no tenga datos el query
                    foreach (var fieldKey in resultado)
                        fieldKey.FieldValue="";
                            return resultado;
                }

                // Each field moves through three states: null when nothing has been seen, a single
                // value when every value so far agrees, and "" on the first disagreement. Example:
                // the values "A", "a", "B" leave "A" after the first two (case is ignored) and ""
                // after "B".
                foreach (var result in queryViewerRows.rows)
                {
                    var terms = JsonConvert.DeserializeObject<List<IndexTerm>>(result);
                    if (terms != null && terms.Count >= 1)
                    {
                        foreach (var metadataField in resultado)
                        {
                            var term = terms.Find(t => t.Name == metadataField.FieldName);
                            //Revisa si en este termino el valor es vacio
                            if (term != null && term.Value != null && term.Value.Trim() != "")
                            {
                                //Si en el resultado no hay algun valor, le establece el nuevo valor
                                if(metadataField.FieldValue==null)
                                {
                                    if(term.Value!=null && term.Value!="")
                                       metadataField.FieldValue=term.Value;
                                }
                                else    //De lo contrario, se compara que el valor no sea el mismo
                                {   //En cuyo caso se escribira "" en el resultado
                                    // Once a field holds "", the comparison is skipped, so a
                                    // conflict can't be undone by later rows.
                                    if(metadataField.FieldValue!="")
                                    {
                                        if(string.Compare(metadataField.FieldValue,
                                        term.Value,
                                        System.Globalization.CultureInfo.CurrentCulture,
                                        System.Globalization.CompareOptions.IgnoreCase
                                        | System.Globalization.CompareOptions.IgnoreNonSpace) != 0 )
                                        {
                                            metadataField.FieldValue="";
                                            // The continue just moves on to the next field for the
                                            // same row.
                                            continue;
                                        }
                                    }                                    
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The null-to-"" pass after the catch also runs when an exception was handled, so
                // fields never seen or left unread come back as "" instead of null.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            //por si hay vacio
            foreach (var fieldKey in resultado)
            if(fieldKey.FieldValue==null)
              fieldKey.FieldValue="";

            return resultado;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> SearchTextDocument(string indexName, string keyword, SearcherParamType searcherParamType)
        {
            var lstGuidResults = new List<string>();
            // The index folder comes from the DigitalStorage/AppSettings setting
            // indexLocationPath. It is passed to the text repository together with the index name.
            var path = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            var parameter = new SearchInsideDocumentParameter
            {
                PathIndex = path,
                IndexName = indexName
            };
            try
            {

                // The results are copied into a list, so the returned collection does not depend
                // on the repository's enumerator.
                lstGuidResults = _textDocumentRepository.GetResults<SearchInsideDocumentParameter>(parameter).ToList();
            }
            catch (Exception exception)
            {
                // Unlike most methods here, failures are rethrown as a CustomSoapException with
                // fault code ApplicationError, keeping the source, the message and the original
                // exception.
                throw CustomSoapException.RaiseException(
                    exception.Source,
                    exception.Message,
                    CustomSoapException.FaultCode.ApplicationError, exception);
            }
            return lstGuidResults;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void Create(string guid)
        {
            try
            {
                // Create uses whatever _createIndexRepository currently holds; CreateIndex
                // replaces that field with a company-scoped repository. Log entries before and
                // after the call show whether creation finished. Errors are written and then
                // rethrown to the caller.
                var parameter = new CreateIndexParameter
                {
                    Guid = guid
                };
                Logger.Write(new LogEntry(("Create " + guid), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                _createIndexRepository.GetResult<CreateIndexParameter>(parameter);
                Logger.Write(new LogEntry(("Se creo el index " + guid), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory)
        {
            try
            {
                // The session is loaded so the create repository below can be bound to the
                // caller's company GuidDSL.
                var objSession = (SaciEntities.Sessions.Etc.ObSession)SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                var path = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                var parameter = new CreateIndexParameter
                {
                    Guid = guid
                };
                Logger.Write(new LogEntry(("CreateIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                // This assignment replaces the shared field, so later calls to Create reuse the
                // repository for this company.
                _createIndexRepository = new CreateIndexRepository(objSession.ControlTagSaci.GuidDSL);
                _createIndexRepository.GetResult<CreateIndexParameter>(parameter);


                Logger.Write(new LogEntry(("Se creo el index " + guid + " (CreateIndex)"), "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                // Failures are printed to the console and passed to HandleError. Nothing is
                // returned to signal that the index was not created.
                Console.WriteLine("Ocurrió un error al crear el indice {0}", guid);
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Removes the company's index from the directory (Index.Delete, a string parameter).
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool DeleteIndex(string indexName)
        {
            try
            {
                // The stored-procedure operations are built with an empty company id. The failure
                // handler rethrows the procedure's own exception, so true is returned only when
                // Delete finishes without a failure event; otherwise the error is written and
                // rethrown.
                _storedProcOps = new StoredProcOperations("");
                _storedProcOps.OnStoredProcFailEvenHandler += (s, a) => { throw a.StoredProcException; };
                _storedProcOps.Delete(indexName);
                Logger.Write(new LogEntry("Se eliminó el index " + indexName, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                return true;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// A company's storage in SQL is its index, which DeleteIndex removes.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool DeleteStorage(string name, string session)
        {
            // The result and any exception of DeleteIndex reach the caller unchanged.
            return DeleteIndex(name);
        }


        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]//interfaz sin uso
        public override void ReindexInTask(string index)
        {
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override int GetIndexVersion(string index)
        {
            //Obtiene la version del indice en int ES (versionable)
            string indexVersion = "";
            // Reading a version also sets the shared _guidEmpresa field to this index name, as a
            // side effect.
            _guidEmpresa = index;
            IndexMetadata indexMetadata = null;
            try
            {
                var lIndex = new MetadataIndexParameter
                {
                    Index = index
                };
                _indexMetadataRepository = new IndexMetadataRepository();
                // The version digits are joined by removing the dots, so "10.40" becomes 1040. Any
                // failure, such as missing metadata, a null or non-numeric version, or a
                // repository error, returns 0, and callers treat 0 as unknown.
                indexMetadata = _indexMetadataRepository.GetResult<MetadataIndexParameter>(lIndex);
                //obtener solo numeros de la version
                indexVersion = indexMetadata.version.Replace(".", "");
                return int.Parse(indexVersion);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool NeedsIndexUpdateVersion(string index)
        {
            if (index != null && index != "")
            {//Se valida si la version 10.30 ya fue creada, y si es inferior a 10.40
                int version = 0;
                version = GetIndexVersion(index);
                // An unknown version (0) never triggers an update. Only a known version below
                // INDEXVERSION_UPDATED_1041 returns true.
                if (version != 0 && version < INDEXVERSION_UPDATED_1041)
                {
                    //version inferior a 10.30
                    return true;
                }
            }
            return false;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void IndexUpdateVersion(string index)
        {
            if (index != null && index != "")
            {
                int lVersionInt = 0;
                IndexMetadata indexMetadata = new IndexMetadata();
                var path = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                // The version is read on the calling thread before the task starts and is captured
                // by the task's lambda.
                lVersionInt = GetIndexVersion(index);

                try
                {
                    // The task is started but not awaited, so the method returns right away.
                    // Exceptions thrown inside it, including the one from the failure handler, do
                    // not reach the catch below, which only covers creating and starting the task.
                    var task = new Task(() =>
                    {
                        if (lVersionInt != 0 && (lVersionInt < INDEXVERSION_UPDATED_1041))
                        {
                            //version inferior a 10.40
                            if(DSLCommon.semaphore.ProviderDictionary.validateStatusProcesses(index) == 1){
                                //validar la versio, ya que si esta con la version10.30, es suficiente
                                lVersionInt = INDEXVERSION_UPDATED_1041;
                                // The update runs only when the semaphore's ProviderDictionary
                                // reports status 1 for this index.
                                var lIndex = new MetadataIndexParameter
                                {
                                    Index = index
                                };

                                // The stored version becomes the plain number 1041, not the dotted
                                // form, and alias, synchronized and timeStamp are cleared.
                                indexMetadata.version = lVersionInt.ToString();
                                indexMetadata.guid = index;
                                indexMetadata.alias = null;
                                indexMetadata.synchronized = null;
                                indexMetadata.timeStamp = null;

                                // Here the failure handler rethrows a plain Exception carrying
                                // only the procedure's message, inside the background task.
                                _storedProcOps = new StoredProcOperations("");
                                _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) =>
                                {
                                    throw new Exception(args.StoredProcException.Message);
                                };
                                // The whole metadata object is written through Update. Its guid
                                // identifies the row to change.
                                _storedProcOps.Update<IndexMetadata>(indexMetadata);
                            }
                        }
                    });
                    task.Start();
                }
                catch (Exception exception)
                {
                    DSLErrorHandler.WriteError(exception, MethodBase.GetCurrentMethod().Name);
                    throw exception;
                }
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetProcessStatus(string index)
        {
            string status = "";
            string file = "";
            string[] text = null;

            if (index != null && index != "")
            {
                try
                {
                    
                    // The process status dictionary comes back as one string of ';'-separated
                    // entries. The first entry that contains the index name as a substring is
                    // taken.
                    file = DSLCommon.semaphore.ProviderDictionary.getStatusDictionaryProcess();

                    text = file.Split(';');
                    status = Array.Find(text, s => s.Contains(index));

                    // |status|ultimoRegistro|registrosProcesados|registrosRebotados|CURRENT PROGRAM|__SQLERROR:__EXCEPTION||
                    if(status == null || status.Contains("|0|0|0|"))
                        return "";

                }
                catch (Exception exception)
                {
                    // On failure, a synthetic entry is returned in the usual '|' layout, with zero
                    // counters, a fixed program and phase label, the exception message and a
                    // trailing ';'.
                    string estatus = "";
                    estatus = index + "|0|0|" + "0|Actualización del Indice|" 
                                                + "ACTUALIZACION|"
                                                + exception.Message + ";";

                    return estatus;
                }
            }

            // A null or empty index returns "" without touching the dictionary.
            return status;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string getReindexStatus() {
            // The reindex status comes straight from the reindexer's dictionary, with no filtering
            // by index.
            return DSLCommon.Reindexer.IndexDiccionary.getStatusDictionaryRegIndex();
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool IndexExists(string index)
        {
            try
            {
                // A new IndexRepository bound to the index replaces the shared field. The index
                // counts as existing only when its info has metadata; errors report false.
                _indexRepository = new IndexRepository(index);
                var indexParameter = new IndexInfoParameter
                {
                    Index = index
                };
                var indexResult = _indexRepository.GetResult<IndexInfoParameter>(indexParameter);

                if (indexResult.metadata == null)
                    return false;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Ocurrió un error al obtener información del índice");
                DSLErrorHandler.HandleError(exception, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }
        public override bool IndexExistsSQL(string index)
        {
            try
            {
                _indexRepository = new IndexRepository(index);
                Dictionary<string, string> mp = new Dictionary<string, string>();
                mp.Add("indexName", index);
                // The existence check is delegated to the spGetCurrentStorage stored procedure
                // through IndexMergeRepository, which gets the index name and procedure name as
                // dictionary entries. Only a result of exactly 1 means the index exists.
                mp.Add("spName", "spGetCurrentStorage");
                var indexMergeRepository = new IndexMergeRepository();
                System.Int32 indexResult = indexMergeRepository.GetResult<Dictionary<string, string>>(mp);
                if (indexResult == 1)
                {
                    return true;
                }
                
                return false;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Ocurrió un error al obtener información del índice");
                DSLErrorHandler.HandleError(exception, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// Unlike IndexExists, the plain index string is passed as the parameter instead of an
        /// IndexInfoParameter. Missing metadata or any error still gives false.
        /// </summary>
        public bool localIndexExists(string index) {
            try
            {
                _indexRepository = new IndexRepository(index);
                var indexParameter = index;
                var indexResult = _indexRepository.GetResult<string>(indexParameter);

                if (indexResult.metadata == null)
                    return false;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Ocurrió un error al obtener información del índice");
                DSLErrorHandler.HandleError(exception, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool canProcessIndex(string aIndex, int aTypeProcess) {
            bool returnMethod = false;
            try{                
                // aTypeProcess is 1-based while the enum is matched on value minus one. For
                // example, 1 becomes "0" and parses to the ProviderProcess member whose value is
                // 0.
                int enumIndex=aTypeProcess-1;
                string indiceEnum = System.Convert.ToString(enumIndex);
                DSLCommon.semaphore.ProviderProcess testProviderEnum=(DSLCommon.semaphore.ProviderProcess)Enum.Parse(typeof(DSLCommon.semaphore.ProviderProcess), indiceEnum);

                // The outcome comes from exceptions: true is returned only when neither parsing
                // nor canProcessProviderException throws. Any exception is handled and gives
                // false.
                DSLCommon.semaphore.ProviderDictionary.canProcessProviderException(aIndex, testProviderEnum, DSLCommon.semaphore.ProviderADD.NORMAL);

                returnMethod = true;
            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, MethodBase.GetCurrentMethod().Name);
            }

            return returnMethod;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool Reindex(string index) {
            // Only the reindex status entry for the index is reset here, to zeroed counters and
            // empty trailing fields, and the method always returns true.
            DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(index, "0|0|0|||");
            return true;
        }
    }
}
