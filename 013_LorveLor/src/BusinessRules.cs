/*
 * Serves the EFOS/EDOS list as JSON web responses: it reports update status, compares the stored
 * list version with the one from EFOSServices, matches or looks up entries, lists them, and starts
 * updates. Each method creates its own EFOSRepository, builds a result object, serializes it with
 * Json.NET and returns it as a UTF-8 MemoryStream, setting content type and length on
 * WebOperationContext.Current to match those bytes. A StorageException becomes a 400 whose body is
 * the exception's details. Any other exception is logged and becomes a 500 whose body comes from
 * ErrorHandlerService.defaultException. UpdateEFOS hands a fresh guid to the repository update and
 * returns it at once, and GetStatusProcess reads status by a guid.
 */
using DSLCommon.Parameters;
using DSLCommon.PlatformServices;
using IBusinessRulesRestService;
using LorveLor.ErrorHandling;
using LorveLor.Repository;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel.Web;
using System.Text;
using System.Threading.Tasks;

namespace LorveLor
{
    /// <summary>
    /// Holds no per-request state besides the constant content type, because every call creates its
    /// own repository.
    /// </summary>
    public class BusinessRules : IWebApiConfig
    {
        /// <summary>
        /// Set on every response, success or error, because every body written here is JSON.
        /// </summary>
        private string _contentTypeJson = "application/json";

