/*
 * Exposes scheduled-download operations as web-HTTP endpoints that return UTF-8 JSON streams. Each
 * public method validates its arguments through ServiceErrorHandler, then calls a newly created
 * DownloadsCompanyRepository or ScheduledRequestRepository, and only reaches the repository if no
 * check throws. The status, content type and length are written to WebOperationContext.Current for
 * the request being served; the only field shared across calls is the content-type string.
 * Outcomes map the same way everywhere: a ResponseException becomes 400 with its details, any
 * other exception becomes 500 with its message, and success keeps the default status with a
 * Success object. A false or empty repository result becomes 204 with no body in every method
 * except addScheduledDownloads, which reports it in the body.
 */
using ErrorHandlerCommon;
using ErrorHandlerCommon.Enums;
using ErrorHandlerCommon.Exceptions;
using ErrorHandlerCommon.Handlers;
using PelbeTor.Entities;
using PelbeTor.Repositories;
using IScheduledDownloads;
using SyncCommon.Entities;  
using SyncCommon.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceModel.Web;
using System.Text;

namespace PelbeTor {
    /// <summary>
    /// Holds no per-request state, so one instance can serve calls in any order; each method builds
    /// its own repository and reads the response context fresh.
    /// </summary>
    public class ScheduledDownloadsServices : IWebApiConfig {

        /// <summary>
        /// Set as the ContentType on every path that returns a body, including both error paths, so
        /// clients can always parse the body as JSON.
        /// </summary>
        private string _contentTypeJson = "application/json";

