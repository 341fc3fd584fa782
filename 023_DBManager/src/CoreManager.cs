/*
 * Wraps one SQL Server Compact .sdf database. The methods keep its name, folder, password and
 * creation options in fields and build connection strings from them. OpenDB or CreateDB must run
 * first to fill those fields; DropDB and both query methods then read them, and an empty name
 * makes any connection-string build throw. Each query opens its own connection, runs one statement
 * and closes it. Failures are logged through Logger and rethrown, except in OpenDB, which returns
 * false instead.
 */
using System;
using System.IO;

using System.Data; //sql
using System.Data.SqlServerCe; //sql server ce
using System.Data.Common;

using System.Reflection;
using SynchronizerLog;
using DBManager.Exception;

namespace DBManager
{
    public class CoreManager
    {
        #region InternalProperties
        /// <summary>
        /// These settings are filled by OpenDB or AssignProperties and read by the
        /// connection-string builders; an empty path is later replaced by the executing assembly's
        /// folder.
        /// </summary>
        private bool _Encrypt = false;
        private bool _CaseSensitive = false;
        private string _DataBasePath = "";
        private string _Password = "";
        /// <summary>
        /// 128 holds only until CreateDB runs, because AssignProperties then stores either the
        /// caller's value or 17.
        /// </summary>
        private int _MaxSize = 128;
        private string _DataBaseName = "";
        #endregion

        #region GeterProperties
        public string DataBasePath {
            get {
                return _DataBasePath;
            }
        }

        public string Password {
            get {
                return _Password;
            }
        }

        public int MaxSize {
            get {
                return _MaxSize;
            }
        }

        public bool Encrypt {
            get {
                return _Encrypt;
            }
        }

        public bool CaseSensitive {
            get {
                return _CaseSensitive;
            }
        }

        public string DataBaseName {
            get {
                return _DataBaseName;
            }
        }
        #endregion

