/*
 * Stores and manages download requests as rows of one table in an embedded database, each found by
 * the pair GuidProcess and GuidDSL, the company guid. createRequestDownload validates the input,
 * builds matching column and value lists and inserts a row. It returns the new process guid, which
 * the status, update, delete and RFC lookups then use with the company guid to find that row.
 * Every filter and value is built by string formatting, with escapeSql doubling single quotes. The
 * public methods that have try blocks let SyncExceptions pass unchanged and turn database library
 * failures into SSCi_602. Status reads decode the stored ErrorDescription, which may hold plain
 * text or JSON with title and errors members.
 */
using DBManager.Interface;
using AlroRex.ErrorHandling;
using SynchronizerLog;
using SyncCommon.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SyncCommon.Util;
using SynchronizerFileManager;
using System.Threading.Tasks;
using AlroRex.Entities;

namespace AlroRex.Repository
{
    /// <summary>
    /// Clase para consultar a base de datos embebida
    /// </summary>
    public class DBManagerRepository
    {
        /// <summary>
        /// Database handle used by every method; it is set only in the constructor, so each
        /// repository instance works through its own DBManager object.
        /// </summary>
        private IDBManager db;

        /// <summary>
        /// Constructor
        /// </summary>
        public DBManagerRepository()
        {
            // Each instance configures its own connection to the database named Sync with the
            // settings below; every later Select, Insert, Update and Delete call goes through this
            // object.
            this.db = new DBManager.DBManager()
            {
                DataBaseName = "Sync",
                CaseSensitive = false,
                DataBasePath = "",
                Encrypt = false,
                MaxSize = 128,
                Password = ""
            };
        }

