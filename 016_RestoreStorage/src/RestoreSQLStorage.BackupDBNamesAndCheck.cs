/*
 * Reads a backup's control document into a per-company temporary directory and returns four
 * database names from it, each with a "_tmp" suffix; on a missing control document or any missing
 * name it logs an error and returns null. A second routine goes through a backup list and asks the
 * SQL provider to verify every backup file that is not of the filesystem type. It uses the master
 * connection string, logs each corrupt file and reports overall success as a single flag.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RestoreStorage.Entities;
using DSLCommon.SQLStorage;
using RestoreStorage.Database;
using DSLCommon.ErrorHandling;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ScriptApplier;

namespace RestoreStorage
{
    public partial class RestoreSQLStorage
    {
        /// <summary>
        /// Looks up the SQL and Object storage databases for both metadata and content, keeping the
        /// lowercase enum names that findDB matches against.
        /// </summary>
        private DBCompany getDBNamesFromBackup(string guidCompany, string backupName)
        {
            var dbCompany = new DBCompany();
            //Obtiene el nombre del directorio temporal
            var outputPath = createTmpDirectory(guidCompany, "");

            //Obtiene el json del control document
            dynamic jsonControlDoc = this.getControlDocumentJson(backupName, outputPath);

            // A missing or unreadable control document stops the method before any name is
            // resolved, so callers get null rather than a partly filled entity.
            if (jsonControlDoc == null)
            {
                //Escribe en el log
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, "El contenido del respaldo no es válido", this);
                return null;
            }

            IEnumerable<dynamic> backupInfo = getBackupInfo(jsonControlDoc.BackupOptions, BackupType.Database);

            //Obitene los nombres de las bases de datos
            string dbNameMetadata = findDB(jsonControlDoc.BackupOptions, StorageType.SQL.ToString().ToLower(), DataType.Metadata.ToString().ToLower(), BackupType.Database.ToString().ToLower());
            string dbNameContent = findDB(jsonControlDoc.BackupOptions, StorageType.SQL.ToString().ToLower(), DataType.Content.ToString().ToLower(), BackupType.Database.ToString().ToLower());

            string dbNameOtherMetadata = findDB(jsonControlDoc.BackupOptions, StorageType.Object.ToString().ToLower(), DataType.Metadata.ToString().ToLower(), BackupType.Database.ToString().ToLower());
            string dbNameOtherContent = findDB(jsonControlDoc.BackupOptions, StorageType.Object.ToString().ToLower(), DataType.Content.ToString().ToLower(), BackupType.Database.ToString().ToLower());

            // All four names are required; if any one is missing, the method returns null instead
            // of a DBCompany with some properties unset.
            if ((dbNameMetadata == null) || (dbNameContent == null) || (dbNameOtherMetadata == null) || (dbNameOtherContent == null))
            {
                //Escribe en el log
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al recuperar los nombres de las base de datos", this);
                return null;
            }


            //Agrega los nombres de las bases de datos a la entidad
            dbCompany.DBDocumentMetadata = getNameTmp(dbNameMetadata);
            dbCompany.DBDocumentContent = getNameTmp(dbNameContent);
            dbCompany.DBOtherMetadata = getNameTmp(dbNameOtherMetadata);
            dbCompany.DBOtherContent = getNameTmp(dbNameOtherContent);

            return dbCompany;
        }
        /// <summary>
        /// Builds the temporary name by appending "_tmp", so "Docs" becomes "Docs_tmp".
        /// </summary>
        private string getNameTmp(string dbName)
        {
            return string.Format("{0}_tmp", dbName);
        }

        /// <summary>
        /// Returns true only if no checked backup is reported corrupt, which also makes an empty
        /// list return true.
        /// </summary>
        private bool checkBackUpDB(IEnumerable<dynamic> listBackup, string pathTmp)
        {
            bool result = true;
            //Instancia del proveedor
            SQLProvider rsp = SQLProvider.Instance;
            //Se obtiene la connection string
            string connectionStringMaster = SqlConnector.getConnectionString("Master");
            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia el proceso para validar los respaldos de la base de datos", this);
            foreach (dynamic backup in listBackup)
            {
                // The type comparison ignores case, so "FileSystem" and "filesystem" are both
                // skipped.
                if (((string)backup.backupType).ToLower().Equals("filesystem") != true)
                {
                    string backupPath = Path.Combine(pathTmp, (string)backup.backup);
                    // A zero result from checkBackup marks the file as corrupt. The loop keeps
                    // going so that every bad file is logged, not just the first one.
                    if (rsp.checkBackup(backupPath, connectionStringMaster)==0)
                    {
                        result = false;
                        LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, string.Format("El respaldo {0} esta corrupto", (string)backup.backup), this);
                    }
                }
            }
            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso para validar los respaldos de la base de datos", this);
            return result;
        }
    }
}
