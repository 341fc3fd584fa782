/*
 * Creates, upgrades and validates a set of SQL Server databases by running script files through
 * SQLProvider. The public entry points choose a target by name and run the script lists from
 * DictionaryMapScripts or DictionaryMapFixScripts. They then ask the provider to compare the
 * instance with a template, which returns a step code: 1 means it matches, 2 means apply the fix
 * scripts, 3 means rerun the full scripts. dbProvider is one connection whose current database
 * changes through changeDB, so each helper selects the database it needs first. Failures are
 * logged and stored in mError. launchException throws, and the public methods catch that and
 * return false.
 */
using ScriptApplier.Common;
using ScriptApplier.Database;
using ScriptApplier.MapConfig;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ScriptApplier
{
    public class ScriptApplier
    {
        /// <summary>
        /// Shared connection. The helpers change its current database, so the order of calls
        /// decides which database a statement runs against.
        /// </summary>
        private SQLProvider dbProvider;
        /// <summary>
        /// Text of the most recent error, overwritten by each failure and read through
        /// ErrorDescripcion. Nothing clears it on success, so an older message can remain after a
        /// later call succeeds.
        /// </summary>
        private string mError;
        /// <summary>
        /// Expected schema version, read from configuration. applyDBDirectory compares it with the
        /// version stored in DB_Directory to decide whether to upgrade.
        /// </summary>
        private string _saciVersion = string.Empty;

        /// <summary>
        /// Constructor
        /// Crear un instancia conexion DB usando la libreria de SQLClient
        /// param:String Server 
        /// param:String User
        /// param:String Password
        /// param:String DataBase
        /// </summary>
        public ScriptApplier(string server, string user, string password, string dataBase, string exeConfigPath = "")
        {
            // The script inventory load on the next line sits outside the try, so a broken
            // embedded CSV makes the constructor throw. Configuration errors below are only
            // logged.
            dbProvider = new SQLProvider(server, user, password, dataBase);
            DictionaryMapScripts.Instance.configDictionary();//Instancia para Scripts
            try
            {
                if (exeConfigPath== "")
                {
                    _saciVersion = ConfigurationManager.AppSettings["SaciSchemaVersion"];
                }
                else
                {
                    // With a path, the setting comes from that executable's configuration file. If
                    // the key is missing, Settings returns null, the Value access throws, and the
                    // catch below logs it.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(exeConfigPath);
                    _saciVersion= config.AppSettings.Settings["SaciSchemaVersion"].Value;                 
                }

                // An empty value is only logged. The object is still created, and later version
                // comparisons use the empty string.
                if (_saciVersion == "")
                {
                    mError = "Ocurrió un error al recuperar la version de esquemas de Saci - El valor está vacío";
                    ScriptApplierLog<ScriptApplier>.loggerCritital(MethodBase.GetCurrentMethod().Name, mError, this);
                }
            }
            catch (Exception ex)
            {
                mError = "Ocurrió un error al recuperar la version de saci schema - " + ex.Message;
                ScriptApplierLog<ScriptApplier>.loggerCritital(MethodBase.GetCurrentMethod().Name, mError, this);
            }

        }


        /// <summary>
        /// Retorna la descripcion del error
        /// </summary>
        public string ErrorDescripcion
        {
            get { return mError; }
        }

        /// <summary>
        /// true or false si fue correcta la aplicacion de script
        /// param DirectoryScriptSource: ruta del direcotorio donde se alojar los scripts
        /// param instance: indica que script aplicar 
        /// </summary>
        public bool ApplySqlScript(string DirectoryScriptSource, string instance = "")
        {
            try
            {
                ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia la ejecucion de los scripts", this);                
                bool applyScriptInitInstall = false;
                // Any name other than the five cases falls through and returns false without
                // setting mError.
                switch (DirectoryScriptSource)
                {
                    case "ADDCatalogos":
                        applyScriptInitInstall = applyADDCatalogos();
                        break;
                    case "DBDirectory":
                        applyScriptInitInstall = applyDBDirectory();
                        break;
                    case "Master":
                        applyScriptInitInstall = applyMaster();
                        break;
                    case "Content":
                        applyScriptInitInstall = applyScripts(DirectoryScriptSource, instance);
                        // The result becomes true whenever the Content validation returns 1,
                        // whatever applyScripts returned. Otherwise it keeps the result of the
                        // script run. The DocumentMetadata case works the same way.
                        if (schemaValidateDB("Content", instance) == 1)
                        {
                            applyScriptInitInstall = true;
                        }
                        break;
                    case "DocumentMetadata":
                        applyScriptInitInstall = applyScripts(DirectoryScriptSource, instance);
                        if (schemaValidateDB("DocumentMetadata", instance) == 1)
                        {
                            applyScriptInitInstall = true;
                        }
                        break;
                }
                return applyScriptInitInstall;
            }
            catch (Exception ex)
            {
                // Exceptions from launchException end up here, so mError becomes this prefix
                // followed by that message. For Master that gives "... - Error al crear la
                // instancia Master".
                mError = "Ocurrió un error en el proceso de aplicación de los scripts - " + ex.Message;
                ScriptApplierLog<ScriptApplier>.loggerCritital(MethodBase.GetCurrentMethod().Name, mError, this);
                return false;
            }

        }

        /// <summary>
        /// Handles the three base databases in a fixed order and stops at the first false.
        /// DBDirectory goes first because schemaValidateDB always connects to DB_Directory, and the
        /// later validations need it.
        /// </summary>
        public bool initInstallDB()
        {
            try
            {
                ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia la ejecucion de los scripts", this);

                if (!applyDBDirectory())
                {
                    mError = "Error al crear y ejecutar los script en DB_Directory";
                    ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                    return false;
                }
                
                if (!applyMaster())
                {
                    mError = "Error al crear y ejecutar los script en Master";
                    ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                    return false;
                }
                if (!applyADDCatalogos())
                {
                    mError = "Error al crear y ejecutar los script en ADD Catalogos";
                    ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                mError = "Ocurrió un error en el proceso de aplicación de los scripts - " + ex.Message;
                ScriptApplierLog<ScriptApplier>.loggerCritital(MethodBase.GetCurrentMethod().Name, mError, this);
                return false;
            }
        }

        /// <summary>
        /// true or false si fue correcta la aplicacion de script
        /// param DirectoryScriptSource: ruta del direcotorio donde se alojar los scripts
        /// param ApplySpecific: Parametro para decidir como se aplican los scripts: [0] de acuerdo a la dependencia o [otro valor] todos los scripts del directorio
        /// </summary>
        public bool ApplySqlScript(string DirectoryScriptSource, int ApplySpecific = 1)
        {
            // The folder must exist even when ApplySpecific is 0, although AplicaScript then runs
            // fixed folder names and ignores this path.
            try
            {
                //Validar si el directorio existe
                if (!Directory.Exists(DirectoryScriptSource))
                {
                    mError = "El directorio de los scripts no existe";
                    ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                    return false;
                }

                if (!AplicaScript(DirectoryScriptSource, ApplySpecific))
                {
                    mError = "Ocurrio un error al aplicar el Script";
                    ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                mError = "Ocurrió un error en el proceso de aplicación de los scripts - " + ex.Message;
                ScriptApplierLog<ScriptApplier>.loggerCritital(MethodBase.GetCurrentMethod().Name, mError, this);
                return false;
            }

        }

        /// <summary>
        /// Returns the code from execFixScriptDB: 0 when a fix script fails, otherwise the
        /// validation code of the instance compared with the template named by folder.
        /// </summary>
        public int ApplyFixForCompany(string folder, string instance)
        {
            return execFixScriptDB(folder, instance);
        }

        /// True or False si fue correcta la validacion del esquema
        /// param dbname: indica que base de datos se ejecutara el script
        public bool BDValidationsLog(string dbname)
        {
            try
            {
                ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia la ejecucion de los scripts", this);
                // These names are validated against a template with the same name. The comparer
                // ignores case, so "master" matches Master.
                List<string> ListValidRelease = new List<string> { "DB_Directory", "DBDirectory", "ADD_Catalogos", "ADDCatalogos", "Master", "ADDCatalogos" };//Aqui se agregan las bases ue se usan en todos los release
                bool resultValidate = true;

                if (ListValidRelease.Contains(dbname, StringComparer.OrdinalIgnoreCase)) //validar si la base de datos debe estar siempre como un punto de referencia
                {
                    if (schemaValidateDB(dbname, dbname) != 1)
                    {
                        ValidationDBLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al validar el esquema de " + dbname, this);
                        resultValidate = false;
                    }
                }
                else
                {
                    // Other databases are recognised by their suffix, ignoring case.
                    // MyCompanyMetadata is checked against the DocumentMetadata template and
                    // MyCompanyContent against Content. Any other name skips validation and stays
                    // true.
                    if (dbname.EndsWith("metadata", StringComparison.OrdinalIgnoreCase)) //validar si la base de datos termina con metadata
                    {
                        if (schemaValidateDB("DocumentMetadata", dbname) != 1)
                        {
                            ValidationDBLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al validar el esquema de DocumentMetadata de " + dbname, this);
                            resultValidate = false;
                        }
                    }
                    else if (dbname.EndsWith("content", StringComparison.OrdinalIgnoreCase))  //validar si la base de datos termina con content
                    {
                        if (schemaValidateDB("Content", dbname) != 1)
                        {
                            ValidationDBLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al validar el esquema de Content de " + dbname, this);
                            resultValidate = false;
                        }
                    }
                }

                if (resultValidate)
                {
                    ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No hubo errores en la validación de los esquemas de " + dbname, this);
                }

                // These reads run whatever the validation result was. An exception from any of
                // them makes the method return false, even if validation passed.
                string sqlVersion = dbProvider.getSQLVersion();
                string schemaVerison = dbProvider.getSchemaVersion();
                string bdVersions = dbProvider.getAllDBVersions();
                string propertiesDb = dbProvider.getDBProperties(dbname);

                ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Version de SQL: " + sqlVersion, this);
                ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Version de Schema: " + schemaVerison, this);
                ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Version de Saci: " + _saciVersion, this);
                ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Version de bases de datos:\n\n" + bdVersions, this);
                ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Propiedades:\n\n" + propertiesDb, this);

                ValidationDBLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Finaliza la ejecucion de los scripts\n", this);
                return resultValidate;
            }
            catch (Exception ex)
            {
                mError = "Ocurrió un error en el proceso de aplicación de los scripts - " + ex.Message;
                ScriptApplierLog<ScriptApplier>.loggerCritital(MethodBase.GetCurrentMethod().Name, mError, this);
                return false;
            }
        }

        private bool AplicaScript(string DirectoryScriptSource, int ApplySpecific)
        {
            // execID is never changed, so every error from this method reads "ERROR 0: <message>".
            string execID = "0";
            string instances = "";

            try
            {
                if (ApplySpecific == 0) //Aplica los scripts de forma extendida segun el orden en DictionaryMap
                {
                    // Mode 0 runs fixed folders. When DB_Directory already exists, the DBDirectory
                    // folder is skipped, leaving ADDCatalogos and then Master.
                    instances = dbProvider.existsDB("DB_Directory") ? "ADDCatalogos,Master" : "ADDCatalogos,DBDirectory,Master";
                    string[] folders = instances.Split(new char[] { ',' });
                    foreach (string folder in folders)
                    {
                        dbProvider.execMultipleSqlFile(folder);
                    }
                }
                else //Aplica todos los scripts de un folder en especifico
                {
                    // Any other ApplySpecific value runs the scripts found in the given directory
                    // on disk.
                    dbProvider.execMultipleSqlFileSystem(DirectoryScriptSource);
                }
                return true;
            }
            catch (Exception ex)
            {
                mError = "ERROR " + execID + ": <" + ex.Message + ">";
                ScriptApplierLog<ScriptApplier>.loggerCritital(MethodBase.GetCurrentMethod().Name, mError, this);
                return false;
            }
        }

        /// <summary>
        /// Creates DB_Directory when it is absent. Otherwise it upgrades the database when the
        /// stored schema version differs from _saciVersion, taking a backup first. A validation
        /// code other than 1 then goes to applyOptionStep. If that fails, the backup is restored
        /// and an exception is thrown.
        /// </summary>
        private bool applyDBDirectory()
        {
            // folderName is the script folder and inventory key, while dbDirectory is the SQL
            // database name; the two differ only by the underscore.
            string folderName = "DBDirectory";
            string dbDirectory = "DB_Directory";
            int resultDBValidate = 0;
            if (!dbProvider.existsDB(dbDirectory))
            {
                // createDababase returns false without throwing, so a failed creation reaches the
                // caller as a plain false with mError set.
                if (!createDababase(folderName))
                {
                    return false;
                }
                // A new database gets the SchemasDB scripts, then the DBDirectory scripts, and
                // then the validation code from that run.
                resultDBValidate = applySchemaAndScript(folderName, dbDirectory);
            }
            else
            {
                dbProvider.changeDB(dbDirectory);
                string schemaVersion = dbProvider.getSchemaVersion();
                // The comparison is exact and case-sensitive. Any difference, such as 2.1 against
                // 2.1.0, triggers the backup and the schema scripts.
                if (! schemaVersion.Equals(_saciVersion))
                {
                    if (!backupDB(folderName, dbDirectory))
                    {
                        mError = $"Error al respaldar la instancia {dbDirectory}";
                        ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                        return false;
                    }
                    // A failure here restores the backup that was just taken and returns false.
                    if (!applySchemas())
                    {
                        restoreDB(folderName, dbDirectory);
                        return false;
                    }
                }                
                resultDBValidate = schemaValidateDB(dbDirectory, dbDirectory);
            }
            // applyOptionStep runs only when the code is not 1. The restore looks for the .bak
            // file from getTempPathBackup and returns false when that file does not exist, but
            // launchException throws in either case.
            if (resultDBValidate != 1 && !applyOptionStep(resultDBValidate, folderName, dbDirectory))
            {
                restoreDB(folderName, dbDirectory);
                launchException(dbDirectory);
            }

            return true;
        }
        /// <summary>
        /// Same create-or-validate flow for ADD_Catalogos, with no backup or restore. Passing false
        /// makes applyOptionStep use the plain script runners instead of the SchemasDB ones.
        /// </summary>
        private bool applyADDCatalogos()
        {
            string folderName = "ADDCatalogos";
            string dbADDCatalogos = "ADD_Catalogos";
            int resultDBValidate = 0;
            if (!dbProvider.existsDB(dbADDCatalogos))
            {
                if (!createDababase(folderName))
                {
                    return false;
                }
                // execScriptDB validates against a template with the same name as the instance,
                // here ADD_Catalogos.
                resultDBValidate = execScriptDB(folderName, dbADDCatalogos);
            }
            else
            {
                resultDBValidate = schemaValidateDB(dbADDCatalogos, dbADDCatalogos);
            }
            if (resultDBValidate != 1 && !applyOptionStep(resultDBValidate, folderName, dbADDCatalogos, false))
            {
                launchException(dbADDCatalogos);
            }
            return true;
        }
        /// <summary>
        /// Master is never created here. It is only validated and, for codes 2 or 3, patched with
        /// the scripts from the Master folder.
        /// </summary>
        private bool applyMaster()
        {
            string folderName = "Master";
            string dbMaster = "Master";
            int resultDBValidate = 0;
            resultDBValidate = schemaValidateDB(dbMaster, dbMaster);
            if (resultDBValidate != 1 && !applyOptionStep(resultDBValidate, folderName, dbMaster, false))
            {
                launchException(dbMaster);
            }
            return true;
        }

        /// <summary>
        /// Turns a validation code into an action: 1 means already valid, 2 runs the fix inventory,
        /// and 3 reruns the full scripts. 0 and any other value give false. When isDBDirectory is
        /// true, the SchemasDB scripts are applied to DB_Directory first. Example: step 2 with
        /// ADDCatalogos, ADD_Catalogos and false runs execFixScriptDB, and succeeds only if the new
        /// validation returns 1.
        /// </summary>
        private bool applyOptionStep(int step, string folder, string instance, bool isDBDirectory = true)
        {
            bool result = false;
            switch (step)
            {
                case 1:
                    result = true;
                    break;
                case 2:
                    result = isDBDirectory ? applyFixSchemaAndScript(folder, instance) == 1 : execFixScriptDB(folder, instance) == 1;
                    break;
                case 3:
                    result = isDBDirectory ? applySchemaAndScript(folder, instance) == 1 : execScriptDB(folder, instance) == 1;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }
        private bool backupDB(string folder, string instance)
        {
            ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Generacion de respaldo para " + instance, this);
            // The path has the form <assembly folder>\tempBackupDB\<folder>\<instance>.bak, for
            // example tempBackupDB\DBDirectory\DB_Directory.bak.
            string fullPath = getTempPathBackup(folder, instance);
            // The connection moves to Master before the backup, and the database to back up is
            // passed by name.
            dbProvider.changeDB("Master");
            return dbProvider.createBackupDB(instance, fullPath);
        }
        private bool restoreDB(string folder, string instance)
        {
            ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Restaurando la instancia " + instance, this);
            // Builds the same path as backupDB, so a restore only finds a file written by a backup
            // with the same folder and instance.
            string fullPath = getTempPathBackup(folder, instance, true);
            if (!File.Exists(fullPath))
            {
                ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, "El respaldo de la instancia " + instance + " no existe", this);
                return false;
            }
            dbProvider.changeDB("Master");
            // The server name and logical name are read from the backup file. If either is empty,
            // the method returns false and nothing is restored.
            string serverName = dbProvider.getServerName(fullPath);
            string logicalName = dbProvider.getLogicalNameBackup(fullPath);
            if (serverName.Equals(string.Empty) || logicalName.Equals(string.Empty))
            {
                ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, "El respaldo de la instancia " + instance + " esta incompleto", this);
                return false;
            }
            return dbProvider.restoreDB(fullPath, instance, instance, serverName, logicalName);
        }
        /// <summary>
        /// Builds the backup path and prepares its folders on every call, so restoreDB also
        /// recreates tempBackupDB and resets its permissions.
        /// </summary>
        private string getTempPathBackup(string folder, string instance, bool isRestore = false)
        {
            var pathAssembly = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The batch file is launched for the tempBackupDB folder and, on first creation, for the
            // backup folder, so SQL Server can write the .bak there. This blocks until the batch
            // process exits.
            var dicBackupDB = Path.Combine(pathAssembly, "tempBackupDB");
            Directory.CreateDirectory(dicBackupDB);
            SetFullAccessPermissionsForEveryone(dicBackupDB);
            var dicBackupDB_folder = Path.Combine(dicBackupDB, folder);
            var fileName = string.Format("{0}.bak", instance);
            if (!Directory.Exists(dicBackupDB_folder))
            {
                Directory.CreateDirectory(dicBackupDB_folder);
                SetFullAccessPermissionsForEveryone(dicBackupDB_folder);
            }

            return Path.Combine(dicBackupDB_folder, fileName);
        }
        /// <summary>
        /// Deletes the whole per-folder backup directory and every file in it, not just one
        /// instance's .bak file. A missing directory is skipped.
        /// </summary>
        private bool deleteTempBackup(string folder, string instance)
        {
            ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Eliminacion del respaldo temporal del " + folder, this);
            var pathAssembly = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dicBackupDB = Path.Combine(pathAssembly, "tempBackupDB");
            var dicBackupDB_folder = Path.Combine(dicBackupDB, folder);
            if (Directory.Exists(dicBackupDB_folder))
            {
                Directory.Delete(dicBackupDB_folder, true);
            }
            return false;
        }

        /// <summary>
        /// The thrown message is the same text as mError, so the public catch blocks fold it into
        /// their own mError text.
        /// </summary>
        private void launchException(string instance)
        {
            mError = $"Error al crear la instancia {instance}";
            ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
            throw new System.Exception(mError);
        }

        /// <summary>
        /// Always runs the SchemasDB inventory against DB_Directory, whichever database the caller
        /// is working on.
        /// </summary>
        private bool applySchemas()
        {
            ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Creacion de esquemas para DB_Directory ", this);
            if (!applyScripts("SchemasDB", "DB_Directory"))
            {
                ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al ejecutar los esquemas en DBDirectory", this);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Switches the connection to instance, runs the folder's inventory scripts in Order and
        /// stops at the first failing file. closeDB runs on both exits. An empty list, for example
        /// for a folder missing from the CSV, returns true without running anything.
        /// </summary>
        private bool applyScripts(string folder, string instance)
        {
            dbProvider.changeDB(instance);
            List<string> scripts = DictionaryMapScripts.Instance.getInstanceScript(folder);
            foreach (string fileName in scripts)
            {
                if (!dbProvider.execSimpleSqlFile(folder, fileName, false))
                {
                    mError = $"Error en la instancia {instance} con el archivo {fileName}";
                    ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                    dbProvider.closeDB();
                    return false;
                }
            }
            dbProvider.closeDB();
            return true;
        }

        /// <summary>
        /// Same loop, but over the fix inventory. Apart from the source list, only the true flag
        /// passed to execSimpleSqlFile differs.
        /// </summary>
        private bool applyFixScripts(string folder, string instance)
        {
            dbProvider.changeDB(instance);
            List<string> scripts = DictionaryMapFixScripts.Instance.getInstanceScript(folder);
            foreach (string fileName in scripts)
            {
                if (!dbProvider.execSimpleSqlFile(folder, fileName, true))
                {
                    mError = $"Error en la instancia {instance} con el archivo {fileName}";
                    ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                    dbProvider.closeDB();
                    return false;
                }
            }
            dbProvider.closeDB();
            return true;
        }

        private bool createDababase(string folderName)
        {
            ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Creacion de la base de datos " + folderName, this);
            dbProvider.changeDB("Master");
            // CreateDataBase.sql is read from the given folder and run while connected to Master,
            // because the target database does not exist yet.
            if (!dbProvider.execSimpleSqlFile(folderName, "CreateDataBase.sql", false))
            {
                mError = $"Error al crear {folderName} en SQL";
                ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns 0 when a script fails. Otherwise it returns the validation code, with the
        /// instance name also used as the template name.
        /// </summary>
        private int execScriptDB(string folder, string instance)
        {
            if (!applyScripts(folder, instance))
            {
                return 0;
            }
            return schemaValidateDB(instance, instance);
        }
        private int execFixScriptDB(string folder, string instance)
        {
            if (!applyFixScripts(folder, instance))
            {
                return 0;
            }
            // Unlike execScriptDB, this uses the folder name as the template, so for DB_Directory
            // the fix path validates against DBDirectory.
            return schemaValidateDB(folder, instance);
        }
        private int schemaValidateDB(string template, string instance)
        {
            ScriptApplierLog<ScriptApplier>.loggerInfo(MethodBase.GetCurrentMethod().Name, $"Validacion de esquemas entre el template {template} y la instancia {instance} ", this);
            // Every validation connects to DB_Directory first, so that database must exist before
            // any other database can be validated.
            dbProvider.changeDB("DB_Directory");
            return dbProvider.validateDB(template, instance);
        }
        private int applySchemaAndScript(string folder, string instance)
        {
            if (!applySchemas())
            {
                return 0;
            }
            return execScriptDB(folder, instance);
        }
        private int applyFixSchemaAndScript(string folder, string instance)
        {
            // The fix path runs the fix inventory for SchemasDB instead of calling applySchemas,
            // and sets mError itself.
            if (!applyFixScripts("SchemasDB", "DB_Directory"))
            {
                mError = "Error al ejecutar los esquemas en DBDirectory";
                ScriptApplierLog<ScriptApplier>.loggerError(MethodBase.GetCurrentMethod().Name, mError, this);
                return 0;
            }
            return execFixScriptDB(folder, instance);
        }
        void SetFullAccessPermissionsForEveryone(string directoryPath)
        {
            var pathAssembly = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The directory path is wrapped in quotes so that a path containing spaces reaches the
            // batch file as a single argument.
            Process proc=Process.Start(Path.Combine(pathAssembly, "permissions.bat"), "\"" + directoryPath + "\"");
            proc.WaitForExit();
        }
    }
}
