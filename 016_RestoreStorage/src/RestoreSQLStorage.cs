/*
 * Restores file-system backups one item at a time while saving progress, unpacks backup archives
 * into a temporary folder, reads files as text, rebuilds a company's database schemas and compares
 * SQL Server versions. restoreFSInBackground calls restoreFS for each item, saves progress through
 * SQLProvider, and on a single-item run writes a value to the semaphore dictionary, logged as
 * removing that process's lock. extractFile resolves a backup name under the configured index
 * path, clears pathTmp and copies matching archive entries into it. The methods share class fields
 * for database names, configuration and size limits.
 */
#region Using

using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.SQLStorage;
using Newtonsoft.Json.Linq;

using RestoreStorage.Database;
using SaciLog;
using TorvoTo.ConfigurationServices;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using semaphore = DSLCommon.semaphore;

#endregion

namespace RestoreStorage
{
    public partial class RestoreSQLStorage
    {
        /// <summary>
        /// Restaura el file system en una tarea en segundo plano
        /// </summary>
        /// <param name="guidDSL"></param>
        /// <param name="guidProcess"></param>
        /// <param name="pathTmp"></param>
        /// <param name="pathADD"></param>
        /// <param name="items"></param>
        /// <param name="percentageTotal"></param>
        public void restoreFSInBackground(string guidDSL, string guidProcess, string pathTmp, string pathADD, IEnumerable<dynamic> items, int percentageTotal)
        {
            SQLProvider sqlProvider = SQLProvider.Instance;
            // Starts empty so the catch block can still pass a value to saveProcessProgress when
            // getConnectionString itself throws.
            string connectionString = string.Empty;
            string innerMessage = string.Empty;

            try
            {
                connectionString = SqlConnector.getConnectionString(dbDirectory);

                string storageType = string.Empty;

                // storageType keeps the last item's value after the loop; the single-item branch
                // below relies on it.
                foreach (var item in items)
                {
                    storageType = ((string) item.storageType).ToLower();

                    restoreFS(guidDSL, (string) item.backup, pathTmp, pathADD, storageType, guidProcess);

                    // Each item adds 10 to the caller's starting percentage. Starting at 70 with
                    // three items gives 80, 90, then 100, and the last one reports completion.
                    percentageTotal += 10;

                    string message = "Restaurando File System";

                    // The two comparisons amount to percentageTotal >= 98. A one-item list is
                    // reported at 100 after its only item whatever the starting value.
                    if (!(percentageTotal < 100 && percentageTotal < 98) || items.Count() == 1)
                    {
                        percentageTotal = 100;
                        message = "Restauracion completa";
                    }

                    sqlProvider.saveProcessProgress(guidDSL, guidProcess, percentageTotal, message, connectionString);
                }

                // The temporary folder is removed only after every item has been restored.
                deleteFolder(pathTmp);

                // The semaphore value is written only when exactly one item was restored.
                if (items.Count() == 1)
                {
                    semaphore.ProviderProcess processIdentifier;

                    // A SQLContent storage type selects the content identifier; any other type
                    // selects the storage identifier.
                    processIdentifier = storageType.Equals(StorageType.SQLContent.ToString().ToLower())
                        ? semaphore.ProviderProcess.retoreFSContent
                        : semaphore.ProviderProcess.retoreFSStorage;

                    semaphore.ProviderDictionary.setValueDictionaryProcess(guidDSL, "0|0|0|||", processIdentifier, guidProcess);

                    innerMessage = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name,
                        "Removiendo el bloqueo para " + processIdentifier);

                    Logger.Write(new LogEntry(innerMessage, "Trace", 3, 1, TraceEventType.Start, "RestoreSQL"));
                }

            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error al leer el lista de File system - " + ex.Message, "Trace", 0, 1, TraceEventType.Error, "RestoreSQL"));
                // The error value takes the same pipe-separated prefix with the exception message
                // appended.
                string messageError = "0|0|0||||" + ex.Message;

                // Both identifiers get the error value because this block does not record which
                // process was active.
                semaphore.ProviderDictionary.setValueDictionaryProcess(guidDSL, messageError, semaphore.ProviderProcess.retoreFSStorage, guidProcess);
                semaphore.ProviderDictionary.setValueDictionaryProcess(guidDSL, messageError, semaphore.ProviderProcess.retoreFSContent, guidProcess);

                // Progress is reset to 0 and the error text is saved with it.
                sqlProvider.saveProcessProgress(guidDSL, guidProcess, 0, "Error al restaurar el File system - " + ex.Message, connectionString);
            }
        }

        /// <summary>
        /// Extrae los achivos  .zip, .json, .bak
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="pathTmp"></param>
        /// <returns></returns>
        public bool extractFile(string sourcePath, string pathTmp, bool onlyJson = false)
        {
            bool success;

            try
            {
                // The backups live in a "Respaldos" folder under the configured index location.
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                string backupFolder = Path.Combine(indexPath, "Respaldos");
                // sourcePath is a backup name without extension; ".zip" is appended here.
                string indexPathB = Path.Combine(backupFolder, sourcePath + ".zip");

                // This runs before anything is deleted, so a name rejected by isInsideFolder
                // returns false without touching pathTmp.
                if (!isInsideFolder(backupFolder, indexPathB))
                {
                    LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, "El respaldo no existe en la ruta especificada", this);
                    return false;
                }

                LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Eliminando la carpeta temporal " + pathTmp, this);

                // The temporary folder is cleared before the existence check, so a missing backup
                // still leaves no old extracted files behind.
                deleteFolder(pathTmp);

                if (!File.Exists(indexPathB))
                {
                    LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, "El respaldo no existe en la ruta especificada", this);
                    return false;
                }

