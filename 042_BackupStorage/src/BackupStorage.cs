namespace BackupStorage
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Threading.Tasks;
    using DSLCommon.ErrorHandling;
    using TorvoTo.ConfigurationServices;
    using DSLCommon.SQLStorage;
    using DSLCommon.semaphore;
    using Ionic.Zip;
    using Ionic.Zlib;
    using Newtonsoft.Json;
    using System.Text;
    using System;
    using System.Linq;

    /// <summary>
    /// Util class to backup DSL
    /// </summary>
    public class BackupStorage
    {
        /// <summary>
        /// DSL index location path
        /// </summary>
        private static string indexLocationPath;

        /// <summary>
        /// Db directory from configuratoin
        /// </summary>
        private static string dbDirectory;

        /// <summary>
        /// Db master
        /// </summary>
        private static string dbMaster;

        /// <summary>
        /// Constructor
        /// </summary>
        static BackupStorage()
        {
            // Read once per AppDomain. Changes to these configuration values take effect only
            // after the process restarts.
            var configServicesClient = new ConfigurationClient();
            indexLocationPath = (string)configServicesClient.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dbDirectory = (string)configServicesClient.GetValue("Backup", "AppSettings", "dbDirectory");
            dbMaster = (string)configServicesClient.GetValue("Backup", "AppSettings", "dbMaster");
        }

        /// <summary>
        /// Suffix for the per-company working folder built in createDirectoryADD.
        /// </summary>
        private string PREFIX_SQL = "SQL";

        /// <summary>
        /// Stays null when FSD is not started. The wait logic after the file-system sections
        /// branches on which of the two fields are non-null.
        /// </summary>
        private Task backupFSDTask = null;

        private Task backupFSOTask = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public BackupStorage()
        {
            // Empty constructor
        }

        /// <summary>
        /// Backup a company
        /// </summary>
        /// <param name="guidDSL">Guid company</param>
        /// <param name="guidProcess">Guid process</param>
        /// <param name="backupPath">Backup path</param>
        /// <param name="backupFSD">Validate FSD backup</param>
        /// <param name="backupFSO">Validate FSO backup</param>
        /// <returns>True if process is complete</returns>
        public bool backupProcess(string guidDSL, string guidProcess, string backupPath, bool backupFSD, bool backupFSO)
        {
            bool backupFS = false;                                  // Bool indacating that it has File System
            int percentageMax = 80;                                 // Max percentage
            int percentageTotal = 0;                                // Sum of all the percentages
            string sqlVersion = string.Empty;                       // SQl version
            string currentStatus = string.Empty;                    // Current status of the process
            string dbConn = string.Empty;                           // DB connection string

            // SQLProvider.Instance is one shared object whose connString is reassigned before each
            // group of calls. Every call runs against whichever database was assigned last, so
            // this master-then-directory order matters.
            var sqlProvider = SQLProvider.Instance;

            if (guidDSL != null && backupPath != null)
            {
                // Lower-casing first makes the folder names, zip names and provider keys built
                // from guidDSL identical whatever case the caller used.
                guidDSL = guidDSL.ToLower();

                string sourcePath = this.createDirectoryADD(guidDSL);
                string tempPath = Path.Combine(sourcePath, guidDSL);
                string backupCompletePath = backupPath;
                string backupPathFix = Path.Combine(indexLocationPath, "Respaldos");
                string fsdName = "document_" + guidDSL;
                string fsoName = "other_" + guidDSL;
                string releaseSemaphore = string.Empty;
                JsonBackup jBackup = new JsonBackup();
                RowData rowData = new RowData();
                var nonRepeatDB = new List<KeyValuePair<int, string>>();   // Non repeat DB
                var metadataList = new List<string>();                    // List to save all the metadata of the company

                // Db connection string master
                dbConn = SqlConnector.getConnectionString(dbMaster);

                // Initializing the providers
                sqlProvider.connString = dbConn;

                // Getting the version from the MSSQL DB
                sqlVersion = sqlProvider.getProductVersion();

                // Db directory connection string
                dbConn = SqlConnector.getConnectionString(dbDirectory);

                // Initializing the providers
                sqlProvider.connString = dbConn;

                // Deleting the company from Process_Control table
                sqlProvider.deleteProcessControl(guidDSL);

                // Parsing the current guid to a global guid
                Guid guidInternalProcess = Guid.Parse(guidProcess);

                // Informative message
                LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Backup process stared", this);

                // Deleting the current directory
                try
                {
                    // Validate if the directory exist and delete it
                    if (Directory.Exists(tempPath))
                    {
                        Directory.Delete(tempPath, true);
                    }

                    // The temp folder is emptied and recreated so that files left by an earlier
                    // run that stopped part-way are not packed into this backup.
                    Directory.CreateDirectory(tempPath);
                }
                catch (Exception err)
                {
                    // Log the error
                    LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);
                    
                    // Delete the semaphore for risk state
                    this.endBackup(guidDSL, guidInternalProcess, err.Message);

                    return false;
                }

                LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Get row data", this);
                rowData = this.getRowData(guidDSL, guidInternalProcess);

                if (rowData != null)
                {
                    metadataList = this.getMetadataList(rowData);
                    nonRepeatDB = this.getDBList(guidDSL, guidInternalProcess, rowData);

                    if (metadataList != null && nonRepeatDB != null)
                    {
                        // Add the company metadata to the Json file
                        LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Add metadata to Json", this);
                        jBackup = this.getJsonMetadata(metadataList);
                        jBackup.StorageType = "SQL";
                        jBackup.ProductVersion = sqlVersion;
                        jBackup.BackupOptions = new List<JsonBackupOptions>();

                        // Updating the process control as starting making the DB backup
                        LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Start DB backup", this);

                        // Getting owners of DSL
                        jBackup.Owners = sqlProvider.getOwnwerByCompany(guidDSL);
                        // Integer division runs before the result reaches the double, so 80 / 3
                        // databases gives 26, and 80 / 4 gives 20. The rounding on the next line
                        // therefore only ever sees whole numbers. An empty list would throw
                        // DivideByZeroException here.
                        double maxDbPercentage = percentageMax / nonRepeatDB.Count();
                        int percentage = Convert.ToInt32(Math.Round(maxDbPercentage, MidpointRounding.AwayFromZero));
                        sqlProvider.saveProcessProgress(guidDSL, guidProcess, 10, "Respaldando SQL");

                        // Executing DB backup (Documents and Others)
                        foreach (var name in nonRepeatDB)
                        {
                            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Backup DB " + name.Value, this);

                            // Creating the backup of the DB
                            var dbJsonData = this.backupDB(guidDSL, guidInternalProcess, name, tempPath);

                            // Validate DB backup
                            if (dbJsonData == null)
                            {
                                // backupDB has already released the semaphore slots and removed
                                // tempPath before returning null, so nothing is cleaned up here.
                                return false;
                            }

                            jBackup.BackupOptions.Add(dbJsonData);

                            percentageTotal += percentage;
                            currentStatus = "Respaldando SQL";
                            // With percentageMax at 80 the running sum tops out near 80. For
                            // example, one database gives 80, three give 3 × 26 = 78, and four
                            // give 4 × 20 = 80.
                            if (percentageTotal >= 100 || percentageTotal >= 99)
                            {
                                percentageTotal = 100;
                                currentStatus = "Fin respaldo SQL";
                            }

                            sqlProvider.saveProcessProgress(guidDSL, guidProcess, percentageTotal, currentStatus);
                        }
                    }
                    else
                    {
                        // Error message
                        LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Problem getting DB information", this);

                        // Delete the semaphore for risk state
                        this.endBackup(guidDSL, guidInternalProcess, "Error - La empresa no tiene bases de datos asignada");

                        // Update Process Control State = 0 Error 
                        sqlProvider.saveProcessProgress(guidDSL, guidProcess, 0, "Error - La empresa no tiene bases de datos asignada");

                        return false;
                    }
                }
                else
                {
                    // Error message
                    LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Problem getting DB information", this);

                    // Delete the semaphore for risk state
                    this.endBackup(guidDSL, guidInternalProcess, "Error - La empresa no existe en el directorio");

                    // Update Process Control State = 0 Error 
                    sqlProvider.saveProcessProgress(guidDSL, guidProcess, 0, "Error - La empresa no existe en el directorio");

                    return false;
                }

                /* FILE SYSTEM */

                #region Document File System

                // Validate if the Document File System and FSD is selected for the backup
                if (backupFSD)
                {
                    // Validate the content of the path
                    if (this.hasContent(Path.Combine(sourcePath, fsdName)))
                    {
                        // Validate if this process creation was a success
                        backupFS = true;

                        // Updating the process control as starting making the FSD backup
                        LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Start FSD backup", this);
                        // The lambda captures percentageTotal as a variable, not a copy. backupFS
                        // receives whatever value it holds when the task body actually runs, and
                        // the main thread may have changed it by then.
                        this.backupFSDTask = new Task(() =>
                        {
                            var fsdOptions = this.backupFS(guidDSL, guidInternalProcess, sourcePath, tempPath, fsdName, guidProcess, percentageTotal);
                            // Both file-system tasks can add to the same list at the same time,
                            // and List<T> does not synchronise itself. The main thread only reads
                            // BackupOptions again after both tasks have completed.
                            lock (jBackup.BackupOptions)
                            {
                                jBackup.BackupOptions.Add(fsdOptions);
                            }
                        });
                        this.backupFSDTask.Start();
                    }
                    else
                    {
                        // Setting semaphore as end for this process
                        releaseSemaphore = "0|0|0|||";
                        // When FSD is selected but its folder is empty, the slot is released at
                        // once. The +5 is only reported and is not added to percentageTotal.
                        ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_FSD, guidInternalProcess.ToString());

                        // Updating the process control as stoping making the FSD backup
                        LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Stop FSD backup", this);

                        // Update the alert table
                        currentStatus = "Respaldando";
                        sqlProvider.saveProcessProgress(guidDSL, guidProcess, percentageTotal + 5, currentStatus);
                    }
                }
                else
                {
                    // Setting semaphore as end for this process
                    releaseSemaphore = "0|0|0|||";
                    ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_FSD, guidInternalProcess.ToString());

                    // Updating the process control as stoping making the FSD backup
                    LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Stop FSD backup", this);

                    // Update the alert table
                    currentStatus = (backupFSD || backupFSO) ? "Respaldando SQL" : "Fin respaldo SQL";
                    // In this branch backupFSD is false, so the condition reduces to backupFSO.
                    // With neither selected the SQL part is final and progress jumps to 100. With
                    // FSO selected, 78 becomes 83.
                    percentageTotal = (backupFSD || backupFSO) ? percentageTotal + 5 : 100;
                    sqlProvider.saveProcessProgress(guidDSL, guidProcess, percentageTotal, currentStatus);
                }
                #endregion

                #region Other File System
                // Validate if the Other File System and FSO is selected for the backup
                if (backupFSO)
                {
                    // Validate the content of the path
                    if (this.hasContent(Path.Combine(sourcePath, fsoName)))
                    {
                        // Validate if this process creation was a success
                        backupFS = true;

                        // Updating the process control as starting making the FSO backup
                        LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Start FSO backup", this);
                        this.backupFSOTask = new Task(() =>
                        {
                            var fsoOptions = this.backupFS(guidDSL, guidInternalProcess, sourcePath, tempPath, fsoName, guidProcess, percentageTotal);
                            lock (jBackup.BackupOptions)
                            {
                                jBackup.BackupOptions.Add(fsoOptions);
                            }
                        });
                        this.backupFSOTask.Start();
                    }
                    else
                    {
                        // Setting semaphore as end for this process
                        releaseSemaphore = "0|0|0|||";
                        ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_FSO, guidInternalProcess.ToString());

                        // Updating the process control as stoping making the FSO backup
                        LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Stop FSO backup", this);

                        // Update the alert table
                        currentStatus = "Respaldando";
                        sqlProvider.saveProcessProgress(guidDSL, guidProcess, percentageTotal + 5, currentStatus);
                    }
                }
                else
                {
                    // Setting semaphore as end for this process
                    releaseSemaphore = "0|0|0|||";
                    ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_FSO, guidInternalProcess.ToString());

                    // Updating the process control as stoping making the FSO backup
                    LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Stop FSO backup", this);

                    // Update the alert table
                    currentStatus = (backupFSD || backupFSO) ? "Respaldando SQL" : "Fin respaldo SQL";
                    // In this branch backupFSO is false, so the condition reduces to backupFSD.
                    // With neither selected, percentageTotal is already 100, and it is set to 100
                    // again.
                    percentageTotal = (backupFSD || backupFSO) ? percentageTotal + 5 : 100;
                    sqlProvider.saveProcessProgress(guidDSL, guidProcess, percentageTotal, currentStatus);
                }
                #endregion

                // Updating the process control that we are saving the file
                releaseSemaphore = "0|0|0|||";
                // The save-file slot is released before the zip is written, regardless of how the
                // file-system parts turned out.
                ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_saveFile, guidInternalProcess.ToString());

                // Validate if the temp path has content - backup DB
                if (this.hasContent(tempPath))
                {
                    // Validate the existance of any File system backup
                    if (!backupFS)
                    {
                        // Create the json document after all the part of the backup has beem made
                        this.createJson(tempPath, jBackup);
                    }

                    // Validate if non of the File system task are running
                    if (this.backupFSDTask == null && this.backupFSOTask == null)
                    {
                        LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Saving backup file", this);

                        // Saving the file
                        if (!this.saveBackupFile(guidDSL, guidInternalProcess, tempPath, backupPathFix, guidProcess, percentageTotal, backupCompletePath))
                        {
                            LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al guardar el respaldo " + backupCompletePath, this);

                            return false;
                        }
                    }
                    else
                    {
                        if (this.backupFSDTask != null && this.backupFSOTask == null)
                        {
                            // This loop polls IsCompleted without sleeping or blocking, so this
                            // thread stays busy until the task ends.
                            while (true)
                            {
                                if (this.backupFSDTask.IsCompleted)
                                {
                                    if (this.backupFSDTask.IsFaulted)
                                    {
                                        LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al respaldar el File system", this);
                                        this.endBackup(guidDSL, guidInternalProcess, "Error al respaldar el File system");
                                        return false;
                                    }

                                    if (backupFS)
                                    {
                                        this.createJson(tempPath, jBackup);
                                    }

                                    LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Saving backup file", this);

                                    // Saving the file
                                    if (!this.saveBackupFile(guidDSL, guidInternalProcess, tempPath, backupPathFix, guidProcess, percentageTotal, backupCompletePath))
                                    {
                                        LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al guardar el respaldo " + backupCompletePath, this);

                                        return false;
                                    }

                                    break;
                                }
                            }
                        }
                        else if (this.backupFSDTask == null && this.backupFSOTask != null)
                        {
                            while (true)
                            {
                                if (this.backupFSOTask.IsCompleted)
                                {
                                    if (this.backupFSOTask.IsFaulted)
                                    {
                                        LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al respaldar el File system", this);
                                        this.endBackup(guidDSL, guidInternalProcess, "Error al respaldar el File system");
                                        return false;
                                    }

                                    if (backupFS)
                                    {
                                        this.createJson(tempPath, jBackup);
                                    }

                                    LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Saving backup file", this);

                                    // Saving the file
                                    if (!this.saveBackupFile(guidDSL, guidInternalProcess, tempPath, backupPathFix, guidProcess, percentageTotal, backupCompletePath))
                                    {
                                        LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al guardar el respaldo " + backupCompletePath, this);

                                        return false;
                                    }

                                    break;
                                }
                            }
                        }
                        else
                        {
                            while (true)
                            {
                                // Both tasks must have completed before either fault is examined,
                                // so a fault in one still waits for the other.
                                if (this.backupFSDTask.IsCompleted && this.backupFSOTask.IsCompleted)
                                {
                                    if (this.backupFSDTask.IsFaulted || this.backupFSOTask.IsFaulted)
                                    {
                                        LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al respaldar el File system", this);
                                        this.endBackup(guidDSL, guidInternalProcess, "Error al respaldar el File system");
                                        return false;
                                    }

                                    if (backupFS)
                                    {
                                        this.createJson(tempPath, jBackup);
                                    }

                                    LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Saving backup file", this);

                                    // Saving the file
                                    if (!this.saveBackupFile(guidDSL, guidInternalProcess, tempPath, backupPathFix, guidProcess, percentageTotal, backupCompletePath))
                                    {
                                        LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Error al guardar el respaldo " + backupCompletePath, this);

                                        return false;
                                    }

                                    break;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Error in the temp path
                    LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Temp path has no content", this);

                    return false;
                }

                LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Eliminando la carpeta temporal", this);
                // This point is reached only after a successful save. The earlier return paths
                // leave tempPath on disk (backupDB's failure path removes it itself), and the next
                // run clears it at the start.
                Directory.Delete(tempPath, true);

                return true;
            }
            else
            {
                LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Empty parameters", this);
                return false;
            }
        }

        /// <summary>
        /// Delete backup
        /// </summary>
        /// <param name="backupName">Backup name</param>
        /// <returns>Bool if the company has been deleted</returns>
        public bool deleteBackup(string backupName)
        {
            try
            {
                var backupPath = Path.Combine(indexLocationPath, "Respaldos");
                // Contains, not EndsWith: a name with ".zip" anywhere, such as "a.zip.old", is
                // used as it stands, with no extension added.
                var backupFileName = (backupName.Contains(".zip")) ? backupName : backupName + ".zip";
                var backupCompletePath = Path.Combine(backupPath, backupFileName);

                // backupName comes from the caller and may contain ".." or a rooted path.
                // Path.Combine returns the second argument alone when it is rooted, so the
                // containment check has to run on the combined result.
                if (!this.isInsideFolder(backupPath, backupCompletePath))
                {
                    LoggerMessage<BackupStorage>.loggerError(MethodInfo.GetCurrentMethod().Name, "Nombre de respaldo invalido " + backupName, this);
                    return false;
                }

                if (File.Exists(backupCompletePath))
                {
                    File.Delete(backupCompletePath);
                }

                // A missing file still counts as success; only a rejected name or an exception
                // returns false.
                return true;

            }
            catch (Exception err)
            {
                LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);
            }

            return false;
        }

        /// <summary>
        /// Create the json document for the backup process
        /// </summary>
        /// <param name="tempPath">Full path</param>
        /// <param name="jBackup">Json response</param>
        private void createJson(string tempPath, JsonBackup jBackup)
        {
            var jsonName = @"\controlDocument.json";

            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Creando el documento de control", this);

            // The name is concatenated with a backslash rather than Path.Combine, so tempPath must
            // not end in a separator. CreateText overwrites any existing control document.
            using (StreamWriter controlDocument = File.CreateText(tempPath + jsonName))
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(controlDocument, jBackup);
            }
        }

        /// <summary>
        /// Validate if the folder has content of the docuemnt and other
        /// </summary>
        /// <param name="path">Full path of the directory</param>
        /// <returns>Boolean</returns>
        private bool hasContent(string path)
        {
            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Validando el contenido del folder", this);

            // Validate the old document ex. (document)
            if (Directory.Exists(path))
            {
                // One file or subfolder is enough; an existing but empty folder counts as no
                // content.
                return Directory.EnumerateFileSystemEntries(path).Any();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the company metadata from the directory database
        /// </summary>
        /// <param name="guidDSL">Guid company</param>
        /// <param name="guidInternalProcess">Guid internal process</param>
        /// <returns>Object with the company information</returns>
        private RowData getRowData(string guidDSL, Guid guidInternalProcess)
        {
            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Recuperando los datos de la empresa", this);

            // Validate the empty parameters
            if (guidDSL != null)
            {
                var rowData = new RowData();
                SqlDataReader rdr = null;

                try
                {
                    string connectionString = SqlConnector.getConnectionString(dbDirectory);

                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        using (SqlCommand command = new SqlCommand("spGetDD", connection))
                        {
                            command.CommandType = CommandType.StoredProcedure;
                            command.Parameters.AddWithValue("@pGuid", guidDSL);
                            rdr = command.ExecuteReader();
                            // If several rows come back, the last one wins. If none come back, an
                            // empty RowData (not null) is returned, so the caller's null check
                            // only catches a null guidDSL.
                            while (rdr.Read())
                            {
                                rowData.GuidCompany = rdr["GuidCompany"].ToString();
                                rowData.Version = (rdr["Version"] != DBNull.Value) ? rdr["Version"].ToString() : "";
                                rowData.NombreEmpresa = (rdr["NombreEmpresa"] != DBNull.Value) ? rdr["NombreEmpresa"].ToString() : "";
                                // Dates are flattened to "yyyy-MM-dd HH:mm:ss" text, for example
                                // "2020-01-31 13:05:00", before they reach the control document.
                                rowData.Syncronized = (rdr["Syncronized"] != DBNull.Value) ? string.Format("{0:yyyy-MM-dd HH:mm:ss}", rdr["Syncronized"]) : "";
                                rowData.Accesibility = (rdr["Accesibility"] != DBNull.Value) ? rdr["Accesibility"].ToString() : "";
                                rowData.TimeStamp = (rdr["TimeStamp"] != DBNull.Value) ? string.Format("{0:yyyy-MM-dd HH:mm:ss}", rdr["TimeStamp"]) : "";
                                rowData.Alias = (rdr["Alias"] != DBNull.Value) ? rdr["Alias"].ToString() : "";
                                rowData.RFC = (rdr["RFC"] != DBNull.Value) ? rdr["RFC"].ToString() : "";
                                rowData.CompanyPath = (rdr["CompanyPath"] != DBNull.Value) ? rdr["CompanyPath"].ToString() : "";
                                // These four columns are read without a DBNull check, so a NULL
                                // becomes an empty string. It still takes part in the
                                // de-duplication in getDBList.
                                rowData.DB_DocumentsMetadata = rdr["DB_DocumentsMetadata"].ToString();
                                rowData.DB_DocumentsContent = rdr["DB_DocumentsContent"].ToString();
                                rowData.DB_OthersMetadata = rdr["DB_OthersMetadata"].ToString();
                                rowData.DB_OthersContent = rdr["DB_OthersContent"].ToString();
                            }

                            command.Dispose();
                        }

                        connection.Close();
                    }
                }
                catch (Exception err)
                {
                    LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);

                    // Delete the semaphore for risk state
                    this.endBackup(guidDSL, guidInternalProcess, err.Message);
                }

                // After an exception the partly filled rowData is still returned, even though
                // endBackup has already released the semaphore slots.
                return rowData;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Make a list with the DSL metadata
        /// </summary>
        /// <param name="rowData">RowDate of the DSL</param>
        /// <returns>List of the medatada of the DSL</returns>
        private List<string> getMetadataList(RowData rowData)
        {
            // The order here must match the indexes read in getJsonMetadata. Adding or removing an
            // entry also breaks its Count == 9 check.
            var metadataList = new List<string>();
            metadataList.Add(rowData.GuidCompany);
            metadataList.Add(rowData.Version);
            metadataList.Add(rowData.NombreEmpresa);
            metadataList.Add(rowData.Syncronized);
            metadataList.Add(rowData.Accesibility);
            metadataList.Add(rowData.TimeStamp);
            metadataList.Add(rowData.Alias);
            metadataList.Add(rowData.RFC);
            metadataList.Add(rowData.CompanyPath);

            return metadataList;
        }

        /// <summary>
        /// Make a list with the db names without repeatition
        /// </summary>
        /// <param name="guidDSL">Guid DSL</param>
        /// <param name="guidInternalProcess">Guid process</param>
        /// <param name="rowData">Row data object</param>
        /// <returns>List of db name</returns>
        private List<KeyValuePair<int, string>> getDBList(string guidDSL, Guid guidInternalProcess, RowData rowData)
        {
            var nonRepeatDB = new List<KeyValuePair<int, string>>();   // Non repeat DB
            var allDB = new List<string>();                            // All the db
            var allDBName = new string[4];                             // All db names

            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Recuperando los datos de las base de datos", this);

            try
            {
                // Keys 0 to 3 are positional. backupDB uses them to pick storageType/dataType, and
                // getDBTotalReg uses them to pick the table, so this order must not change.
                allDBName[0] = rowData.DB_DocumentsMetadata;     // db - documents metadata
                allDBName[1] = rowData.DB_DocumentsContent;      // db - documents content
                allDBName[2] = rowData.DB_OthersMetadata;        // db - others metadata
                allDBName[3] = rowData.DB_OthersContent;         // db - others content

                // Removing the repeated db
                for (int i = 0; i < allDBName.Length; i++)
                {
                    // Only the first index of a repeated name is kept. If documents metadata and
                    // content share one database, only key 0 survives, so backupDB labels it
                    // "document"/"metadata" and getDBTotalReg counts dbo.Documento.
                    if (!allDB.Contains(allDBName[i]))
                    {
                        nonRepeatDB.Add(new KeyValuePair<int, string>(i, allDBName[i]));
                        allDB.Add(allDBName[i]);
                    }
                }
            }
            catch (Exception err)
            {
                LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);

                // Delete the semaphore for risk state
                this.endBackup(guidDSL, guidInternalProcess, err.Message);
            }

            return nonRepeatDB;
        }

        /// <summary>
        /// Backup DB
        /// </summary>
        /// <param name="guidDSL">Id company</param>
        /// <param name="guidInternalProcess">Guid internal process</param>
        /// <param name="name">DB name</param>
        /// <param name="tempPath">Full path to generate the backup</param>
        /// <returns>Object JsonBackupOptions</returns>
        private JsonBackupOptions backupDB(string guidDSL, Guid guidInternalProcess, KeyValuePair<int, string> name, string tempPath)

        {
            var aux = new JsonBackupOptions();
            var sqlProvider = SQLProvider.Instance;

            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Generando el respaldo de la base de datos " + name.Value, this);

            // With a null guidDSL or tempPath, an empty JsonBackupOptions is returned rather than
            // null, so the caller treats it as success.
            if (guidDSL != null && tempPath != null)
            {
                double bytes = 0;
                string gigas = "";
                int totalReg = 0;
                string storageType = "";
                string dataType = "";

                try
                {
                    // Db connection string master
                    string dbConnMaster = SqlConnector.getConnectionString(dbMaster);

                    // Path of the backup
                    string backupPath = Path.Combine(tempPath, name.Value + ".bak");

                    // Init db provicider master
                    sqlProvider.connString = dbConnMaster;

                    // Creating the backup for DB
                    sqlProvider.createBackup(backupPath, name.Value);

                    // Init db provider directory
                    sqlProvider.connString = SqlConnector.getConnectionString("DB_Directory");

                    // Getting the db version of the tables
                    string dbVersion = sqlProvider.getBackupVersion(guidDSL, name.Value);

                    // Extracting the size from the backup
                    FileInfo fileInfo = new FileInfo(Path.Combine(tempPath, name.Value + ".bak"));
                    // new FileInfo never returns null, and Length throws FileNotFoundException if
                    // the .bak file was not produced. That exception falls into the catch below.
                    if (fileInfo != null)
                    {
                        // Size in bytes of the file
                        bytes = fileInfo.Length;

                        // Get the total documents in the db
                        totalReg = this.getDBTotalReg(guidDSL, guidInternalProcess, name);

                        // A zero-length file leaves TotalDisk as an empty string rather than
                        // "0.000gb".
                        if (bytes > 0)
                        {
                            gigas = this.bytesToGigas(bytes);
                        }

                        // Defines if the DB is a metadata or a chunk
                        if (name.Key == 0)
                        {
                            storageType = Types.document.ToString().ToLower();
                            dataType = Types.metadata.ToString().ToLower();
                        }
                        else if (name.Key == 1)
                        {
                            storageType = Types.document.ToString().ToLower();
                            dataType = Types.content.ToString().ToLower();
                        }
                        else if (name.Key == 2)
                        {
                            storageType = Types.other.ToString().ToLower();
                            dataType = Types.metadata.ToString().ToLower();
                        }
                        else if (name.Key == 3)
                        {
                            storageType = Types.other.ToString().ToLower();
                            dataType = Types.content.ToString().ToLower();
                        }

                        // Populating the json data
                        aux.backup = name.Value + ".bak";
                        aux.storageType = storageType;
                        aux.dataType = dataType;
                        aux.backupType = "database";
                        aux.TotalReg = totalReg;
                        aux.TotalDisk = gigas;
                        aux.VersionSchema = (!string.IsNullOrEmpty(dbVersion)) ? dbVersion : "";
                    }
                }
                catch (Exception err)
                {
                    LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);

                    // Delete the semaphore for risk state
                    this.endBackup(guidDSL, guidInternalProcess, err.Message);

                    // Delete temporal dir
                    Directory.Delete(tempPath, true);

                    return null;
                }
            }

            return aux;
        }

        /// <summary>
        /// Backup FS
        /// </summary>
        /// <param name="guidDSL">DSL</param>
        /// <param name="guidInternalProcess">Guid process</param>
        /// <param name="sourcePath">Full source path</param>
        /// <param name="tempPath">Full temp path</param>
        /// <param name="fileName">File name</param>
        /// <param name="guidProcess">Guid process</param>
        /// <param name="percentageTotal">Percentage total</param>
        /// <returns>Object JsonBackupOptions</returns>
        private JsonBackupOptions backupFS(string guidDSL, Guid guidInternalProcess, string sourcePath, string tempPath, string fileName, string guidProcess, int percentageTotal)
        {
            var sqlProvider = SQLProvider.Instance;
            var di = new DirectoryInfo(Path.Combine(sourcePath, fileName));
            JsonBackupOptions aux = new JsonBackupOptions();
            // Files are counted before the null checks below, so a null sourcePath or fileName
            // throws here rather than returning an empty result.
            int totalFiles = di.GetFiles("*.*", SearchOption.AllDirectories).Length;
            double bytes = 0;
            string gigas = "";
            string storageType = "";
            string semaphore = "";

            // DB connection string directory
            string dbConnDir = SqlConnector.getConnectionString(dbDirectory);

            // Initializing the providers
            sqlProvider.connString = dbConnDir;

            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Generando el respaldo del File System " + fileName, this);

            if (guidDSL != null && sourcePath != null && tempPath != null && fileName != null)
            {
                try
                {
                    using (var zip = new ZipFile())
                    {
                        zip.CompressionLevel = CompressionLevel.BestSpeed;
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.AlternateEncoding = Encoding.GetEncoding("utf-8");
                        zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                        zip.AddDirectory(di.ToString());
                        // The archive is named after the source folder, for example
                        // "document_<guid>.zip", and lands inside tempPath so the final zip
                        // includes it.
                        zip.Save(Path.Combine(Path.Combine(tempPath, fileName + ".zip")));
                    }

                    // Extracting the size from the backup
                    FileInfo fileInfo = new FileInfo(Path.Combine(tempPath, fileName + ".zip"));

                    // Getting the bytes
                    bytes = fileInfo.Length;

                    if (bytes > 0)
                    {
                        gigas = this.bytesToGigas(bytes);
                    }

                    // Defines if the DB is a metadata or a chunk
                    if (fileName.Contains("document"))
                    {
                        storageType = "document";
                        semaphore = "0|0|0|||";
                        // A successful file-system backup releases its own slot here; on failure
                        // endBackup releases all three.
                        ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), semaphore, ProviderProcess.SM_FSD, guidInternalProcess.ToString());
                    }
                    else
                    {
                        storageType = "other";
                        semaphore = "0|0|0|||";
                        ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), semaphore, ProviderProcess.SM_FSO, guidInternalProcess.ToString());
                    }

                    // Populating the json data
                    aux.backup = fileName + ".zip";
                    aux.storageType = storageType;
                    aux.dataType = "content";
                    aux.backupType = "filesystem";
                    aux.TotalReg = totalFiles;
                    aux.TotalDisk = gigas;
                    aux.VersionSchema = "0";

                    // Progress is reported from whichever task finishes, using the captured
                    // percentageTotal plus 5. Two tasks can both write the same value.
                    sqlProvider.saveProcessProgress(guidDSL, guidProcess, percentageTotal + 5, "Respaldando File system");
                }
                catch (Exception err)
                {
                    LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);

                    // Delete the semaphore for risk state
                    this.endBackup(guidDSL, guidInternalProcess, err.Message);

                    // Rethrowing makes the wrapping Task end as Faulted. That is what the
                    // IsFaulted checks in backupProcess rely on to abort the backup.
                    throw;
                }
            }

            return aux;
        }

        /// <summary>
        /// Processing the metadata to backup in a Json file
        /// </summary>
        /// <param name="metadataList">List of metadata</param>
        /// <returns>Object JsonBackup</returns>
        private JsonBackup getJsonMetadata(List<string> metadataList)
        {
            JsonBackup backupResponse = new JsonBackup();

            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Obteniendo los datos de la empresa", this);

            // Any list other than exactly 9 entries returns a JsonBackup with only default values,
            // including no DateBackUp.
            if (metadataList != null && metadataList.Count == 9)
            {
                // Local server time, not UTC.
                backupResponse.DateBackUp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                backupResponse.GuidCompany = metadataList[0];
                backupResponse.Version = metadataList[1];
                backupResponse.NombreEmpresa = metadataList[2];
                backupResponse.Syncronized = metadataList[3];
                backupResponse.Accesibility = metadataList[4];
                backupResponse.TimeStamp = metadataList[5];
                backupResponse.Alias = metadataList[6];
                backupResponse.RFC = metadataList[7];
                backupResponse.CompanyPath = metadataList[8];
            }

            return backupResponse;
        }

        /// <summary>
        /// Save backup file
        /// </summary>
        /// <param name="guidDSL">Guid DSL</param>
        /// <param name="guidInternalProcess">Guid process</param>
        /// <param name="tempPath">Temporal path</param>
        /// <param name="backupPath">Path to save the backup</param>
        /// <param name="guidProcess">Guid process</param>
        /// <param name="percentageTotal">A percentage to update the alert about process</param>
        /// <param name="backupName">Backup name</param>
        /// <returns>Boollean</returns>
        public bool saveBackupFile(string guidDSL, Guid guidInternalProcess, string tempPath, string backupPath, string guidProcess, int percentageTotal, string backupName)
        {
            var sqlProvider = SQLProvider.Instance;
            var di = new DirectoryInfo(tempPath);

            // DB connection string directory
            string dbConnDir = SqlConnector.getConnectionString(dbDirectory);

            // Initializing the providers
            sqlProvider.connString = dbConnDir;

            // Informative message
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Guardando el zip de respaldo", this);

            if (guidDSL != null && tempPath != null && backupPath != null)
            {
                try
                {
                    // The check uses the same string concatenation as the Save call below, so the
                    // path checked is exactly the path written. backupName must not include
                    // ".zip", because the extension is appended here.
                    if (!this.isInsideFolder(backupPath, backupPath + "\\" + backupName + ".zip"))
                    {
                        throw new ArgumentException("Nombre de respaldo invalido " + backupName);
                    }

                    // Creating the folders for the .zip
                    if (!Directory.Exists(backupPath))
                    {
                        Directory.CreateDirectory(backupPath);
                    }

                    // Zipping all the files in the temporal directory
                    LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Inicia la creacion del zip " + backupName + ".zip", this);
                    using (var zip = new ZipFile())
                    {
                        zip.CompressionLevel = CompressionLevel.BestSpeed;
                        // AsNecessary switches to Zip64 only when sizes or entry counts exceed the
                        // classic zip limits, for example archives over 4 GB.
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.AlternateEncoding = Encoding.GetEncoding("utf-8");
                        // With AsNecessary, UTF-8 is used only for entry names the default code
                        // page cannot represent; other names keep the default encoding.
                        zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                        zip.AddDirectory(di.ToString());
                        // In DotNetZip, -1 turns off parallel deflate, so compression runs on a
                        // single thread.
                        zip.ParallelDeflateThreshold = -1;
                        zip.Save(backupPath + "\\" + backupName + ".zip");
                    }
                    LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Termina la creacion del zip " + backupName + ".zip", this);

                    sqlProvider.saveProcessProgress(guidDSL, guidProcess, 100, "Respaldo completado");

                    return true;
                }
                catch (Exception err)
                {
                    LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);

                    // Delete the semaphore for risk state
                    this.endBackup(guidDSL, guidInternalProcess, err.Message);

                    // Update the process limit in the alert table
                    sqlProvider.saveProcessProgress(guidDSL, guidProcess, 95, "Error al generar el respaldo - " + err.Message);
                }
            }

            return false;
        }


        /// <summary>
        /// Gets the total of documents for every db
        /// </summary>
        /// <param name="guidDSL">Guid company</param>
        /// <param name="guidInternalProcess">Guid process</param>
        /// <param name="name">Db name information</param>
        /// <returns>Int of the total reg</returns>
        public int getDBTotalReg(string guidDSL, Guid guidInternalProcess, KeyValuePair<int, string> name)
        {
            int totalReg = 0;
            string table = "";

            // Getting total of registers
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Recuperando el total de registros", this);

            try
            {
                // Keys 1 and 3 are the content databases (see getDBList), so they count chunks.
                // Keys 0 and 2 count document rows.
                if (name.Key == 1 || name.Key == 3)
                {
                    table = "dbo.DocumentContent";
                }
                else
                {
                    table = "dbo.Documento";
                }

                if (name.Value != null)
                {
                    // The database name doubles as the connection string key, so every database
                    // being backed up needs its own entry.
                    var connectionString = SqlConnector.getConnectionString(name.Value);

                    var queryString = string.Format("SELECT COUNT(*) FROM {0}", table);

                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        using (SqlCommand command = new SqlCommand(queryString, connection))
                        {
                            // COUNT(*) returns a SQL int, which arrives as Int32, so the cast
                            // matches.
                            totalReg = (int)command.ExecuteScalar();
                            command.Dispose();
                        }

                        connection.Close();
                    }
                }
            }
            catch (Exception err)
            {
                LoggerMessage<BackupStorage>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);

                // Delete the semaphore for risk state
                this.endBackup(guidDSL, guidInternalProcess, err.Message);
            }

            // After a failure the count is 0 and the backup carries on, with the semaphore slots
            // already released by endBackup.
            return totalReg;
        }

        /// <summary>
        /// End the backup process with an error
        /// </summary>
        /// <param name="guidDSL">Guid DSL</param>
        /// <param name="guidInternalProcess">Guid process</param>
        /// <param name="errorMsg">Error message</param>
        private void endBackup(string guidDSL, Guid guidInternalProcess, string errorMsg = null)
        {
            string releaseSemaphore = "";

            // Setting semaphore as end for this process
            releaseSemaphore = "0|0|0|||";
            if (errorMsg != null)
            {
                // The message is appended after the release value, so the same text is written to
                // all three slots below.
                releaseSemaphore += errorMsg;
            }

            // Clear the semaphore for restore and destroy process
            LoggerMessage<BackupStorage>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Estableciendo valores en el semaforo", this);
            // All three slots are released together, whatever part failed.
            ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_FSD, guidInternalProcess.ToString());
            ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_FSO, guidInternalProcess.ToString());
            ProviderDictionary.setValueDictionaryProcess(guidDSL.ToString(), releaseSemaphore, ProviderProcess.SM_saveFile, guidInternalProcess.ToString());
        }

        /// <summary>
        /// Validates that a path resolves inside the given folder
        /// </summary>
        /// <param name="basePath">Base folder</param>
        /// <param name="path">Path to validate</param>
        /// <returns>True if the path is inside the folder</returns>
        private bool isInsideFolder(string basePath, string path)
        {
            // The trailing separator keeps a sibling folder from matching. With base
            // "C:\x\Respaldos", the path "C:\x\Respaldos2\a.zip" is rejected. GetFullPath resolves
            // ".." first, so "..\a" cannot climb out. The comparison ignores case.
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts bytes size to gigas
        /// </summary>
        /// <param name="size">Size in bytes</param>
        /// <returns>Converted size in Gigas</returns>
        private string bytesToGigas(double size)
        {
            double bytes = 0;

            long KILOBYTE = 1024;
            long MEGABYTE = KILOBYTE * KILOBYTE;
            long GIGABYTE = MEGABYTE * KILOBYTE;

            // Converting into GiGas
            bytes = size / GIGABYTE;

            // 1024³ bytes per unit: 1,610,612,736 bytes gives "1.500gb". The letters "gb" are
            // copied literally by the custom format.
            return bytes.ToString("0.000gb");
        }

        /// <summary>
        /// Creates the directory for SQL documents
        /// </summary>
        /// <param name="guidCompany">Guid title</param>
        /// <returns>Full path of the directory</returns>
        private string createDirectoryADD(string guidCompany)
        {
            // Gives "<guid>_SQL" under indexLocationPath. tempPath and the document_/other_ source
            // folders all sit inside it.
            string folderName = string.Format("{0}_{1}", guidCompany, PREFIX_SQL);

            // Express the whole path document
            string indexPath = Path.Combine(indexLocationPath, folderName);

            // Validar if the directory already exists
            if (!Directory.Exists(indexPath))
            {
                Directory.CreateDirectory(indexPath);
            }

            // Adding full access to the root path
            DSLCommon.Util.SetFullAccessPermissionsForEveryone(indexPath);

            return indexPath;
        }
    }
}
