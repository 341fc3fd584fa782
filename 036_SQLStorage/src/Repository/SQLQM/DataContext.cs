/*
 * Runs queries and stored procedures against a company's SQL databases through a shared
 * SqlExecuter and the DictionaryMapContext singleton. Each execution first builds a connection
 * string for one database name and pushes it into the shared dictionary context, then executes.
 * Which database answers therefore depends on the configuration made right before each call.
 * Company database names come from the stored procedure named by the CompanyInfo app setting, run
 * on DB_Directory with GuidEmpresa or an explicit company GUID. Methods that look up databases by
 * GuidEmpresa need it set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DSLCommon;
using DSLCommon.ErrorHandling;
using DigitalStorage.SQL.QM.Config.DataSources;
using DigitalStorage.SQL.QM;
using DigitalStorage.SQL.QM.SqlParamConfig;
using System.Configuration;
using System.Reflection;
using DigitalStorage.SQL.QM.Execution;
using Newtonsoft.Json;

namespace SQLStorage.Repository.SQLQM
{
    public class DataContext
    {
        /// <summary>
        /// This single data source object is reconfigured with a new connection string before each
        /// execution and then handed to the dictionary context again.
        /// </summary>
        private ConfigQueryDataSource _dataSource;
        private SqlConstructor _sqlConstructor;
        private SqlExecuter _sqlExecuter;

        private string _dbServerName;
        private string _dbServerUSR;
        private string _dbServerPWD;
        private string _guidEmpresa;

        /// <summary>
        /// Filled by GetDataQuery and read by SetDataSource. The other methods work on their own
        /// fresh lookup.
        /// </summary>
        private List<string> _databases;

        /// <summary>
        /// The executer is a shared instance, so every DataContext drives the same SqlExecuter.
        /// </summary>
        public DataContext()
        {
            _databases = new List<string>();
            _dataSource = new ConfigQueryDataSource();
            _sqlExecuter = SqlExecuter.Instance;
            ConfigConnectionString();
        }
        public string GuidEmpresa
        {
            get { return _guidEmpresa; }
            set { _guidEmpresa = value; }
        }

        /// <summary>
        /// Configura la variables iniciales de la conexion
        /// </summary>
        private void ConfigConnectionString()
        {
            // Each setting is passed through Util.DecodeValue once, at construction.
            _dbServerName = Util.DecodeValue(ConfigurationManager.AppSettings["DBServerName"]);
            _dbServerUSR = Util.DecodeValue(ConfigurationManager.AppSettings["DBUserName"]);
            _dbServerPWD = Util.DecodeValue(ConfigurationManager.AppSettings["DBPassword"]);
        }

        /// <summary>
        /// Configura el datasource para la query
        /// </summary>
        private void SetDataSource()
        {
            // Picks the first stored name containing the ordinal substring "metadata".
            // FirstOrDefault gives null when no name matches.
            var connString = _sqlExecuter.CreateConnectionString(_databases.Where(d => d.Contains("metadata")).FirstOrDefault());
            DictionaryMapContext.Instance.TableJoinConnectionString = connString;
            DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
        }

        /// <summary>
        /// Obtiene el resultado de la query en un DataTable
        /// </summary>
        /// <param name="jsonConfig"></param>
        /// <returns></returns>
        public DataTable GetDataQuery(string jsonConfig, string dbConnection = "")
        {
            // Refreshes the database list for GuidEmpresa before the table-join connection string
            // is configured from it.
            _databases = QueryOnDatabases();
            SetDataSource();
            _dataSource.DbConnection = _sqlExecuter.CreateConnectionString(_databases.Where(d => d.Contains("metadata")).FirstOrDefault());
            DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
            // The JSON is read as an array-parameter object, converted to single parameters, and
            // serialized again for the query builder. Only the first generated query string is
            // executed.
            var jsonArrayParameters = JsonConvert.DeserializeObject<SqlQueryStringArrayParameter>(jsonConfig);
            var config = SqlQueryParameterAdapter.ConvertParameter(jsonArrayParameters);
            var jsonSingleParameters = JsonConvert.SerializeObject(config);
            _sqlConstructor = SqlConstructor.Create();

            var queryStr = _sqlConstructor.ConfigDataSource(DictionaryMapContext.Instance.DataSources)
                                    .ConfigQuery(jsonSingleParameters)
                                    .Build();
            var dt = new DataTable();
            if (string.IsNullOrEmpty(dbConnection))
            {
                // Tries the document metadata database first, then the others database, and stops
                // at the first one that returns rows. Failures are ignored. For example, 0 rows
                // then 3 rows returns the 3-row table. If every attempt fails or finds nothing,
                // the last table assigned, or the initial empty one, is returned.
                foreach (string db in _databases)
                {
                    try
                    {
                        _dataSource.DbConnection = _sqlExecuter.CreateConnectionString(db);
                        DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
                        dt = _sqlExecuter.GetDataReader(queryStr.FirstOrDefault());
                        if (dt.Rows.Count > 0)
                            break;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Here dbConnection is a name in the connectionStrings section. The indexer gives
                // null for an unknown name, so ToString then throws.
                _dataSource.DbConnection = ConfigurationManager.ConnectionStrings[dbConnection].ToString();
                DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
                dt = _sqlExecuter.GetDataReader(queryStr.FirstOrDefault());
            }
            return dt;
        }

        /// <summary>
        /// Obtiene la lista de base de datos activadas
        /// </summary>
        private List<string> QueryOnDatabases()
        {
            // Yields zero, one or two names, with document metadata before others metadata. Empty
            // names are left out. With no rows returned, the list is empty.
            List<string> listaBases = new List<string>();
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@pGuid", _guidEmpresa));
            string procName = ConfigurationManager.AppSettings["CompanyInfo"];

            DataTable dt = ExecuteStoredProcWithResults(procName, parameters, "DB_Directory");
            string docMetadata = (dt.Columns.Contains("DB_DocumentsMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
            string othMetadata = (dt.Columns.Contains("DB_OthersMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;

            if (!docMetadata.Equals(string.Empty))
            {
                listaBases.Add(docMetadata);
            }
            if (!othMetadata.Equals(string.Empty))
            {
                listaBases.Add(othMetadata);
            }
            return listaBases;
        }
        /// <summary>
        /// Ejecuta el procedimiento en la BD indicada o en todas las BD de la empresa.
        /// </summary>
        /// <param name="storedProcName">Nombre del procedimiento</param>
        /// <param name="parameters">lista de parametros</param>
        public string ExecuteStoredProc(string storedProcName, List<IDataParameter> parameters, string dbConnection = "")
        {
            string context = string.Empty;
            if (!string.IsNullOrEmpty(dbConnection))
            {
                context = execProcedureInDB(dbConnection, storedProcName, parameters);
            }
            else
            {
                List<string> listaBases = QueryOnDatabases();

                foreach (string database in listaBases)
                {
                    try
                    {
                        context = execProcedureInDB(database, storedProcName, parameters);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return context;
        }

        /// <summary>
        /// Ejecuta el procedimiento en la BD del tipo indicado.
        /// </summary>
        /// <param name="storedProcName">Nombre del procedimiento</param>
        /// <param name="parameters">lista de parametros</param>
        public string ExecuteStoredProc(string storedProcName, List<IDataParameter> parameters, DatabaseType dbType)
        {
            string context = string.Empty;

            List<IDataParameter> parameterGuid = new List<IDataParameter>();
            parameterGuid.Add(new SqlParameter("@pGuid", _guidEmpresa));
            string procName = ConfigurationManager.AppSettings["CompanyInfo"];

            DataTable dt = ExecuteStoredProcWithResults(procName, parameterGuid, "DB_Directory");
            string docMetadata = (dt.Columns.Contains("DB_DocumentsMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
            string othMetadata = (dt.Columns.Contains("DB_OthersMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;

            string dbToQuery = (dbType == DatabaseType.DOCUMENT) ? docMetadata : othMetadata;

            // An empty database name skips the call and returns an empty string. Exceptions are
            // logged as critical, as in the results variant below.
            try
            {
                if (!dbToQuery.Equals(string.Empty))
                {
                    context = execProcedureInDB(dbToQuery, storedProcName, parameters);
                }
            }
            catch (Exception exc)
            {
                LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, exc.Message, this);
            }

            return context;
        }

        /// <summary>
        /// Selects the database the same way as the DatabaseType overload of ExecuteStoredProc. An
        /// empty name or a logged exception returns a new, empty DataTable.
        /// </summary>
        public DataTable ExecuteStoredProcWithResByDBType(string storedProcName, List<IDataParameter> parameters, DatabaseType dbType)
        {
            DataTable data = new DataTable();

            List<IDataParameter> parameterGuid = new List<IDataParameter>();
            parameterGuid.Add(new SqlParameter("@pGuid", _guidEmpresa));
            string procName = ConfigurationManager.AppSettings["CompanyInfo"];

            DataTable dt = ExecuteStoredProcWithResults(procName, parameterGuid, "DB_Directory");
            string docMetadata = (dt.Columns.Contains("DB_DocumentsMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
            string othMetadata = (dt.Columns.Contains("DB_OthersMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;

            string dbToQuery = (dbType == DatabaseType.DOCUMENT) ? docMetadata : othMetadata;

            try
            {
                if (!dbToQuery.Equals(string.Empty))
                {
                    data = execProcedureWithResultsInDB(dbToQuery, storedProcName, parameters);
                }
            }
            catch (Exception exc)
            {
                LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, exc.Message, this);
            }

            return data;
        }

        /// <summary>
        /// The connection must be pushed to the dictionary context before execution, because the
        /// executer runs against the shared configuration. The string comes straight from
        /// ExecuteNonQuery.
        /// </summary>
        private string execProcedureInDB(string database, string storedProcName, List<IDataParameter> parameters)
        {

            _dataSource.DbConnection = _sqlExecuter.CreateConnectionString(database);
            DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
            return _sqlExecuter.ExecuteNonQuery(storedProcName, parameters);
        }

        private DataTable execProcedureWithResultsInDB(string database, string storedProcName, List<IDataParameter> parameters)
        {

            _dataSource.DbConnection = _sqlExecuter.CreateConnectionString(database);
            DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
            return _sqlExecuter.ExecuteStoredProcWithResults(storedProcName, parameters);
        }

        /// <summary>
        /// Ejecuta el proceso almacenado en la BD indicada
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters, string dbConnection = "")
        {
            return execProcedureWithResultsInDB(dbConnection, storedProcName, parameters);
        }

        /// <summary>
        /// Lee la primera ocurrencia de las BD que ejecuten el proceso almacenado
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters)
        {
            // Same first-with-rows walk as GetDataQuery over the metadata databases of
            // GuidEmpresa, ignoring failures. An empty company list returns an empty DataTable.
            DataTable data = new DataTable();
            List<string> listaBases = QueryOnDatabases();
            foreach (string database in listaBases)
            {
                try
                {
                    data = execProcedureWithResultsInDB(database, storedProcName, parameters);
                    if (data.Rows.Count > 0)
                        break;
                }
                catch (Exception)
                {
                }
            }
            return data;
        }

        /// <summary>
        /// Uses the given guidCompany, not GuidEmpresa. The type text is upper-cased and parsed as
        /// a DatabaseType name, so "document" maps to DOCUMENT and returns the document metadata
        /// name. Other valid names return the others name. An unparsable text is logged and gives
        /// an empty string.
        /// </summary>
        public string getDBName(string guidCompany, string dbType)
        {
            string database = string.Empty;
            List<IDataParameter> parameterGuid = new List<IDataParameter>();
            parameterGuid.Add(new SqlParameter("@pGuid", guidCompany));
            string procName = ConfigurationManager.AppSettings["CompanyInfo"];

            DataTable dt = ExecuteStoredProcWithResults(procName, parameterGuid, "DB_Directory");

            string docMetadata = (dt.Columns.Contains("DB_DocumentsMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
            string othMetadata = (dt.Columns.Contains("DB_OthersMetadata") && dt.Rows.Count > 0) ? dt.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;

            DatabaseType dbEnum;
            try
            {
                dbEnum = (DatabaseType)Enum.Parse(typeof(DatabaseType), dbType.ToUpper());
                database = (dbEnum == DatabaseType.DOCUMENT) ? docMetadata : othMetadata;
            }
            catch (Exception exc)
            {
                LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, exc.Message, this);
            }

            return database;
        }
    }
}
