/*
 * Resolves and caches per-company content connection strings. The constructor reads the directory
 * database name from configuration and turns it into the connection string used to query company
 * databases. On a cache miss, getDatabaseDirectory uses that string to fetch a company's four
 * database names through SQLProvider, converts each name to a connection string, and stores all
 * four in ProviderConnectionString under the company guid. getContentConnStrByType then reads that
 * cache, choosing document or other content by type.
 */
using DSLCommon.ErrorHandling;
using ContentManager.Common;
using DSLCommon.SQLStorage;
using TorvoTo.ConfigurationServices;
using System;
using System.Reflection;

namespace ContentManager.Database
{
    public class DefaultDatabase
    {
        /// <summary>
        /// Created lazily with double-checked locking; volatile keeps another thread from reading
        /// the reference before construction has finished.
        /// </summary>
        private static volatile DefaultDatabase instance = null;
        private static object syncInst = new Object();
        private string connString = "";
        private SQLProvider provider = null;
        private ConfigurationClient _config;
        private DBDirectory directory = null;
        private string dbDirectory = string.Empty;

        #region "Singleton"

        public static DefaultDatabase Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        if (instance == null)
                        {
                            instance = new DefaultDatabase();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion "Singleton"


        /// <summary>
        /// If the configuration read or the conversion throws, the error is logged and connString
        /// keeps its initial empty value.
        /// </summary>
        public DefaultDatabase()
        {
            provider = SQLProvider.Instance;
            _config = new ConfigurationClient();
            try
            {
                dbDirectory = (string)(_config.GetValue("ContentManager", "AppSettings", "dbDirectory"));
                connString = DSLCommon.SQLStorage.SqlConnector.getConnectionString(dbDirectory);
            }
            catch (Exception e)
            {
                LoggerMessage<DefaultDatabase>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
        }
        
        public void getDatabaseDirectory(string guidCompany)
        {
            LoggerMessage<DefaultDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Obtiene el directorio de bases de datos", this);
            string connString = DSLCommon.SQLStorage.ProviderConnectionString.getConnectionString(guidCompany, StorageType.DocumentContent, DataType.Content);
            // Only the DocumentContent entry is checked. A null or empty entry is taken to mean
            // nothing is cached for the company, and all four strings are then rebuilt and stored
            // together.
            if (connString == null || connString.Equals(""))
            {
                DSLCommon.SQLStorage.Entities.DbConnectionString connStrCompany = new DSLCommon.SQLStorage.Entities.DbConnectionString();
                // Uses the field this.connString, which points at the directory database, not the
                // local variable of the same name that holds the cached entry.
                DBDirectory directory = provider.getCompanyDatabase(guidCompany, this.connString);
                connStrCompany.documentMetadata = DSLCommon.SQLStorage.SqlConnector.getConnectionString(directory.dbDocumentMetadata);
                connStrCompany.documentContent = DSLCommon.SQLStorage.SqlConnector.getConnectionString(directory.dbDocumentContent);
                connStrCompany.otherMetadata = DSLCommon.SQLStorage.SqlConnector.getConnectionString(directory.dbOtherMetadata);
                connStrCompany.otherContent = DSLCommon.SQLStorage.SqlConnector.getConnectionString(directory.dbOtherContent);
                DSLCommon.SQLStorage.ProviderConnectionString.setConnectionString(guidCompany, connStrCompany);
            }
        }

        public string getContentConnStrByType(string guidCompany, DBDocumentType docType)
        {
            // Does not load missing entries; within this class only getDatabaseDirectory stores
            // them. DT_Document maps to DocumentContent, and every other type maps to
            // OtherContent.
            string connStr = docType == DBDocumentType.DT_Document ? DSLCommon.SQLStorage.ProviderConnectionString.getConnectionString(guidCompany, StorageType.DocumentContent, DataType.Content)
                : DSLCommon.SQLStorage.ProviderConnectionString.getConnectionString(guidCompany, StorageType.OtherContent, DataType.Content);
            LoggerMessage<DefaultDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "Se obtuvo la cadena de conexion a la base de datos", this);
            return connStr;
        }
    }
}
