/*
 * Exposes web endpoints for one company's storage: checking and tuning its database, listing
 * duplicate documents, reading and saving validation rules, validating files from a multipart
 * upload, and installing the common database. Most endpoints follow the same path: log the start,
 * validate the company GUID, prepare the shared `_connRepo` for that company, call a repository,
 * serialize the result with Newtonsoft.Json and return it as a UTF-8 MemoryStream whose content
 * type and length are set on `WebOperationContext.Current.OutgoingResponse`. A StorageException
 * becomes a 400 carrying its `details`, and any other exception becomes a 500 built by
 * ErrorHandlerService. Empty results answer 204 with a null stream. The shared fields `_connRepo`,
 * `_config` and `_contentTypeJson` are used by every method, and where
 * `_connRepo.initConnStrCompany` is called it runs before the company repository is built.
 */
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using IStorageRestService;
using AllaZa.CommonDC;
using AllaZa.CommonDC.ErrorHandling;
using AllaZa.Repository;
using AllaZa.Repository.Entities;
using SaciLog;
using TorvoTo.ConfigurationServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Web;
using System.Text;
using System.Xml.Schema;
using System.Xml.XPath;

namespace AllaZa {
    public partial class Storage : IWebApiConfig {

        #region Metodos de Tunning

        /// <summary>
        /// Metodo para consultar el estado de la base de datos
        /// </summary>
        /// <param name="guidempresa">GUID de la empresa</param>
        /// <returns>Indicador del estado de la base de datos</returns>
        public Stream GetCompanyStorageState(string guidempresa) {
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el proceso para consultar el estado de la base de datos", this);
            // `response` stays empty until a branch fills it. Each error branch returns on its
            // own, so the code after the try block runs only on success.
            string response = string.Empty;

            try {
                // If this validation throws a StorageException, the client gets the 400 branch
                // below. Nothing has touched the database by then.
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // Prepares the shared connection repository for this company before
                // TunningRepository is created for the same GUID. Keep this order when adding
                // steps.
                _connRepo.initConnStrCompany(guidempresa);
                TunningRepository tr = new TunningRepository(guidempresa);
                DataTable dt = tr.GetCompanyStorageState();
                // Only the first row's "Result" column is read. If the table lacks that column,
                // the result is an empty string. A table that has the column but zero rows makes
                // `Rows[0]` throw, which ends in the 500 branch.
                string result = dt.Columns.Contains("Result") ? dt.Rows[0]["Result"].ToString() : string.Empty;
                // The same result string is passed to TunningRepository twice, once to get the
                // state and once to get the description. For example, a result of "X" serializes
                // as {"result":"X","state":…,"description":…}.
                var oResponse = new { result = result, state = tr.getStorageState(result), description = tr.getStorageStateDescription(result) };
                response = Newtonsoft.Json.JsonConvert.SerializeObject(oResponse);
            } catch (StorageException ex) {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                // The client gets the exception's own `details` object, not its message. The
                // message goes only to the critical log line above.
                response = Newtonsoft.Json.JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                // The length is the UTF-8 byte count, not `string.Length`, so it matches the bytes
                // written below. An accented letter such as "ó" is one char but two bytes, so
                // counting chars would give a length that is too short.
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (Exception ex) {
                // Unlike the StorageException branch, this one does not call `loggerCritical`
                // here. It hands the method name and message to `defaultException`, which builds
                // the StorageExceptionMsg sent with the 500.
                StorageExceptionMsg rStorageException = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(rStorageException);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }

            // The stop entry is logged only on the success path, because every catch returns
            // before reaching it.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso para consultar el estado de la base de datos", this);

            // The success path never sets StatusCode, so the response keeps the operation
            // context's default status.
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }

        /// <summary>
        /// Proceso de ajustes para la base de datos
        /// </summary>
        /// <param name="guidempresa">GUID de la empresa</param>
        /// <returns>Mensaje de respuesta al proceso de ajustes para la base de datos.</returns>
        public Stream ApplyTunningActions(string guidempresa) {
            // Same flow as GetCompanyStorageState, but this method runs the tuning actions instead
            // of reading state, and it has an extra catch for ExceptionDSL.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el proceso de mantenimiento de la base de datos", this);
            string response = string.Empty;

            try {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                _connRepo.initConnStrCompany(guidempresa);
                TunningRepository tr = new TunningRepository(guidempresa);
                // `retorno` is whatever text TunningRepository returns. It is passed through
                // unchanged as the `result` field.
                string retorno = tr.ApplyTunningActions();
                // The success body is {"result":<retorno>,"process":"Tunning"}, and `process` is
                // always this literal.
                var result = new { result = retorno, process = "Tunning" };
                response = Newtonsoft.Json.JsonConvert.SerializeObject(result);
            } catch (ExceptionDSL ex) {
                // ExceptionDSL is caught before StorageException and the general Exception. C#
                // needs more specific catch clauses to come before the base Exception clause. An
                // ExceptionDSL answers 500, not 400.
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                // RestExceptionHandling converts the ExceptionDSL into the message object that
                // gets serialized.
                response = Newtonsoft.Json.JsonConvert.SerializeObject(RestExceptionHandling.GetExceptionMsg(ex));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (StorageException ex) {
                // A StorageException that is not an ExceptionDSL lands here and answers 400 with
                // its details.
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (Exception ex) {
                // This catch uses `exclusiveProcessException` rather than `defaultException`,
                // which the other methods here use. The body for unexpected tuning failures
                // therefore comes from a different builder.
                StorageExceptionMsg rStorageException = ErrorHandlerService<Storage>.exclusiveProcessException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(rStorageException);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }

            // Logged only when the tuning call and serialization both succeed.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso de mantenimiento de la base de datos", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }

        #endregion Metodos de Tunning
        
        #region Referencias
        /// <summary>
        /// Metodo para consultar los documentos duplicados
        /// </summary>
        /// <param name="guidempresa">GUID de la empresa</param>
        /// <param name="tipo">Tipo de documento</param>
        /// <returns>Mensaje con el resultado del proceso</returns>
        
        public Stream GetLostReferences(string guidempresa, string tipo) {

            // Returns the duplicate documents of one process type for the company, read with the
            // help of a configured index location.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el proceso para recuperar los documentos duplicados", this);
            string response = string.Empty;
            try {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                ProcessType prType;
                // Parses `tipo` into a ProcessType through the out parameter. An invalid value is
                // reported by `invalidEnum` before any database work starts.
                ErrorHandlerService<Storage>.invalidEnum<ProcessType>(tipo, MethodBase.GetCurrentMethod().Name, this, out prType);

                // Prepares the company connection before ReferenceRepository is created below.
                _connRepo.initConnStrCompany(guidempresa);


                // Reads the "indexLocationPath" key from the "DigitalStorage"/"AppSettings"
                // configuration through the shared `_config`, then casts the value to string.
                string IndexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                
                ReferenceRepository referenceRepository = new ReferenceRepository(guidempresa);
                // Both the parsed process type and the configured path go to the repository, which
                // returns the duplicate list.
                List<OutputDuplicateEntity> lstDuplicate = referenceRepository.getJsonDuplicate(prType, IndexLocationPath);
                // A null list and an empty list are handled the same way: 204 with a status
                // description and a null stream. No content type is set, and the stop log is
                // skipped.
                if (lstDuplicate == null || lstDuplicate.Count == 0) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se encontraron registro de documentos duplicados", this);
                    return null;
                }
                // On success the body is a JSON array of OutputDuplicateEntity.
                response = Newtonsoft.Json.JsonConvert.SerializeObject(lstDuplicate);
            } catch (StorageException ex) {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (Exception ex) {
                StorageExceptionMsg rStorageException = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(rStorageException);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }

            // Reached only when at least one duplicate was found.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso para recuperar los documentos duplicados", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }
        #endregion 

        #region Metodos de validación
        /// <summary>
        /// Metodo para recuperar las reglas de validación
        /// </summary>
        /// <returns>Reglas de validación</returns>
        public Stream GetValidationRules(string guidempresa) {
            // Reads the validation rules from ConfigRepository. Unlike the methods above, it does
            // not call `_connRepo.initConnStrCompany`, so the GUID is only validated and never
            // used to pick a database.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia la recuperacion de reglas de validación", this);
            string response = string.Empty;
            try {
                // The GUID is checked twice: first with `validGuid`, then with `validGuidCompany`.
                // Either check can send the request to the error branches.
                ErrorHandlerService<Storage>.validGuid(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // ConfigRepository is used through its shared `Instance`, not created per request
                // as the company repositories are.
                List<ValidationRuleEntity> lstValidationRules = ConfigRepository.Instance.getValidationRules();
                // A null list is treated as a read failure. The generic Exception thrown here is
                // caught by the catch below and becomes a 500 carrying this message.
                if (lstValidationRules == null) {
                    throw new Exception("Ocurrio un error en el proceso de lectura de las reglas de validación");
                }
                // An empty but non-null list means the rules were read and none exist. That case
                // answers 204 with no body.
                if (lstValidationRules.Count == 0) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se encontro ninguna regla de validación en el archivo", this);
                    return null;
                }
                // Success returns the rule list as a JSON array.
                response = Newtonsoft.Json.JsonConvert.SerializeObject(lstValidationRules);
            } catch (StorageException ex) {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (Exception ex) {
                StorageExceptionMsg rStorageException = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(rStorageException);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }

            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina la recuperacion de reglas de validación", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }

        /// <summary>
        /// Metodo para actualizar las reglas de validación
        /// </summary>
        /// <param name="data">Reglas de validación</param>
        /// <returns>Mensaje de respuesta</returns>
        public Stream UpdateValidationRules(string guidempresa, InputArrayValidationRule data) {
            // Saves the rules in `data` through ConfigRepository. Like GetValidationRules, it
            // validates the GUID but does not prepare a company connection.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia la actualizacion de reglas de validación", this);
            string response = string.Empty;
            try {
                ErrorHandlerService<Storage>.validGuid(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // An empty or null `data.data` answers 204 without saving anything and without
                // writing a log entry. If `data` itself is null, reading `data.data` throws and
                // the request ends in the 500 branch.
                if (data.data == null || data.data.Count == 0) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    return null;
                }

                // The whole InputArrayValidationRule object goes to ConfigRepository, not just its
                // `data` list.
                bool result = ConfigRepository.Instance.setValidationRules(data);
                // A false result is not an error response. The request still returns the success
                // status, with body {"success":false,"message":"Ocurrio un error al guardar los
                // datos"}.
                string message = result == true ? "Datos guardados exitosamente" : "Ocurrio un error al guardar los datos";
                var oResponse = new { success = result, message = message };
                response = Newtonsoft.Json.JsonConvert.SerializeObject(oResponse);
            } catch (StorageException ex) {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (Exception ex) {
                StorageExceptionMsg rStorageException = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(rStorageException);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }

            // Logged for both true and false save results, since neither one throws.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina la actualizacion de reglas de validación", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }

        /// <summary>
        /// Metodo para validar documentos.
        /// </summary>
        /// <param name="rfc">RFC de la empresa</param>
        /// <param name="tipo">Tipo de validación.</param>
        /// <param name="documentcontent">Contenido del multipart.</param>
        /// <returns>El resultado de la consulta en entidades.</returns>
        public Stream ValidateDocument(string guidempresa, string rfc, string tipo, Stream documentcontent) {
            // Validates each file in a multipart upload and returns one result per file.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia la validación de documentos", this);
            string response = string.Empty;
            try {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                TypeValidation typeValid;
                // Parses `tipo` into TypeValidation. The parsed value picks the validation path
                // per file and is passed on as an int.
                ErrorHandlerService<Storage>.invalidEnum<TypeValidation>(tipo, MethodBase.GetCurrentMethod().Name, this, out typeValid);

                // The connection is prepared before the body is parsed, so a bad upload still
                // happens after the company setup.
                _connRepo.initConnStrCompany(guidempresa);

                List<ValidateDocEntity> validateResults = new List<ValidateDocEntity>();
                // MultipartParser reads `documentcontent`. Its `Success` flag decides below
                // whether any parts were parsed.
                MultipartParser mpdata = new MultipartParser(documentcontent);
                ValidateRepository validateRepository = new ValidateRepository(guidempresa);

                // If parsing fails, the request answers 204 "No se encontraron documentos" and
                // returns no body.
                if (mpdata != null && mpdata.Success) {
                    ValidateDocEntity result = null;
                    // Files are handled in the order they were parsed, and each one adds exactly
                    // one entry to `validateResults`.
                    foreach (MyContent file in mpdata.MyContents) {
                        string extension = Path.GetExtension(file.FileName);

                        // `checkCombination` tests whether this file name suits the requested
                        // validation type. Only then is the full validation run with the RFC, the
                        // file bytes and the type as an int.
                        if (validateRepository.checkCombination(file.FileName, typeValid)) {
                            result = validateRepository.validateDoc(file.FileName, rfc, file.Data, (int)typeValid);
                        } else {
                            // Other files get only a lighter check, flagged by whether the
                            // extension is ".xml" ignoring case. For example, "a.XML" gives
                            // ".XML", which lowercases to ".xml", so the flag is true, while
                            // "a.pdf" gives false.
                            result = extension.ToLower().Equals(".xml") ? validateRepository.validateOtherDoc(file.FileName, true) : validateRepository.validateOtherDoc(file.FileName, false);
                        }

                        // `result` is reassigned on every pass, so each added entry belongs to the
                        // current file.
                        validateResults.Add(result);
                    }
                } else {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron documentos";
                    return null;
                }

                // The response wraps the list as {"validatedocs":[...]}.
                var resultDocs = new { validatedocs = validateResults };
                response = Newtonsoft.Json.JsonConvert.SerializeObject(resultDocs);
            } catch (StorageException ex) {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (Exception ex) {
                StorageExceptionMsg rStorageException = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                response = Newtonsoft.Json.JsonConvert.SerializeObject(rStorageException);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }

            // Reached only after every part has been validated and serialized.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina la validación de documentos", this);

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }
        #endregion

        /// <summary>
        /// Metodo para instalar la base de datos principal.
        /// </summary>
        public Stream InstallCommonDB() {
            // Unlike the other endpoints, this one takes no company GUID, writes no start or stop
            // log and does not use ErrorHandlerService. It builds its own error body instead.
            string message = string.Empty; string response = string.Empty;
            try {
                // A new Migrador instance is created for each call.
                Migrador.Migrador mig_Update = new Migrador.Migrador();
                bool result = mig_Update.installCommonDB();
                // A false result from `installCommonDB` does not raise an error. It returns the
                // default status with {"success":false,"message":"Error al crear"}.
                string messageResponse = result ? "Creación completa" : "Error al crear";
                var oResponse = new { success = result, message = messageResponse };
                response = Newtonsoft.Json.JsonConvert.SerializeObject(oResponse);

                // The success response is completed and returned inside the try block, so nothing
                // runs after the try/catch.
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            } catch (Exception ex) {
                // The message combines the method name and the exception text, for example
                // "InstallCommonDB - <exception message>".
                message = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, ex.Message);
                // The error object is filled by hand with the server error code, technical error
                // type and undefined category. Most other methods here get theirs from
                // `defaultException`.
                StorageExceptionMsg rStorageException = new StorageExceptionMsg();
                rStorageException.code = ADDERRORCODE.SERVER_ERROR;
                rStorageException.message = message;
                rStorageException.cause = "Ocurrio un error durante el proceso";
                rStorageException.clientMessage = "Error al realizar el proceso";
                rStorageException.type = StorageErrors.getDescription(AddErrorType.TechnicalError);
                rStorageException.category = StorageErrors.getDescription(AddErrorCategory.Undefined);
                // Logs through Logger directly at Critical level under the "Storage" category, not
                // through LoggerMessage as the other methods do.
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + ex.Message, "Trace", 0, 1, TraceEventType.Critical, "Storage", null));

                response = Newtonsoft.Json.JsonConvert.SerializeObject(rStorageException);
                // Every exception from the install answers 500. This method has no separate 400
                // path for StorageException.
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
        }



    }
}