        /// <summary>
        /// Creación de la solicitud de descarga e inicio del proceso
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="data"></param>
        /// <returns>id del guid generado del proceso</returns>
        public String createRequestDownload(string guidCompany, InputAddRequest data)
        {
            // Declared outside the try so it exists for the whole method; it receives the
            // validated IdOperation but is not the value the method returns.
            string str_IdOperation = "";

            // The process guid is created before any validation and becomes the GuidProcess column
            // of the new row. It is also the return value, so callers need it together with
            // guidCompany for every later lookup.
            string guidProcess = Guid.NewGuid().ToString();
            try
            {
                // Optional text fields come back as an empty string when null, so the insert
                // writes '' instead of failing; required ones throw SSCi_601 through
                // launchAttributeException when null.
                string cloudUser = isValidValue("CloudUser", data.CloudUser, isRequired: false);
                string cloudPassword = isValidValue("CloudPassword", data.CloudPassword, isRequired: false);
                string RFC = isValidValue("RFC", data.RFC, isRequired: true);
                // Runs after the required check on RFC, so a null RFC has already thrown and the
                // Equals call inside isValidLength never sees null. An RFC of 14 or more
                // characters is rejected, while one of 12 or 13 passes.
                isValidLength("RFC", data.RFC, 13);
                str_IdOperation = isValidValue("IdOperation", data.IdOperation, isRequired: true);
                string CloudToken = isValidValue("CloudToken", data.CloudToken, isRequired: true);
                // DocumentValidate is optional: null becomes an empty string, but any other value,
                // an empty one included, is passed to validBool.
                string docValidate = isValidBool("DocumentValidate", data.DocumentValidate, isRequired: false);
                string instanceId = isValidValue("InstanceId", data.InstanceId, isRequired: true);
                string licToken = isValidValue("LicToken", data.LicToken, isRequired: true);

                // The parsed enum values are used only for validation; the raw strings are what
                // get stored, so the column keeps the exact text the caller sent.
                isValidEnum("RequestType", data.RequestType, out RequestType rt, isRequired: true);
                string request_type = data.RequestType;
                isValidEnum("DocumentStatus", data.DocumentStatus, out DocumentStatus ds, isRequired: true);               
                string doc_s = data.DocumentStatus;

                // getFieldValues and getFieldsDB each produce 15 entries that are matched by
                // position, so a column added to one must be added at the same position in the
                // other.
                var str_CreatePolitica = getFieldValues(guidProcess, cloudUser, cloudPassword, RFC, guidCompany, str_IdOperation,
                    CloudToken, request_type, doc_s, docValidate, instanceId, licToken);
                string fields = getFieldsDB();

                // These GUID checks run after the lists are built but before Insert, so an
                // exception from either one leaves no row behind.
                ErrorHandlerService.validGuid(data.IdOperation, "IdOperation", System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                ErrorHandlerService.validGuid(data.InstanceId, "InstanceId", System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                this.db.Insert(fields, str_CreatePolitica);

            }
            catch (SyncException Sex)
            {
                // Catching SyncException first lets validation errors keep their SSCi_601 code
                // instead of being logged and rethrown by the general handler below.
                throw Sex;
            }
            catch (DBManager.Exception.DBManagerException dbex)
            {
                // Failures reported by the database library are logged and replaced by an SSCi_602
                // synchronizer exception carrying the original message.
                string msg = "Ocurrió un error al momento de registrar los datos en la BD - " + dbex.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_602, msg);
            }
            catch (System.Exception e)
            {
                // Any other exception is logged with its message and then rethrown as the same
                // object.
                string msg = "Ocurrió un error al momento de crear la solicitud - " + e.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw e;
            }
            return guidProcess;
        }

        /// <summary>
        /// Obtiene el estatus de la solicitud de descarga
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="guidProcess"></param>
        /// <returns>estatus del proceso</returns>
        public RequestDownloadEntity getRequestDownloadStatus(string guidCompany, string guidProcess)
        {
            try
            {
                // Both guids are escaped and quoted into the filter, so a row is returned only
                // when the process guid and the company guid both match.
                DataTable _dtDownl = this.db.Select("CurrentProcess,ErrorCode,ErrorDescription,CancelledFlag,IdOperation,DeleteReadyFlag,ErrorDetail",
                    String.Format("GuidProcess = '{0}' AND GuidDSL = '{1}'", escapeSql(guidProcess), escapeSql(guidCompany)));

                // A process guid that is unknown, or that belongs to another company, yields no
                // rows and is reported as SSCi_601 instead of returning an empty entity.
                if (_dtDownl.Rows.Count == 0)
                {
                    string msg = "No se encontró ningún registro con el guidProcess: " + guidProcess;
                    Logger.LogWarn(this.GetType().Name, msg);
                    throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
                }
                // Flags are read as text and only the exact string True counts; values such as
                // true, 1 or an empty cell all become false.
                bool cancelledFlag = _dtDownl.Rows[0]["CancelledFlag"].ToString().Equals("True") ? true : false;
                bool deleteReadyFlag = _dtDownl.Rows[0]["DeleteReadyFlag"].ToString().Equals("True") ? true : false;
                // Empty cells default to 0. A non-numeric cell makes Convert.ToInt32 throw
                // FormatException, which ends in the general catch below.
                int currentProcess = !_dtDownl.Rows[0]["CurrentProcess"].ToString().Equals("") ? Convert.ToInt32(_dtDownl.Rows[0]["CurrentProcess"].ToString()) : 0;
                int errorCode = !_dtDownl.Rows[0]["ErrorCode"].ToString().Equals("") ? Convert.ToInt32(_dtDownl.Rows[0]["ErrorCode"].ToString()) : 0;
                string errorDescription = _dtDownl.Rows[0]["ErrorDescription"].ToString();
                // ErrorDescription may be plain text or JSON. For example
                // {"title":"T","errors":["a","b"]} gives the list a, b and the title T, while the
                // plain text timeout gives the list timeout and an empty title.
                List<string> ErrorDescriptions = getListError(errorDescription);
                string errorDetail = _dtDownl.Rows[0]["ErrorDetail"].ToString();
                string title = getTitle(errorDescription);
                // When the row stores no detail or title, each falls back to what
                // SynchronizerErrorHandling.getErrorDetails returns for errorCode, so a stored
                // non-empty value wins over the default.
                errorDetail = errorDetail == null || errorDetail == "" ? SynchronizerErrorHandling.getErrorDetails(errorCode).details : errorDetail;
                title = title == null || title == "" ? SynchronizerErrorHandling.getErrorDetails(errorCode).title : title;
                // Any code other than CodeStatus.EXIT is logged as a JSON warning with the same
                // title, detail and error list that the entity carries; the read itself still
                // succeeds.
                if (errorCode != (int)CodeStatus.EXIT)
                {
                    string msg = JsonUtil.serializeObject(new
                    {
                        errorCode = errorCode,
                        errorTitle = title,
                        errorDetail = errorDetail,
                        LogTray = "0",
                        errors = ErrorDescriptions
                    });
                    Logger.LogWarn(this.GetType().Name, msg);
                }

                // currentProcess carries the stage name from getProcessName, which is empty for an
                // id outside the six known stages, while currentProcessId keeps the raw number.
                return new RequestDownloadEntity()
                {
                    operationId = _dtDownl.Rows[0]["IdOperation"].ToString(),
                    currentProcess = this.getProcessName(currentProcess),
                    currentProcessId = currentProcess,
                    cancelledFlag = cancelledFlag,
                    deleteReadyFlag = deleteReadyFlag,
                    errorCode = errorCode,
                    errorDescription = ErrorDescriptions,
                    errorDetail = errorDetail,
                    errorTitle = title                  
                };
            }
            catch (SyncException Sex)
            {
                throw Sex;
            }
            catch (DBManager.Exception.DBManagerException dbex)
            {
                string msg = "Ocurrió un error al momento de recuperar los datos de la BD - " + dbex.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_602, msg);
            }catch (System.Exception e)
            {
                string msg = "Ocurrió un error al momento de recuperar la solicitud - " + e.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw e;
            }

        }

