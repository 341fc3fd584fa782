/*
 * Exposes the company, backup, schema and migration operations as web operations. Each body is a
 * lambda handed to answer, which logs, serializes the returned object to JSON and sets the HTTP
 * status and content headers. Each operation first validates its guids or strings through
 * ErrorHandlerService; where it touches a company's databases, it also calls
 * _connRepo.initConnStrCompany before creating the repository. UnzipBackup, UpdateSchemaCompany
 * and MigrateData start their work with Task.Run and answer at once with a new process guid;
 * GetPercentage reads a migration's progress by that guid. Because answer returns before a
 * background task ends, a failure inside such a task never reaches answer's handlers.
 */
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using DSLCommon.semaphore;
using AllaZa.CommonDC;
using AllaZa.CommonDC.ErrorHandling;
using AllaZa.Repository;
using AllaZa.Repository.Parameters;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceModel.Web;
using System.Text;
using System.Threading.Tasks;

namespace AllaZa
{
    /// <summary>
    /// The operations of the contract whose work the repositories (CompanyRepository, SchemaRepository,
    /// MigrateRepository, StoredProcOperations) and the migrator (028) carry: companies, backups to unzip, schemas,
    /// migrations and their logs.
    /// </summary>
    public partial class Storage
    {
        /// <summary>
        /// Creates the company under a new guid (directory row, four databases and their schemas) and answers the guid.
        /// </summary>
        public Stream CreateCompany(InputDataCompany dataempresa)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                if (dataempresa == null)
                {
                    ErrorHandlerService<Storage>.invalidParameter(MethodBase.GetCurrentMethod().Name, this);
                }
                // The guid is generated here rather than taken from the input, and the answer
                // returns it so the caller can address the new company.
                string guidempresa = Guid.NewGuid().ToString();
                new CompanyRepository(guidempresa).CreateCompany(dataempresa);
                return new { guidempresa = guidempresa };
            });
        }

        public Stream DeleteCompany(string guidempresa)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                // Runs before CompanyRepository is created, in the same order as the other
                // operations that touch a company's databases.
                _connRepo.initConnStrCompany(guidempresa);
                new CompanyRepository(guidempresa).DeleteCompany();
                return new { guidempresa = guidempresa, comments = "Delete company" };
            });
        }

        /// <summary>
        /// Unzips a backup of the "respaldos" folder on a background task; its progress is read with the process guid.
        /// </summary>
        public Stream UnzipBackup(string guidempresa, string backupname)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                // Backups are looked for in the respaldos subfolder of the configured
                // indexLocationPath.
                string backupsPath = Path.Combine((string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath"), "respaldos");
                // A name without the suffix gets it appended: enero becomes enero.zip, and
                // enero.zip stays as it is. The check is case-sensitive, so ENERO.ZIP becomes
                // ENERO.ZIP.zip.
                string backupfilename = backupname.EndsWith(".zip") ? backupname : backupname + ".zip";
                CompanyRepository cr = new CompanyRepository(guidempresa);
                // Both checks run before any task starts, so a name outside the folder or an
                // invalid archive is reported through answer instead of inside the background job.
                if (!IsInsideFolder(backupsPath, backupfilename) || !cr.isValidBackup(backupsPath, backupfilename))
                {
                    ErrorHandlerService<Storage>.invalidBackup(MethodBase.GetCurrentMethod().Name, backupfilename, this);
                }
                string guidProcess = Guid.NewGuid().ToString();
                // The task is not awaited: the answer carries only the process guid, and the
                // unzip's outcome has to be read later with that guid.
                Task.Run(() => cr.unzipBackup(backupsPath, backupfilename, guidProcess));
                return new { guidprocess = guidProcess };
            });
        }

        /// <summary>
        /// Whether the company's databases have the schema version of this installation.
        /// </summary>
        public Stream ValidateSchemaCompany(string guidempresa)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                _connRepo.initConnStrCompany(guidempresa);
                return new { guidempresa = guidempresa, islastversion = new Repository.Schema.SchemaRepository(guidempresa).isLastVersionSchemas(guidempresa) };
            });
        }

        /// <summary>
        /// Validates the schema of a database against its template and writes the validation log.
        /// </summary>
        public Stream BDValidationsLog(string dbname)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.invalidString(dbname, MethodBase.GetCurrentMethod().Name, this);
                bool result = new Migrador.Migrador().BDValidationsLog(dbname);
                return new { success = result, message = result ? "Validación completa" : "Error en la validación" };
            });
        }

        /// <summary>
        /// Upgrades the company's schemas with the fix scripts on a background task, when the installed version is not
        /// older than the company's.
        /// </summary>
        public Stream UpdateSchemaCompany(string guidempresa, InputDataSchema data)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                _connRepo.initConnStrCompany(guidempresa);
                Repository.Schema.SchemaRepository schema = new Repository.Schema.SchemaRepository(guidempresa);
                // The version check runs on the request thread, before a process guid exists or
                // any task starts.
                if (!schema.isPossibleUpdateSchemas(guidempresa, false))
                {
                    ErrorHandlerService<Storage>.invalidParameter(MethodBase.GetCurrentMethod().Name, this);
                }
                string guidProcess = Guid.NewGuid().ToString();
                // This runs before Task.Run with the same process guid; if it throws, the update
                // is never started and the exception goes through answer.
                ProviderDictionary.canProcessProviderException(guidempresa, ProviderProcess.Unlock, guidProcess);
                Task.Run(() => schema.updateSchemaDB(guidempresa, guidProcess));
                return new { guidprocess = guidProcess };
            });
        }

        /// <summary>
        /// Migrates a company's index into SQL Server (028) on a background task.
        /// </summary>
        public Stream MigrateData(InputDataMigrate optionaldata)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                if (optionaldata == null)
                {
                    ErrorHandlerService<Storage>.invalidParameter(MethodBase.GetCurrentMethod().Name, this);
                }
                // Reads optionaldata.guidempresa, so the null check must come before it.
                ErrorHandlerService<Storage>.validGuidCompany(optionaldata.guidempresa, MethodBase.GetCurrentMethod().Name, this);
                string guidProcess = Guid.NewGuid().ToString();
                ProviderDictionary.canProcessProviderException(optionaldata.guidempresa, ProviderProcess.MIGRADOR, guidProcess);
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // The migrator is built on the request thread from the options, index path and
                // process guid; only Migrate runs in the background, with the
                // searchonbackupdirectory flag.
                Migrador.Migrador migrador = new Migrador.Migrador(optionaldata, indexPath, guidProcess);
                Task.Run(() => migrador.Migrate(guidProcess, optionaldata.searchonbackupdirectory));
                return new { guidprocess = guidProcess };
            });
        }

        public Stream CancelMigrate(string guidempresa, string guidprocess)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                ErrorHandlerService<Storage>.validGuid(guidprocess, MethodBase.GetCurrentMethod().Name, this);
                return new { success = new Migrador.Migrador().cancelMigrate(guidempresa, guidprocess) };
            });
        }

        /// <summary>
        /// The percentage of a migration (-1 when it ended with an error).
        /// </summary>
        public Stream GetPercentage(string guidprocess)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.validGuid(guidprocess, MethodBase.GetCurrentMethod().Name, this);
                // The repository is built with an empty company because the progress is looked up
                // by the process guid alone.
                return new { guidprocess = guidprocess, percentage = new MigrateRepository("").getProgressMigrate(guidprocess) };
            });
        }

        /// <summary>
        /// The log of the company's last process of the type; the first call writes it to a text file (WriteLog) and
        /// records its name.
        /// </summary>
        public Stream GetProcessLog(string guidempresa, string processtype, string razonsocial, string version)
        {
            return answer(MethodBase.GetCurrentMethod().Name, () =>
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);
                Repository.Entities.ProcessType type;
                // processtype must name a ProcessType member for invalidEnum; getMigratorLog
                // receives the raw string, not the parsed value.
                ErrorHandlerService<Storage>.invalidEnum<Repository.Entities.ProcessType>(processtype, MethodBase.GetCurrentMethod().Name, this, out type);
                StoredProcOperations operations = new StoredProcOperations(guidempresa);
                OutputMigratorLog log = operations.getMigratorLog(processtype, guidempresa);
                // A null log is returned as it is and serializes as null. Only a log with no
                // recorded name is written out, so later calls get the stored logName and write
                // nothing.
                if (log != null && string.IsNullOrWhiteSpace(log.logName))
                {
                    log.indice = razonsocial;
                    log.applicativeVersion = version;
                    // The name is the log's RFC, an underscore and the local time as
                    // yyyyMMddTHHmmss, so two writes within the same second for one RFC produce
                    // the same name.
                    string logName = string.Format("{0}_{1}", log.rfc, DateTime.Now.ToString("yyyyMMddTHHmmss"));
                    // The file is written first and the name is recorded after it, so an exception
                    // while writing leaves the name blank and a later call writes the file again.
                    new WriteLog(logName, processtype).migration(log);
                    operations.setLogName(logName, log.idProcess);
                    operations.clearProcessLog(log.idProcess);
                    log.logName = logName;
                }
                return log;
            });
        }

        public string AddModel(string guidempresa, string tipodocumento, string documentdata)
        {
            throw new NotSupportedException();
        }

        public string UpdateModel(string guidempresa, string tipodocumento, string documentdata)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The JSON answer of an operation: 400 with the error's details for a StorageException, 500 otherwise.
        /// </summary>
        private Stream answer(string method, Func<object> job)
        {
            string response;
            try
            {
                // The start and stop entries bracket job(), and serialization happens inside the
                // try, so an object that fails to serialize is also answered as an error.
                LoggerMessage<Storage>.loggerStart(method, "Inicia el servicio", this);
                response = JsonConvert.SerializeObject(job());
                LoggerMessage<Storage>.loggerStop(method, "Termina el servicio", this);
            }
            catch (StorageException se)
            {
                // A StorageException answers 400 with its details; the catch clauses go from
                // specific to general, and the last one takes every other exception.
                LoggerMessage<Storage>.loggerCritical(method, se.Message, this);
                response = JsonConvert.SerializeObject(se.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
            }
            catch (ExceptionDSL de)
            {
                LoggerMessage<Storage>.loggerCritical(method, de.Message, this);
                // An ExceptionDSL answers 500 with the message RestExceptionHandling builds from
                // it.
                response = JsonConvert.SerializeObject(RestExceptionHandling.GetExceptionMsg(de));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
            }
            catch (Exception e)
            {
                // Any other exception answers 500 with the body from defaultException, without the
                // loggerCritical entry the other two handlers write.
                response = JsonConvert.SerializeObject(ErrorHandlerService<Storage>.defaultException(method, e.Message, this));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
            }
            // The headers are set on every path; a successful job keeps the default status code.
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            // ContentLength is the UTF-8 byte count, which matches the bytes returned below even
            // when the text holds accented or other non-ASCII characters.
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }
    }
}
