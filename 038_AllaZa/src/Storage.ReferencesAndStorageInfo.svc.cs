/*
 * Serves REST calls for one company: reading, updating and deleting document references, reporting
 * which storage engine the company uses, summarising a migration process and reporting the
 * exclusive process currently running. Each method follows the same path. It validates the GUIDs
 * from the URL, prepares the company connection through _connRepo, queries a repository or the
 * shared _storedProcOps field, and turns the result into an anonymous object. Newtonsoft JSON
 * serialises that object, and the method returns the UTF-8 bytes in a MemoryStream after setting
 * ContentType and ContentLength on the current WebOperationContext response. A StorageException
 * becomes a 400 with its details, other exceptions become a 500, and an empty result becomes a 204
 * with a null stream.
 */
namespace AllaZa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Text;
    using Repository;
    using Repository.Parameters;
    using CommonDC.ErrorHandling;
    using DSLCommon.ErrorHandling;
    using DSLCommon.Parameters;
    using DSLCommon.semaphore;
    using AllaZa.SQLQM;
    using Newtonsoft.Json;
    using SaciLog;
    using TorvoTo.ConfigurationServices;

    /// <summary>
    /// Clase Storage.
    /// </summary>
    public partial class Storage : IStorageRestService.IWebApiConfig
    {
        /// <summary>
        /// Obtiene referencias de un documento ó multiple.
        /// </summary>
        /// <param name="guidempresa">Guid de empresa</param>
        /// <param name="guiddoc">Guid de documento.</param>
        /// <returns>Objeto InputDataReference</returns>
        public Stream GetReference(string guidempresa, string guiddoc)
        {
            // The Start entry is written before any validation, so rejected requests are logged
            // too. The matching Stop entry is written only on the success and empty-result paths,
            // never in the catch blocks.
            SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Inicia el servicio para obtener referencias del documento", "Trace", 2, 1, TraceEventType.Start, "Storage", null));
            // Stays empty until the rows are serialised, and the final response after the try
            // block sends whatever it holds.
            string output = string.Empty;

            try
            {
                // If either validation throws a StorageException, the first catch below answers
                // 400 with that exception's details, and no connection or query is attempted.
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                ErrorHandlerService<Storage>.validGuidDocument(guiddoc, MethodBase.GetCurrentMethod().Name, this);

                // Runs before the DocumentRepository is built, so the company connection is
                // prepared before the first query for this request.
                _connRepo.initConnStrCompany(guidempresa);
                var documentRepo = new DocumentRepository(guidempresa);

                // Each row is expected to carry the columns Guid_Exp, Type_Exp, TimeStamp_Exp,
                // ApplicationType_Exp, Comment_Exp and Guid_Rel. A missing column makes the
                // indexer below throw, and the general catch turns that into a 500.
                DataTable dtRef = documentRepo.GetReference(guiddoc);
                var lstOutput = new List<object>();

                foreach (DataRow dr in dtRef.Rows)
                {
                    // Maps each database column to a JSON key ending in _guid, so the response
                    // uses these key names and not the column names. For example, two rows produce
                    // a JSON array of two objects, each with six keys.
                    var objReference = new 
                    {
                        guid_guid = dr["Guid_Exp"], 
                        type_guid = dr["Type_Exp"], 
                        timestamp_guid = dr["TimeStamp_Exp"], 
                        type_aplication_guid = dr["ApplicationType_Exp"], 
                        comment_guid = dr["Comment_Exp"], 
                        guid_association_guid = dr["Guid_Rel"] };
                    lstOutput.Add(objReference);
                }

                // The list is built even when there are no rows, but only a non-empty table is
                // serialised. Zero rows take the 204 branch instead.
                if (dtRef.Rows.Count > 0)
                {
                    output = JsonConvert.SerializeObject(lstOutput);
                }
                else
                {
                    SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para obtener referencias del documento", "Trace", 2, 1, TraceEventType.Stop, "Storage", null));
                    // The method returns a null stream with status 204 and a description, and
                    // ContentType and ContentLength are not set on this path.
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    return null;
                }
            }
            catch (StorageException e)
            {
                SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + e.Message, "Trace", 0, 1, TraceEventType.Critical, "Storage", null));
                // The body is the serialised details object carried by the exception, not its
                // message text. The message only goes to the log above.
                output = JsonConvert.SerializeObject(e.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                // The length is counted in UTF-8 bytes of the same string that is encoded on the
                // next line, so the header matches the body. A character such as "é" counts as two
                // bytes, not one.
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
            catch (Exception e)
            {
                // defaultException builds the error object from the method name and exception
                // message. Any failure that is not a StorageException, such as a database or
                // null-reference error, ends here with status 500.
                var dserror = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                output = JsonConvert.SerializeObject(dserror);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }

            // Reached only when rows were found, so output holds the serialised reference array.
            // The status code is left at its default.
            SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para obtener referencias del documento", "Trace", 2, 1, TraceEventType.Stop, "Storage", null));
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
            return new MemoryStream(Encoding.UTF8.GetBytes(output));
        }

        /// <summary>
        /// Method that updates the reference
        /// </summary>
        /// <param name="guidempresa">Guid de empresa</param>
        /// <param name="datatoupdate">Input data reference</param>
        /// <returns>
        /// Object InputDataReference
        /// </returns>
        public Stream UpdateReference(string guidempresa, InputArrayReference datatoupdate)
        {
            // Same Start/Stop logging pattern as GetReference. The catch paths log only on a
            // StorageException.
            SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Inicia el servicio para actualizar referencias del documento", "Trace", 2, 1, TraceEventType.Start, "Storage", null));
            string output = string.Empty;

            try
            {
                // Only the company GUID is validated here. The reference GUIDs inside datatoupdate
                // reach the stored procedure as they arrive.
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                _connRepo.initConnStrCompany(guidempresa);
                // _storedProcOps is an instance field that is replaced on every call, so it always
                // points at the company of the latest request on this Storage instance.
                this._storedProcOps = new StoredProcOperations(guidempresa);

                var lstErrors = new List<object>();

                // One report entry is added per input reference, whatever the result. A null
                // datatoupdate or null data makes the loop throw, and the general catch answers
                // 500.
                foreach (InputDataReference reference in datatoupdate.data)
                {
                    var status = string.Empty;
                    // A return value of 1 is treated as success. Any other value is reported as an
                    // error for that reference, and the loop carries on with the next one.
                    int result = _storedProcOps.UpdateReference(guidempresa, reference.guid, reference);
                    // For example, a reference with 3 associations and result 1 reports total 3
                    // and status "Created". The same reference with result 0 reports total 0 and
                    // status "Error".
                    int total = result == 1 ? reference.association.Count : 0;
                    status = result == 1 ? "Created" : "Error";

                    var reportUpdate = new 
                    {
                        guid_association = reference.guid, 
                        total = total, 
                        status = status
                    };

                    lstErrors.Add(reportUpdate);
                }

                // The list gets exactly one entry per input element, so this 204 branch is taken
                // only when the input array is empty.
                if (lstErrors.Count() == 0)
                {
                    SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para actualizar referencias del documento", "Trace", 2, 1, TraceEventType.Stop, "Storage", null));
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    return null;
                }

                // The response is the whole per-reference report, successes and errors together,
                // and the status stays at the default even when some entries say "Error".
                output = JsonConvert.SerializeObject(lstErrors);
            }
            catch (StorageException e)
            {
                SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + e.Message, "Trace", 0, 1, TraceEventType.Critical, "Storage", null));
                output = JsonConvert.SerializeObject(e.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
            catch (Exception e)
            {
                var dserror = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                output = JsonConvert.SerializeObject(dserror);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }

            SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para actualizar referencias del documento", "Trace", 2, 1, TraceEventType.Stop, "Storage", null));
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
            return new MemoryStream(Encoding.UTF8.GetBytes(output));
        }

        /// <summary>
        /// Method that deletes the reference
        /// </summary>
        /// <param name="guidempresa">Guid de empresa</param>
        /// <param name="guiddoc">Guid de documento.</param>
        /// <param name="guids">Guid de referencias</param>
        /// <returns>
        /// Object InputDataReference
        /// </returns>
        public Stream DeleteReference(string guidempresa, string guiddoc, string guids)
        {
            string output = string.Empty;
            // This method logs Start after declaring output but follows the same response pattern
            // as the methods above.
            SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Inicia el servicio para eliminar referencias del documento", "Trace", 2, 1, TraceEventType.Start, "Storage", null));

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                // Both GUIDs are validated before the connection is prepared. An invalid one stops
                // the request with a 400 before anything is deleted.
                ErrorHandlerService<Storage>.validGuidDocument(guiddoc, MethodBase.GetCurrentMethod().Name, this);

                _connRepo.initConnStrCompany(guidempresa);
                // As in UpdateReference, the shared _storedProcOps field is rebuilt for this
                // company before it is used.
                this._storedProcOps = new StoredProcOperations(guidempresa);

                // The split is used only to count the GUIDs for the report. It happens before the
                // delete, so a null guids throws here and the delete never runs. Elements are not
                // trimmed, and "a,b," counts as 3.
                string[] guidsCollection = guids.Split(',');
                // The whole comma-separated string goes to the stored procedure unchanged, not the
                // split array.
                var result = _storedProcOps.DeleteReference(guiddoc, guids);

                // For example, guids "a,b,c" with result 1 yields {"Total":3,"Status":"deleted"}.
                // Any other result yields Total 0 and Status "error", whatever the count.
                string description = result == 1 ? "deleted" : "error";
                int total = result == 1 ? guidsCollection.Length : 0;

                var deleteReportObj = new 
                {
                    Total = total, 
                    Status = description
                };

                output = JsonConvert.SerializeObject(deleteReportObj);
            }
            catch (StorageException e)
            {
                SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + e.Message, "Trace", 0, 1, TraceEventType.Critical, "Storage", null));
                output = JsonConvert.SerializeObject(e.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
            catch (Exception e)
            {
                var dserror = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                output = JsonConvert.SerializeObject(dserror);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }

            SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para eliminar referencias del documento", "Trace", 2, 1, TraceEventType.Stop, "Storage", null));
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
            return new MemoryStream(Encoding.UTF8.GetBytes(output));
        }

        /// <summary>
        /// Method that gets the information storage
        /// </summary>
        /// <param name="guidempresa">Guid de empresa</param>
        /// <returns>
        /// Object InputDataReference
        /// </returns>
        public Stream GetStorageInfo(string guidempresa)
        {
            // This method logs through the LoggerMessage helpers, not directly through
            // SaciLog.Logger.Write.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para regresar datos del storage actual", this);
            string output = string.Empty;
            // Holds "sql" or "lucene" once the engine is decided. It is reused further down for an
            // error message.
            string resultCode = string.Empty;
            
            try
            {
                // The company GUID is not validated in this method. It is set on the DataContext
                // before isStorageSQL is asked, so the check applies to that company.
                var dscontext = new DataContext();
                var companyRepository = new CompanyRepository(guidempresa);

                dscontext.GuidEmpresa = guidempresa;

                // The index root comes from configuration. Its subfolders are expected to be named
                // after company GUIDs.
                string indexLocationPath =
                    (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                // Directory.GetDirectories throws if the configured path does not exist. That
                // exception is neither a StorageException nor a SqlException, so the catch answers
                // 500 through defaultException.
                string[] idxSubfolders = Directory.GetDirectories(indexLocationPath);
                bool idxEnterpriseFolder = false;

                // Path.GetFileName takes the last folder segment, and both sides are lower-cased,
                // so the match ignores case. A folder "ABC-1" matches guidempresa "abc-1".
                foreach (var indexFolder in idxSubfolders)
                {
                    if (Path.GetFileName(indexFolder).ToLower().Equals(guidempresa.ToLower()))
                    {
                        idxEnterpriseFolder = true;
                        break;
                    }
                }

                // SQL is chosen if the context reports SQL storage, or otherwise if the repository
                // reports a migration from backup under the index path. Only when both checks fail
                // is the company treated as lucene.
                if (dscontext.isStorageSQL())
                {
                    resultCode = "sql";
                }
                else
                {
                    if (companyRepository.isMigrateFromBackup(indexLocationPath))
                    {
                        resultCode = "sql";
                    }
                    else
                    {
                        resultCode = "lucene";
                    }
                }

                // Only the lucene case needs the company's index folder. A company resolved to
                // "sql" passes even when no folder exists.
                if (resultCode == "lucene" && !idxEnterpriseFolder)
                {
                    // resultCode now holds the log message, no longer the engine name, but the
                    // throw that follows means the value is never compared again.
                    resultCode = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "La empresa aún no está registrada en el directorio de base de datos");
                    SaciLog.Logger.Write(new LogEntry(resultCode, "Trace", 1, 1, TraceEventType.Error, "GetStorageInfo", null));

                    var tablesInfoFilename = new StorageExceptionMsg()
                    {
                        code = ADDERRORCODE.ADD_INFO_NOTFOUND, 
                        message = resultCode, 
                        cause = "La empresa aún no está registrada en el directorio de base de datos",
                        clientMessage = "La empresa aún no se encuentra registrada en el ADD",
                        type = StorageErrors.getDescription(AddErrorType.TECHNICAL), 
                        category = StorageErrors.getDescription(AddErrorCategory.RECURSO)
                    };

                    // Thrown inside the try, so the catch below takes its StorageException branch
                    // and answers 400 with this StorageExceptionMsg as the body.
                    throw new StorageException(resultCode, tablesInfoFilename);
                }

                // Declared dynamic because each branch assigns a different anonymous type to it.
                dynamic objResult;
                if (resultCode == "lucene")
                {
                    var lstDbSizesLucene = new List<object>();

                    // The lucene report is built from fixed values, not read from storage. Its
                    // size list holds a single entry named "lucene" with size "0".
                    var initialInfo = new 
                    {
                        tableName_size = "lucene",
                        size = "0"
                    };

                    lstDbSizesLucene.Add(initialInfo);

                    // The version, provider and last-update fields here are constant literals and
                    // are the same for every lucene company.
                    objResult = new 
                    {
                        guidCompany_data = guidempresa,
                        addVersion_data = "1.0.3.0",
                        type_data = resultCode,
                        providerVersion_data = "Lucene.NET 3.0.3.0",
                        dbSizes_data = lstDbSizesLucene,
                        lastEngineUpdate_data = "2012-10-26T03:46:57"
                        };
                }
                else
                {
                    // In the SQL case every field except type_data comes from the repository's
                    // storage report.
                    OutputDataStorage outputValues = companyRepository.getStorageInfo();

                    objResult = new 
                    { 
                        guidCompany_data = outputValues.guidCompany,
                        addVersion_data = outputValues.addVersion,
                        type_data = resultCode,
                        providerVersion_data = outputValues.providerVersion,
                        dbSizes_data = outputValues.dbSizes,
                        lastEngineUpdate_data = outputValues.lastEngineUpdate
                    };
                }

                // The engine type is logged on success only, after objResult has been built.
                LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                    "Tipo storage: " + resultCode, this);
                output = JsonConvert.SerializeObject(objResult);
            }
            catch (Exception e)
            {
                // One catch handles every exception, so the order of checks matters. A
                // StorageException is tested first and gives 400, a SqlException with a listed
                // number gives 500 with the SQL error object, and anything else gives 500 with the
                // default error object.
                if (e is StorageException)
                {
                    LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);

                    output = JsonConvert.SerializeObject(((StorageException)e).details);
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                }
                else if (e is System.Data.SqlClient.SqlException &&
                         (!((((System.Data.SqlClient.SqlException)e).Number != -2147217871) && (((System.Data.SqlClient.SqlException)e).Number != -1) && (((System.Data.SqlClient.SqlException)e).Number != -2) && (((System.Data.SqlClient.SqlException)e).Number != 2) && (((System.Data.SqlClient.SqlException)e).Number != 11) && (((System.Data.SqlClient.SqlException)e).Number != 53) && (((System.Data.SqlClient.SqlException)e).Number != 233)) || ((System.Data.SqlClient.SqlException)e).Number == 1205))
                {
                    // The double-negated condition is true when Number equals any of the seven
                    // values listed inside the parentheses, or equals 1205. That is eight values
                    // in total, and any other SQL error number falls to the default branch below.
                    var st = ErrorHandlerService<Storage>.SqlException(MethodBase.GetCurrentMethod().Name, e.Message, this);

                    output = JsonConvert.SerializeObject(st);
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                }
                else
                {
                    var dserror = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);

                    output = JsonConvert.SerializeObject(dserror);
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                }

                // ContentType and ContentLength are set once after the branch, so all three error
                // cases send a JSON body whose length matches its UTF-8 bytes.
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para datos del storage actual", this);
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
            return new MemoryStream(Encoding.UTF8.GetBytes(output));
        }

        /// <summary>
        /// Gets the migration summary.
        /// </summary>
        /// <param name="guidempresa">Guid de empresa</param>
        /// <param name="guidprocess">Guid de proceso</param>
        /// <returns>
        /// Object InputDataReference
        /// </returns>
        public Stream GetMigrationSummary(string guidempresa, string guidprocess)
        {
            string output = string.Empty;
            // methodName holds the full log text, method name plus message, and is reassigned
            // before each log entry.
            string methodName = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Incia el servicio para obtener el resumen de migracion");
            SaciLog.Logger.Write(new LogEntry(methodName, "Trace", 2, 1, TraceEventType.Start, "Storage", null));

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                // The process GUID is checked with the general validGuid, not a company-specific
                // check.
                ErrorHandlerService<Storage>.validGuid(guidprocess, MethodBase.GetCurrentMethod().Name, this);

                _connRepo.initConnStrCompany(guidempresa);
                // Built after initConnStrCompany so the repository is created once the company
                // connection has been prepared.
                var migraRepo = new MigrateRepository(guidempresa);
                methodName = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Recuperando el resumen de migracion");
                SaciLog.Logger.Write(new LogEntry(methodName, "Trace", 3, 1, TraceEventType.Information, "Storage", null));

                DataTable summaryMigration = migraRepo.getMigrateSummary(guidprocess, guidempresa);

                // The decision rests on the column count of the returned table. A table with no
                // columns produces the all-zero summary.
                if (summaryMigration.Columns.Count > 0)
                {
                    string all = summaryMigration.Columns.Contains("Todos") ? summaryMigration.Rows[0]["Todos"].ToString() : string.Empty;
                    string errors = summaryMigration.Columns.Contains("Errores") ? summaryMigration.Rows[0]["Errores"].ToString() : string.Empty;
                    string well = summaryMigration.Columns.Contains("Buenos") ? summaryMigration.Rows[0]["Buenos"].ToString() : string.Empty;

                    var objResult = new 
                    {
                        all = all,
                        well = well,
                        errors = errors
                    };

                    output = JsonConvert.SerializeObject(objResult);
                }
                else
                {
                    // Here the counts are numbers, while the branch above sends strings, so
                    // clients see 0 in one case and "10" in the other.
                    var objResult = new
                    {
                        all = 0,
                        well = 0,
                        errors = 0
                    };

                    output = JsonConvert.SerializeObject(objResult);
                }

                methodName = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Termina el servicio para obtener el resumen de migracion");
                SaciLog.Logger.Write(new LogEntry(methodName, "Trace", 2, 1, TraceEventType.Stop, "Storage", null));
                // The success response is returned inside the try, so this method has no code
                // after its catch blocks.
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
            catch (StorageException e)
            {
                // Same error mapping as the other methods: a StorageException gives 400 with its
                // details, and anything else gives 500.
                SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + e.Message, "Trace", 0, 1, TraceEventType.Critical, "Storage", null));
                output = JsonConvert.SerializeObject(e.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
            catch (Exception e)
            {
                var dserror = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                output = JsonConvert.SerializeObject(dserror);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
        }

        /// <summary>
        /// Gets the exclusive process.
        /// </summary>
        /// <param name="guidempresa">Guid de empresa</param>
        /// <returns>
        /// Object InputDataReference
        /// </returns>
        public Stream GetExclusiveProcess(string guidempresa)
        {
            // This method writes no Start or Stop log entries, only an info entry when no process
            // is found.
            string output = string.Empty;

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                _connRepo.initConnStrCompany(guidempresa);

                // The company GUID is lower-cased before the lookup, so the lookup does not depend
                // on the case used in the URL.
                var currentProcess = ProviderDictionary.getExclusiveProcess(guidempresa.ToLower());

                // A null result means no exclusive process is recorded for the company. The
                // response is a 204 with a null stream and no content type.
                if (currentProcess == null)
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se encontraron procesos exclusivos en ejecución", this);
                    return null;
                }

                // Renames the process fields for the response: guidProcess becomes guid_process
                // and processId becomes codigo.
                var cpObject = new 
                {
                    guid_process = currentProcess.guidProcess,
                    codigo = currentProcess.processId,
                    process = currentProcess.process,
                    description = currentProcess.description
                };

                output = JsonConvert.SerializeObject(cpObject);
            }
            catch (StorageException e)
            {
                SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + e.Message, "Trace", 0, 1, TraceEventType.Critical, "Storage", null));
                output = JsonConvert.SerializeObject(e.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }
            catch (Exception e)
            {
                var dserror = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                output = JsonConvert.SerializeObject(dserror);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
                return new MemoryStream(Encoding.UTF8.GetBytes(output));
            }

            // Reached only after a process was found and serialised. The status code is left at
            // its default.
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(output);
            return new MemoryStream(Encoding.UTF8.GetBytes(output));
        }
    }
}
