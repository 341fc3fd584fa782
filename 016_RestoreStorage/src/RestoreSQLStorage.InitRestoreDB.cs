/*
 * Restores a company's SQL databases from a list of backup entries and reports progress as it
 * goes. initRestoreDB looks up the company's four database names, then restores each backup into
 * the database chosen by getDBName. After each one it records a BackupFile entry and saves a
 * cumulative percentage, scaled by getPercentageRestore. The rest are helpers: initSchemaDB
 * applies schema templates to the four databases through applySchema, two methods build working
 * folder paths, and getControlDocumentJson extracts a backup and parses its control document.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;

using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.SQLStorage;

using RestoreStorage.Entities;


using Newtonsoft.Json;

using RestoreStorage.Database;

#endregion
namespace RestoreStorage
{
   
    public partial class RestoreSQLStorage
    {
        /// <summary>
        /// Returns null when any database name is missing. Otherwise it returns one item per
        /// backup, whether or not that restore succeeded, and sets isSuccess only when every
        /// restore succeeded.
        /// </summary>
        private OutputInitRestore initRestoreDB(string guidDSL, string guidProcess, IEnumerable<dynamic> listBackup, string pathTmp, int nBackupFS,bool isTmp = false)
        {
            SQLProvider provider = SQLProvider.Instance;
            OutputInitRestore outputInitRestore = new OutputInitRestore();
            List<BackupFile> backupFileData = new List<BackupFile>();
            int nBackupSQL = 0;

            int percentageProgress = 0;
            // The budget is 80 when file-system backups exist and 100 otherwise. It is split
            // evenly across the SQL backups.
            int percentageRestorePath = getPercentageRestore(nBackupFS);
            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Inicia restauración de las bases de datos", this);
            string conn = SqlConnector.getConnectionString(dbDirectory);

            // The initial 10% is saved before the company lookup, so a later null return leaves
            // this value as the last stored progress.
            provider.saveProcessProgress(guidDSL, guidProcess, 10, "Restaurando SQL", conn);
            DBCompany company = provider.getDataCompany(guidDSL, conn);
            double percentagePartialData = (double)percentageRestorePath / listBackup.Count();
            // The per-file share is rounded away from zero. For example, 80/3 = 26.67 rounds to
            // 27, giving 27, 54, 81, while 100/3 = 33.33 rounds to 33, giving 33, 66, 99.
            int percentageFile = Convert.ToInt32(Math.Round(percentagePartialData, MidpointRounding.AwayFromZero));
            string dbName = string.Empty;
            BackupFile backupFile = null;

            if (company.DBDocumentMetadata == null || company.DBDocumentMetadata.Equals(string.Empty)
                || company.DBDocumentContent == null || company.DBDocumentContent.Equals(string.Empty)
                || company.DBOtherMetadata == null || company.DBOtherMetadata.Equals(string.Empty)
                || company.DBOtherContent == null || company.DBOtherContent.Equals(string.Empty))
            {
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al consultar los nombres de las bases de datos para el indice " + guidDSL, this);
                return null;
            }

            foreach (dynamic backup in listBackup)
            {
                dbName = getDBName(company, backup);
                // A failed restore is not fatal. It only keeps nBackupSQL below the list count,
                // which makes isSuccess false at the end.
                if(restoreDB(guidDSL, (string)backup.backup, pathTmp, dbName,isTmp))
                {
                    nBackupSQL += 1;
                }

                backupFile = new BackupFile();
                backupFile.dbName = dbName;
                backupFile.storageType = (string)backup.storageType;
                backupFile.dataType = (string)backup.dataType;

                backupFileData.Add(backupFile);                

                percentageProgress = percentageProgress + percentageFile;
                string message = "Restaurando SQL";
                // Anything from 99 up is snapped to 100 and marked complete. This absorbs rounding
                // shortfalls such as the 99 in the 100/3 case, while the 80 budget (e.g. 81) never
                // reaches it.
                if (percentageProgress >= 100 || percentageProgress >= 99)
                {
                    percentageProgress = 100;
                    message = "Restauracion completa";
                }

                provider.saveProcessProgress(guidDSL, guidProcess, percentageProgress, message, conn);
            }

            outputInitRestore.items = backupFileData;
            outputInitRestore.percentageTotal = percentageProgress;
            outputInitRestore.isSuccess = (listBackup.Count() == nBackupSQL);

            return outputInitRestore;
        }

        /// <summary>
        /// For example, nBackupFS = 3 gives (10 - 2) * 10 = 80, and nBackupFS = 0 gives 100.
        /// </summary>
        private int getPercentageRestore(int nBackupFS)
        {
            int total = 10; //Total porcentaje disponible
            int solvPorc = (nBackupFS > 0) ? 2 : 0;
            return (total - solvPorc) * 10;

        }

        /// <summary>
        /// Both metadata databases get the "DocumentMetadata" template and both content databases
        /// get "Content". It stops at the first failure, so databases later in the order are left
        /// untouched.
        /// </summary>
        private bool initSchemaDB(string guidCompany)
        {
            SQLProvider provider = SQLProvider.Instance;
            string conn = SqlConnector.getConnectionString(dbDirectory);
            DBCompany dbName = provider.getDataCompany(guidCompany, conn);

            if (!applySchema(dbName.DBDocumentMetadata, "DocumentMetadata")) {
                return false;
            }

            if (!applySchema(dbName.DBDocumentContent, "Content")) {
                return false;
            }

            if (!applySchema(dbName.DBOtherMetadata, "DocumentMetadata")) {
                return false;
            }

            if (!applySchema(dbName.DBOtherContent, "Content")) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Connects with the instance's server credentials to the named database, and logs the
        /// database name when the script fails.
        /// </summary>
        private bool applySchema(string dbName, string template)
        {
            ScriptApplier.ScriptApplier scriptApplier = new ScriptApplier.ScriptApplier(server, userName, password, dbName, "");
            if (!scriptApplier.ApplySqlScript(template, dbName))
            {
                string error = string.Format("Error al crear el esquema de datos para la base {0}", dbName);
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, error, this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only builds the path pathADD\tmp_{guidCompany}; it does not create the folder.
        /// </summary>
        private string createTmpDirectory(string guidCompany, string pathADD)
        {
            string folderName = string.Format("tmp_{0}", guidCompany);
            return Path.Combine(pathADD, folderName);
        }

        /// <summary>
        /// Creates the folder {guidCompany}_{PREFIX_SQL} under pathInstance if needed. Permissions
        /// are reset on every call, including when the folder already exists.
        /// </summary>
        private string createDirectoryADD(string guidCompany)
        {
            string folderName = string.Format("{0}_{1}", guidCompany, PREFIX_SQL);
            string pathADD = Path.Combine(pathInstance, folderName);

            if (!Directory.Exists(pathADD))
            {
                Directory.CreateDirectory(pathADD);
            }

            Util.SetFullAccessPermissionsForEveryone(pathADD);
            return pathADD;
        }

        /// <summary>
        /// Returns null when extraction fails or the control document is empty. Otherwise it
        /// returns the deserialized JSON as a dynamic object for member access.
        /// </summary>
        private dynamic getControlDocumentJson(string backupName, string pathTmp)
        {
            // The backup must be extracted into pathTmp first, because the control document is
            // read from that folder.
            if (!extractFile(backupName, pathTmp, false))
            {
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "El contenido del respaldo no es válido", this);
                return null;
            }

            string pathConfig = System.IO.Path.Combine(pathTmp, CONTROLDOC);
            string content = getContentFile(pathConfig);
            if (content == null || content.Equals(""))
            {
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "El contenido del JSON controlDocument esta vacio", this);
                return null;
            }

            return JsonConvert.DeserializeObject<object>(content);
        }
    }
}