        #region singletonImplementation
        /// <summary>
        /// With [ThreadStatic], each thread sees its own _instance, so each thread builds and keeps
        /// its own CoreManager with its own database settings.
        /// </summary>
        [ThreadStatic]
        private static volatile CoreManager _instance = null;
        private static object syncInst = new object();
        private CoreManager() {
        }
        /// <summary>
        /// Double-checked creation: the second null test inside the lock stops two callers from
        /// both constructing, and syncInst is the same lock that CreateDB takes.
        /// </summary>
        public static CoreManager Instance {
            get {
                if (_instance == null) {
                    lock (syncInst) {
                        if (_instance == null) {
                            _instance = new CoreManager();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        #region DataBaseOperations

        /// <summary>
        /// Opens a data base for the next operations 
        /// </summary>
        /// <param name="DataBaseName">Name of the data base</param>
        /// <param name="DataBasePath">Path for the data base</param>
        /// <param name="Password">Password (Optional)</param>
        /// <returns></returns>
        public bool OpenDB(string DataBaseName, string DataBasePath = "", string Password = "")
        {
            bool Flag = false;
            this._DataBaseName = DataBaseName;
            // An empty path keeps whatever path an earlier Open or Create stored, while the name
            // and password are always replaced.
            if (!string.IsNullOrEmpty(DataBasePath))
            {
                this._DataBasePath = DataBasePath;
            }
            this._Password = Password;
            try
            {
                // TestConnection throws a DBManagerException on failure, and the catch below turns
                // it into a false result.
                Flag = TestConnection();
            }
            catch (System.Exception ex)
            {
                Logger.LogFatal(GetType().Name, "OpenDB:" + ex.Message);
            }

            return Flag;
        }

        /// <summary>
        /// Create a new Database
        /// </summary>
        /// <param name="DataBaseName">Name of the data base</param>
        /// <param name="DataBasePath">Path for the data base</param>
        /// <param name="Password">Password (Optional)</param>
        /// <param name="Encrypt">Encryption Flag, Default=False</param>
        /// <param name="MaxSize">Maximun database size, Default=17</param>
        /// <param name="CaseSensitive">CaseSensitive Flag , Default=False</param>
        /// <returns>Returns True is sucess<returns>
        public bool CreateDB(string DataBaseName, string DataBasePath = "", string Password = "", bool Encrypt = false, int MaxSize = 17, bool CaseSensitive = false)
        {
            lock (syncInst)
            {
                // This path is built only for the existence check; the connection string joins
                // folder and name with a backslash instead.
                string DBFilePath = System.IO.Path.Combine(string.IsNullOrEmpty(DataBasePath) ? Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) : DataBasePath, DataBaseName + ".sdf");

                // An existing file is never recreated or overwritten; the call logs an error and
                // returns false.
                if (!System.IO.File.Exists(DBFilePath))
                {
                    // The fields are set before the engine runs, so they keep the new values even
                    // if creation then throws.
                    AssignProperties(DataBaseName, DataBasePath, Password, Encrypt, MaxSize, CaseSensitive);
                    try
                    {
                        // GetConnectionStringToCreateDataBase also stores the default folder in
                        // _DataBasePath when none was given, so later queries reach the same file.
                        SqlCeEngine engine = new SqlCeEngine(GetConnectionStringToCreateDataBase());
                        engine.CreateDatabase();
                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogFatal(GetType().Name, "CreateDB :" + ex.Message);
                        throw new DBManagerException(ex.Message);
                    }
                }
                else
                {
                    Logger.LogError("El archivo " + DBFilePath + " ya existe");
                    return false;
                }
            }
        }

        /// <summary>
        /// Removes the data base 
        /// </summary>
        /// <param name="DataBasName">Name of the data base</param>
        /// <returns>returns True is sucess</returns>
        public bool DropDB(string DataBaseName)
        {
            try
            {
                // The file is looked up under the path stored by the last Open or Create, not
                // under a path passed here.
                if (!System.IO.File.Exists(_DataBasePath + "\\" + DataBaseName + ".sdf"))
                {
                    throw new DBConcurrencyException("Data base sdf file does not exist");
                }

                System.IO.File.Delete(_DataBasePath + "\\" + DataBaseName + ".sdf");

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.LogFatal(GetType().Name, "DropDB:" + ex.Message);
                // A missing file and a failed delete both end here, are logged, and surface to the
                // caller as DBConcurrencyException.
                throw new DBConcurrencyException(ex.Message);
            }
        }
        #endregion

        #region Queries

        /// <summary>
        /// Execute a simple SQL QUERY Selec with results
        /// </summary>
        /// <param name="Query">a Simpple sql string</param>
        /// <returns>Returns Results in a datatable format</returns>
        public DataTable ExecQueryWithResults(string Query)
        {
            DataTable ResultsData = new DataTable();
            try
            {
                // A new connection is built from the stored settings on every call, so OpenDB or
                // CreateDB must have set a name first.
                SqlCeConnection ce = new SqlCeConnection(GetConnectionString());
                SqlCeDataAdapter ad = new SqlCeDataAdapter(Query, ce);
                ce.Open();
                // Fill loads every returned row into the table before the connection is closed.
                ad.Fill(ResultsData);
                ce.Close();

                return ResultsData;
            }
            catch (System.Exception ex)
            {
                // The full query text is written to the log together with the error.
                Logger.LogFatal(GetType().Name, "ExecQueryWithResults (" + Query + "):" + ex.Message);
                throw new DBManagerException(ex.Message);
            }
        }

        /// <summary>
        /// Execute a simple SQL QUERY no results
        /// </summary>
        /// <param name="Query">a Simpple sql string</param>
        /// <returns>Returns True is sucess</returns>
        public bool ExecNonQuery(string Query)
        {
            try
            {
                SqlCeConnection ce = new SqlCeConnection(GetConnectionString());
                SqlCeCommand com = new SqlCeCommand(Query, ce);
                ce.Open();
                com.ExecuteNonQuery();
                ce.Close();
                // This method either returns true or throws; it never returns false.
                return true;
            }
            catch (System.Exception ex)
            {
                Logger.LogFatal(GetType().Name, "ExecNonQuery:" + ex.Message);
                throw new DBManagerException(ex.Message);
            }
        }
        #endregion

        #region PrivateMethods
        private void AssignProperties(string DataBaseName, string DataBasePath, string Password, bool Encrypt, int MaxSize, bool CaseSensitive)
        {
            _DataBaseName = DataBaseName;
            _DataBasePath = DataBasePath ?? "";
            _Password = Password;
            _Encrypt = Encrypt;
            // Sizes below 15 become 17: 10 gives 17, while 15 and 200 are kept.
            _MaxSize = MaxSize < 15 ? 17 : MaxSize;
            _CaseSensitive = CaseSensitive;
        }

        /// <summary>
        /// Returns a normal well formed connection string for a new database
        /// </summary>
        /// <returns>Connection String</returns>
        private string GetConnectionStringToCreateDataBase()
        {
            // An empty name throws here before any file work, because the data source would
            // otherwise be a bare ".sdf".
            if (_DataBaseName == "")
            {
                throw new DBManagerException("No Data Base Name specified");
            }

            string connectionString = "Data Source =";

            // Filling the field here, not in a local, makes the default folder stick for every
            // later connection string.
            if (_DataBasePath == "")
            {
                //Default path
                _DataBasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            connectionString += _DataBasePath + "\\" + _DataBaseName + ".sdf;";

            // With a password, Persist Security Info is not written; without one, it is set to
            // False.
            if (_Password != "")
            {
                connectionString += "Password=" + _Password + ";";
            }
            else
            {
                connectionString += "Persist Security Info=False;";
            }

            if (_Encrypt)
            {
                connectionString += "Encrypt Database = True;";
            }
            else
            {
                connectionString += "Encrypt Database = False;";
            }

            if (_CaseSensitive)
            {
                connectionString += "Case Sensitive = True;";
            }
            else
            {
                connectionString += "Case Sensitive = False;";
            }

            // For MaxSize 17, this appends "Max Database Size =17;".
            connectionString += "Max Database Size =" + _MaxSize.ToString() + ";";

            // The LCID is fixed, so every database created here gets the same value whatever the
            // caller passes.
            connectionString += "LCID=2058;";

            return connectionString;
        }

        /// <summary>
        /// Returns a normal well formed connection string for an existing database
        /// </summary>
        /// <returns></returns>
        private string GetConnectionString()
        {
            // Unlike the create string, this one carries no encryption, case or size keys; those
            // are stored in the file when it is created.
            if (_DataBaseName == "")
            {
                throw new DBManagerException("No Data Base Name specified");
            }

            string connectionString = "Data Source =";

            if (_DataBasePath == "")
            {
                //Default path
                _DataBasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            connectionString += _DataBasePath + "\\" + _DataBaseName + ".sdf;";

            // For path C:\data, name app and no password, the result is "Data Source
            // =C:\data\app.sdf;Persist Security Info=False;".
            if (_Password != "")
            {
                connectionString += "Password=" + this._Password + ";";
            }
            else
            {
                connectionString += "Persist Security Info=False;";
            }

            return connectionString;
        }

        /// <summary>
        /// Opening and closing a connection is the only check made; a missing or locked file, or a
        /// wrong password, surfaces as an exception.
        /// </summary>
        private bool TestConnection()
        {
            try
            {
                SqlCeConnection ce = new SqlCeConnection(GetConnectionString());
                ce.Open();
                ce.Close();

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.LogFatal(GetType().Name, "TestConnection:" + ex.Message);
                // OpenDB catches this rethrow, so a failed test reaches OpenDB's callers as false
                // rather than as an exception.
                throw new DBManagerException(ex.Message);
            }
        }
        #endregion


    }
}
