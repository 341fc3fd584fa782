/*
 * Builds and caches database connection strings: the fixed DB_Directory and Master connections,
 * and four per-company connections looked up by company guid. Each lookup first asks
 * ProviderConnectionString for a cached value and only builds and stores a new DbConnectionString
 * on a miss, so repeated calls reuse the cache. Company connections come from the spGetDD result,
 * and the shared SqlExecuter turns each stored name into a full string. The class's own checks log
 * failures and return false rather than throwing.
 */
namespace AllaZa.Repository
{
    using DigitalStorage.SQL.QM;
    using DigitalStorage.SQL.QM.Execution;
    using DigitalStorage.SQL.QM.Paramerters;
    using DSLCommon.ErrorHandling;
    using DSLCommon.SQLStorage;
    using DSLCommon.SQLStorage.Entities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;

    public class ConnectionRepository : RepositoryBase
    {
        /// <summary>
        /// Process-wide SqlExecuter instance that turns a database key or name into a full
        /// connection string.
        /// </summary>
        private SqlExecuter _sqlExecuter;
        private string      _guidEmpresa;

        public ConnectionRepository() : base ("") {
            _sqlExecuter = SqlExecuter.Instance;
        }

        /// <summary>
        /// Prepares both special connections. A failure on one is only logged and does not stop the
        /// other, and nothing is reported to the caller.
        /// </summary>
        public void initConnStrSpecial() {
            if (!getConnStrSpecial("DB_Directory")) {
                LoggerMessage<ConnectionRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al genera la cadena de conexión para DB_Directory", this);
            }
            if (!getConnStrSpecial("Master")) {
               LoggerMessage<ConnectionRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al genera la cadena de conexión para Master", this);
            }
        }

        /// <summary>
        /// An empty guid is rejected with a logged error and false before any lookup; otherwise the
        /// result is that of getConnStrCompany.
        /// </summary>
        public bool initConnStrCompany(string guidCompany) {
            if (guidCompany.Equals("")) {
                LoggerMessage<ConnectionRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Error es necesario un GUID de empresa para generar las conexiones a la base de datos", this);
                return false;
            }
            return getConnStrCompany(guidCompany);
        }

        /// <summary>
        /// Returns true at once when the cache already holds a non-empty string for the lowercased
        /// key. On a miss it builds the string, stores it in the field matching the key, so
        /// "DB_Directory" becomes "db_directory" and fills dbDirectory, and caches the object under
        /// that lowercased key. Any other key logs an error and returns false without caching.
        /// </summary>
        private bool getConnStrSpecial (string lKey) {
            bool     procesSuccess = true;
            string   lowerKey      = lKey.ToLower();
            string   connStr       = ProviderConnectionString.getConnectionStringSpecial(lowerKey);
            DbConnectionString dbConnections = new DbConnectionString();
            if (connStr.Equals("")) {
                connStr = _sqlExecuter.CreateConnectionString(lowerKey);
                
                switch (lowerKey) {
                    case "db_directory":
                        dbConnections.dbDirectory = connStr;
                        break;
                    case "master":
                        dbConnections.master = connStr;
                        break;
                    default:
                        procesSuccess = false;
                        break;
                }

                if (!procesSuccess) {
                    LoggerMessage<ConnectionRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "No se pudo generar la cadena de conexion para " + lKey, this);
                    return false;
                } else {
                    ProviderConnectionString.setConnectionString(lowerKey, dbConnections);
                }
            }
            return procesSuccess;
        }

        /// <summary>
        /// Obtiene las cadenas de conexión para el guid de la empresa pasada como parámetro
        /// </summary>
        /// <param name="guidCompany">guid de la empresa de la que se obtendrá las cadenas de conexión</param>
        /// <returns>Si devuelve verdadero fue posible obtener las cadenas de conexion; de lo contrario fue falso</returns>
        private bool getConnStrCompany(string guidCompany) {
            bool                procesSuccess      = false;
            DbConnectionString  dbConnections      = null;

            // A cached entry counts as success without querying, and its four strings are not
            // rechecked.
            dbConnections = ProviderConnectionString.getConnectionStringCompany(guidCompany);
            procesSuccess = dbConnections != null;

            // The inherited parameter list is recreated on each call so parameters from an earlier
            // query are not sent again.
            spParams = new List<IDataParameter>();

            if (dbConnections == null) {

                dbConnections = new DbConnectionString();

                spParams.Add(new SqlParameter("@pGuid", guidCompany));
                // Looks up the company's database names with spGetDD through DB_Directory; only
                // the first row is read.
                var dtTable = gp.ExecuteStoredProcWithResultsDB("spGetDD", spParams, "DB_Directory");

                // When no row comes back, procesSuccess stays false and nothing is cached.
                if (dtTable.Rows.Count > 0) {

                    // A missing column yields an empty string, which the check below turns into a
                    // critical log and false.
                    dbConnections.documentMetadata = dtTable.Columns.Contains("DB_DocumentsMetadata") ? _sqlExecuter.CreateConnectionString(dtTable.Rows[0]["DB_DocumentsMetadata"].ToString()) : string.Empty;
                    dbConnections.documentContent = dtTable.Columns.Contains("DB_DocumentsContent") ? _sqlExecuter.CreateConnectionString(dtTable.Rows[0]["DB_DocumentsContent"].ToString()) : string.Empty;
                    dbConnections.otherMetadata = dtTable.Columns.Contains("DB_OthersMetadata") ? _sqlExecuter.CreateConnectionString(dtTable.Rows[0]["DB_OthersMetadata"].ToString()) : string.Empty;
                    dbConnections.otherContent = dtTable.Columns.Contains("DB_OthersContent") ? _sqlExecuter.CreateConnectionString(dtTable.Rows[0]["DB_OthersContent"].ToString()) : string.Empty;

                    // All four strings must be non-empty before the object is cached, so a partial
                    // result is never stored.
                    if (dbConnections.documentMetadata.Equals("") || dbConnections.documentContent.Equals("") || dbConnections.otherMetadata.Equals("") || dbConnections.otherContent.Equals("")) {
                        LoggerMessage<ConnectionRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error no se pudieron generar las conexiones para la empresa " + guidCompany, this);
                        return false;
                    }
                    ProviderConnectionString.setConnectionString(guidCompany, dbConnections);
                    procesSuccess = true;
                }
            }
            return procesSuccess;
        }


    }
}
