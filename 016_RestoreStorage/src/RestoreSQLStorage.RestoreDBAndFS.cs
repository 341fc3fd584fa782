/*
 * Restores a backup's SQL Server database from a .bak file and its file store from a .zip, both
 * read from a temporary folder, and supplies the naming, filtering and version helpers those steps
 * use. restoreDB builds the target name and asks the SQLProvider singleton, over the master
 * connection, for the server and logical backup names before running the restore. restoreFS clears
 * the target folder and extracts only the zip entries that pass both the name pattern and the
 * containment check. On its missing-file, success and exception paths it writes a status message
 * to ProviderDictionary for the matching process. The version helpers choose the schema versions
 * of the "metadata" and "content" backup entries and parse them without depending on culture.
 */
namespace RestoreStorage
{
    using DSLCommon.ErrorHandling;
    using DSLCommon.SQLStorage;
    using DSLCommon.semaphore;
    using Ionic.Zip;
    using RestoreStorage.Database;
    using RestoreStorage.Entities;
    using SaciLog;
    using System;
    using System.IO;
    using System.Data;
    using System.Reflection;
    using System.Linq;
    using Newtonsoft.Json.Linq;
    using System.Text.RegularExpressions;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;

    public partial class RestoreSQLStorage
    {
        /// <summary>
        /// Returns false without contacting the server when the .bak is absent. Otherwise it
        /// returns whatever restoreDatabase reports. Replace removes every ".bak" in the name, not
        /// only a trailing one.
        /// </summary>
        private bool restoreDB(string guidDSL, string filename, string pathTmp, string dbName, bool isTmp = false)
        {
            SQLProvider iProvider = SQLProvider.Instance;
            string databaseName = filename.Replace(".bak", "");
            string nameLogicalDB = getDatabaseName(guidDSL, databaseName);
            string pathFile = Path.Combine(pathTmp, filename);

            LoggerMessage<RestoreSQLStorage>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta temporal del respaldo es " + pathFile, this);
            if(!File.Exists(pathFile))
            {
                string mensaje = string.Format("El respaldo de la base de datos {0} no existe en el respaldo que se esta utilizando", databaseName);

                LoggerMessage < RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, mensaje, this);
                return false;
            }

            // The server and logical-name queries and the restore all use the master database's
            // connection string, not the target's.
            string connectionString = SqlConnector.getConnectionString(dbMaster);
            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Recupera los datos extras para restaurar el respaldo", this);
            string serverName = iProvider.getServerName(pathFile, connectionString);
            string logicalNameDB = iProvider.getLogicalNameBackup(pathFile, connectionString);

            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Ejecuta el restore en la base de datos", this);
            return iProvider.restoreDatabase(dbName, pathFile, databaseName, serverName, logicalNameDB, connectionString);
        }
        
        /// <summary>
        /// The target folder is pathADD plus the renamed archive name: "docs_ab12.zip" with guid G
        /// becomes folder "docs_G".
        /// </summary>
        private bool restoreFS(string guidDSL, string filename, string pathTmp, string pathADD, string storageType, string guidInternal)
        {
            string namefolder = filename.Replace(".zip", "");
            string fsName = getFileSystemName(guidDSL, namefolder);
            string pathKofax = Path.Combine(pathADD, fsName);
            string pathFile = Path.Combine(pathTmp, filename);

            LoggerMessage<RestoreSQLStorage>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "Inicia la restauración del file system tipo " + storageType, this);
            string messageSem = "0|0|0|||";
            // The comparison is case-sensitive against the lowercased enum name, so any other
            // value, including "FS", selects the storage process that is not the file-system one.
            ProviderProcess sem = storageType.Equals(StorageType.fs.ToString().ToLower()) ? ProviderProcess.RestoreFS : ProviderProcess.RestoreStorageKofax;

            try
            {
                if (!File.Exists(pathFile))
                {
                    string mesage = string.Format("El archivo zip del file system de {0} no existe en el respaldo", storageType);

                    LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, mesage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidDSL, messageSem, sem, guidInternal);                    
                    return false;
                }

                // The existing folder is removed so that only the backup's files remain
                // afterwards. deleteFolder only logs its failures, so extraction continues even if
                // the delete failed.
                deleteFolder(pathKofax);
                