        /// <summary>
        /// Registers download settings for a company and answers with a Success flag and a Spanish
        /// message; unlike the other write methods, a false result from the repository still
        /// returns a body instead of 204.
        /// </summary>
        public Stream addScheduledDownloads(string guidCompany, InputAddScheduled data) {
            string serializedObject = string.Empty;
            try {
                // The format check runs before validGuidCompany, so a malformed identifier is
                // rejected by the first check and the second is never evaluated for it.
                ServiceErrorHandler.validGuid(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validGuidCompany(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                // The payload is checked only after both identifier checks, so a request with a
                // bad GuidCompany and a missing body reports the identifier error.
                ServiceErrorHandler.validObject(data, MethodBase.GetCurrentMethod().Name, GetType().Name);

                // A new repository per call means nothing is cached between requests; any
                // connection handling is left to the repository itself.
                DownloadsCompanyRepository companyRepository = new DownloadsCompanyRepository();
                bool success = companyRepository.addDownloadCompany(guidCompany, data);
                // When addDownloadCompany returns false, this still goes out with the default
                // status and Success set to false, so callers must read the flag rather than rely
                // on the status code.
                serializedObject = JsonUtil.serializeObject(new { Success = success, Message = success ? "Registro exitoso" : "Ocurrio un error" });
            } catch (ResponseException ex) {
                // This catch must come before the general one, since C# rejects a catch for a
                // derived type placed after its base; ex.details is sent as is and the status
                // becomes 400.
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                // Counting UTF-8 bytes keeps the header equal to the stream length; a character
                // such as "ó" is one char in the string but two bytes, so "Eliminación" is 11
                // chars yet 12 bytes.
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                // Any exception not typed as ResponseException, including ones raised inside the
                // repository, is wrapped with ErrorCode.Exception and its message and reported as
                // 500.
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            // The status code is not touched here, so the success path keeps the response's
            // default status.
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }

        /// <summary>
        /// Removes a company's download registration; a false result from deleteDownloadCompany is
        /// reported as 204 rather than as an error.
        /// </summary>
        public Stream deleteScheduledDownloadsCompany(string guidCompany) {
            string serializedObject = string.Empty;
            try {
                ServiceErrorHandler.validGuid(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validGuidCompany(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                DownloadsCompanyRepository companyRepository = new DownloadsCompanyRepository();
                bool success = companyRepository.deleteDownloadCompany(guidCompany);

                // Returning null sends no body, so the 204 response carries only the "Registro no
                // disponible" status description and none of the JSON headers set below.
                if (!success) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Registro no disponible";
                    return null;
                }

                // Built only after the false case has returned, so this body goes out with Success
                // set to true.
                serializedObject = JsonUtil.serializeObject(new { Success = success, Message = success ? "Eliminación exitosa!!" : "Ocurrio un error en la eliminación del registro"});
            } catch (ResponseException ex) {
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }

        /// <summary>
        /// Deletes one scheduled request identified by the company and process identifiers; both
        /// must be well-formed before the repository is called.
        /// </summary>
        public Stream deleteScheduledDownloadsRequest(string guidCompany, string guidProcess) {
            string serializedObject = string.Empty;
            try {
                ServiceErrorHandler.validGuid(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                // Both format checks precede the company check, so a malformed GuidProcess is
                // rejected even when the company identifier would also fail validGuidCompany.
                ServiceErrorHandler.validGuid(guidProcess, "GuidProcess", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validGuidCompany(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ScheduledRequestRepository scheduledRepository = new ScheduledRequestRepository();
                // A false result, for example when no request matches this pair of identifiers,
                // falls into the 204 branch below.
                bool success = scheduledRepository.deleteDownloadRequest(guidCompany, guidProcess);

                if (!success) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Registro no disponible";
                    return null;
                }

                serializedObject = JsonUtil.serializeObject(new { Success = success, Message = success ? "Eliminación exitosa" : "Ocurrio un error el eliminar el registro"});
            } catch (ResponseException ex) {
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }

        /// <summary>
        /// Looks up a company's download settings by RFC and application id instead of by GUID, so
        /// only validString checks apply here and validGuidCompany is not called.
        /// </summary>
        public Stream getScheduledDownloadsCompany(string rfc, string applicationId) {
            string serializedObject = string.Empty;
            try {
                // RFC is checked first; when both values are invalid, the error reported names
                // RFC.
                ServiceErrorHandler.validString(rfc, "RFC", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validString(applicationId, "ApplicationId", MethodBase.GetCurrentMethod().Name, GetType().Name);
                DownloadsCompanyRepository companyRepository = new DownloadsCompanyRepository();
                DownloadCompanyEntity company = companyRepository.getDownloadCompany(rfc, applicationId);

                // No matching record yields 204 with no body rather than a JSON object with an
                // empty Data field.
                if (company == null) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Registro no disponible";
                    return null;
                }
                // Reached only with a non-null company, so the body is Success true and Data
                // holding the serialized DownloadCompanyEntity.
                serializedObject = JsonUtil.serializeObject(new { Success = company != null, Data = company ?? null });
            } catch (ResponseException ex) {
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }

      
        /// <summary>
        /// Lists every scheduled request stored for a company, wrapped as Success true with the
        /// list under Data.
        /// </summary>
        public Stream getScheduledDownloadsRequest(string guidCompany) {
            string serializedObject = string.Empty;
            try {
                ServiceErrorHandler.validGuid(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validGuidCompany(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ScheduledRequestRepository scheduledRepository = new ScheduledRequestRepository();
                List<ScheduledRequestEntity> request = scheduledRepository.getDownloadRequest(guidCompany);

                // An empty list is treated as not found and answered with 204; one or more entries
                // go out in full.
                if (request.Count == 0) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Registro no disponible";
                    return null;
                }

                // The whole list is serialized in a single body, so its length grows with the
                // number of requests on record for the company.
                serializedObject = JsonUtil.serializeObject(new { Success = true, Data = request });
            } catch (ResponseException ex) {
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }
       
        /// <summary>
        /// Updates a company's download settings from an InputUpdateRequest; the payload is checked
        /// with validObject after both identifier checks.
        /// </summary>
        public Stream updateScheduledDownloads(string guidCompany, InputUpdateRequest data) {
            string serializedObject = string.Empty;
            try {
                ServiceErrorHandler.validGuid(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validGuidCompany(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validObject(data, MethodBase.GetCurrentMethod().Name, GetType().Name);

                DownloadsCompanyRepository company = new DownloadsCompanyRepository();
                // The repository result alone decides between 204 and a success body; there is no
                // separate existence check beforehand.
                bool success = company.updateDownloadCompany(guidCompany, data);
                if (!success) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Registro no disponible";
                    return null;
                }
                // Reached only when success is true, so the body carries the "Actualización
                // exitosa" message.
                serializedObject = JsonUtil.serializeObject(new { Success = success, Message = success ? "Actualización exitosa" : "Ocurrio un error en la actualización" });
            } catch (ResponseException ex) {
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }

        /// <summary>
        /// Replaces the stored token for the company registered under applicationId, so the lookup
        /// key here is the application id, not a GUID.
        /// </summary>
        public Stream updateScheduledDownloadsToken(string applicationId, TokenRequest token) {
            string serializedObject = string.Empty;
            try {
                ServiceErrorHandler.validString(applicationId, "ApplicationId", MethodBase.GetCurrentMethod().Name, GetType().Name);
                // Reading token.Token before the check means a null token object raises an
                // exception that is not a ResponseException, which ends in the 500 branch instead
                // of the 400 one.
                ServiceErrorHandler.validObject(token.Token, MethodBase.GetCurrentMethod().Name, GetType().Name);

                DownloadsCompanyRepository company = new DownloadsCompanyRepository();
                // Only the token string reaches the repository; any other content of TokenRequest
                // is ignored here.
                bool success = company.updateDownloadCompanyToken(applicationId, token.Token);
                if (!success) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Registro no disponible";
                    return null;
                }
                serializedObject = JsonUtil.serializeObject(new { Success = success, Message = success ? "Actualización exitosa" : "Ocurrio un error"});
            } catch (ResponseException ex) {
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }

        /// <summary>
        /// Updates a single scheduled request, passing the company identifier, the process
        /// identifier and the payload to ScheduledRequestRepository.
        /// </summary>
        public Stream updateScheduledDownloadsRequest(string guidCompany, string guidProcess, InputUpdateRequest data) {
            string serializedObject = string.Empty;
            try {
                ServiceErrorHandler.validGuid(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);
                ServiceErrorHandler.validGuid(guidProcess, "GuidProcess", MethodBase.GetCurrentMethod().Name, GetType().Name);
                // As in the delete path, both GUID format checks run before the company check.
                ServiceErrorHandler.validGuidCompany(guidCompany, "GuidCompany", MethodBase.GetCurrentMethod().Name, GetType().Name);

                ScheduledRequestRepository request = new ScheduledRequestRepository();
                // The payload is passed on without a validObject check, so what happens when data
                // is null is decided by updateDownloadRequest; an exception it raises would
                // surface as 400 or 500, depending on its type.
                bool success = request.updateDownloadRequest(guidCompany, guidProcess, data);
                if (!success) {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "Registro no disponible";
                    return null;
                }
                // Sent only after the false case has returned, so Success is always true in this
                // body.
                serializedObject = JsonUtil.serializeObject(new { Success = success, Message =  success ? "Actualización exitosa" : "Ocurrio un error"});
            } catch (ResponseException ex) {
                serializedObject = JsonUtil.serializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            } catch (Exception ex) {
                serializedObject = JsonUtil.serializeObject(ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, ex.Message));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
                return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(serializedObject);
            // The stream is returned unread from position zero, and the web host copies it to the
            // response after this method returns.
            return new MemoryStream(Encoding.UTF8.GetBytes(serializedObject));
        }
    }
}
