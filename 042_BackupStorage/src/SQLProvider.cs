/*
 * Runs the backup's SQL Server calls through one lazily created shared instance: each public
 * method builds a fresh parameter list and passes a procedure name or statement to
 * executeWithResult or execute, which open a new connection on the current connString for that one
 * command. Because connString lives on the single instance, every call uses the string set last.
 * The caller therefore sets it before each step, and the order of those sets decides which
 * database a call reaches.
 */
using DSLCommon.ErrorHandling;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace BackupStorage
{
    /// <summary>
    /// Data access of the backup: the connection string is set by the caller before each step (master or
    /// DB_Directory); failures are logged and give an empty answer, except createBackup, whose failure stops the backup.
    /// </summary>
    public class SQLProvider
    {
        /// <summary>
        /// Volatile so the double-checked read in Instance never sees the reference before the
        /// object is fully constructed.
        /// </summary>
        private static volatile SQLProvider instance = null;
        private static object syncInst = new object();

        /// <summary>Process id of the backups in the process monitor (restores are 2).</summary>
        private const int PROCESS_BACKUP = 1;

        public static SQLProvider Instance
        {
            get
            {
                // The outer check avoids taking the lock once the instance exists; the inner check
                // stops two threads that both saw null from building two instances.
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

        /// <summary>
        /// Read anew by every command, so changing it between calls moves the next command to
        /// another database.
        /// </summary>
        public string connString { get; set; }

        public string getProductVersion()
        {
            try
            {
                DataTable response = executeWithResult("spGetProductVersion", CommandType.StoredProcedure, new List<IDataParameter>());
                // No rows or no VersionSQL column falls through to the empty string; a NULL value
                // also gives an empty string through DBNull's ToString.
                if (response.Rows.Count > 0 && response.Columns.Contains("VersionSQL"))
                {
                    return response.Rows[0]["VersionSQL"].ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return string.Empty;
        }

        public void deleteProcessControl(string guidCompany)
        {
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                parameters.Add(new SqlParameter("@ProcessID", PROCESS_BACKUP));
                execute("spDelProcessControl", CommandType.StoredProcedure, parameters);
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
        }

        /// <summary>
        /// The owners of the company (procedure of the AppSetting GetOwnersByCompany), in the form RestoreStorage writes back.
        /// </summary>
        public List<Dictionary<string, string>> getOwnwerByCompany(string guidCompany)
        {
            List<Dictionary<string, string>> owners = new List<Dictionary<string, string>>();
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                // The procedure name is read from the GetOwnersByCompany app setting; a failed
                // call, including one with a missing setting, lands in the catch and returns the
                // list still empty.
                DataTable response = executeWithResult(ConfigurationManager.AppSettings["GetOwnersByCompany"], CommandType.StoredProcedure, parameters);
                foreach (DataRow row in response.Rows)
                {
                    Dictionary<string, string> owner = new Dictionary<string, string>();
                    // column maps a missing column or NULL to empty text, so each owner always has
                    // all five keys; a row whose Read is NULL gives read = "".
                    owner.Add("guidOwner", column(row, "GuidOwner"));
                    owner.Add("applicationType", column(row, "ApplicationType"));
                    owner.Add("memberType", column(row, "MemberType"));
                    owner.Add("read", column(row, "Read"));
                    owner.Add("write", column(row, "Write"));
                    owners.Add(owner);
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return owners;
        }

        public void saveProcessProgress(string guidCompany, string guidControl, int percentage, string processDescription)
        {
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidControl", guidControl));
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                parameters.Add(new SqlParameter("@Percentage", percentage));
                parameters.Add(new SqlParameter("@ID_Process", PROCESS_BACKUP));
                parameters.Add(new SqlParameter("@ProcessDescription", processDescription));
                // Every progress row written by this class carries the fixed status Backup and the
                // backup process id.
                parameters.Add(new SqlParameter("@StatusProcess", "Backup"));
                execute("spProcessMonitor", CommandType.StoredProcedure, parameters);
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
        }

        /// <summary>
        /// A full backup of the database to the file (run on master); an error is thrown to the caller.
        /// </summary>
        public void createBackup(string backupPath, string dbName)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@dbName", dbName));
            parameters.Add(new SqlParameter("@backupPath", backupPath));
            // Name and path are bound as parameters rather than pasted into the text; WITH INIT
            // overwrites backup sets already in the file instead of appending to it.
            execute("BACKUP DATABASE @dbName TO DISK = @backupPath WITH INIT", CommandType.Text, parameters);
        }

        /// <summary>
        /// The schema version of one of the company's databases (spGetDataBaseVersionForBackup in DB_Directory).
        /// </summary>
        public string getBackupVersion(string guidCompany, string dbName)
        {
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidCompany", guidCompany));
                DataTable response = executeWithResult("spGetDataBaseVersionForBackup", CommandType.StoredProcedure, parameters);
                foreach (DataRow row in response.Rows)
                {
                    // The first row whose DatabaseName equals dbName ignoring case wins: dbName
                    // sales matches a row SALES and returns its Version; no match returns the
                    // empty string.
                    if (column(row, "DatabaseName").Equals(dbName, StringComparison.OrdinalIgnoreCase))
                    {
                        return column(row, "Version");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return string.Empty;
        }

        private static string column(DataRow row, string name)
        {
            // Checking the column first avoids the exception thrown when indexing a missing name.
            return row.Table.Columns.Contains(name) && row[name] != DBNull.Value ? row[name].ToString() : string.Empty;
        }

        /// <summary>
        /// The reader is fully loaded into the DataTable before the using blocks close the
        /// connection, so the returned table stays usable afterwards.
        /// </summary>
        private DataTable executeWithResult(string commandText, CommandType type, List<IDataParameter> parameters)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                // CommandTimeout 0 means no limit, so a long query or a backup is never cut off by
                // the client.
                using (SqlCommand cmd = new SqlCommand(commandText, conn) { CommandType = type, CommandTimeout = 0 })
                {
                    cmd.Parameters.AddRange(parameters.ToArray());
                    using (IDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Same connection and timeout handling as executeWithResult, for commands that return no
        /// rows; returns ExecuteNonQuery's affected-row count, which no caller here uses.
        /// </summary>
        private int execute(string commandText, CommandType type, List<IDataParameter> parameters)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(commandText, conn) { CommandType = type, CommandTimeout = 0 })
                {
                    cmd.Parameters.AddRange(parameters.ToArray());
                    return cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
