/*
 * Exposes web endpoints that create, update, query and delete download requests, report the
 * product version and return a stored request summary file. Each method follows the same path:
 * check the route identifiers and body, call a freshly created repository, serialize the result to
 * JSON with JsonUtil and return it as a UTF-8 MemoryStream, setting content type and length on the
 * current WebOperationContext. A SyncException becomes a 400 response carrying its details, and
 * any other exception becomes a 500 with code SSCi_603 and the exception message. The JSON
 * content-type string is the only state the methods share.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.ServiceModel.Web;
using System.Net;
using AlroRex.Repository;
using AlroRex.ErrorHandling;
using SynchronizerLog;
using SyncCommon.Util;
using SyncCommon.Entities;

namespace AlroRex
{
    public class SynchronizerServices : ISynchronizerServices.IWebApiConfig
    {
        /// <summary>
        /// Content type written on JSON responses, both success and error; the summary endpoint
        /// switches to a binary type for its file body.
        /// </summary>
        private string _contentTypeJson = "application/json";

        #region Solicitudes 
        /// <summary>
        /// Método que ejecuta la acción AddRequestDownload
        /// </summary>
        /// <param name="guidCompany"> Sesion de la compañía</param>
        /// <param name="data"> Parámetros de la solicitud de descarga</param>
        /// <returns>Resultado del guid solicitud respondiendo al cliente.</returns>
        public Stream AddRequestDownload(string guidCompany, InputAddRequest data)
        {
            // Starts empty and is overwritten by the success payload or by an error payload inside
            // a catch, so when the tail of the method runs it holds the serialized success object.
            String result = string.Empty;

            try
            {
                // The checks run before the repository is created, so a rejected identifier or
                // body never reaches it; the current method and class names are passed along with
                // the parameter label.
                ErrorHandlerService.validGuid(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuidCompany(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validObject<InputAddRequest>(data, MethodInfo.GetCurrentMethod().Name, GetType().Name);

                DBManagerRepository repository = new DBManagerRepository();

                // The anonymous initializer evaluates in order: createRequestDownload runs first
                // and its return value becomes success, then IdOperation is read from the input
                // and echoed back; message and messageDetail are fixed text.
                var response = new { success = repository.createRequestDownload(guidCompany,data), idOperation = data.IdOperation, message = "Solicitud registrada con éxito", messageDetail = "Inserción"};

                result = JsonUtil.serializeObject(response);
            }
            catch (SyncException se)
            {
                // Any SyncException raised by the checks or the repository is answered with 400
                // and its details object as the body.
                result = JsonUtil.serializeObject(se.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                // ContentLength is the UTF-8 byte count, not the character count: "Solicitud
                // registrada con éxito" has 30 characters but 31 bytes because é takes two bytes.
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                // Error branches return here, so the shared tail of the method runs only on
                // success.
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }
            catch (Exception ex)
            {
                // Every other exception maps to 500, with a body built by getSyncExceptionMsg from
                // code SSCi_603 and the raw exception message.
                result = JsonUtil.serializeObject(SynchronizerErrorHandling.getSyncExceptionMsg(ErrorCode.SSCi_603, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType= _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }

            // No status code is set on this path, so the host's default of 200 OK applies.
            WebOperationContext.Current.OutgoingResponse.ContentType= _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
            return new MemoryStream(Encoding.UTF8.GetBytes(result));
        }
        /// <summary>
        /// Método que ejecuta la acción UpdateRequestDownload
        /// </summary>
        /// <param name="guidCompany"> Sesion de la compañía</param>
        /// <param name="guidProcess"> Identificador de la solicitud</param>
        /// <param name="data"> Estatus a actualizar</param>
        /// <returns>Resultado de la actualización respondiendo al cliente.</returns>
        public Stream UpdateRequestDownload(string guidCompany, string guidProcess, InputUpdateRequest data)
        {
            String result = string.Empty;

            try
            {
                // Both the company and the process identifiers are checked, and the body last,
                // before any repository work.
                ErrorHandlerService.validGuid(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuidCompany(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuid(guidProcess, "GuidProcess", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validObject<InputUpdateRequest>(data, MethodInfo.GetCurrentMethod().Name, GetType().Name);

                DBManagerRepository repository = new DBManagerRepository();

                // The update's outcome is not read; reaching the next line without an exception is
                // what makes the response report success.
                repository.updateRequestDownload(guidCompany, guidProcess, data);

                // success is the constant true here, unlike AddRequestDownload, which reports the
                // repository's return value.
                var response = new { success = true, message = "Updated" };

                result = JsonUtil.serializeObject(response);
            }
            catch (SyncException se)
            {
                result = JsonUtil.serializeObject(se.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }
            catch (Exception ex)
            {
                // Same 500 mapping as the other endpoints, keeping the error body format uniform
                // across the service.
                result = JsonUtil.serializeObject(SynchronizerErrorHandling.getSyncExceptionMsg(ErrorCode.SSCi_603, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
            return new MemoryStream(Encoding.UTF8.GetBytes(result));
        }

        /// <summary>
        /// Método que ejecuta la acción GetRequestDownloadStatus
        /// </summary>
        /// <param name="guidCompany"> Sesion de la compañía</param>
        /// <param name="guidProcess"> Identificador de la solicitud</param>
        /// <returns>Resultado del estatus de la solicitud respondiendo al cliente.</returns>
        public Stream GetRequestDownloadStatus(string guidCompany, string guidProcess)
        {
            String result = string.Empty;

            try
            {
                ErrorHandlerService.validGuid(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuidCompany(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                // This endpoint has no request body, so only the two identifiers are checked.
                ErrorHandlerService.validGuid(guidProcess, "GuidProcess", MethodInfo.GetCurrentMethod().Name, GetType().Name);

                DBManagerRepository repository = new DBManagerRepository();

                // Whatever the repository returns for this company and process pair is serialized
                // unchanged, so its shape defines the response JSON.
                result = JsonUtil.serializeObject(repository.getRequestDownloadStatus(guidCompany, guidProcess));
            }
            catch (SyncException se)
            {
                result = JsonUtil.serializeObject(se.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }
            catch (Exception ex)
            {
                // Unexpected failures, including any raised while serializing the status object,
                // end up here as a 500.
                result = JsonUtil.serializeObject(SynchronizerErrorHandling.getSyncExceptionMsg(ErrorCode.SSCi_603, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
            return new MemoryStream(Encoding.UTF8.GetBytes(result));
        }

        /// <summary>
        /// Método que ejecuta la acción DeleteRequestDownload
        /// </summary>
        /// <param name="guidCompany"> Sesion de la compañía</param>
        /// <param name="guidProcess"> Identificador de la solicitud</param>
        /// <returns>Resultado de la eliminación de la solicitud respondiendo al cliente.</returns>
        public Stream DeleteRequestDownload(string guidCompany, string guidProcess)
        {
            String result = string.Empty;

            try
            {
                ErrorHandlerService.validGuid(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuidCompany(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuid(guidProcess, "GuidProcess", MethodInfo.GetCurrentMethod().Name, GetType().Name);

                DBManagerRepository repository = new DBManagerRepository();

                // As with update, success is inferred from the delete call returning without
                // throwing.
                repository.deleteRequestDownload(guidCompany, guidProcess);

                // The success body holds only a fixed flag and message; the deleted identifier is
                // not echoed.
                result = JsonUtil.serializeObject(new { success = true, message = "deleted"});
                
            }
            catch (SyncException se)
            {
                result = JsonUtil.serializeObject(se.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }
            catch (Exception ex)
            {
                result = JsonUtil.serializeObject(SynchronizerErrorHandling.getSyncExceptionMsg(ErrorCode.SSCi_603, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }

            // Writes the same "application/json" value as the field, spelled out as a literal.
            WebOperationContext.Current.OutgoingResponse.ContentType = "application/json";
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
            return new MemoryStream(Encoding.UTF8.GetBytes(result));
        }
        #endregion

        #region Validador de información

        /// <summary>
        /// Método que obtiene los datos de la aplicación
        /// </summary>
        /// <returns>Retorna la versión del producto.</returns>
        public Stream GetVersionInfo()
        {
            String result = string.Empty;

            try
            {
                // The endpoint takes no parameters, so nothing is checked before the repository
                // call.
                var appRepo = new ApplicationRepository();
                
                // getAppInformation logs and rethrows when the assembly file cannot be found;
                // whether that becomes a 400 or a 500 here depends on whether the rethrown
                // exception is a SyncException.
                result = JsonUtil.serializeObject(appRepo.getAppInformation());
            }
            catch (SyncException se)
            {
                result = JsonUtil.serializeObject(se.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }
            catch (Exception ex)
            {
                // Any exception from reading file version information or from serialization lands
                // here as a 500 with code SSCi_603.
                result = JsonUtil.serializeObject(SynchronizerErrorHandling.getSyncExceptionMsg(ErrorCode.SSCi_603, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
            return new MemoryStream(Encoding.UTF8.GetBytes(result));
        }
        #endregion

        /// <summary>
        /// Returns the stored summary for a request as a downloadable file: the bytes from readJson
        /// are sent unchanged rather than serialized, and every branch returns from inside try or
        /// catch, so the method has no shared tail.
        /// </summary>
        public Stream GetRequestDownloadSummary(string guidCompany, string guidProcess)
        {
            // Used only to build error bodies; the success path writes raw bytes and never touches
            // it.
            string result = string.Empty;

            try
            {
                ErrorHandlerService.validGuid(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuidCompany(guidCompany, "GuidCompany", MethodInfo.GetCurrentMethod().Name, GetType().Name);
                ErrorHandlerService.validGuid(guidProcess, "GuidProcess", MethodInfo.GetCurrentMethod().Name, GetType().Name);

                FileManagerRepository requestDownloadRepository = new FileManagerRepository();

                // The company and process identifiers locate the stored summary; a null result
                // means no document is available yet.
                byte[] bytes = requestDownloadRepository.readJson(guidCompany, guidProcess);
                if (bytes == null)
                {
                    // A missing document is not an error: the response is 204 with the description
                    // "Documento no disponible", and null is returned instead of a stream.
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Documento no disponible";
                    return null;
                }

                // The attachment disposition with a fixed file name leads clients to save the body
                // as RequestSummary.json instead of displaying it.
                WebOperationContext.Current.OutgoingResponse.Headers.Add("Content-Disposition", "attachment; filename=RequestSummary.json");
                // Sent as octet-stream even though the file holds JSON, matching the download
                // disposition set above.
                WebOperationContext.Current.OutgoingResponse.ContentType = "application/octet-stream";
                // The length is taken from the byte array directly, since no string encoding
                // happens on this path.
                WebOperationContext.Current.OutgoingResponse.ContentLength = bytes.Length;

                return new MemoryStream(bytes);
            }
            catch (SyncException se)
            {
                // Validation or repository SyncExceptions are still answered as JSON with 400, so
                // clients get a JSON body on errors but a file on success.
                result = JsonUtil.serializeObject(se.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }
            catch (Exception ex)
            {
                // Read or I/O failures in the file repository that are not SyncExceptions map to
                // 500 with code SSCi_603.
                result = JsonUtil.serializeObject(SynchronizerErrorHandling.getSyncExceptionMsg(ErrorCode.SSCi_603, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(result);
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }

        }
    }
}