                // Copiado de informacion
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(indexPathB))
                {
                    // Names are matched by substring, not by ending, so any name containing
                    // ".json" passes. With onlyJson only such entries are kept; otherwise ".zip",
                    // ".json" or ".bak" entries are kept too.
                    var entities =
                        onlyJson
                        ? zip.Entries.Where(p => p.FileName.Contains(".json"))
                        : zip.Entries
                            .Where(p => p.FileName.Contains(".zip") || p.FileName.Contains(".json") ||
                                        p.FileName.Contains(".bak"));

                    LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Extraccion de archivos con extension .zip, .json y .bak", this);

                    // entities is a lazy query; each Count() call walks the zip entries again,
                    // here and when computing success.
                    if (entities.Count() > 0)
                    {
                        if (!Directory.Exists(pathTmp))
                        {
                            Directory.CreateDirectory(pathTmp);
                        }

                        foreach (var zipEntry in entities)
                        {
                            // Each entry's target path is checked before it is extracted. A
                            // failing entry throws, and the catch block deletes pathTmp, including
                            // entries already extracted.
                            if (!isInsideFolder(pathTmp, Path.Combine(pathTmp, zipEntry.FileName)))
                            {
                                throw new IOException("La entrada " + zipEntry.FileName + " queda fuera de la carpeta temporal");
                            }

                            // Extract keeps the entry's relative path, so nested entries create
                            // subfolders under pathTmp.
                            zipEntry.Extract(pathTmp);
                        }
                    }

                    LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Fin de extracción de archivos con extension .zip, .json y .bak", this);

                    // An archive with no matching entries counts as a failure even though nothing
                    // threw.
                    success = entities.Count() > 0;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<RestoreSQLStorage>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error en la extracción de datos - " + ex.Message, this);

                // Removing the partial extraction keeps a failed run from leaving files that a
                // later step might read.
                deleteFolder(pathTmp);

                success = false;
            }

            return success;
        }

        /// <summary>
        /// Obtiene el contenido de un archivo
        /// </summary>
        /// <param name="pathFile"></param>
        /// <returns></returns>
        public string getContentFile(string pathFile)
        {
            // Reads the whole file as one string; missing-file and access exceptions reach the
            // caller because nothing here catches them.
            using (StreamReader sr = File.OpenText(pathFile))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Deletes the company's databases, creates new ones and then initializes their schemas,
        /// stopping at the first step that fails. A failure after the delete leaves the company
        /// with no databases or with incomplete ones.
        /// </summary>
        public bool restoreSchemaDB(string guidCompany)
        {
            SQLProvider sqlProvider = SQLProvider.Instance;
            string connectionString = SqlConnector.getConnectionString("Master");


            if (!sqlProvider.deleteCompanyDB(guidCompany, connectionString))
            {
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name,
                    "Error al eliminar las bases de datos de la empresa", this);

                return false;
            }

            // The new databases are created with the data and log size limits held in class
            // fields.
            if (!sqlProvider.createSchemaDB(guidCompany, maxSizeDB, maxSizeLogDB, connectionString))
            {
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name,
                    "Error al crear los esquemas para las bases de datos", this);

                return false;
            }

            if (!initSchemaDB(guidCompany))
            {
                LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name,
                    "Error al crear los esquemas para la empresa " + guidCompany, this);

                return false;
            }


            return true;
        }

        /// <summary>
        /// Returns true when the installed server's major.minor version is at least the backup's.
        /// For example "15.0.2000.5" against an installed "13.0.5026.0" gives 13.0 &gt;= 15.0,
        /// which is false.
        /// </summary>
        private bool checkProductVersionSQL(string productVersion)
        {
            SQLProvider sqlProvider = SQLProvider.Instance;
            string connectionString = SqlConnector.getConnectionString(dbMaster);

            string version = sqlProvider.getProductVersion(connectionString);

            double backupVersion = extractProduct(productVersion);
            double installedVersion = extractProduct(version);

            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Versión de SQL del respaldo: " + productVersion, this);

            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name,
               "Versión de SQL del respaldo double: " + backupVersion, this);

            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Versión de SQL de la instalacion: " + version, this);

            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Versión de SQL del respaldo double: " + installedVersion, this);

            // If either version string cannot be parsed, both values are not compared and the
            // backup is allowed.
            if (backupVersion == 0 || installedVersion == 0) return true;

            return installedVersion >= backupVersion;
        }

        private double extractProduct(string productVersion)
        {
            // Takes only the leading "digits.digits" part, so "15.0.4123.1" becomes "15.0". Text
            // that does not start with a digit yields 0.
            var match = System.Text.RegularExpressions.Regex.Match(productVersion, "^[0-9]+\\.[0-9]+");

            if (match.Success)
                return Convert.ToDouble(match.Value, System.Globalization.CultureInfo.InvariantCulture);

            return 0;
        }
    }
}
