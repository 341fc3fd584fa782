/*
 * Wraps calls to SQL Server stored procedures used to restore a company's databases: restoring a
 * backup file, creating schemas and directories, bulk-copying data, reading backup headers and
 * recording progress. Each public method builds a list of SqlParameter objects and passes it, with
 * a connection string supplied by the caller, to one of two private helpers. One helper returns
 * the result set as a DataTable and the other returns the affected-row count. Every public method
 * catches any exception, logs it through LoggerMessage with the method name, and returns a default
 * (false, 0, empty string or a fresh object). The class holds no per-call state, so one shared
 * instance serves all callers.
 */
using DSLCommon.ErrorHandling;
using RestoreStorage.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;

namespace RestoreStorage.Database
{
    /// <summary>
    /// Keeps no fields other than the singleton, so concurrent callers share nothing but the
    /// instance; each call opens and closes its own connection.
    /// </summary>
    public class SQLProvider
    {
        /// <summary>
        /// Marked volatile so a thread reading it outside the lock never sees a reference to a
        /// partly constructed object.
        /// </summary>
        private static volatile SQLProvider instance = null;
        private static object syncInst = new object();

        /// <summary>
        /// Creates the instance lazily with double-checked locking: the first null test skips the
        /// lock once the instance exists, and the second test inside the lock stops two threads
        /// that both saw null from each creating an instance.
        /// </summary>
        public static SQLProvider Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        if (instance == null)
                        {
                            instance = new SQLProvider();
                        }
                    }
                }
                return instance;
            }
        }

        public bool deleteProcessControl(string guidCompany, string connString)
        {
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                parameters.Add(new SqlParameter("@ProcessID", 2));
                executeStoredProc("spDelProcessControl", parameters,connString);
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            // Reached both after a successful call and after a logged exception, so the boolean
            // does not tell callers whether the delete ran.
            return false;
        }
        /// <summary>
        /// borrar DB temporal
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <returns></returns>
        public bool deleteDBTmp(string guidCompany,string connString)
        {
            // Result is read only from the first row; a missing "Result" column counts as 0 and
            // gives false, and a non-numeric value throws FormatException, which is logged and
            // also gives false.
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                DataTable response = executeStoredProcWithResult("spDeleteDBTmp", parameters,connString);
                if (response.Rows.Count > 0)
                {
                    int result = response.Columns.Contains("Result") ? Convert.ToInt32(response.Rows[0]["Result"].ToString()) : 0;
                    // Only a Result of exactly 1 counts as success; for example, Result 0 or 2
                    // returns false.
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
        /// <summary>
        /// Inserta en masa la informacion
        /// </summary>
        /// <param name="destinationDB"></param>
        /// <param name="sourceDB"></param>
        /// <returns></returns>
        public int insertInBulk(string destinationDB, string sourceDB,string connString)
        {
            // Stays 0 when the procedure returns no rows, has no "Result" column, or throws, so
            // callers cannot tell those cases apart from a real result of 0.
            int result = 0;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@DestinationDB", destinationDB));
                parameters.Add(new SqlParameter("@SourceDB", sourceDB));
                // This overload of SqlParameter takes a name and an SqlDbType, so @ShowLog is sent
                // typed as bigint with no value set here.
                parameters.Add(new SqlParameter("@ShowLog", SqlDbType.BigInt));
                DataTable response = executeStoredProcWithResult("spBulkInsertByRestore", parameters,connString);
                if (response.Rows.Count > 0)
                {
                    result = response.Columns.Contains("Result") ? Convert.ToInt32(response.Rows[0]["Result"].ToString()) : 0;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }

            return result;
        }
        /// <summary>
        /// Obtener datos de la empresa
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <returns></returns>
        public DBCompany getDataCompany(string guidCompany,string connString)
        {
            // Created before the call so callers always get an object back; when spGetDD returns
            // no rows or fails, its properties keep whatever the DBCompany constructor sets.
            DBCompany objDbCompany = new DBCompany();
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@pGuid", guidCompany));
                DataTable response = executeStoredProcWithResult("spGetDD", parameters,connString);
                // Only the first row is read, and any of the four columns missing from the result
                // set becomes an empty string rather than an error.
                if (response.Rows.Count > 0)
                {
                    objDbCompany.DBDocumentMetadata = response.Columns.Contains("DB_DocumentsMetadata") ? response.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
                    objDbCompany.DBDocumentContent = response.Columns.Contains("DB_DocumentsContent") ? response.Rows[0]["DB_DocumentsContent"].ToString() : string.Empty;
                    objDbCompany.DBOtherMetadata = response.Columns.Contains("DB_OthersMetadata") ? response.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;
                    objDbCompany.DBOtherContent = response.Columns.Contains("DB_OthersContent") ? response.Rows[0]["DB_OthersContent"].ToString() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return objDbCompany;
        }
        /// <summary>
        /// Crear esquema de DB
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <returns></returns>
        public bool createSchemaDB(string guidCompany, int maxSizeDB, int maxSizeLog, string connString)
        {
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                parameters.Add(new SqlParameter("@MaxSizeDBMB", maxSizeDB));
                parameters.Add(new SqlParameter("@MaxSizeLogDB", maxSizeLog));
                executeStoredProc("spCreateSchema", parameters,connString);
                // Success means only that spCreateSchema ran without throwing; its row count is
                // not checked.
                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
        /// <summary>
        /// Eliminar la DB del esquema
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <returns></returns>
        public bool deleteCompanyDB(string guidCompany,string connString)
        {
            // The success code here is 2, unlike deleteDBTmp, which expects 1.
            int result = 0;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                DataTable response = executeStoredProcWithResult("spDeleteIndex", parameters,connString);
                if (response.Rows.Count > 0)
                {
                    result = response.Columns.Contains("Result") ? Convert.ToInt32(response.Rows[0]["Result"].ToString()) : 0;
                }
                // Returns inside the try, so an empty result set gives false from here rather than
                // from the final return.
                return result == 2;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
        /// <summary>
        /// Obtener currentVersionDB
        /// </summary>
        /// <returns></returns>
        public VersionSchemaDB getCurrentVersionDB( string connString)
        {
            // Starts from a new VersionSchemaDB, so a database type missing from the result keeps
            // the default value of its property.
            VersionSchemaDB currentVersion =   new VersionSchemaDB();
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
              
                DataTable response = executeStoredProcWithResult("spGetCurrentVersionSc", parameters, connString);
                if (response.Rows.Count > 0)
                {                    
                    
                    // Rows whose DataBaseType is neither "DocumentMetadata" nor "Content" are
                    // skipped; if two rows share a type, the later row overwrites the earlier
                    // value.
                    foreach (DataRow row in response.Rows)
                    {
                       // ToString on a DBNull value gives an empty string, so this line does not
                       // throw for a null type; the IsNull test on the next line then skips that
                       // row.
                       string typeDB = row["DataBaseType"].ToString();

                        if (!row.IsNull("DataBaseType") && !typeDB.Equals(""))
                        {
                            CultureInfo customCulture = new CultureInfo("es-MX");
                            Thread.CurrentThread.CurrentCulture = customCulture;

                            if (typeDB.Equals("DocumentMetadata"))
                            {
                                // A CurrentVersion that does not parse as a number throws, which
                                // ends the loop; any values already set are still returned.
                                currentVersion.DocumentMetadata = Convert.ToDouble(row["CurrentVersion"].ToString());
                            }
                            else if (typeDB.Equals("Content"))
                            {
                                currentVersion.Content=Convert.ToDouble(row["CurrentVersion"].ToString());
                            }
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return currentVersion;
        }
        /// <summary>
        /// restoure bd
        /// </summary>
        /// <param name="nameDB"></param>
        /// <param name="pathFile"></param>
        /// <returns></returns>
        public bool restoreDatabase(string nameDB,string pathFile, string originalNameBackup,string originalServName, string originalDbName, string connString)
        {
            // Passes the target database name, the backup file path, and the logical name, server
            // and database recorded in the backup. These are the values that getLogicalNameBackup
            // and getServerName read from the backup file.
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
               parameters.Add(new SqlParameter("@backupFile", pathFile));
               parameters.Add(new SqlParameter("@dbName", nameDB));
                parameters.Add(new SqlParameter("@dbNameBackup", originalNameBackup));
                parameters.Add(new SqlParameter("@origenServName", originalServName));
               parameters.Add(new SqlParameter("@originalDbName", originalDbName));

                int response = executeStoredProc("spRestoreDB", parameters, connString);
                // Returns true whenever spRestoreDB completes without an exception; the
                // affected-row count in response is ignored.
                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
        /// <summary>
        /// actualizar datos de directorios BD
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <returns></returns>
        public bool updateDatabaseDirectory(string guidCompany, Dictionary<string, string> parameters, string connString)
        {
            try
            {
                // Each dictionary key is used as the parameter name exactly as given, so keys must
                // carry the "@" prefix and match spSetDD's parameter names. An empty dictionary
                // calls the procedure with no parameters, and a null dictionary throws, which is
                // logged and returns false.
                List<IDataParameter> param = new List<IDataParameter>();
                if (parameters.Count > 0)
                {
                    foreach (KeyValuePair<string, string> item in parameters)
                    {
                        param.Add(new SqlParameter(item.Key, item.Value));
                    }
                }

                int response = executeStoredProc("spSetDD", param, connString);
                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
        /// <summary>
        /// verificar si existen datos de directorios BD
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <returns></returns>
        public bool existDatabaseDirectory(string guidCompany,string connString)
        {
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@pGuid", guidCompany));
                
                // Uses the same procedure as getDataCompany but only tests whether any row comes
                // back, without reading columns.
                DataTable response = executeStoredProcWithResult("spGetDD", parameters, connString);
                return response.Rows.Count>0 ? true : false;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
        /// <summary>
        /// Guardar proceso de restauración
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="percentage"></param>
        /// <param name="ProcessDescription"></param>
        public void saveProcessProgress(string guidCompany, string guidControl, int percentage, string ProcessDescription,string connString)
        {
            // Returns nothing, so a failed progress write is only logged and never stops the
            // caller's restore.
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidControl", guidControl));
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                parameters.Add(new SqlParameter("@Percentage", percentage));
                // Process id 2 and status "Restore" are fixed here, so every progress row written
                // by this method is tagged as a restore.
                parameters.Add(new SqlParameter("@ID_Process", 2));
                parameters.Add(new SqlParameter("@ProcessDescription", ProcessDescription));
                parameters.Add(new SqlParameter("@StatusProcess", "Restore"));
                
                int response = executeStoredProc("spProcessMonitor", parameters, connString);
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
        }
        /// <summary>
        /// Insertar nuevo registro de owner
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="applicationType"></param>
        /// <param name="memberType"></param>
        /// <param name="read"></param>
        /// <param name="write"></param>
        /// <returns></returns>
        public bool updateOwner(string guidCompany,string guidOwner, string applicationType, string memberType, string read, string write, string connString)
        {
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                parameters.Add(new SqlParameter("@GuidOwner", guidOwner));
                parameters.Add(new SqlParameter("@ApplicationType", applicationType));
                parameters.Add(new SqlParameter("@MemberType", memberType));
                // Read and write flags are passed as strings, in whatever form the caller
                // supplies, without conversion.
                parameters.Add(new SqlParameter("@Read", read));
                parameters.Add(new SqlParameter("@Write", write));

                // Returns true whenever spSetOwner completes without an exception; the row count
                // in response is not checked.
                int response = executeStoredProc("spSetOwner", parameters, connString);
                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
        /// <summary>
        /// Obtener version de la instancia de https://msdn.microsoft.com/en-us/library/bb895970.aspx
        /// </summary>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public string getProductVersion(string connStr)
        {
            string result = string.Empty;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                // Sends no parameters; the version is taken from the "VersionSQL" column of the
                // first row, or is empty when the column is missing or the call fails.
                DataTable response = executeStoredProcWithResult("spGetProductVersion", parameters, connStr);
                if (response.Rows.Count > 0)
                {
                    result = response.Columns.Contains("VersionSQL") ? response.Rows[0]["VersionSQL"].ToString() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return result;
        }
        /// <summary>
        /// Verificar que el backup sea compatible con el esquema
        /// </summary>
        /// <param name="pathBackup"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public int checkBackup(string pathBackup,string connStr)
        {
            int result = 0;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@BackupPath", pathBackup));
                // Reads the backup header through spGetHearderBackup; getServerName calls the same
                // procedure.
                DataTable response = executeStoredProcWithResult("spGetHearderBackup", parameters, connStr);
                if (response.Rows.Count > 0)
                {
                    // Counts only header rows where both ServerName and DatabaseName are non-null;
                    // for example, three rows with one null DatabaseName give 2.
                    List<string> tablesServername = response.AsEnumerable()
                            .Where(x => !x.IsNull("ServerName") && !x.IsNull("DatabaseName"))
                            .Select(x => x.Field<string>("ServerName"))
                            .ToList();

                    // Equivalent to using the count directly; an empty filtered list gives 0, the
                    // same value returned on failure.
                    result = tablesServername.Count > 0 ? tablesServername.Count : 0;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return result;
        }
        /// <summary>
        /// Obtener el servername del backup
        /// </summary>
        /// <param name="pathBackup"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public string getServerName(string pathBackup, string connStr)
        {
            string result = string.Empty;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@BackupPath", pathBackup));
                DataTable response = executeStoredProcWithResult("spGetHearderBackup", parameters, connStr);
                if (response.Rows.Count > 0)
                {
                    // Takes ServerName from the first header row only, and does not apply the null
                    // filtering that checkBackup uses; a DBNull value becomes an empty string.
                    result = response.Columns.Contains("ServerName") ? response.Rows[0]["ServerName"].ToString() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return result;
        }
        /// <summary>
        /// Obtener el logical name del archivo de backup
        /// </summary>
        /// <param name="pathBackup"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public string getLogicalNameBackup(string pathBackup, string connStr)
        {
            string result = string.Empty;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@BackupPath", pathBackup));
                DataTable response = executeStoredProcWithResult("spGetFileListBackup", parameters, connStr);
                if (response.Rows.Count > 0)
                {
                    // Picks the first logical file name that does not end in "_log", so for rows
                    // "Sales" and "Sales_log" it returns "Sales". When every name ends in "_log",
                    // FirstOrDefault yields null rather than an empty string, and a null
                    // LogicalName makes EndsWith throw, which is logged and leaves the result
                    // empty.
                    result = response.Columns.Contains("LogicalName") ? response.AsEnumerable()
                            .Where(x => !x.Field<string>("LogicalName").EndsWith("_log"))
                            .Select(x => x.Field<string>("LogicalName")).FirstOrDefault() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return result;
        }
        /// <summary>
        /// Opens a new connection for every call and loads the whole result set into memory.
        /// Exceptions are not caught here, so they propagate to the public method that called it,
        /// which logs them.
        /// </summary>
        private DataTable executeStoredProcWithResult(string storedProcName, List<IDataParameter> parameters,string connString)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = storedProcName;
                    cmd.Parameters.AddRange(parameters.ToArray());
                    // A timeout of 0 makes SqlCommand wait with no limit, so a long restore or
                    // bulk insert is never cut off client-side, but a stalled procedure blocks the
                    // caller indefinitely.
                    cmd.CommandTimeout = 0; // infinite
                    IDataReader rdr = cmd.ExecuteReader();
                    // DataTable.Load reads only the first result set the procedure returns; any
                    // later result sets are not loaded.
                    dt.Load(rdr);
                    rdr.Dispose();
                    // Clearing detaches the SqlParameter objects from this command, because a
                    // SqlParameter can belong to only one parameter collection at a time.
                    cmd.Parameters.Clear();
                }
            }
            return dt;
        }

        /// <summary>
        /// Used where the procedure's result set is not needed. Like the reader helper, it opens
        /// its own connection, sets no timeout limit and lets exceptions propagate to the caller.
        /// </summary>
        private int executeStoredProc(string storedProcName, List<IDataParameter> parameters, string connString)
        {
            int returnID = 0;
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = storedProcName;
                    cmd.Parameters.AddRange(parameters.ToArray());
                    cmd.CommandTimeout = 0; // infinite
                    // ExecuteNonQuery returns the number of rows affected, or -1 when the
                    // procedure turns row counting off; no caller in this class uses the value to
                    // decide success.
                    returnID = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            return returnID;
        }
    }
}