        /// <summary>
        /// Actualizar una solicitud en base de datos
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="guidProcess"></param>
        /// <param name="data"></param>
        public void updateRequestDownload(string guidCompany, string guidProcess, InputUpdateRequest data)
        {
            try
            {
                // The payload is validated and turned into quoted column values before the
                // database is touched, so a bad field name, type or duplicate fails without any
                // query running.
                Dictionary<string, string> values = getValueFields(data.data);
                // This select only proves that the row exists for this company; the RFC value
                // itself is not read.
                var _dtDownl = this.db.Select("RFC",
                   String.Format("GuidProcess = '{0}' AND GuidDSL = '{1}'", escapeSql(guidProcess), escapeSql(guidCompany)));
                if (_dtDownl.Rows.Count == 0)
                {
                    string msg = "No se encontró ningún registro con el guidProcess: " + guidProcess;
                    Logger.LogWarn(this.GetType().Name, msg);
                    throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
                }

                // Every value in the dictionary is a quoted string, bool and int fields included,
                // and the filter matches the same pair of guids as the existence check.
                this.db.Update(values, String.Format("GuidProcess = '{0}' AND GuidDSL = '{1}'", escapeSql(guidProcess), escapeSql(guidCompany)));
            }
            catch (SyncException Sex)
            {
                throw Sex;
            }
            catch (DBManager.Exception.DBManagerException dbex)
            {
                string msg = "Ocurrió un error al momento de actualizar los datos en la BD - " + dbex.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_602, msg);
            }
            catch (System.Exception e)
            {
                string msg = "Ocurrió un error al momento de actualizar la solicitud - " + e.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw e;
            }



        }