                using (var zip = new ZipFile(pathFile))
                {
                    // The query is lazy: Count() and the foreach each enumerate it and rerun both
                    // predicates. isInsideFolder drops names that resolve outside the target, such
                    // as "../x".
                    IEnumerable < ZipEntry > zipFiles = zip.Entries.Where(p => isValidFile(p.FileName) && isInsideFolder(pathKofax, p.FileName));

                    // When no entry passes, the folder stays deleted and the method still reports
                    // success.
                    if (zipFiles.Count() > 0)
                    {
                        LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia la extraccion de archivos", this);
                        foreach (ZipEntry zipEntry in zipFiles) { zipEntry.Extract(pathKofax); }
                    }
                }

                ProviderDictionary.setValueDictionaryProcess(guidDSL, messageSem, sem, guidInternal);
                LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina la restauración del file system tipo " + storageType, this);
                return true;
            }
            catch (Exception e)
            {
                LoggerMessage<RestoreSQLStorage>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error al restaurar el File System - " + e.Message, this);
                // The exception text is appended after the same fixed status prefix.
                messageSem += e.Message;
                ProviderDictionary.setValueDictionaryProcess(guidDSL, messageSem, sem, guidInternal);                
                return false;
            }
        }

        /// <summary>
        /// Returns the single letter just before the first separator that follows a letter:
        /// "A/f.xml" gives "A", but "docs/f.xml" gives "s". It returns "" when nothing matches.
        /// </summary>
        private string getFolderName(string filePath)
        {
            Match matchFolderName = Regex.Match(filePath, @"(\\|\/)?([a-zA-Z])(\\|\/)", RegexOptions.IgnoreCase);

            try
            {
                return matchFolderName.Success ? matchFolderName.Groups[2].Value : "";
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error al recuperar el subdirectorio - " + ex.Message, "Trace", 0, 1, TraceEventType.Error, "RestoreSQL"));
                return ""; 
            }
        }

        private bool isInsideFolder(string baseFolder, string entryName)
        {
            try
            {
                // The base is given exactly one trailing separator, so a sibling such as
                // "C:\data2" does not count as inside "C:\data".
                string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string entryPath = Path.GetFullPath(Path.Combine(baseFolder, entryName));
                return entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Names that GetFullPath rejects, for example ones with invalid characters, are
                // treated as outside and skipped.
                return false;
            }
        }

        private bool isValidFile(string pathFile)
        {
            // Matching is case-sensitive. An uppercase one-letter folder must be followed directly
            // by a name made of letters, digits, '-' and '_' and a letters-only extension.
            // "A/doc_1.xml" passes, while "a/doc.xml" and "A/sub/doc.xml" fail.
            Regex regexFile = new Regex(@"(\\|\/)?[A-Z](\\|\/)([0-9a-zA-Z-_]*)\.(xml|[a-zA-Z]+)$");
            Match fileMatch = regexFile.Match(pathFile);
            return fileMatch.Success;
        }

        /// <summary>
        /// Keeps the name when it already holds the lowercased guid. Otherwise it replaces every
        /// GUID-shaped part with guidDSL, or appends "_" plus guidDSL when there is none. Because
        /// the first check is case-sensitive, a name that holds the guid in uppercase is rewritten
        /// with guidDSL as given.
        /// </summary>
        private string getDatabaseName(string guidDSL, string filename)
        {
            string guidDSLLower = guidDSL.ToLower();
            Regex regexSuffix = new Regex(@"(" + guidDSLLower + ")");
            Regex regexPrefix = new Regex(@"([0-9a-zA-Z]{8}-[0-9a-zA-Z]{4}-[0-9a-zA-Z]{4}-[0-9a-zA-Z]{4}-[0-9a-zA-Z]{12})");
            Match matchSuffix = regexSuffix.Match(filename);
            Match matchPrefix = regexPrefix.Match(filename);
            string databaseName = string.Empty;

            LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Genera el nombre de la base de datos", this);
            if (matchSuffix.Success)
            {
                databaseName = filename;
            }
            else
            {
                databaseName = matchPrefix.Success ? regexPrefix.Replace(filename, guidDSL) : string.Format("{0}_{1}", filename, guidDSL);
            }
            LoggerMessage < RestoreSQLStorage >.loggerVerbose(MethodBase.GetCurrentMethod().Name, "El nombre de la base de datos que se genero es " + databaseName, this);

            return databaseName;
        }
        
        private string getFileSystemName(string guidDSL, string filename)
        {
            // Matches the last "_" that is followed only by letters, digits and hyphens up to the
            // end. "my_store_ab12" becomes "my_store_G", while "store" stays unchanged and gets no
            // guid.
            Regex regex = new Regex(@"_([a-zA-Z0-9](-?))+$");
            string guidDSLSuffix = string.Format("_{0}", guidDSL);
            return regex.Replace(filename, guidDSLSuffix);
        }

        public bool isValidExtension(string path, string ext)
        {
            // Dots are stripped, so ".zip" and "zip" act the same. The match is case-sensitive and
            // anchored to the end.
            ext = ext.Replace(".", "");
            string regexPattern = @"\." + ext + "$";

            return Regex.Match(path, regexPattern).Success;
        }

        /// <summary>
        /// Writes one status message, the fixed prefix followed by errorMsg, to the database,
        /// file-system and other storage processes at once.
        /// </summary>
        private void restoreSemaphore(string guidDSL, string guidIntProcess, string errorMsg = "")
        {
            string semMessage = "0|0|0|||" + errorMsg;

            ProviderDictionary.setValueDictionaryProcess(guidDSL, semMessage, ProviderProcess.RestoreDatabase, guidIntProcess);
            ProviderDictionary.setValueDictionaryProcess(guidDSL, semMessage, ProviderProcess.RestoreFS, guidIntProcess);
            ProviderDictionary.setValueDictionaryProcess(guidDSL, semMessage, ProviderProcess.RestoreStorageKofax, guidIntProcess);
        }

        /// <summary>
        /// Deletes recursively. Any failure is logged and swallowed, so callers cannot tell whether
        /// the folder is gone.
        /// </summary>
        private void deleteFolder(string path)
        {
            try
            {                
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch(Exception e)
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error en la eliminación de archivos - " + e.Message, "Trace", 0, 1, TraceEventType.Error, "RestoreSQL"));
            }
        }

        private IEnumerable<dynamic> getBackupInfo(dynamic backupOptions, BackupType backupType)
        {
            // Filters lazily and keeps the elements whose backupType equals the enum name,
            // ignoring case.
            return ((IEnumerable)backupOptions).Cast<dynamic>()
                .Where(p => ((string)p.backupType).ToLower().Equals(backupType.ToString().ToLower()));
        }

        /// <summary>
        /// Content and DocumentMetadata are set only when both versions are non-empty. On a missing
        /// version or an exception it returns the object exactly as constructed.
        /// </summary>
        private VersionSchemaDB getVersionSchemaBackup(IEnumerable<dynamic> listBackup)
        {
            VersionSchemaDB versions = new VersionSchemaDB();
            string errorMsgVersion = @"Error al recuperar las versiones de las bases de datos del Json del respaldo";

            try
            {
                string metadataVersion = getVersionSchemaDB(listBackup, "metadata");
                string contentVersion = getVersionSchemaDB(listBackup, "content");

                if (metadataVersion == null || metadataVersion.Equals("") || contentVersion == null || contentVersion.Equals(""))
                {
                    LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, errorMsgVersion, this);
                    return versions;
                }

                versions.Content = getVersionCulture(contentVersion);
                versions.DocumentMetadata = getVersionCulture(metadataVersion);
            }
            catch (Exception e)
            {
                LoggerMessage<RestoreSQLStorage>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return versions;
        }

        private double getVersionCulture(string version)
        {
            double doubleVersion = 0.0;
            // Commas become periods, so "1,5" and "1.5" both give 1.5 and "1,000" gives 1.0. A
            // failed parse leaves 0.0.
            string versionWithPeriod = version.Replace(',', '.');
            double.TryParse(versionWithPeriod, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVersion);

            return doubleVersion;
        }


        private string getVersionSchemaDB(IEnumerable<dynamic> listBackup, string dbType)
        {
            // Returns the VersionSchema of the first element whose dataType equals dbType exactly,
            // or null when there is none.
            return listBackup.Where(x =>
            {
                return (x.dataType) != null && ((string)x.dataType).Equals(dbType);
            }).Select(h => (string)h.VersionSchema).FirstOrDefault();
        }
    }
}