        /// <summary>
        /// Metodo que muestra el estatus del proceso de actualización de la lista Negra
        /// </summary>
        /// <param name="guidproceso">Guid de identificador del proceso</param>
        /// <returns>Stream en formato JSON</returns>
        public Stream GetStatusProcess(string guidproceso)
        {
            // Set by the try block on success. Each error handler overwrites it and returns early,
            // so the code after the catch blocks runs only on success.
            string json = string.Empty;

            try
            {
                // Runs before any repository access. Whatever it throws lands in the handlers
                // below and becomes a 400 if it is a StorageException, otherwise a 500.
                ErrorHandlerService<BusinessRules>.validGuid(guidproceso, MethodBase.GetCurrentMethod().Name, this);
                var repo = new EFOSRepository();

                var process = repo.getStatusProcess(guidproceso);

                // The body has the shape {"Estatus": <repository result>, "proceso": "Estatus"}.
                // The "proceso" label tells it apart from the "Actualizacion" object that
                // UpdateEFOS returns.
                var obj = new
                {
                    Estatus = process,
                    proceso = "Estatus"
                };
                json = JsonConvert.SerializeObject(obj);
            }
            catch (DSLCommon.ErrorHandling.StorageException ex)
            {
                // Logged at critical level, then the exception's own details object is sent back
                // as the body instead of a generic message.
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                json = JsonConvert.SerializeObject(ex.details);

                // Status, content type and length are all set before the stream is returned.
                // Length is the UTF-8 byte count rather than json.Length, so a value holding "ó"
                // counts 2 bytes for it and the header matches the stream.
                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            catch (Exception ex)
            {
                // Any other failure is logged, and the body is built by defaultException from the
                // method name and the exception message.
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                json = JsonConvert.SerializeObject(ErrorHandlerService<BusinessRules>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this));

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);
                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            // The success path only sets headers and leaves the status code at its default.
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

            return new MemoryStream(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>
        /// Metodo que realiza la validación entre la versión actual de la lista negra, consulta el servicio del SAT entre otros
        /// </summary>
        /// <returns>Stream en formato JSON</returns>
        public Stream GetValidationEFOS()
        {
            // Filled only on success; the error handlers return their own body.
            string json = string.Empty;

            try
            {
                //Datos del SAT
                string versionSat = string.Empty;
                string urlSat = string.Empty;

                string version = string.Empty;
                string dateAdded = string.Empty;

                EFOSLastResult efos = new EFOSLastResult();


                var repo = new EFOSRepository();

                // The service is queried before the database. If it throws, the database read is
                // skipped and the request ends in the handlers below.
                var esos = new EFOSServices().getLastVersion();
                versionSat = esos.version;
                urlSat = esos.url;

                // A null result means no stored version. Then version and dateAdded stay empty,
                // and the response still goes out.
                efos = repo.getEfosVersion();

                if (efos != null)
                {
                    // An empty stored date stays empty. Otherwise it is parsed with the current
                    // culture and rewritten as "yyyy-MM-dd HH:mm:ss". A null dateAdded throws on
                    // Equals and ends as a 500.
                    dateAdded = (!efos.dateAdded.Equals("")) ? DateTime.Parse(efos.dateAdded).ToString("yyyy-MM-dd HH:mm:ss") : string.Empty;
                    version = efos.version;
                }

                // isDifferent is an ordinal string comparison. With no stored record, version is
                // "", so any non-empty service version reports a difference. FechaSAT must match
                // the exact pattern "yyyy-MM-ddTHH:mm:ssZ", or ParseExact throws and the call ends
                // as a 500. On success, the 'T' and trailing 'Z' are dropped to match FechaLocal's
                // format.
                var obj = new
                {
                    VersionSat = versionSat,
                    VersionDB = version,
                    isDifferent = versionSat != version,
                    FechaSAT = (!esos.dateAdded.Equals("")) ? DateTimeOffset.ParseExact
                        (esos.dateAdded, "yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss") : string.Empty,
                    FechaLocal = dateAdded,
                    url = urlSat
                };
                json = JsonConvert.SerializeObject(obj);
            }
            catch (DSLCommon.ErrorHandling.StorageException ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                json = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            catch (Exception ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                json = JsonConvert.SerializeObject(ErrorHandlerService<BusinessRules>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this));

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);
                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

            return new MemoryStream(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>
        /// Metodo que busca una empresa EFOS o EDOS por empresa
        /// </summary>
        /// <param name="data">Datos de entrada: guid de la empresa, tipo (EFOS o EDOS) y rfc</param>
        /// <returns>Stream en formato JSON</returns>
        public Stream MatchCompanyEFOS(InputMergeEFOS data)
        {
            string json = string.Empty;
            try
            {
                // Only the company guid is checked here; tipo and rfc go to the repository as
                // received. A null data argument throws at this access and ends as a 500.
                ErrorHandlerService<BusinessRules>.validGuidCompany(data.guidempresa, MethodBase.GetCurrentMethod().Name, this);

                var repo = new EFOSRepository();
                var efos = repo.getMatchCompanyEFOSEDOS(data.guidempresa, data.tipo, data.rfc);

                // The repository result is serialized as returned. A null result becomes the body
                // "null" with the default status, not a 204 as in ListEFOS.
                json = JsonConvert.SerializeObject(efos);

            }
            catch (DSLCommon.ErrorHandling.StorageException ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                json = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            catch (Exception ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                json = JsonConvert.SerializeObject(ErrorHandlerService<BusinessRules>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this));

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);
                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

            return new MemoryStream(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>
        /// Metodo que realiza actualización desde las reglas de negocio de la lista EFOS&EDOS
        /// </summary>
        /// <returns>Stream en Formato Json</returns>
        public Stream UpdateEFOS()
        {
            string json = string.Empty;

            try
            {
                // A new guid is made on each call, so repeated calls start separate update runs
                // with distinct ids. The same guid is passed to updateEFOSEDOS and returned to the
                // client for GetStatusProcess.
                string guidProcess = Guid.NewGuid().ToString();
                var repo = new EFOSRepository();
                //Asigno el metodo a un objeto para permitir el resto del procesamiento en caso de que se caiga un error en la previa
                Task bgTask = Task.Factory.StartNew(() => { return repo.updateEFOSEDOS(guidProcess); });

                // The background task is not awaited, so this response goes out while
                // updateEFOSEDOS may still be running on a pool thread. Exceptions raised inside
                // the task never reach the catch blocks below and cannot change this response.
                var obj = new
                {
                    guidProceso = guidProcess,
                    proceso = "Actualizacion"
                };

                json = JsonConvert.SerializeObject(obj);
            }
            catch (DSLCommon.ErrorHandling.StorageException ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                json = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            catch (Exception ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                json = JsonConvert.SerializeObject(ErrorHandlerService<BusinessRules>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this));

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);
                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

            return new MemoryStream(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>
        /// Metodo para realizar la consulta del catalogo EFOS
        /// </summary>
        /// <returns>Stream en formato JSON</returns>
        public Stream ListEFOS()
        {
            string json = string.Empty;

            try
            {
                var repo = new EFOSRepository();
                var list = repo.getListEFOSAndEDOS();

                // An empty list ends with 204, a fixed status description and a null stream, with
                // no content type or length set. A null list throws on Count and ends as a 500.
                if (list.Count == 0)
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    return null;
                }

                // The whole list is serialized in one body, so the response size grows with the
                // catalog.
                json = JsonConvert.SerializeObject(list);

            }
            catch (DSLCommon.ErrorHandling.StorageException ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                json = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            catch (Exception ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                json = JsonConvert.SerializeObject(ErrorHandlerService<BusinessRules>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this));

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);
                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

            return new MemoryStream(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>
        /// Metodo para hacer una consulta por rfc
        /// </summary>
        public Stream GetEFOSByRFC(string rfc)
        {
            string json = string.Empty;
            try
            {

                // The rfc is checked before the repository is touched. A rejected value ends in
                // the handlers below like any other failure.
                ErrorHandlerService<BusinessRules>.invalidString(rfc, MethodBase.GetCurrentMethod().Name, this);

                var repo = new EFOSRepository();
                var efos = repo.GetEFOSEDOSByRFC(rfc);

                // No match gives 204 with a null stream, the same as the empty case of ListEFOS,
                // instead of a JSON "null" body.
                if (efos == null)
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    return null;
                }

                // A found record is serialized as the repository returns it, so its property names
                // become the JSON keys.
                json = JsonConvert.SerializeObject(efos);

            }
            catch (DSLCommon.ErrorHandling.StorageException ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                json = JsonConvert.SerializeObject(ex.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }
            catch (Exception ex)
            {
                DSLCommon.ErrorHandling.LoggerMessage<BusinessRules>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                json = JsonConvert.SerializeObject(ErrorHandlerService<BusinessRules>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this));

                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);
                return new MemoryStream(Encoding.UTF8.GetBytes(json));
            }

            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(json);

            return new MemoryStream(Encoding.UTF8.GetBytes(json));
        }
    }
}