        /// <summary>
        /// Eliminar una solicitud
        /// </summary>
        /// <param name="guidProcess"></param>
        /// <param name="guidCompany"></param>
        public void deleteRequestDownload(string guidCompany, string guidProcess)
        {
            // Declared outside the try because the folder deletion task below captures the file
            // manager and the RFC.
            IFileManager fileManager;
            string rfc;
            try
            {
                fileManager = new FileManager();
                // The row is read first, so a missing request, or one not yet marked ready, fails
                // before anything is removed.
                var _dtDownl = this.db.Select("RFC,CancelledFlag,DeleteReadyFlag",
                    String.Format("GuidProcess = '{0}' AND GuidDSL = '{1}'", escapeSql(guidProcess), escapeSql(guidCompany)));
                if (_dtDownl.Rows.Count == 0)
                {
                    string msg = "No se encontró ningún registro con el guidProcess: " + guidProcess;
                    Logger.LogWarn(this.GetType().Name, msg);
                    throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
                }

                string deleteReadyFlag = _dtDownl.Rows[0]["DeleteReadyFlag"].ToString();
                string cancelledFlag = _dtDownl.Rows[0]["CancelledFlag"].ToString();
                // The RFC is saved before the delete because deleteFolder needs it and the row is
                // gone afterwards.
                rfc = _dtDownl.Rows[0]["RFC"].ToString();
                // Deletion is allowed only when DeleteReadyFlag holds exactly the text True;
                // otherwise the request is treated as still in use and SSCi_601 is raised.
                if (!deleteReadyFlag.Equals("True"))
                {
                    string msg = "No es posible eliminar la solicitud aún se encuentra en uso";
                    Logger.LogWarn(this.GetType().Name, msg);
                    throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
                }
                bool isDeleted = this.db.Delete(String.Format("GuidProcess = '{0}' AND GuidDSL = '{1}'", escapeSql(guidProcess), escapeSql(guidCompany)));

                // A false result from Delete is reported as the database problem SSCi_602, and the
                // folder is left untouched.
                if (!isDeleted)
                {
                    string msg = "No es posible eliminar el registro debido a un problema de base de datos";
                    Logger.LogWarn(this.GetType().Name, msg);
                    throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_602, msg);
                }
                // The folder removal runs on a task that is not awaited, so the method returns
                // once the row is deleted. An exception from deleteFolder stays on that task
                // instead of reaching the catch blocks below.
                Task.Factory.StartNew(() =>
                {
                    return fileManager.deleteFolder(rfc, guidCompany, guidProcess);
                });
            }
            catch (SyncException Sex)
            {
                throw Sex;
            }
            catch (DBManager.Exception.DBManagerException dbex)
            {
                string msg = "Ocurrió un error al momento de eliminar los datos en la BD - " + dbex.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_602, msg);
            }
            catch (Exception e)
            {
                string msg = "Ocurrió un error al momento de eliminar la solicitud - " + e.Message;
                Logger.LogWarn(this.GetType().Name, msg);
                throw e;
            }

        }


        /// <summary>
        /// Obtener el RFC de la tabla por su id
        /// </summary>
        /// <param name="guidProcess"></param>
        /// <returns></returns>
        public string getRFCById(string guidProcess, string guidCompany)
        {
            // Unlike the other lookups, this method has no try block and returns an empty string
            // when the row is missing. Callers must check for an empty result instead of catching
            // SSCi_601, and database errors reach them unwrapped.
            DataTable dt = this.db.Select("RFC",
                String.Format("GuidProcess = '{0}' AND GuidDSL = '{1}'", escapeSql(guidProcess), escapeSql(guidCompany)));
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["RFC"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Concatenar los datos para registrar en base de datos
        /// </summary>
        /// <param name="guidProcess"></param>
        /// <param name="cloudUser"></param>
        /// <param name="cloudPass"></param>
        /// <param name="rfc"></param>
        /// <param name="guidCompany"></param>
        /// <param name="operationID"></param>
        /// <param name="token"></param>
        /// <param name="requestType"></param>
        /// <param name="docStatus"></param>
        /// <param name="docValidate"></param>
        /// <param name="instanceId"></param>
        /// <param name="licToken"></param>
        /// <returns></returns>
        private string getFieldValues(string guidProcess, string cloudUser, string cloudPass, string rfc, string guidCompany,
          string operationID, string token, string requestType, string docStatus, string docValidate, string instanceId, string licToken)
        {
            // Builds the VALUES list for createRequestDownload: each text value is escaped and
            // wrapped in single quotes, so an empty optional field becomes '' and O'Brien becomes
            // 'O''Brien'.
            List<string> valuesList = new List<string>();
            // The creation date uses the format the database library provides for saving, and it
            // is quoted without passing through escapeSql.
            var dt =  DBManager.Utils.ToSaveDateTimeFormat.ToStringFormattedToSave(DateTime.Now);
            Logger.LogInfo("Fecha de creacion: "+dt);
            valuesList.Add(String.Format("'{0}'", escapeSql(guidProcess)));
            valuesList.Add(String.Format("'{0}'", escapeSql(rfc)));
            valuesList.Add(String.Format("'{0}'", escapeSql(cloudUser)));
            valuesList.Add(String.Format("'{0}'", escapeSql(cloudPass)));
            valuesList.Add(String.Format("'{0}'", escapeSql(operationID)));
            valuesList.Add(String.Format("'{0}'", escapeSql(token)));
            valuesList.Add(String.Format("'{0}'", escapeSql(guidCompany)));
            valuesList.Add(String.Format("'{0}'", dt));
            valuesList.Add(String.Format("'{0}'", escapeSql(requestType)));
            valuesList.Add(String.Format("'{0}'", escapeSql(docStatus)));
            valuesList.Add(String.Format("'{0}'", escapeSql(docValidate)));
            valuesList.Add(String.Format("'{0}'", escapeSql(instanceId)));
            valuesList.Add(String.Format("'{0}'", escapeSql(licToken)));
            // The fourteenth value fills the CurrentProcess column with 1.
            valuesList.Add(String.Format("'{0}'", 1)); //DownloadStatus = DOWNLOADING
            // ErrorCode is the only value written without quotes, so every new request starts at
            // 0.
            valuesList.Add(String.Format("{0}", 0)); //ErrorCode

            return string.Join(",", valuesList);
        }

        /// <summary>
        /// Concatenar los campos de la tabla de BD
        /// </summary>
        /// <returns></returns>
        private string getFieldsDB()
        {
            //Solicitudes
            List<string> fieldsList = new List<string>();
            // Column names in the exact order that getFieldValues writes values; GuidDSL is the
            // column that stores guidCompany.
            fieldsList.Add("GuidProcess");
            fieldsList.Add("RFC");
            fieldsList.Add("CloudUser");
            fieldsList.Add("CloudPass");
            fieldsList.Add("IdOperation");
            fieldsList.Add("CloudToken");
            fieldsList.Add("GuidDSL");
            fieldsList.Add("CreationDate");
            fieldsList.Add("RequestType");
            fieldsList.Add("DocumentStatus");
            fieldsList.Add("DocumentValidate");
            fieldsList.Add("InstanceId");
            fieldsList.Add("LicToken");
            fieldsList.Add("CurrentProcess");
            fieldsList.Add("ErrorCode");

            return string.Join(",", fieldsList);
        }

        /// <summary>
        /// Duplica las comillas simples de un valor para incluirlo en una sentencia
        /// </summary>
        private static string escapeSql(string value)
        {
            // Doubles every single quote so a value can sit inside quotes in a statement. For
            // example It's becomes It''s, and null is returned as null, which String.Format then
            // renders as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// metodo que determina si el campo es valido
        /// </summary>
        private string isValidValue(string field, string value, bool isRequired = false)
        {
            // Returns the value unchanged when it is valid; a null optional value becomes an empty
            // string, and a null required one throws through launchAttributeException.
            if (value == null)
            {
                if (isRequired == true)
                {
                    launchAttributeException(field);
                }
                return "";
            }
            else if (value.Equals(""))
            {
                if (isRequired == true)
                {
                    // ErrorDescription and ErrorDetail skip validString, which lets an update
                    // clear them with an empty string.
                    if (!field.Equals("ErrorDescription") && !field.Equals("ErrorDetail"))
                    {
                        ErrorHandlerService.validString(value, field, System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                    }
                }
            }
            return value; 
        }
        /// <summary>
        /// obtener los campos y su valor
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private Dictionary<string, string> getValueFields(List<InputFieldRequest> data)
        {
            // Maps each editable column to its new value, already escaped and quoted, ready for
            // db.Update.
            Dictionary<string, string> values = new Dictionary<string, string>();
            // A missing or empty list is rejected as a missing data attribute, so an update that
            // gets past this check has at least one column to change.
            if (data == null || data.Count() == 0)
            {
                launchAttributeException("data");
            }
            Dictionary<string, string> validFields = getValidFields();
            for (int i = 0; i < data.Count(); i++)
            {
                // Field names are matched with case-sensitive Equals against getValidFields, so
                // cancelledflag is rejected as not editable while CancelledFlag is accepted.
                string fieldType = validFields.Where(x => x.Key.Equals(data[i].Field)).Select(x => x.Value).FirstOrDefault();
                string name = validFields.Where(x => x.Key.Equals(data[i].Field)).Select(x => x.Key).FirstOrDefault();
                if (name == null || name.Equals(""))
                {
                    launchFieldException(data[i].Field);
                }
                // The value is checked against its declared type before the duplicate test, so a
                // repeated field carrying a bad value reports the type error first.
                isValidField(data[i].Field, data[i].Value, fieldType);
                // The explicit check turns a repeated field into an SSCi_601 duplicate error
                // before Dictionary.Add would throw its own ArgumentException; for example,
                // CancelledFlag sent twice fails on the second entry.
                if (values.Where(x => x.Key.Equals(data[i].Field)).Select(x => x.Key).ToList().Count > 0)
                {
                    launchDuplicatedException(data[i].Field);
                }
                values.Add(data[i].Field, String.Format("'{0}'", escapeSql(data[i].Value)));
            }

            return values;
        }
        /// <summary>
        /// Valida el campo
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="fieldType"></param>
        private void isValidField(string field, string value, string fieldType)
        {
            // fieldType comes from getValidFields, whose three type names are all covered here; an
            // unknown field never reaches this switch because getValueFields throws first.
            switch (fieldType)
            {
                case "bool":
                    isValidBool(field, value, true);
                    break;
                case "string":
                    isValidValue(field, value, true);
                    break;
                case "int":
                    isValidInt(field, value, true);
                    break;

            }


        }

        /// <summary>
        /// metodo que determina si el campo es valido
        /// </summary>
        private void isValidEnum<T>(string field, string value, out T enumType, bool isRequired = false) where T : struct
        {
            // A null required value throws here. Every path that does not throw, empty values
            // included, ends at the final validEnum call.
            if (value == null)
            {
                if (isRequired == true)
                {
                    launchAttributeException(field);
                }
            }
            else if (value.Equals(""))
            {
                if (isRequired == true)
                {
                    ErrorHandlerService.validEnum<T>(value, field, System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name, out enumType);
                }
            }
            // This call runs on every path that does not throw, and it is what assigns enumType,
            // which C# requires of an out parameter before the method returns.
            ErrorHandlerService.validEnum<T>(value, field, System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name, out enumType);
        }

        /// <summary>
        /// metodo que determina si el campo es valido
        /// </summary>
        private string isValidBool(string field, string value, bool isRequired = false)
        {
            // Null returns an empty string, or throws when the value is required. Any non-null
            // value, empty included, is passed to validBool and then returned unchanged.
            if (value == null)
            {
                if (isRequired == true)
                {
                    launchAttributeException(field);
                }
                return "";
            }
            else if (value.Equals(""))
            {
                if (isRequired == true)
                {
                    ErrorHandlerService.validBool(value, field, System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                }
            }
            ErrorHandlerService.validBool(value, field, System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name);
            return value;
        }

        /// <summary>
        /// Unlike isValidBool, an empty value returns an empty string without the final validInt
        /// check. When the value is required it is still checked, except for ErrorCode, which can
        /// therefore be cleared through an update.
        /// </summary>
        private string isValidInt(string field, string value, bool isRequired = false)
        {
            if (value == null)
            {
                if (isRequired == true)
                {
                    launchAttributeException(field);
                }
                return "";
            }
            else if (value.Equals(""))
            {
                if (isRequired == true)
                {
                    if (!field.Equals("ErrorCode"))
                    {
                        ErrorHandlerService.validInt(value, field, System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                    }
                }
                return "";
            }
            ErrorHandlerService.validInt(value, field, System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name);
            return value;
        }

        /// <summary>
        /// _value must not be null, since Equals is called on it. An empty value passes whatever
        /// the limit, and only values longer than _lenght raise SSCi_601.
        /// </summary>
        private void isValidLength(string _field, string _value, int _lenght)
        {
            if (!_value.Equals("") && _value.Length > _lenght)
            {
                string msg = String.Format("El campo {0} excede el numero de caracteres", _field);
                Logger.LogWarn(this.GetType().Name, msg);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
            }
        }

        /// <summary>
        /// Logs and then always throws SSCi_601, so callers can treat the call as the end of their
        /// path.
        /// </summary>
        private void launchAttributeException(string field)
        {
            string msg = String.Format("El atributo {0} es obligatorio para la solicitud", field);
            Logger.LogWarn(this.GetType().Name, msg);
            throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
        }

        /// <summary>
        /// Always throws; getValueFields calls it for any name missing from getValidFields.
        /// </summary>
        private void launchFieldException(string field)
        {
            string msg = String.Format("El campo {0} no es editable o no existe en la base de datos", field);
            Logger.LogWarn(this.GetType().Name, msg);
            throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
        }

        /// <summary>
        /// Always throws; getValueFields calls it when the same field appears twice in one update.
        /// </summary>
        private void launchDuplicatedException(string field)
        {
            string msg = String.Format("La información del campo {0} está duplicado", field);
            Logger.LogWarn(this.GetType().Name, msg);
            throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, msg);
        }

        /// <summary>
        /// Lists the columns an update may change, each paired with the type name that isValidField
        /// switches on; columns such as RFC or GuidProcess cannot be edited. A new dictionary is
        /// built on each call.
        /// </summary>
        private Dictionary<string, string> getValidFields()
        {

            return new Dictionary<string, string> {
                { "CancelledFlag", "bool" },
                { "CloudToken", "string" },
                { "ErrorCode", "int" },
                { "ErrorDescription", "string" },
                { "BusyFlag", "bool" },
                { "DeleteReadyFlag", "bool" },
                { "LicToken", "string" },
                { "ErrorDetail", "string" }
            };
        }

        /// <summary>
        /// Turns the stored CurrentProcess number into the matching CodeProcess name; a number that
        /// matches none of the six cases returns an empty string.
        /// </summary>
        private string getProcessName(int value)
        {
            string name = "";
            switch (value)
            {
                case (int)CodeProcess.DOWNLOADING:
                    name = CodeProcess.DOWNLOADING.ToString();
                    break;

                case (int)CodeProcess.UNZIPPING:
                    name = CodeProcess.UNZIPPING.ToString();
                    break;

                case (int)CodeProcess.VALIDATING:
                    name = CodeProcess.VALIDATING.ToString();
                    break;

                case (int)CodeProcess.UPLOADING:
                    name = CodeProcess.UPLOADING.ToString();
                    break;

                case (int)CodeProcess.UPDATING_METADATA:
                    name = CodeProcess.UPDATING_METADATA.ToString();
                    break;
                case (int)CodeProcess.FINALIZED:
                    name = CodeProcess.FINALIZED.ToString();
                    break;
            }

            return name;
        }

        /// <summary>
        /// Without JSON, non-empty text becomes a one-item list, so whitespace-only text such as
        /// two spaces comes back as a single item. JSON with no errors member, or with an empty
        /// errors list, gives an empty list.
        /// </summary>
        private List<string> getListError(string value)
        {
            var _ErrorDescriptions = new List<string>();
            var _json = this.getJsonError(value);
            if (_json == null)
            {
                if (!value.Equals(""))
                {
                    _ErrorDescriptions.Add(value);
                }
                return _ErrorDescriptions;
            }
            if (_json.errors == null || _json.errors.Count == 0)
            {
                return _ErrorDescriptions;
            }
            foreach (var error in _json.errors)
            {
                String str_ErrorDesc = (string)error;
                _ErrorDescriptions.Add(str_ErrorDesc);
            }
            return _ErrorDescriptions;
        }

        /// <summary>
        /// Returns null for blank text, for text not wrapped in braces or brackets, and for text
        /// that fails to parse, so callers never see a parse exception.
        /// </summary>
        private dynamic getJsonError(string value)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(value))
                {
                    return null;
                }
                value = value.Trim();
                // && binds tighter than ||, so this reads as object braces at both ends or array
                // brackets at both ends, checked after trimming.
                if (value.StartsWith("{") && value.EndsWith("}") || //For object
                    value.StartsWith("[") && value.EndsWith("]"))
                {
                    return JsonUtil.deserializeObject<dynamic>(value);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Parse failures are logged with the received text and with the exception, then
                // turned into a null result.
                Logger.LogError(this.GetType().Name, $"{System.Reflection.MethodBase.GetCurrentMethod().Name} - Datos recibidos {value}");
                Logger.LogError(this.GetType().Name, $"{System.Reflection.MethodBase.GetCurrentMethod().Name} - {ex.Message}", ex);
                return null;
            }

        }

        /// <summary>
        /// Returns the JSON title member as a string, or an empty string when the text is not JSON
        /// or its title is null, which lets getRequestDownloadStatus fall back to the default
        /// title.
        /// </summary>
        private string getTitle(string value)
        {
            var str_Title = "";
            var _json = getJsonError(value);
            if (_json == null)
            {
                return str_Title;
            }
            if (_json.title == null)
            {
                return str_Title;
            }
            return ((string)_json.title);
        }

    }
}
