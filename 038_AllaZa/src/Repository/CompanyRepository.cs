/*
 * Manages one company's records and files, keyed by the company GUID passed to the constructor.
 * Setup registers the company in the DB_Directory index, runs a MASTER-level schema procedure and
 * then applies a table template to each of the four company databases. Other methods read company
 * and storage details back, or delete the index entry. Backup handling works on zip archives: one
 * method reads the storage type from a JSON control document, one checks the archive layout, and
 * unzipBackup extracts entries, renames the GUID-named folder to the company GUID and writes
 * progress rows. Every database call reuses the _spName and spParams fields, so concurrent calls
 * on one instance would overwrite each other's parameters.
 */
using DSLCommon.ErrorHandling;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using ScriptApplier;
using AllaZa.Repository.Parameters;
using System.IO.Compression;
using Newtonsoft.Json;
using AllaZa.SQLQM;
using Ionic.Zip;
using DSLCommon;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using SaciLog;
using System.Configuration;

namespace AllaZa.Repository
{
    /// <summary>
    /// Each instance is bound to a single company GUID, and every procedure call, database name and
    /// folder path below is built from it.
    /// </summary>
    public class CompanyRepository : RepositoryBase
    {
        /// <summary>
        /// Name of the stored procedure for the next gp call; each method sets it, from
        /// configuration or a literal, right before building spParams, so it carries no meaning
        /// from one call to the next.
        /// </summary>
        private string _spName;
        private string _guidEmpresa;
        /// <summary>
        /// The GUID goes to the base class and is also kept here for building database names,
        /// folder paths and procedure parameters.
        /// </summary>
        public CompanyRepository(string GuidEmpresa)
            : base(GuidEmpresa)
        {
            _spName = string.Empty;
            _guidEmpresa = GuidEmpresa;
        }

        /// <summary>
        /// Creates a company
        /// </summary>
        /// <param name="dataempresa">dataempresa</param>
        public void CreateCompany(DSLCommon.Parameters.InputDataCompany dataempresa)
        {
            try
            {
                // Only these four input fields are used; the anonymous object just groups them for
                // the parameter list below.
                var version = new { version = dataempresa.version, nombreEmpresa = dataempresa.nombreempresa, alias = dataempresa.alias, rfc = dataempresa.rfc };
                #region CREACIÓN Y CARGA EN DB DIRECTORY                    
                // Database names are derived from the GUID, e.g. GUID g gives document_g_metadata,
                // document_g_content, other_g_metadata and other_g_content; the same strings are
                // stored in the directory record and later passed to tablesConstruction, so both
                // uses must stay in step.
                string dbDocumentMetadata = string.Format("document_{0}_metadata", _guidEmpresa);
                string dbDocumentContent = string.Format("document_{0}_content", _guidEmpresa);
                string dbOtherMetadata = string.Format("other_{0}_metadata", _guidEmpresa);
                string dbOtherContent = string.Format("other_{0}_content", _guidEmpresa);

                // Step one writes the directory record before the schema step runs; if a later
                // step throws, the exception is rethrown but this record is not removed here.
                _spName = System.Configuration.ConfigurationManager.AppSettings["IndexMetadata.Ins"];
                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));
                spParams.Add(new SqlParameter("@Version", version.version));
                spParams.Add(new SqlParameter("@NombreEmpresa", version.nombreEmpresa));
                spParams.Add(new SqlParameter("@DB_DocumentsMetadata", dbDocumentMetadata));
                spParams.Add(new SqlParameter("@DB_DocumentsContent", dbDocumentContent));
                spParams.Add(new SqlParameter("@DB_OthersMetadata", dbOtherMetadata));
                spParams.Add(new SqlParameter("@DB_OthersContent", dbOtherContent));
                // Both the sync and timestamp values are the current time converted to UTC.
                spParams.Add(new SqlParameter("@Syncronized", DateTime.Now.ToUniversalTime()));
                spParams.Add(new SqlParameter("@Accesibility", "PRIVATE"));
                spParams.Add(new SqlParameter("@TimeStamp", DateTime.Now.ToUniversalTime()));
                spParams.Add(new SqlParameter("@Alias", version.alias));
                spParams.Add(new SqlParameter("@RFC", version.rfc));
                spParams.Add(new SqlParameter("@CompanyPath", ""));

