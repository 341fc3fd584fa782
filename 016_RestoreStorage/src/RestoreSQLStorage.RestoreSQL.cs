/*
 * Restores one company from a backup zip into SQL Server and then its file-system folders. The
 * constructor loads paths, credentials and size limits into fields, and restoreSQL reads them.
 * restoreSQL runs a chain of checks in which the first failure sets the error text and skips every
 * later step. On success it restores the databases, writes the directory row, and then either
 * starts the folder restore in the background or deletes the temp folder. The error string is the
 * shared outcome: empty means success, and exception messages end up there too.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using RestoreStorage.Entities;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Sql;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.SQLStorage;
using DSLCommon.semaphore;
using RestoreStorage.Database;
using TorvoTo.ConfigurationServices;

namespace RestoreStorage
{
    public partial class RestoreSQLStorage
    {
        private const string PREFIX_SQL = "SQL";
        private const string CONTROLDOC = "controlDocument.json";

        private ConfigurationClient _config;
        /// <summary>
        /// Database whose connection string restoreSQL uses for version reads, process control and
        /// progress.
        /// </summary>
        private string dbDirectory;
        private string dbMaster;
        private string pathInstance;
        private int maxSizeDB;
        private int maxSizeLogDB;
        private string server;
        private string userName;
        private string password;

        /// <summary>
        /// The paths come from the configuration service (DigitalStorage/indexLocationPath, Backup/dbDirectory and
        /// dbMaster); the SQL Server login and the database sizes from the AppSettings DBServerName, DBUserName,
        /// DBPassword (encoded), MaxSizeDB and MaxSizeLogDB.
        /// </summary>
        public RestoreSQLStorage()
        {
            _config = new ConfigurationClient();
            pathInstance = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dbDirectory = (string)_config.GetValue("Backup", "AppSettings", "dbDirectory");
            dbMaster = (string)_config.GetValue("Backup", "AppSettings", "dbMaster");
            // int.TryParse leaves the value at 0 when the setting is missing or is not an integer.
            int.TryParse(ConfigurationManager.AppSettings["MaxSizeDB"], out maxSizeDB);
            int.TryParse(ConfigurationManager.AppSettings["MaxSizeLogDB"], out maxSizeLogDB);
            // The stored settings are encoded, so the decoded values are kept in the fields.
            server = Util.DecodeValue(ConfigurationManager.AppSettings["DBServerName"]);
            userName = Util.DecodeValue(ConfigurationManager.AppSettings["DBUserName"]);
            password = Util.DecodeValue(ConfigurationManager.AppSettings["DBPassword"]);
        }

        /// <summary>
        /// Restores a company from the zip &lt;indexLocationPath&gt;\Respaldos\&lt;backupName&gt;.zip written by BackupStorage:
        /// checks the SQL Server and schema versions and the .bak files, rebuilds the company's databases, restores
        /// them, writes the directory row and owners, then the file-system folders. Progress goes to the process
        /// monitor; the RESTORESQL lock of guidProcess is released at the end, with the error text on a failure.
        /// </summary>
        /// <param name="isMandatory">true restores the backup even when it belongs to another company</param>
        public bool restoreSQL(string guidProcess, string guidCompany, string backupName, bool isMandatory)
        {
            SQLProvider provider = SQLProvider.Instance;
            // These setup calls run outside the try block, so an exception here goes to the caller
            // instead of becoming error text. pathTmp is built from pathADD, so their order
            // matters.
            string conn = SqlConnector.getConnectionString(dbDirectory);
            string pathADD = createDirectoryADD(guidCompany);
            string pathTmp = createTmpDirectory(guidCompany, pathADD);
            // Stays empty while every step passes. Each failing branch sets it exactly once.
            string error = string.Empty;

            try
            {
                LoggerMessage<RestoreSQLStorage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia la restauración de " + backupName, this);
                dynamic controlDoc = getControlDocumentJson(backupName, pathTmp);
                // A null control document means the zip did not yield a readable controlDocument.
                if (controlDoc == null)
                {
                    error = "El contenido del respaldo no es válido";
                }
                else if (!isMandatory && !guidCompany.Equals((string)controlDoc.GuidCompany, StringComparison.OrdinalIgnoreCase))
                {
                    error = "No se puede realizar una restauración a una empresa diferente del respaldo";
                }
                else if (!checkProductVersionSQL((string)controlDoc.ProductVersion ?? string.Empty))
                {
                    error = "La versión de SQL Server del respaldo es mayor a la instalada";
                }
                else
                {
                    // The backup options are split into database and file-system entries. ToList
                    // lets them be counted and enumerated more than once.
                    List<dynamic> databases = getBackupInfo(controlDoc.BackupOptions, BackupType.Database).ToList();
                    List<dynamic> fileSystems = getBackupInfo(controlDoc.BackupOptions, BackupType.FileSystem).ToList();
                    VersionSchemaDB backupVersion = getVersionSchemaBackup(databases);
                    VersionSchemaDB currentVersion = provider.getCurrentVersionDB(conn);

                    if (!checkBackUpDB(databases, pathTmp))
                    {
                        error = "El respaldo de la base de datos esta corrupto";
                    }
                    else if (backupVersion.DocumentMetadata > currentVersion.DocumentMetadata || backupVersion.Content > currentVersion.Content)
                    {
                        error = "La versión de esquema del respaldo es mayor a la instalada";
                    }
                    else if (!restoreSchemaDB(guidCompany))
                    {
                        error = "Error al crear las bases de datos de la empresa";
                    }
                    else
                    {
                        OutputInitRestore restored = initRestoreDB(guidCompany, guidProcess, databases, pathTmp, fileSystems.Count);
                        // A null result and isSuccess false are both treated as failure.
                        if (restored == null || !restored.isSuccess)
                        {
                            error = "Error al restaurar las bases de datos de la empresa";
                        }
                        else
                        {
                            // The directory row is written only after the databases are restored.
                            // The process-control entry is then cleared.
                            updateDatabaseDirectory(guidCompany, controlDoc);
                            provider.deleteProcessControl(guidCompany, conn);
                            if (fileSystems.Count > 0)
                            {
                                // pathTmp is handed to the background folder restore instead of
                                // being deleted here. It continues from the progress reached so
                                // far.
                                restoreFSInBackground(guidCompany, guidProcess, pathTmp, pathADD, fileSystems, restored.percentageTotal);
                            }
                            else
                            {
                                // Without file-system entries the temp folder is no longer needed.
                                deleteFolder(pathTmp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is reported through the same failure path as a failed check.
                error = ex.Message;
            }

            if (error.Length > 0)
            {
                // On failure the code logs, releases the lock with the error, records progress 0
                // with the message, and removes the temp folder.
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, error, this);
                restoreSemaphore(guidCompany, guidProcess, error);
                provider.saveProcessProgress(guidCompany, guidProcess, 0, "Error - " + error, conn);
                deleteFolder(pathTmp);
            }
            // Runs on both outcomes. The third field is 100 on success and 0 on failure, with the
            // error text appended after the pipes on failure.
            ProviderDictionary.setValueDictionaryProcess(guidCompany, error.Length > 0 ? "0|0|0|||" + error : "0|0|100|||", ProviderProcess.RESTORESQL, guidProcess);
            LoggerMessage<RestoreSQLStorage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina la restauración de " + backupName, this);
            // Returns true only if no step set the error text.
            return error.Length == 0;
        }
    }
}
