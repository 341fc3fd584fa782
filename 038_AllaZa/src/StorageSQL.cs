/*
 * Serves four REST operations of the partial Storage class, and each one returns a JSON body as a
 * Stream. DeleteDocument removes a document's record and its stored content. GetDocuments,
 * GetDatas and GetDatasAssociated return paged metadata rows, keeping only the columns that were
 * both requested and known to the dictionary. Every operation runs the same steps: log start,
 * validate inputs with ErrorHandlerService, point the shared _connRepo at the company's connection
 * string, then build company-scoped repositories and query them. A StorageException that reaches a
 * catch is answered with 400 and its details, any other exception with 500, and an empty result
 * with 204 and a null stream. The response status, type and length are all set on
 * WebOperationContext.Current.
 */
using DigitalStorage.SQL.QM;
using DigitalStorage.SQL.QM.ADD.Interface;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using AllaZa.CommonDC;
using AllaZa.CommonDC.ErrorHandling;
using AllaZa.Repository;
using AllaZa.Repository.Parameters;
using AllaZa.SQLQM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel.Web;
using System.Text;

namespace AllaZa
{
    /// <summary>
    /// Storage REST contract
    /// </summary>
    public partial class Storage : IStorageRestService.IWebApiConfig
    {

        ///<summary>
        ///Borrado de determinado documento
        ///<param name="guidempresa">Guid de empresa</param>
        ///<param name="guiddoc">Gui del documento</param>
        /// </summary>
        public System.IO.Stream DeleteDocument(string guidempresa, string guiddoc)
        {
            // loggerStop further down runs only when the try block finishes normally, so the 204
            // returns and both catch returns skip the stop log.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para eliminar el contenido de un documento", this);
            string returnJson = string.Empty;
            try
            {

                // The company GUID is checked before the document GUID, so when both are bad the
                // response reflects the company check.
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                ErrorHandlerService<Storage>.validGuidDocument(guiddoc, MethodBase.GetCurrentMethod().Name, this);

                // This runs before DocumentRepository and StoredProcOperations are built for the
                // same guidempresa.
                _connRepo.initConnStrCompany(guidempresa);

                DocumentRepository docRepo = new DocumentRepository(guidempresa);

                // Returns field/value pairs for the document, and an empty list is taken to mean
                // the document was not found.
                List<OutPutParameter> outPutParams = docRepo.DeletedOutPutValues(guiddoc);

                string uuidDocument = string.Empty;

                string DocType = string.Empty;

                if (outPutParams.Any())
                {
                    // If the list is not empty but has no "UUID" or "Type" entry, FirstOrDefault
                    // yields null and reading Value throws NullReferenceException. That lands in
                    // the generic catch and gives a 500.
                    uuidDocument = outPutParams.Where(f
                        => f.Field == "UUID").FirstOrDefault().Value.ToString();

                    DocType = outPutParams.Where(f
                        => f.Field == "Type").FirstOrDefault().Value.ToString();
                }
                else
                {
                    // Returning null with 204 sends no body, and ContentType and ContentLength are
                    // left unset on this path.
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;

                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";

                    LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "El Documento no se encuentra en el ADD", this);

                    return null;
                }

                // Replaces the shared _storedProcOps field with an instance scoped to this company
                // on every call.
                _storedProcOps = new StoredProcOperations(guidempresa);

                // The stored-procedure delete runs before the content removal below. If
                // deleteContentDoc throws, this delete has already happened and the caller still
                // gets a 500.
                _storedProcOps.DeleteDocument(guiddoc);
                 
                //Se elimina el fisico del documento
                ContentManager.IContentManager icontent = new ContentManager.ContentManager(); 
                // The pattern matches the run of letters at the start of DocType, and because *
                // allows zero length, Match always succeeds. For example, "Abc12" yields "Abc",
                // while "12Abc" yields an empty value, since the empty match at index 0 comes
                // first.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"([a-zA-Z]*)");
                System.Text.RegularExpressions.Match m = r.Match(DocType);
                icontent.deleteContentDoc(guidempresa, guiddoc, m.Value.Trim(), false); 

                // The success body echoes the requested GUID together with the UUID read from the
                // output parameters.
                returnJson = JsonConvert.SerializeObject(new { guiddoc = guiddoc, uuid = uuidDocument, mensaje = "delete ok" });
            }
            catch (StorageException ex)
            {
                LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                // The exception's details object becomes the 400 body as is.
                returnJson = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                // ContentLength is the UTF-8 byte count of the same string written below, so the
                // header matches the body even when it holds non-ASCII characters.
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            catch (Exception ex)
            {
                // The 500 body is built by defaultException from the method name and the exception
                // message.
                StorageExceptionMsg defaultMessage = ErrorHandlerService<Storage>
                    .defaultException(MethodBase.GetCurrentMethod().Name,
                    ex.Message, this);

                returnJson = JsonConvert.SerializeObject(defaultMessage);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            // Reached only when the try block completed without returning.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para eliminar el contenido de un documento", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

            return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
        }

        ///<summary>
        ///Obtener datos indexados de un documento específico
        ///<param name="guidempresa">Guid de empresa</param>
        ///<param name="columnas">Columnas a consultar separadas por coma del pais correspondiente</param>
        ///<param name="queryset">Caracteres necesarios para armar el where en la consulta pedida, separado por ';' cada uno</param>
        ///<param name="pag">Pagina a consultar</param>
        ///<param name="rpp">Registros por pagina</param>
        ///<param name="tipodoc">Es el tipo de documento a consultar</param>
        /// </summary>
        public System.IO.Stream GetDocuments(string guidempresa, string columnas, string queryset, string pag, string rpp, string tipodoc)
        {
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para obtener un documentos", this);
            string returnJson = string.Empty;
            // These are declared outside the try so they can be used as out arguments for the
            // integer validators.
            int pageValue = 0;
            int rppValue = 0;

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // Only columnas is checked as a string here, and queryset goes to QueryParse
                // without its own check.
                ErrorHandlerService<Storage>.invalidString(columnas, MethodBase.GetCurrentMethod().Name, this);

                // invalidInt parses pag into pageValue, and rpp is handled the same way on the
                // next call.
                ErrorHandlerService<Storage>.invalidInt(pag, MethodBase.GetCurrentMethod().Name, this, out pageValue);

                ErrorHandlerService<Storage>.invalidInt(rpp, MethodBase.GetCurrentMethod().Name, this, out rppValue);

                DatabaseType typeDocValue;

                // tipodoc is parsed into the DatabaseType enum that chooses what GetDocuments
                // queries.
                ErrorHandlerService<Storage>.invalidEnum<DatabaseType>(tipodoc, MethodBase.GetCurrentMethod().Name, this, out typeDocValue);

                _connRepo.initConnStrCompany(guidempresa);

                DataTable querySet = new DataTable();

                List<object> metadatalist = new List<object>();

                DocumentRepository docRepo = new DocumentRepository(guidempresa);

                // initParse turns the column list and the ';'-separated queryset into the query
                // text handed to the repository.
                QueryParse queryPre = new QueryParse(columnas, queryset);

                string qPre = queryPre.initParse();

                // Entries are not trimmed, so "a, b" looks up " b" with its leading space in both
                // the dictionary and the result columns.
                string[] columps = columnas.Split(',');

                int maxCount = 0;

                // maxCount comes back through the out parameter and is reported as "clientes",
                // separate from the rows in this page.
                querySet = docRepo.GetDocuments(qPre, typeDocValue, pageValue, rppValue, out maxCount);

                foreach (DataRow rw in querySet.Rows)
                {
                    // Each row becomes an ExpandoObject whose keys are the requested column names
                    // in lower case.
                    dynamic expando = new ExpandoObject();
                    foreach (string col in columps)
                    {
                        // A column is emitted only if the dictionary knows it and the result set
                        // contains it. Because keys are lower-cased before Add, asking for
                        // "Abc,abc" or repeating a column makes Add throw on the duplicate key,
                        // which ends in a 500.
                        IDiccionarioElement element = DictionaryMapContext.Instance.GetDictionaryElement(col);

                        if (element != null)
                        {
                            if (querySet.Columns.Contains(col))
                            {
                                // DBNull becomes an empty string, so missing values serialize as
                                // "" rather than null.
                                object value = rw.IsNull(col) ? "" : rw[col];

                                ((IDictionary<String, Object>)expando).Add(col.ToLower(), value);
                            }
                        }
                    }
                    // Rows that produced no keys are dropped. If none of the requested columns is
                    // known, every row is dropped and the call answers 204 even though the query
                    // returned rows.
                    if (((IDictionary<String, Object>)expando).Count > 0)
                        metadatalist.Add(expando);
                }

                if (metadatalist.Count > 0)
                {
                    // Serializes as {"clientes": maxCount, "data": [row objects]}.
                    var returnData = new
                    {
                        clientes = maxCount,
                        data = metadatalist
                    };

                    returnJson = JsonConvert.SerializeObject(returnData);
                }
                else
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;

                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";

                    // Leaves before loggerStop, with 204 and no body.
                    return null;
                }
            }
            catch (StorageException ex)
            {
                // This catch writes no log entry, unlike the matching catch in the other query
                // methods.
                returnJson = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            catch (Exception ex)
            {
                StorageExceptionMsg defaultMessage = ErrorHandlerService<Storage>
                    .defaultException(MethodBase.GetCurrentMethod().Name,
                    ex.Message, this);

                returnJson = JsonConvert.SerializeObject(defaultMessage);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para obtener un documentos", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

            return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
        }

        ///<summary>
        ///Obtener la metadata del almacenamiento
        ///<param name="guidempresa">Guid de empresa</param>
        ///<param name="inputData">Objeto de entrada</param>
        /// </summary>
        public System.IO.Stream GetDatas(string guidempresa, InputDataDocuments inputData)
        {

            // Takes its query inputs from a body object, and unlike GetDocuments it does not
            // validate columnas, pag or rpp.
            string returnJson = string.Empty;

            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para obtener la metadata del documento", this);

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                DatabaseType typeDocValue;

                // Reading inputData.tipodoc with a null inputData throws NullReferenceException,
                // which the generic catch turns into a 500.
                ErrorHandlerService<Storage>.invalidEnum<DatabaseType>(inputData.tipodoc, MethodBase.GetCurrentMethod().Name, this, out typeDocValue);
                  
                _connRepo.initConnStrCompany(guidempresa);

                DataTable querySet = new DataTable();

                List<object> metadatalist = new List<object>();

                DocumentRepository docRepo = new DocumentRepository(guidempresa);

                QueryParse queryPre = new QueryParse(inputData.columnas, inputData.queryset);

                string qPre = queryPre.initParse();

                // A null columnas throws no later than this Split, again ending in a 500.
                string[] columps = inputData.columnas.Split(',');

                int maxCount = 0;

                // pag and rpp go straight from the input object to the repository with no range
                // check.
                querySet = docRepo.GetDocuments(qPre, typeDocValue, inputData.pag, inputData.rpp, out maxCount);

                foreach (DataRow rw in querySet.Rows)
                {
                    dynamic expando = new ExpandoObject();
                    foreach (string col in columps)
                    {
                        IDiccionarioElement element = DictionaryMapContext.Instance.GetDictionaryElement(col);

                        if (element != null)
                        {
                            if (querySet.Columns.Contains(col))
                            {
                                object value = rw.IsNull(col) ? "" : rw[col];

                                ((IDictionary<String, Object>)expando).Add(col.ToLower(), value);
                            }
                        }
                    }
                    if (((IDictionary<String, Object>)expando).Count > 0)
                        metadatalist.Add(expando);
                }

                if (metadatalist.Count > 0)
                {
                    var returnData = new
                    {
                        clientes = maxCount,
                        data = metadatalist
                    };

                    returnJson = JsonConvert.SerializeObject(returnData);
                }
                else
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;

                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";

                    return null;
                }
            }
            catch (StorageException ex)
            {
                // Validation failures are logged at critical level before the 400 is built.
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                returnJson = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            catch (Exception ex)
            {
                StorageExceptionMsg defaultMessage = ErrorHandlerService<Storage>
                    .defaultException(MethodBase.GetCurrentMethod().Name,
                    ex.Message, this);

                returnJson = JsonConvert.SerializeObject(defaultMessage);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            // As in the other methods, only the normal path reaches this stop log.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para obtener la metadata", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

            return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
        }

        ///<summary>
        ///Obtener la metadata del almacenamiento
        ///<param name="guidempresa">Guid de empresa</param>
        ///<param name="data">Objeto de entrada para las consultas y filtros</param>
        /// </summary>
        public System.IO.Stream GetDatasAssociated(string guidempresa, InputDataAssociated data)
        {
            // Reads its query inputs from a body object, and additionally restricts rows to those
            // tied to data.guidAssociated.
            string returnJson = string.Empty;

            int pageValue = 0;
            int rppValue = 0;


            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para obtener metadata", this);

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // guidAssociated goes through the same check used for document GUIDs.
                ErrorHandlerService<Storage>.validGuidDocument(data.guidAssociated, MethodBase.GetCurrentMethod().Name, this);

                ErrorHandlerService<Storage>.invalidString(data.columnas, MethodBase.GetCurrentMethod().Name, this);

                // pag and rpp are turned into strings so they pass through the same invalidInt
                // checks as the query-string path of GetDocuments.
                ErrorHandlerService<Storage>.invalidInt(data.pag.ToString(), MethodBase.GetCurrentMethod().Name, this, out pageValue);

                ErrorHandlerService<Storage>.invalidInt(data.rpp.ToString(), MethodBase.GetCurrentMethod().Name, this, out rppValue);

                DatabaseType typeDocValue;

                ErrorHandlerService<Storage>.invalidEnum<DatabaseType>(data.tipodoc, MethodBase.GetCurrentMethod().Name, this, out typeDocValue);

                _connRepo.initConnStrCompany(guidempresa);

                DataTable querySet = new DataTable();

                List<object> metadatalist = new List<object>();

                DocumentRepository docRepo = new DocumentRepository(guidempresa);

                QueryParse queryPre = new QueryParse(data.columnas, data.queryset);

                string qPre = queryPre.initParse();

                string[] columps = data.columnas.Split(',');

                int maxCount = 0;

                // This overload also takes guidAssociated, so the page is limited to rows linked
                // to that GUID.
                querySet = docRepo.GetDocuments(qPre, typeDocValue, data.guidAssociated, pageValue, rppValue, out maxCount);

                foreach (DataRow rw in querySet.Rows)
                {
                    dynamic expando = new ExpandoObject();
                    foreach (string col in columps)
                    {
                        IDiccionarioElement element = DictionaryMapContext.Instance.GetDictionaryElement(col);

                        if (element != null)
                        {
                            if (querySet.Columns.Contains(col))
                            {
                                object value = rw.IsNull(col) ? "" : rw[col];

                                ((IDictionary<String, Object>)expando).Add(col.ToLower(), value);
                            }
                        }
                    }
                    // As in GetDocuments, rows with no emitted columns are left out of data.
                    if (((IDictionary<String, Object>)expando).Count > 0)
                        metadatalist.Add(expando);
                }

                if (metadatalist.Count > 0)
                {
                    var returnData = new
                    {
                        clientes = maxCount,
                        data = metadatalist
                    };

                    returnJson = JsonConvert.SerializeObject(returnData);
                }
                else
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;

                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";

                    return null;
                }
            }
            catch (StorageException ex)
            {
                // A StorageException is logged at critical level and then returned as a 400 with
                // its details.
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                returnJson = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            catch (Exception ex)
            {
                // Unlike GetDocuments and GetDatas, this generic catch also logs the message at
                // critical level before building the 500 body.
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                StorageExceptionMsg defaultMessage = ErrorHandlerService<Storage>
                    .defaultException(MethodBase.GetCurrentMethod().Name,
                    ex.Message, this);

                returnJson = JsonConvert.SerializeObject(defaultMessage);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;

                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

                return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
            }
            // Reached only when the try block finished without one of its early returns.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para obtener metadata", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(returnJson);

            return new MemoryStream(Encoding.UTF8.GetBytes(returnJson));
        }

    }
}
