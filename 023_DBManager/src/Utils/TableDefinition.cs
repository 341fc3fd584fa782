/*
 * Holds the SQL text that creates three tables, Synchronizer, AutomatedDownloadCompanies and
 * ScheduledRequests, together with each table's name and a list of its field names. All of these
 * sit in private static fields that are set once when the class is first used. Read-only static
 * properties hand them out unchanged, so every caller gets the same string or the same list
 * object. The CREATE TABLE scripts have no existence check, so each must run only against a
 * database that lacks that table. One settable CurrentDB string is also kept here and shared by
 * the whole process.
 */
using SynchronizerLog;
using System;
using System.Collections.Generic;

namespace DBManager.Utils
{
    public static class TableDefinition
    {
        /// <summary>
        /// Query que crea la tabla
        /// </summary>
        public static string ScriptSyncrhonizerTable
        {
            get
            {
                return _scriptSynTable;
            }
        }

        /// <summary>
        /// Nomnbre de la tabla sincronizador
        /// </summary>
        public static string TableName
        {
            get
            {
                return _tablename;
            }
        }
        
        /// <summary>
        /// Lista de campos de la tabla sincronizador
        /// </summary>
        public static List<string> ListFields
        {
            // Returns the one shared list, not a copy. Any Add, Remove or reorder by a caller
            // changes what every later reader of ListFields sees.
            get
            {
                return _fields;
            }
        }

        /// <summary>
        /// Query que crea la tabla
        /// </summary>
        public static string ScriptAutomatedDownloadCompaniesTable
        {
            get
            {
                return _scriptAutomatedDownloadCompaniesTable;
            }
        }

        /// <summary>
        /// Nombre de la tabla de empresas con descarga automatizada
        /// </summary>
        public static string AutomatedDownloadCompaniesTableName
        {
            get
            {
                return _automatedDownloadCompaniesTableName;
            }
        }

        /// <summary>
        /// Lista de campos de la tabla de empresas con descarga automatizada
        /// </summary>
        public static List<string> ListAutomatedDownloadCompaniesFields
        {
            // Same shared-instance rule as ListFields: changes made through this list are seen by
            // all callers.
            get
            {
                return _automatedDownloadCompaniesFields;
            }
        }

        /// <summary>
        /// Query que crea la tabla
        /// </summary>
        public static string ScriptScheduledRequestsTable
        {
            get
            {
                return _scriptScheduledRequestsTable;
            }
        }

        /// <summary>
        /// Nombre de la tabla de solicitudes programadas
        /// </summary>
        public static string ScheduledRequestsTableTableName
        {
            get
            {
                return _scheduledRequestsTableName;
            }
        }

        /// <summary>
        /// Lista de campos de la tabla de solicitudes programadas
        /// </summary>
        public static List<string> ListScheduledRequestsFields
        {
            // Also returns the shared list itself, so edits by one caller persist for every other.
            get
            {
                return _scheduledRequestsfields;
            }
        }

        #region variables
        /// <summary>
        /// The script is built by concatenation, so each fragment must end in a comma or space
        /// before the next column, or two tokens fuse into invalid SQL. GuidProcess is the key at
        /// 36 characters, enough for a GUID in hyphenated text form (32 hex digits plus 4 hyphens),
        /// and RFC allows 13 characters. Flag and counter columns default to 0, and the token and
        /// error-description text columns default to '', so a row inserted without them reads back
        /// as 0 or empty rather than null. The table name is typed here and again in _tablename, so
        /// a rename must change both.
        /// </summary>
        private static string _scriptSynTable = "CREATE TABLE " +
                                                "Synchronizer (" +
                                        "GuidProcess nvarchar(36) PRIMARY KEY, " +
                                        "IdOperation nvarchar(36)," +
                                        "RFC nvarchar(13)," +
                                        "CloudUser nvarchar(255)," +
                                        "CloudPass nvarchar(255)," +
                                        "CloudToken nText not null default '',"+
                                        "GuidDSL nvarchar(36),"+
                                        "BusyFlag bit not null default 0," +
                                        "CancelledFlag bit not null default 0," +
                                        "CurrentProcess int not null default 0," +
                                        "DoneFlag bit not null default 0,"+
                                        "DeleteReadyFlag bit not null default 0," +
                                        "CreationDate datetime," +
                                        "ErrorCode int, "+
                                        "ErrorDescription  nText not null default '' ," +
                                        "RequestType nvarchar(15), "+
                                        "DocumentStatus nvarchar(15), "+
                                        "DocumentValidate bit not null default 0, " +
                                        "InstanceId nvarchar(36), "+
                                        "LicToken nText not null default '', " +
                                        "ErrorDetail nvarchar(255), "+
                                        "Tries int not null default 0)";

        /// <summary>
        /// Lista de campos de la tabla
        /// </summary>
        private static List<string> _fields = new List<string>() {
            "GuidProcess",
            "RFC",
            "CloudUser",
            "CloudPass",
            "IdOperation",
            "CloudToken",
            "DownloadURLs",
            "GuidDSL",
            "BusyFlag",
            "CancelledFlag",
            "CurrentProcess",
            "DoneFlag",
            "CreationDate",
            "ErrorCode",
            "ErrorDescription",
            "RequestType",
            "DocumentStatus",
            "DocumentValidate",
            "InstanceId",
            "LicToken",
            "ErrorDetail",
            "Tries" };

