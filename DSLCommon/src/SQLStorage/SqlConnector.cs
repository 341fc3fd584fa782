using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DSLCommon.SQLStorage.Entities
{
    /// <summary>The connection strings of a company's four databases, or of the two server-wide ones.</summary>
    public class DbConnectionString
    {
        public string documentMetadata { get; set; }
        public string documentContent { get; set; }
        public string otherMetadata { get; set; }
        public string otherContent { get; set; }
        public string dbDirectory { get; set; }
        public string master { get; set; }
    }
}

namespace DSLCommon.SQLStorage
{
    using DSLCommon.SQLStorage.Entities;

    /// <summary>Which of a company's storages a database belongs to.</summary>
    public enum StorageType
    {
        DocumentsStorage, OthersStorage, DocumentContent, OtherContent, SQL, SQLContent, Object, fs,
        /// <summary>028 names the metadata database of the documents' storage with METADATA and DataType.DOCUMENT.</summary>
        METADATA = DocumentsStorage
    }

    /// <summary>Which database of a storage: the metadata or the content.</summary>
    public enum DataType
    {
        DataBase, Metadata, Content,
        /// <summary>See StorageType.METADATA.</summary>
        DOCUMENT = Metadata
    }

    /// <summary>Connection strings to the SQL Server of the storage, from the AppSettings DBServerName, DBUserName and DBPassword.</summary>
    public static class SqlConnector
    {
        /// <summary>With no user the server is reached with the Windows account (integrated security).</summary>
        public static string getConnectionString(string database)
        {
            string user = Util.DecodeValue(ConfigurationManager.AppSettings["DBUserName"]);
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                DataSource = Util.DecodeValue(ConfigurationManager.AppSettings["DBServerName"]),
                InitialCatalog = database
            };
            if (string.IsNullOrEmpty(user))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = user;
                builder.Password = Util.DecodeValue(ConfigurationManager.AppSettings["DBPassword"]);
            }
            return builder.ConnectionString;
        }

        /// <summary>"Document" for the fiscal documents (CFDI, CFD), "Other" for the other known kinds, empty for an unknown kind.</summary>
        public static string getBDDocumentType(string documentType)
        {
            MetadataType type;
            if (string.IsNullOrEmpty(documentType) || !Enum.TryParse(documentType, true, out type))
            {
                return string.Empty;
            }
            return type == MetadataType.CFDI || type == MetadataType.CFD ? "Document" : "Other";
        }

        /// <summary>
        /// "SQL" when the company's storage is in SQL Server (the procedure of the AppSetting
        /// spGetCurrentStorage answers 1 in DB_Directory), else "Lucene".
        /// </summary>
        public static string getStorageName(string guidIndex, string server, string user, string password)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = server, UserID = user, Password = password, InitialCatalog = "DB_Directory" };
            using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
            using (SqlCommand command = new SqlCommand(ConfigurationManager.AppSettings["spGetCurrentStorage"], connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new SqlParameter("@GuidCompany", guidIndex));
                connection.Open();
                object result = command.ExecuteScalar();
                return result != null && result.ToString() == "1" ? "SQL" : "Lucene";
            }
        }
    }

    /// <summary>The connection strings found so far, per company guid and for the keys "db_directory" and "master".</summary>
    public static class ProviderConnectionString
    {
        private static readonly Dictionary<string, DbConnectionString> connections = new Dictionary<string, DbConnectionString>(StringComparer.OrdinalIgnoreCase);

        public static void setConnectionString(string key, DbConnectionString value)
        {
            lock (connections)
            {
                connections[key] = value;
            }
        }

        /// <summary>The company's connection strings, or null when none were set.</summary>
        public static DbConnectionString getConnectionStringCompany(string guidCompany)
        {
            lock (connections)
            {
                DbConnectionString value;
                return connections.TryGetValue(guidCompany, out value) ? value : null;
            }
        }

        /// <summary>The string set for "db_directory" or "master"; empty when none was set.</summary>
        public static string getConnectionStringSpecial(string key)
        {
            DbConnectionString value = getConnectionStringCompany(key);
            if (value == null)
            {
                return string.Empty;
            }
            return (key.ToLower() == "master" ? value.master : value.dbDirectory) ?? string.Empty;
        }

        /// <summary>One database of the company; empty when the company's strings were not set.</summary>
        public static string getConnectionString(string guidCompany, StorageType storage, DataType data)
        {
            DbConnectionString value = getConnectionStringCompany(guidCompany);
            if (value == null)
            {
                return string.Empty;
            }
            bool documents = storage == StorageType.DocumentsStorage || storage == StorageType.DocumentContent || storage == StorageType.SQL || storage == StorageType.SQLContent;
            bool content = data == DataType.Content || storage == StorageType.DocumentContent || storage == StorageType.OtherContent || storage == StorageType.SQLContent;
            string result = documents ? (content ? value.documentContent : value.documentMetadata) : (content ? value.otherContent : value.otherMetadata);
            return result ?? string.Empty;
        }
    }
}