                //Realiza el llamado al procedimiento almacenado!
                gp.ExecuteStoredProc(_spName, spParams, "DB_Directory");
                #endregion

                #region CREACIÓN DE LAS BASES DE DATOS                    
                // Step two runs against MASTER and receives size limits in megabytes read from
                // MaxSizeDB and MaxSizeLogDB; a missing setting makes ToString throw, which lands
                // in the catch below after the directory record already exists.
                _spName = System.Configuration.ConfigurationManager.AppSettings["StoredProcCreateSchema"];

                int maxSizeMB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeDB"].ToString());
                int maxLogSizeMB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeLogDB"].ToString());

                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));
                spParams.Add(new SqlParameter("@MaxSizeDBMB", maxSizeMB));
                spParams.Add(new SqlParameter("@MaxSizeLogDB", maxLogSizeMB));
                spParams.Add(new SqlParameter("@TotalDocs", System.Data.SqlDbType.BigInt));

                //Realiza el llamado al procedimiento almacenado!
                gp.ExecuteStoredProc(_spName, spParams, "MASTER");

                // Step three runs only after the MASTER procedure returns without error: metadata
                // databases get the DocumentMetadata template and content databases get the
                // Content template.
                tablesConstruction(dbDocumentMetadata, "DocumentMetadata");
                tablesConstruction(dbDocumentContent, "Content");
                tablesConstruction(dbOtherContent, "Content");
                tablesConstruction(dbOtherMetadata, "DocumentMetadata");
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are logged as Critical with the method name prefixed to the message,
                // then rethrown to the caller.
                string message = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, ex.Message);
                Logger.Write(new LogEntry(message, "Trace", 0, 1, TraceEventType.Critical, "DataContext", null));

                // Se lanza la excepción 
                throw ex;
            } 
        }//CreateCompany
           

        /// <summary>
        /// Permite eliminar toda la información relacionada a una empresa
        /// </summary>
        public void DeleteCompany()
        {
            //Eliminamos el registro en el index
            _spName = System.Configuration.ConfigurationManager.AppSettings["Index.Delete"];
            // Only the company GUID is sent; this method itself touches no files or databases
            // beyond this one procedure call.
            spParams = new List<IDataParameter>();

            spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));

            //Realiza el llamado al procedimiento almacenado!
            gp.ExecuteStoredProc(_spName, spParams, "DB_Directory");
        }

        /// <summary>
        /// Permite devolver la información de la empresa
        /// </summary>
        /// <returns>Parametros de salida de la información de la empresa</returns>
        public OutputDataCompany getCompanyInfo()
        {
            // Fields keep their defaults when the procedure returns no rows.
            OutputDataCompany ocompany = new OutputDataCompany();
            _spName = System.Configuration.ConfigurationManager.AppSettings["CompanyInfo"];
            spParams = new List<IDataParameter>();

            spParams.Add(new SqlParameter("@pGuid", _guidEmpresa));
            // @ExistData is always sent as 0.
            spParams.Add(new SqlParameter("@ExistData", int.Parse("0")));

            //Realiza el llamado al procedimiento almacenado!
            DataTable tablaInfo = gp.ExecuteStoredProcWithResults(_spName, spParams, "DB_Directory");

            // Each row overwrites the same object, so with several rows the last one wins.
            foreach (DataRow drInfo in tablaInfo.Rows)
            {
                ocompany.guidCompany = drInfo["GuidCompany"].ToString();
                ocompany.nombreEmpresa = drInfo["NombreEmpresa"].ToString();
                ocompany.alias = drInfo["Alias"].ToString();
                ocompany.rfc = drInfo["RFC"].ToString();
                ocompany.version = drInfo["Version"].ToString();
                ocompany.dbDocumentMetadata = drInfo["DB_DocumentsMetadata"].ToString();
                ocompany.dbDocumentContent = drInfo["DB_DocumentsContent"].ToString();
                ocompany.dbOtherMetadata = drInfo["DB_OthersMetadata"].ToString();
                ocompany.dbOtherContent = drInfo["DB_OthersContent"].ToString();
                ocompany.timeStamp = drInfo["TimeStamp"].ToString();
            }

            return ocompany;
        }

        /// <summary>
        /// Permite regresar la info del storage de la empresa
        /// </summary>
        /// <returns>Información de storage</returns>
        public OutputDataStorage getStorageInfo()
        {
            // dbSizes is created up front so the result carries an empty list when no row names a
            // database.
            OutputDataStorage storageInfo = new OutputDataStorage();
            storageInfo.dbSizes = new List<object>();

            _spName = System.Configuration.ConfigurationManager.AppSettings["spGetDatabaseInfo"];
            spParams = new List<IDataParameter>();

            spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));

            //Realiza el llamado al procedimiento almacenado!
            DataTable tablaInfoStorage = gp.ExecuteStoredProcWithResults(_spName, spParams, "DB_Directory");
            
            storageInfo.guidCompany = _guidEmpresa;
            // Version, provider version and engine-update values come from the first row only, so
            // the procedure must return at least one row or indexing Rows[0] throws.
            storageInfo.addVersion = tablaInfoStorage.Rows[0]["Version"].ToString();
            storageInfo.providerVersion = tablaInfoStorage.Rows[0]["ProductVersion"].ToString();
            storageInfo.lastEngineUpdate = tablaInfoStorage.Rows[0]["LastUpdate"].ToString();

            // Rows with an empty DataBase column are skipped; every other row adds one anonymous
            // {database, size} entry, with the size kept as text.
            foreach (DataRow drInfoStorage in tablaInfoStorage.Rows)
            {
                string database = drInfoStorage["DataBase"].ToString();
                if (!database.Equals(string.Empty))
                {
                    object dbsize = new
                    {
                        database = database,
                        size = drInfoStorage["Size"].ToString()
                    };

                    storageInfo.dbSizes.Add(dbsize);
                }
            }

            return storageInfo;
        }

        /// <summary>
        /// Returns the StorageType from the archive's controlDocument.json, Lucene when the archive
        /// has no JSON entries or the document has no StorageType, and null when anything fails,
        /// such as a missing archive or no controlDocument.json among the extracted files.
        /// </summary>
        public string getBackupType(string pathBackup, string backupName)
        {
            string result = "Lucene";
            string nameFileControlDocument = "controlDocument.json";

            string pathFolder = System.IO.Path.Combine(pathBackup, _guidEmpresa);
            string pathZip = System.IO.Path.Combine(pathBackup, backupName);
            string guid = Guid.NewGuid().ToString();

            // A fresh GUID subfolder under pathBackup/companyGuid keeps each call's extracted
            // files apart and lets the whole folder be deleted afterwards.
            pathFolder = System.IO.Path.Combine(pathFolder, guid);

            string pathDestino = System.IO.Path.Combine(
                                        pathFolder,
                                        nameFileControlDocument
                                      );

            try
            {
                using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(pathZip))
                {
                    // The filter matches any entry whose full name contains .json anywhere, not
                    // only as an extension.
                    var matchingFiles = archive
                                        .Entries
                                        .Where(p => p.FullName.Contains(".json"));
                    if (matchingFiles.Count() > 0)
                    {
                        if (!System.IO.Directory.Exists(pathFolder))
                        {
                            System.IO.Directory.CreateDirectory(pathFolder);
                        }

                        foreach (var file in matchingFiles)
                        {
                            // Entries are written by file name only, flattening any directories;
                            // ExtractToFile without overwrite throws if two entries share a name,
                            // which sends the call to the catch and a null result.
                            file.ExtractToFile(System.IO.Path.Combine(pathFolder, file.Name));
                        }
                        string textControlDocument = getContentFile(pathDestino);
                        dynamic jsonData = JsonConvert.DeserializeObject(textControlDocument);
                        // A JSON null and an absent StorageType both fall back to Lucene.
                        result = (jsonData.StorageType != null) ? (string)jsonData.StorageType : "Lucene";
                    }
                    LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Eliminando la carpeta temporal " + pathFolder, this);
                    // The temporary folder is removed here on success and in the catch on failure.
                    deleteFolder(pathFolder);

                    return result;
                }
            }
            catch (Exception ex)
            {
                deleteFolder(pathFolder);
                LoggerMessage<CompanyRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return null;
            }
        }

        /// <summary>
        /// Extracts a backup zip into pathBackup, moves the extracted GUID folder to
        /// pathBackup/companyGuid and reports progress under guidProcess; errors are logged and
        /// reported as a 0% progress row rather than thrown.
        /// </summary>
        public void unzipBackup(string pathBackup, string backupName, string guidProcess)
        {
            string pathGuid = System.IO.Path.Combine(pathBackup, _guidEmpresa);
            string pathZip = System.IO.Path.Combine(pathBackup, backupName);
            string pathDestino = System.IO.Path.Combine(pathBackup, _guidEmpresa);

            LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia el proceso para descomprimir el archivo " + pathZip, this);
            try                 
            {
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(pathZip))
                {
                    // Entries with empty names and every .config entry are excluded from
                    // extraction.
                    var matchingEntries = zip.Entries.Where(x => !x.FileName.Equals(string.Empty) && !Path.GetExtension(x.FileName).ToLower().Equals(".config"));
                    // The backup's own GUID is taken from the first directory entry whose name
                    // begins with a GUID; with none, folderBackup becomes empty and the delete and
                    // rename steps are skipped.
                    string folderBackup = zip.Entries
                                        .Where(k => k.IsDirectory && isIndex(k.FileName))
                                        .Select(x => getGUID(x.FileName))
                                        .FirstOrDefault();

                    folderBackup = folderBackup != null ? folderBackup : string.Empty;

                    string pathFolderBackup = System.IO.Path.Combine(pathBackup, folderBackup);

                    // Earlier progress rows for this company and process id 5 are cleared before
                    // new ones are written.
                    deleteProcessControl();
                    LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Verificando el folder para descomprimir", this);
                    // The guard matters because combining pathBackup with an empty name yields
                    // pathBackup itself, which would otherwise be deleted in full; clearing the
                    // old folder first keeps stale files from a previous extraction out of the
                    // result.
                    if (!folderBackup.Equals(string.Empty))
                    {
                        deleteFolder(pathFolderBackup);
                    }

                    if (matchingEntries.Count() > 0)
                    {
                        LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Extrayendo los documentos...", this);
                        int i = 1;
                        foreach (var file in matchingEntries)
                        {

                            // Entries whose resolved path falls outside pathBackup are logged and
                            // skipped instead of extracted.
                            if (isInsideFolder(pathBackup, file.FileName))
                            {
                                file.Extract(pathBackup);
                            }
                            else
                            {
                                LoggerMessage<CompanyRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Se omite la entrada " + file.FileName + " fuera del directorio de respaldo", this);
                            }
                            // Progress is reported every 20 entries and scaled to 90%, leaving the
                            // rest for the move; e.g. with 200 entries, entry 20 reports
                            // round(20*90/200) = 9.
                            if ((i) % 20 == 0)
                            {
                                double progress = Math.Round((double)(i * 90) / (double)matchingEntries.Count());

                                updateProgress(guidProcess, progress, "Descomprimiendo " + _guidEmpresa);
                            }
                            i++;
                        }
                        LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina de extraer los archivos", this);

                        // The move is skipped when the backup GUID equals the company GUID
                        // ignoring case, since the files then already sit in the destination;
                        // otherwise the existing destination is deleted first so the rename has a
                        // free target.
                        if (!folderBackup.Equals(string.Empty) && !pathFolderBackup.ToLower().Equals(pathDestino.ToLower()))
                        {
                            LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Eliminando el directorio destino", this);
                            deleteFolder(pathDestino);
                            if (Directory.Exists(pathFolderBackup))
                            {
                                LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Moviendo los documentos al directorio destino", this);
                                // A failed rename is only logged, and the method still goes on to
                                // report 100%.
                                if (!Util.renameDirectory(pathFolderBackup, pathDestino))
                                {
                                    LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Error el renombrar la carpeta de documentos", this);
                                }
                            }
                            else
                            {
                                LoggerMessage<CompanyRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "El directorio de origen " + pathFolderBackup + " no existe", this);
                            }
                        }

                        LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Actualizando el avance al 100%", this);
                        // After the loop i equals the entry count plus one, so this is above 100
                        // (e.g. 3 entries give round(400/3) = 133) and the clamp always reports
                        // exactly 100.
                        double porcentaje = Math.Round((double)(i * 100) / (double)matchingEntries.Count());

                        porcentaje = porcentaje >= 100.0 ? 100.0 : porcentaje;
                        updateProgress(guidProcess, porcentaje, "Descomprimiendo " + _guidEmpresa);
                    }
                }
                LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso para descomprimir el archivo " + pathZip, this);
              
            }
            catch (Exception e)
            {
                LoggerMessage<CompanyRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
                // The exception message becomes the progress description with 0%, so the failure
                // shows up in the process monitor instead of propagating.
                updateProgress(guidProcess, 0, "Error - " + e.Message);
            }
        }
        /// <summary>
        /// True when indexPath/respaldos/companyGuid exists as a directory; its contents are not
        /// inspected.
        /// </summary>
        public bool isMigrateFromBackup(string indexPath)
        {
            string rootRespaldos = Path.Combine(indexPath, "respaldos");
            string pathCompany = Path.Combine(rootRespaldos, _guidEmpresa);

            if (System.IO.Directory.Exists(pathCompany))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the archive and inspects entry names without extracting anything.
        /// </summary>
        public bool isValidBackup(string pathBackup, string backupName)
        {
            string pathZip = System.IO.Path.Combine(pathBackup, backupName);
            LoggerMessage<CompanyRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia el proceso para validar el respaldo " + pathZip, this);
            try
            {
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(pathZip))
                {
                    var matchingCfg = zip.Entries.Where(k => Path.GetExtension(k.FileName).ToLower().Equals(".config")).ToList();

                    string backupGUID = zip.Entries
                                        .Where(k => k.IsDirectory && isIndex(k.FileName))
                                        .Select(x => getGUID(x.FileName))
                                        .FirstOrDefault();

                    // Valid only when the archive has at least one .config entry and a directory
                    // entry whose name starts with a GUID; any error opening it is logged and
                    // yields false.
                    return (backupGUID != null && !backupGUID.Equals(string.Empty) && matchingCfg.Count > 0);
                }
            }
            catch (Exception e)
            {
                LoggerMessage<CompanyRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
            return false;
        }
        
        /// <summary>
        /// Connection values come from the DBServerName, DBUserName and DBPassword settings passed
        /// through Util.DecodeValue, and the named template script is applied to the given
        /// database.
        /// </summary>
        private void tablesConstruction(string dataBase, string Template)
        {
            string server = Util.DecodeValue(ConfigurationManager.AppSettings["DBServerName"]);
            string user = Util.DecodeValue(ConfigurationManager.AppSettings["DBUserName"]);
            string pass = Util.DecodeValue(ConfigurationManager.AppSettings["DBPassword"]);

            ScriptApplier.ScriptApplier script = new ScriptApplier.ScriptApplier(server, user, pass, dataBase,"");
            script.ApplySqlScript(Template, dataBase);
        }

        /// <summary>
        /// Reads the whole file as text; a missing file throws to the caller, which in
        /// getBackupType ends in a null result.
        /// </summary>
        private string getContentFile(string pathFile) 
        {
            using (StreamReader sr = File.OpenText(pathFile))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Strips a leading GUID, then drops the first character if the remainder contains a
        /// backslash anywhere, e.g. GUID\docs\a.xml becomes \docs\a.xml and then docs\a.xml.
        /// </summary>
        private string replaceGUID(string path)
        {
            string resultado = string.Empty;
            string replaceGuid = Regex.Replace(path, "^([0-9A-Fa-f]{8}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{12})", "");

            Regex regex = new Regex(@"[\\]+");
            Match match = regex.Match(replaceGuid);

            resultado = match.Success ? replaceGuid.Remove(0, 1) : replaceGuid; 

            return resultado;

        }


        /// <summary>
        /// Writes one monitor row for this company and guidProcess through spProcessMonitor, always
        /// with process id 5 and status Unzip; it replaces the shared _spName and spParams fields.
        /// </summary>
        private void updateProgress(string guidProcess, double progress ,string description)
        {
            spParams = new List<IDataParameter>();
            _spName = "spProcessMonitor";

            spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));
            spParams.Add(new SqlParameter("@GuidControl", guidProcess));
            spParams.Add(new SqlParameter("@Percentage", progress));
            spParams.Add(new SqlParameter("@ID_Process", 5));
            spParams.Add(new SqlParameter("@ProcessDescription", description));
            spParams.Add(new SqlParameter("@StatusProcess", "Unzip"));
            gp.ExecuteStoredProc(_spName, spParams, "DB_Directory");
        }


        /// <summary>
        /// Uses the same company GUID and process id 5 that updateProgress writes with.
        /// </summary>
        private void deleteProcessControl()
        {
            spParams = new List<IDataParameter>();
            _spName = "spDelProcessControl";

            spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));
            spParams.Add(new SqlParameter("@ProcessID", 5));

            gp.ExecuteStoredProc(_spName, spParams, "DB_Directory");
        }


        /// <summary>
        /// Resolves both paths to absolute form and checks that the entry stays under the base
        /// folder; e.g. base C:\bk with entry ../x.txt resolves to C:\x.txt and fails, while
        /// docs/a.xml resolves under C:\bk\ and passes.
        /// </summary>
        private bool isInsideFolder(string baseFolder, string entryName)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator stops a sibling such as C:\bk2 from matching the prefix
            // C:\bk.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            // The prefix test ignores case, so paths that differ only in letter case still count
            // as inside.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Deletes recursively, and does nothing when the folder is absent.
        /// </summary>
        private void deleteFolder(string folder)
        {
            if (System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.Delete(folder, true);
            }
        }

        
        
        /// <summary>
        /// True when the path begins with text in GUID form, 8-4-4-4-12 hex digits joined by
        /// hyphens; anything after it, such as a trailing slash, is ignored.
        /// </summary>
        private bool isIndex(string path)
        {
            Regex rxGuid = new Regex(@"^([0-9A-Fa-f]{8}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{12})");

            var match = rxGuid.Match(path);


            return match.Success;
        }

        /// <summary>
        /// Returns that leading GUID text, or an empty string when the path does not start with
        /// one.
        /// </summary>
        private string getGUID(string path)
        {
            Regex rxGuid = new Regex(@"^([0-9A-Fa-f]{8}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{12})");

            var match = rxGuid.Match(path);


            return match.Success ? match.Value : string.Empty;
        }
    } //Class
}//Namespace
