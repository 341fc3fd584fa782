/*
 * Stores, reads, changes and removes rows of the automated download companies table through one
 * DBManager instance built in the constructor. Each public method follows the same path: it builds
 * a WHERE clause from caller values passed through escapeValue, runs a Select to see whether
 * matching rows exist, and then runs an Insert, Update or Delete on the same table. Inserts take
 * their column list from getFieldsDB and their values from getFieldValues, and the two must stay
 * in the same order. Updates take a column-to-value map from getValueFields, which checks each
 * name against getValidFields. Failures are logged; a DBManagerException becomes an EC0002
 * ResponseException, and other exceptions are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBManager;
using DBManager.Interface;
using DBManager.Utils;
using DBManager.Exception;
using SyncCommon.Entities;
using SynchronizerLog;
using SyncCommon.Util;
using ErrorHandlerCommon.Helpers;
using ErrorHandlerCommon.Handlers;
using ErrorHandlerCommon.Exceptions;
using ErrorHandlerCommon.Enums;
using ErrorHandlerCommon;
using PelbeTor.Entities;

namespace PelbeTor.Repositories
{
    public class DownloadsCompanyRepository
    {
        /// <summary>
        /// The DBManager handle that every method of the instance uses; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        IDBManager db;

        /// <summary>
        /// Configures the handle for the "Sync" database with case-insensitive comparison, no
        /// encryption and a MaxSize of 128. No query runs here.
        /// </summary>
        public DownloadsCompanyRepository()
        {
            db = new DBManager.DBManager()
            {
                DataBaseName = "Sync",
                CaseSensitive = false,
                DataBasePath = "",
                Encrypt = false,
                MaxSize = 128,
                Password = ""
            };
        }
        #region Public Methods
        /// <summary>
        /// Adds the download company.
        /// </summary>
        /// <param name="guidCompany">Identifier for the company.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        /// <exception cref="ErrorHandlerCommon.Exceptions.ResponseException"></exception>
        /// <exception cref="Exception"></exception>
        public bool addDownloadCompany(string guidCompany, InputAddScheduled data)
        {
            // The steps run in this order: no row may share the GuidDSL, then no row may share the
            // RFC, then the input fields are validated, and only then does the insert run. A
            // failing check throws a ResponseException, so nothing is written unless every check
            // passes.
            try
            {
                //validate existent request

                String fields = "GuidDSL, LastRequestDate";

                // escapeValue doubles single quotes before the guid goes between quotes, so ab'c
                // becomes 'ab''c' in the clause.
                String where = string.Format("GuidDSL = '{0}'", escapeValue(guidCompany));
                DataTable dtAutomatedDownloadCompanies = db.Select(fields, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);
                // A single matching GuidDSL row counts as an existing registration, and the call
                // ends with an EC0001 ResponseException, which the first catch logs and rethrows.
                if (dtAutomatedDownloadCompanies.Rows.Count == 1)
                {
                    var msgError = String.Format("Ya se cuenta con un registro con el guidDSL {0}", guidCompany);
                    Logger.LogWarn(GetType().Name, msgError);
                    throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0001, msgError);
                }

                //validate existent rfc
                ValidationHelper.Instance.isValidValue("rfc", data.rfc, true);

                // The same two columns are selected again; only the number of returned rows is
                // used, not their values.
                fields = "GuidDSL, LastRequestDate";

                where = string.Format("rfc = '{0}'", escapeValue(data.rfc));
                // The RFC was validated just above, so this lookup runs on a checked value.
                dtAutomatedDownloadCompanies = db.Select(fields, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);
                if (dtAutomatedDownloadCompanies.Rows.Count == 1)
                {
                    var msgError = String.Format("Ya se cuenta con un registro con el RFC {0}", data.rfc);
                    Logger.LogWarn(GetType().Name, msgError);
                    throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0001, msgError);
                }

                //validata data request
                string transactionId = ValidationHelper.Instance.isValidValue("instanceId", data.instanceId, false);
                ValidationHelper.Instance.isValidInt("periodicity", data.periodicity, true);
                ValidationHelper.Instance.isValidValue("accessToken", data.accessToken, false);
                ValidationHelper.Instance.isValidValue("refreshToken", data.refreshToken, false);
                ValidationHelper.Instance.isValidValue("licToken", data.licToken, false);
                ValidationHelper.Instance.isValidValue("clientId", data.clientId, false);
                ValidationHelper.Instance.isValidValue("clientSecret", data.clientSecret, false);
                ValidationHelper.Instance.isValidValue("serviceId", data.serviceId, false);
                ValidationHelper.Instance.isValidValue("cert", data.cert, true);
                ValidationHelper.Instance.isValidValue("certKey", data.certKey, true);
                ValidationHelper.Instance.isValidValue("password", data.password, true);
                ValidationHelper.Instance.isValidValue("applicationId", data.applicationId, true);
                // The requestType value is checked twice: first as a plain value here, then below
                // it must also parse as a DocumentStatus member through isValidEnum.
                string requestType = ValidationHelper.Instance.isValidValue("requestType", data.requestType, true);
                DocumentStatus rt = new DocumentStatus();
                ValidationHelper.Instance.isValidEnum<DocumentStatus>("requestType", requestType, out rt, true);

                // The Guid format check runs only when instanceId came back non-null and
                // non-empty, so an absent instanceId skips it.
                if (transactionId != null && !transactionId.Equals(""))
                {
                    //validate if exist instanceId
                    ServiceErrorHandler.validGuid(transactionId, "instanceId", System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().Name);
                }

                // parms and values are two comma-joined lists matched by position: column i in
                // parms receives value i in values.
                string parms = getFieldsDB();

                string values = getFieldValues(guidCompany, data);

                // The method's result is whatever db.Insert reports.
                return db.Insert(parms, values, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);
            }
            catch (ResponseException re)
            {
                // ResponseExceptions from the checks above are logged with the method name and
                // thrown again, so their error code reaches the caller.
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + re.StackTrace);
                throw re;
            }
            catch (DBManagerException dbe)
            {
                var msgError = "Ocurrió un error al momento de registrar los datos en la BD - " + dbe.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + dbe.StackTrace);

                // Database failures reach the caller as EC0002, with the DBManager message
                // appended to the text.
                throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0002, msgError);
            }
            catch (Exception e)
            {
                // Any other exception is logged and rethrown as is. One example is the
                // FormatException that Convert.ToInt32 throws in getFieldValues for a non-numeric
                // periodicity.
                var msgError = "Ocurrió un error al momento de crear la solicitud - " + e.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + e.StackTrace);

                throw e;
            }
        }


        /// <summary>
        /// Updates the download company.
        /// </summary>
        /// <param name="guidCompany">Identifier for the company.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        /// <exception cref="ErrorHandlerCommon.Exceptions.ResponseException"></exception>
        /// <exception cref="Exception"></exception>
        public bool updateDownloadCompany(string guidCompany, InputUpdateRequest data)
        {
            // The method looks up the row by GuidDSL and returns false, writing nothing, when no
            // row exists. The same WHERE clause then limits the update.
            try
            {
                //validate existent request
                String fields = "GuidDSL, LastRequestDate";
                String where = string.Format("GuidDSL = '{0}'", escapeValue(guidCompany));

                DataTable dtAutomatedDownloadCompanies = db.Select(fields, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);
                if (dtAutomatedDownloadCompanies.Rows.Count == 0)
                {
                    var msgError = String.Format("No se encontró ningún registro con el guidDSL {0}", guidCompany);
                    Logger.LogWarn(GetType().Name, msgError);
                    return false;
                }

                // This builds the SET map from the request's field list, and all field validation
                // happens inside it before any write.
                Dictionary<string, string> parms = this.getValueFields(data.data);

                // true is returned whenever Update returns without throwing.
                db.Update(parms, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);

                return true;
            }
            catch (ResponseException re)
            {
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + re.StackTrace);
                throw re;
            }
            catch (DBManagerException dbe)
            {
                var msgError = "Ocurrió un error al momento de registrar los datos en la BD - " + dbe.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + dbe.StackTrace);
                throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0002, msgError); ;
            }
            catch (Exception e)
            {
                var msgError = "Ocurrió un error al momento de crear la solicitud - " + e.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Gets the download company.
        /// </summary>
        /// <param name="rfc">Tax ID.</param>
        /// <param name="applicationId">Application identifier.</param>
        /// <returns></returns>
        /// <exception cref="ErrorHandlerCommon.Exceptions.ResponseException"></exception>
        /// <exception cref="Exception"></exception>
        public DownloadCompanyEntity getDownloadCompany(string rfc, string applicationId)
        {
            try
            {
                //validate existent request
                String fields = "GuidDSL, LastRequestDate, Periodicity, ActiveFlag, RequestType";
                // Both rfc and applicationId must match, and each is escaped separately before
                // being quoted.
                String where = string.Format("rfc = '{0}' AND applicationId= '{1}' ", escapeValue(rfc), escapeValue(applicationId));

                DataTable dtAutomatedDownloadCompany = db.Select(fields, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);
                // A missing row is not treated as an error: the method logs a warning and returns
                // null, so callers must test for null.
                if (dtAutomatedDownloadCompany.Rows.Count == 0)
                {
                    var msgError = String.Format("No se encontró ningún registro con el rfc {0} y el applicationId {1}", rfc, applicationId);
                    Logger.LogWarn(GetType().Name, msgError);
                    return null;
                }

                // Only the first returned row is read. Each column is read through ToString, so a
                // database NULL (DBNull) becomes "", and the ternaries keep "" for every column
                // except ActiveFlag.
                string guid = !dtAutomatedDownloadCompany.Rows[0]["GuidDSL"].ToString().Equals("") ? dtAutomatedDownloadCompany.Rows[0]["GuidDSL"].ToString() : "";
                string lrd = !dtAutomatedDownloadCompany.Rows[0]["LastRequestDate"].ToString().Equals("") ? dtAutomatedDownloadCompany.Rows[0]["LastRequestDate"].ToString() : "";
                string per = !dtAutomatedDownloadCompany.Rows[0]["Periodicity"].ToString().Equals("") ? dtAutomatedDownloadCompany.Rows[0]["Periodicity"].ToString() : "";
                // An empty ActiveFlag becomes "0" instead of "". For example, a NULL flag yields
                // "0" and a stored 1 yields "1".
                string acfl = !dtAutomatedDownloadCompany.Rows[0]["ActiveFlag"].ToString().Equals("") ? dtAutomatedDownloadCompany.Rows[0]["ActiveFlag"].ToString() : "0";
                string rqtype = !dtAutomatedDownloadCompany.Rows[0]["RequestType"].ToString().Equals("") ? dtAutomatedDownloadCompany.Rows[0]["RequestType"].ToString() : "";

                return new DownloadCompanyEntity
                {
                    guidCompany = guid,
                    lastRequestDate = lrd,
                    periodicity = per,
                    requestType = rqtype,
                    activeFlag = acfl
                };
            }
            catch (ResponseException re)
            {
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + re.StackTrace);
                throw re;
            }
            catch (DBManagerException dbe)
            {
                var msgError = "Ocurrió un error al momento de registrar los datos en la BD - " + dbe.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + dbe.StackTrace);
                throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0002, msgError); ;
            }
            catch (Exception e)
            {
                var msgError = "Ocurrió un error al momento de crear la solicitud - " + e.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Deletes the download company.
        /// </summary>
        /// <param name="guidCompany">Identifier for the company.</param>
        /// <returns></returns>
        /// <exception cref="ErrorHandlerCommon.Exceptions.ResponseException"></exception>
        /// <exception cref="Exception"></exception>
        public bool deleteDownloadCompany(string guidCompany)
        {
            // The method returns false when no row has the GuidDSL. It returns true only after
            // db.Delete reports success.
            try
            {
                //validate existent request
                String fields = "GuidDSL, LastRequestDate";

                String where = string.Format("GuidDSL = '{0}'", escapeValue(guidCompany));
                DataTable dtAutomatedDownloadCompanies = db.Select(fields, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);
                if (dtAutomatedDownloadCompanies.Rows.Count == 0)
                {
                    var msgError = String.Format("No se encontró ningún registro con el guidDSL {0}", guidCompany);
                    Logger.LogWarn(GetType().Name, msgError);
                    return false;
                }


                where = String.Format("GuidDSL = '{0}'", escapeValue(guidCompany));

                // A Delete that returns false is turned into an EC0002 ResponseException, which
                // the first catch logs and rethrows.
                if (!db.Delete(where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName))
                {
                    //Error al eliminar
                    var msgError = "No es posible eliminar el registro debido a un problema de base de datos";
                    Logger.LogWarn(GetType().Name, msgError);
                    throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0002, msgError);
                }
                return true;
            }
            catch (ResponseException re)
            {
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + re.StackTrace);
                throw re;
            }
            catch (DBManagerException dbe)
            {
                var msgError = "Ocurrió un error al momento de registrar los datos en la BD - " + dbe.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + dbe.StackTrace);
                throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0002, msgError);
            }
            catch (Exception e)
            {
                var msgError = "Ocurrió un error al momento de crear la solicitud - " + e.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Writes the token into LicToken on the rows whose ApplicationId matches and whose
        /// ActiveFlag is 1. It returns false, writing nothing, when the Select finds no such row.
        /// </summary>
        public bool updateDownloadCompanyToken(string applicationId, string token)
        {
            try
            {
                //validate existent request
                String field = "LicToken";
                // The clause is joined by concatenation before string.Format sees it. For
                // applicationId app'1 the clause reads ApplicationId = 'app''1' and ActiveFlag =
                // 1.
                String where = string.Format("ApplicationId = '" + escapeValue(applicationId) + "' and ActiveFlag = " + 1);

                DataTable dtAutomatedDownloadCompany = db.Select(field, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);
                if (dtAutomatedDownloadCompany.Rows.Count == 0)
                {
                    var msgError = String.Format("No se encontró ningún registro para actualizar.");
                    Logger.LogWarn(GetType().Name, msgError);
                    return false;
                }

                // The value goes into the map as a quoted, escaped literal, which is the same form
                // getValueFields produces for updateDownloadCompany.
                var queryObj = new Dictionary<string, string>
                {
                    { field, string.Format("'{0}'", escapeValue(token)) }
                };

                db.Update(queryObj, where, DBManager.Utils.TableDefinition.AutomatedDownloadCompaniesTableName);

                return true;
            }
            catch (ResponseException re)
            {
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + re.StackTrace);
                throw re;
            }
            catch (DBManagerException dbe)
            {
                var msgError = "Ocurrió un error al momento de registrar los datos en la BD - " + dbe.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + dbe.StackTrace);
                throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.EC0002, msgError); ;
            }
            catch (Exception e)
            {
                var msgError = "Ocurrió un error al momento de crear la solicitud - " + e.Message;
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + msgError);
                Logger.LogWarn(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + e.StackTrace);
                throw e;
            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the VALUES list in the same column order as getFieldsDB. Adding, removing or
        /// moving a column needs the matching change in both methods, or values land in the wrong
        /// columns.
        /// </summary>
        private string getFieldValues(string guidCompany, InputAddScheduled data)
        {
            List<string> values = new List<string>();

            // For a non-empty periodicity that is not a number, Convert.ToInt32 throws
            // FormatException here. That ends addDownloadCompany through its general catch before
            // the insert runs.
            if (!data.periodicity.Equals(""))
                Convert.ToInt32(data.periodicity);

            // LastRequestDate comes from SettingUtil, based on today's date at midnight. TimeStamp
            // below uses the current time, and both are formatted with ToStringFormattedToSave.
            var lrd = SettingUtil.Instance.getLastRequest(DateTime.Now.Date);
            var lrdFormated = ToSaveDateTimeFormat.ToStringFormattedToSave(lrd);

            DateTime timestamp = DateTime.Now;
            string timestampFormated = ToSaveDateTimeFormat.ToStringFormattedToSave(timestamp);

            Logger.LogInfo("Fecha de creacion: " + lrdFormated);

            // Every caller-supplied text value is escaped and then quoted. For example, an RFC of
            // O'X is stored through the literal 'O''X'.
            values.Add(string.Format("'{0}'", escapeValue(guidCompany))); //GuidDSL
            values.Add(string.Format("'{0}'", escapeValue(data.rfc))); //RFC
            values.Add(string.Format("'{0}'", timestampFormated)); //TimeStamp
            values.Add(string.Format("'{0}'", escapeValue(data.periodicity))); //Periodicity
            values.Add(string.Format("'{0}'", lrdFormated)); //LastRequestDate
            // ActiveFlag is the only unquoted value. New rows start with 1, which is the value
            // updateDownloadCompanyToken filters on.
            values.Add(string.Format("{0}", "1")); //ActiveFlag
            values.Add(string.Format("'{0}'", escapeValue(data.instanceId))); //InstanceId
            values.Add(string.Format("'{0}'", escapeValue(data.refreshToken))); //RefreshToken
            values.Add(string.Format("'{0}'", escapeValue(data.accessToken))); //AccessToken
            values.Add(string.Format("'{0}'", escapeValue(data.licToken))); //LicToken
            values.Add(string.Format("'{0}'", escapeValue(data.clientId))); //ClientId
            values.Add(string.Format("'{0}'", escapeValue(data.clientSecret))); //ClientSecret
            values.Add(string.Format("'{0}'", escapeValue(data.serviceId))); //ServiceId
            values.Add(string.Format("'{0}'", escapeValue(data.cert))); //Certificate
            values.Add(string.Format("'{0}'", escapeValue(data.certKey))); //CertificateKey
            values.Add(string.Format("'{0}'", escapeValue(data.password))); //CertificatePassword
            values.Add(string.Format("'{0}'", escapeValue(data.applicationId))); //ApplicationId

            // This is the eighteenth value, matching RequestType, the last column in getFieldsDB.
            values.Add(string.Format("'{0}'", escapeValue(data.requestType)));


            // The values are joined with commas and no spaces, giving a string such as
            // 'g1','RFC1','…',1,… that matches the column string position by position.
            return String.Join(",", values);
        }

        /// <summary>
        /// Lists the 18 insert columns and joins them as "GuidDSL,RFC,TimeStamp,…,RequestType". The
        /// order here defines the order getFieldValues must follow.
        /// </summary>
        private string getFieldsDB()
        {
            List<string> fields = new List<string>();
            fields.Add("GuidDSL");
            fields.Add("RFC");
            fields.Add("TimeStamp");
            fields.Add("Periodicity");
            fields.Add("LastRequestDate");
            fields.Add("ActiveFlag");
            fields.Add("InstanceId");
            fields.Add("RefreshToken");
            fields.Add("AccessToken");
            fields.Add("LicToken");
            fields.Add("ClientId");
            fields.Add("ClientSecret");
            fields.Add("ServiceId");
            fields.Add("Certificate");
            fields.Add("CertificateKey");
            fields.Add("CertificatePassword");
            fields.Add("ApplicationId");
            fields.Add("RequestType");

            return String.Join(",", fields);
        }

        /// <summary>
        /// Turns the request's field/value pairs into the map for db.Update. Keys are column names
        /// and values are escaped literals in single quotes.
        /// </summary>
        private Dictionary<string, string> getValueFields(List<InputFieldRequest> data)
        {
            Dictionary<string, string> updData = new Dictionary<string, string>();

            // A null or empty list is passed to launchAttributeException under the name "data".
            if (data == null || data.Count == 0)
                ValidationHelper.Instance.launchAttributeException("data");

            //validar campo y valor
            var validFields = getValidFields();

            for (int i = 0; i < data.Count; i++)
            {
                // Names are matched with string.Equals, which is exact and case-sensitive, so
                // "periodicity" does not match "Periodicity". validType is the type name ("int" or
                // "string") passed on to isValidField.
                string validType = validFields.Where(x => x.Key.Equals(data[i].Field)).Select(x => x.Value).FirstOrDefault();
                string field = validFields.Where(x => x.Key.Equals(data[i].Field)).Select(x => x.Key).FirstOrDefault();

                // A name that is not in getValidFields is passed to launchFieldException.
                if (field == null || field.Equals(""))
                    ValidationHelper.Instance.launchFieldException(data[i].Field);

                ValidationHelper.Instance.isValidField(data[i].Field, data[i].Value, validType);

                // Besides the type check, a RequestType value must also parse as a DocumentStatus
                // member.
                if (data[i].Field.Equals("RequestType"))
                {
                    DocumentStatus dt = new DocumentStatus();
                    ValidationHelper.Instance.isValidEnum<DocumentStatus>("RequestType", data[i].Value, out dt, false);
                }

                //verificar existencia
                if (updData.Where(x => x.Key.Equals(data[i].Field)).Select(x => x.Key).ToList().Count > 0)
                {
                    ValidationHelper.Instance.launchDuplicatedException(data[i].Field);
                }

                // Field Periodicity with Value 7 gives the entry Periodicity → '7'. Int fields are
                // quoted like text fields.
                updData.Add(data[i].Field, string.Format("'{0}'", escapeValue(data[i].Value)));
            }
            return updData;
        }


        /// <summary>
        /// These are the only columns an update may name, each paired with the type name given to
        /// isValidField. Any other column, such as GuidDSL, RFC or the tokens, goes to
        /// launchFieldException in getValueFields.
        /// </summary>
        private Dictionary<string, string> getValidFields()
        {
            return new Dictionary<string, string>
            {
                { "Periodicity", "int" },
                { "Certificate", "string" },
                { "CertificateKey", "string" },
                { "CertificatePassword", "string" },
                { "ActiveFlag", "int" },
                { "RequestType", "string" }
            };
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, so it's
        /// becomes it''s. A null input stays null, and string.Format then renders it as nothing
        /// between the quotes.
        /// </summary>
        private string escapeValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