        /// <summary>
        /// Nombre de la tabla
        /// </summary>
        private static string _tablename = "Synchronizer";

        /// <summary>
        /// Keyed by GuidDSL, so this table holds at most one row per GuidDSL value, while the other
        /// two tables are keyed by GuidProcess. RFC allows 15 characters here against 13 in
        /// Synchronizer, so a value that fits here may not fit there. TimeStamp, Periodicity,
        /// LastRequestDate and ActiveFlag are not null and have no default, so every insert must
        /// supply them.
        /// </summary>
        private static string _scriptAutomatedDownloadCompaniesTable = "CREATE TABLE " +
                                        "AutomatedDownloadCompanies (" +
                                        "GuidDSL nvarchar(36) PRIMARY KEY," +
                                        "RFC nvarchar(15) not null," +
                                        "TimeStamp datetime not null," +
                                        "Periodicity int not null," +
                                        "LastRequestDate datetime not null," +
                                        "ActiveFlag bit not null," +
                                        "InstanceId nvarchar(36)," +
                                        "RefreshToken nText," +
                                        "AccessToken nText not null default ''," +
                                        "LicToken nText," +
                                        "ClientId ntext," +
                                        "ClientSecret ntext," +
                                        "ServiceId ntext," +
                                        "GrantType ntext," +
                                        "Scope ntext," +
                                        "RedirectUri ntext," +
                                        "Certificate nText," +
                                        "CertificateKey nText," +
                                        "CertificatePassword nText, "+
                                        "ApplicationId nvarchar(36), "+
                                        "RequestType nvarchar(15))";

        /// <summary>
        /// Lists all 21 columns of the script above in the same order, so a new column belongs in
        /// both places.
        /// </summary>
        private static List<string> _automatedDownloadCompaniesFields = new List<string>() {
            "GuidDSL",
            "RFC",
            "TimeStamp",
            "Periodicity",
            "LastRequestDate",
            "ActiveFlag",
            "InstanceId",
            "RefreshToken",
            "AccessToken",
            "LicToken",
            "ClientId",
            "ClientSecret",
            "ServiceId",
            "GrantType",
            "Scope",
            "RedirectUri",
            "Certificate",
            "CertificateKey",
            "CertificatePassword", 
            "ApplicationId", 
            "RequestType"
        };

        /// <summary>
        /// Must match the table name written inside the script above.
        /// </summary>
        private static string _automatedDownloadCompaniesTableName = "AutomatedDownloadCompanies";

        /// <summary>
        /// GuidDSL is not null but declares no foreign key, so nothing in the schema ties it to a
        /// row of AutomatedDownloadCompanies. TimeStamp, RequestBeginDate and RequestEndDate have
        /// no default and must be given on insert. NumberDocuments defaults to -1, while
        /// CurrentProcess, DocumentsToDownload, Tries and CountDown default to 0.
        /// </summary>
        private static string _scriptScheduledRequestsTable = "CREATE TABLE " +
                                        "ScheduledRequests (" +
                                        "GuidProcess nvarchar(36) PRIMARY KEY," +
                                        "GuidDSL nvarchar(36) not null," +
                                        "IdOperation nvarchar(36)," +
                                        "GuidProcessDownload nvarchar(36)," +
                                        "TimeStamp datetime not null," +
                                        "CurrentProcess int not null default 0," +
                                        "SeenFlag bit not null default 0," +
                                        "BusyFlag bit not null default 0," +
                                        "DeleteReadyFlag bit not null default 0," +
                                        "CancelledFlag bit not null default 0," +
                                        "DocumentsToDownload int not null default 0," +
                                        "Tries int not null default 0," +
                                        "CountDown int not null default 0," +
                                        "ErrorCode int," +
                                        "ErrorDescription nText," +
                                        "ErrorDetail nvarchar(255)," +
                                        "RequestBeginDate datetime not null," +
                                        "RequestEndDate datetime not null," +
                                        "RequestStatus nvarchar(15) not null default ''," +
                                        "RequestType nvarchar(15) not null default ''," +
                                        "DownloadType nvarchar(15) not null default ''," +
                                        "DoneFlag bit not null default 0, " +
                                        "StatusId int," +
                                        "NumberDocuments int not null default -1)";

        /// <summary>
        /// Lists all 24 columns of the ScheduledRequests script in the same order.
        /// </summary>
        private static List<string> _scheduledRequestsfields = new List<string>() {
            "GuidProcess",
            "GuidDSL",
            "IdOperation",
            "GuidProcessDownload",
            "TimeStamp",
            "CurrentProcess",
            "SeenFlag",
            "BusyFlag",
            "DeleteReadyFlag",
            "CancelledFlag",
            "DocumentsToDownload",
            "Tries",
            "CountDown",
            "ErrorCode",
            "ErrorDescription",
            "ErrorDetail",
            "RequestBeginDate",
            "RequestEndDate",
            "RequestStatus",
            "RequestType",
            "DownloadType",
            "DoneFlag",
            "StatusId",
            "NumberDocuments"
        };

        /// <summary>
        /// Must match the table name written inside the ScheduledRequests script.
        /// </summary>
        private static string _scheduledRequestsTableName = "ScheduledRequests";
        #endregion

        /// <summary>
        /// Static auto-property with no initializer, so it is null until assigned, and one value is
        /// shared by every caller in the process.
        /// </summary>
        public static string CurrentDB
        {
            get;
            set;
        }
    }
}
