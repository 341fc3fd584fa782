/*
 * Migrates one company's on-disk index into SQL Server databases. The validating constructor reads
 * server credentials from app settings. It then checks the index folder and loads company metadata
 * and owners from its ism.bak file into fields; on failure it publishes the error and throws.
 * Migrate registers a cancellation entity under the process GUID and runs StartMigration on a
 * task. That task checks connectivity, lists the XML files under docs and runs delete procedures
 * for the previous index. It then registers the company and owners, creates and scripts four
 * databases, parses the files in parallel and runs post-processing procedures. Every database step
 * goes through the shared db field, which ChangeDB repoints before each call.
 */
using DSLCommon.ErrorHandling;
using ContentManager.Common;
using DSLCommon;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UtilsCryptography;
using System.Collections.Generic;
using Migrador.Entities;
using ContentManager.Entities;
using Migrador.Database;
using Migrador.Helper;
using Migrador.Extractor;
using DSLCommon.semaphore;

namespace Migrador
{
    /// <summary>
    /// One instance carries one company's migration. Fields set by the constructor are read later
    /// by the background task. Helpers pass results through fields rather than return values: db,
    /// Recordset, MigratorErrorDescription and the four database names.
    /// </summary>
    public class Migrador
    {
        /// <summary>
        /// Index folder for the company: the instance path combined with guidempresa. Its last
        /// segment must parse as a GUID in Validation_LuceneIndex.
        /// </summary>
        private string luceneIndexPath = "";
        /// <summary>
        /// Connection string to the master catalog, built in StartMigration and handed to
        /// Validation_DatabaseConection.
        /// </summary>
        private string ConnectionString = "";
        /// <summary>
        /// Holds the text of the most recent failure. The constructor and StartMigration append it
        /// to the progress string, pass it to the process dictionary and throw with it.
        /// </summary>
        private string MigratorErrorDescription = "";
        /// <summary>
        /// Full path of ism.bak inside the index folder, set by Validation_LuceneIndex.
        /// validateISMBak reads it, so it must be filled first.
        /// </summary>
        private string ISMbak = "";

        //DataBase properties
        private string server = "";
        /// <summary>
        /// Catalog most recently passed to ChangeDB; it starts as "master". The ScriptApplier
        /// instances receive whatever value it holds at the moment they are built.
        /// </summary>
        private string database = "";
        private string user = "";
        private string password = "";
        /// <summary>
        /// Company GUID from the ism.bak guid node, or the caller's GUID when restoring or reading
        /// from backup. It names the index folder and the databases and is passed to most
        /// procedures.
        /// </summary>
        private string GuidCompany = "";
        /// <summary>
        /// Single data access object shared by every helper. It is first assigned in
        /// Validation_DatabaseConection, and the later helpers assume it is non-null, so that step
        /// must run before them.
        /// </summary>
        private DataAcces db;

        //ISM.bak properties
        private string Version = "",
            NombreEmpresa = "",
            DB_DocumentsMetadata = "",
            DB_DocumentsContent = "",
            DB_OthersMetadata = "",
            DB_OthersContent = "",
            Syncronized = "",
            Accesibility = "",
            TimeStamp = "",
            Alias = "",
            RFC = "",
            CompanyPath = "";
        /// <summary>
        /// RFC tag read from ism.bak, or empty when the tag is absent; validationRFC compares
        /// against it.
        /// </summary>
        public String RFCIndex
        {
            get { return RFC; }
        }
        /// <summary>
        /// GUID parsed from the index folder name; validateISMBak checks it against the guid node
        /// of ism.bak.
        /// </summary>
        public Guid Company;
        /// <summary>
        /// Reader shared by getDbNames and getCertificates. Each closes it in its finally block,
        /// and StartMigration closes it again when finishing.
        /// </summary>
        System.Data.SqlClient.SqlDataReader Recordset;
        /// <summary>
        /// Owner entries read from the ism.bak security section. Each is accessed dynamically for
        /// guidOwner, read, write, application and type, all cast to string.
        /// </summary>
        List<dynamic> _OwnersIndex = new List<dynamic>();

        //Nuevos valores
        private string guidCompany = string.Empty;
        private string msg = string.Empty;
        /// <summary>
        /// Root instance folder; removeIndexFolder looks for the company's
        /// "&lt;GuidCompany&gt;_SQL" folder beneath it.
        /// </summary>
        private string pathIndex = string.Empty;
        /// <summary>
        /// Process GUID parsed in Migrate; its string form is the key for the cancellation
        /// registry.
        /// </summary>
        private Guid IDProcess;

        /// <summary>
        /// Decodes server, user and password from app settings through Util.DecodeValue and starts
        /// on master. No index or ism.bak validation runs here, so GuidCompany and the database
        /// names stay empty.
        /// </summary>
        public Migrador()
        {
            server = Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBServerName"]);
            user = Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBUserName"]);
            password = Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBPassword"]);
            database = "master";

        }

        /// <summary>
        /// Builds a migrator for one company and validates its index before any database work.
        /// Order matters: Validation_LuceneIndex sets ISMbak and Company, which validateISMBak then
        /// reads. isRestore switches the database names to the _tmp variants and skips the GUID
        /// match check.
        /// </summary>
        public Migrador(DSLCommon.Parameters.InputDataMigrate dataMigrate, string pathInstance, string processID, bool isRestore = false)
        {
            server = Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBServerName"]);
            user = Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBUserName"]);
            password = Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBPassword"]);
            database = "master";
            pathIndex = pathInstance;
            // For example, pathInstance "D:\idx" and guidempresa "g1" give "D:\idx\g1", whose
            // folder name must itself be a GUID.
            luceneIndexPath = Path.Combine(pathInstance, dataMigrate.guidempresa);
            // Fixed progress prefix; on failure the error text is appended after its trailing
            // separators.
            string progr = "0|0|0|||";

            // An empty decoded credential stops construction before any file access.
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database) || String.IsNullOrEmpty(user) || String.IsNullOrEmpty(password))
            {
                throw new Exception("Incorrect parameters");
            }

            guidCompany = dataMigrate.guidempresa;
            // The && short-circuits, so validateISMBak runs only after the folder checks have
            // passed and ISMbak is set.
            if (!(Validation_LuceneIndex(luceneIndexPath) && validateISMBak(dataMigrate.guidempresa, dataMigrate.searchonbackupdirectory, isRestore)))
            {
                // StartMigration uses the same failure sequence: append the error to the progress
                // string, store it for the company and process, call
                // ProviderLock.setProcessMigrate, then throw.
                progr += MigratorErrorDescription;
                ProviderDictionary.setValueDictionaryProcess(dataMigrate.guidempresa, progr, ProviderProcess.MIGRADOR, processID);
                ProviderLock.setProcessMigrate(guidCompany);
                throw new Exception(MigratorErrorDescription);
            }
        }

        /// <summary>
        /// Runs ScriptApplier.initInstallDB against the current catalog. Any exception is logged
        /// and turned into false rather than thrown.
        /// </summary>
        public bool installCommonDB()
        {


            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Ejecutando script in SQL...", this);
            try
            {
                ScriptApplier.ScriptApplier myApplier = new ScriptApplier.ScriptApplier(server, user, password, database, "");
                return myApplier.initInstallDB();
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// Delegates to ScriptApplier.BDValidationsLog for the given database name. Any exception
        /// is logged and reported as false.
        /// </summary>
        public bool BDValidationsLog(string dbname)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Ejecutando script en SQL...", this);
            try
            {
                ScriptApplier.ScriptApplier myApplier = new ScriptApplier.ScriptApplier(server, user, password, database, "");
                return myApplier.BDValidationsLog(dbname);
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// Probes the master connection. It returns false when the process is cancelled, when the
        /// string is empty or when ConnectDB fails, setting MigratorErrorDescription for the last
        /// two. The finally block disconnects and disposes db, so no connection stays open after
        /// the probe.
        /// </summary>
        private bool Validation_DatabaseConection(string guidProcess, string ConnectionString)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Validacion de la conexion a la base de datos", this);
            try
            {
                // The entity is the one Migrate registered under this process GUID. If none
                // exists, the property access throws and the catch returns false.
                CancellationEntity cTokenSourceCancellationEntity = CancellationHelper.getCancellation(guidProcess);
                if (cTokenSourceCancellationEntity.parentTokenSource.Token.IsCancellationRequested)
                {
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "Migracion cancelada", this);
                    return false;
                }

                if (string.IsNullOrEmpty(ConnectionString))
                {
                    MigratorErrorDescription = "Connection String Inválido";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                // This is where the shared db field is created; every later helper reuses it by
                // changing its ConnectionString.
                db = new DataAcces(ConnectionString);
                if (!db.ConnectDB())
                {
                    MigratorErrorDescription = "Migrador no puede conectarse a la base de datos";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MigratorErrorDescription = "Error en validaciones de base de datos : " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                return false;
            }
            finally
            {
                // db can still be null here when an earlier step threw, hence the check.
                if (db != null)
                {
                    db.DisonnectDB();
                    db.Dispose();
                }
            }
        }

        //remove the folder index of the company
        private bool removeIndexFolder()
        {
            // The folder name is GuidCompany plus "_SQL". For example, GuidCompany "g1" gives
            // pathIndex\g1_SQL, which is deleted recursively.
            var company = "SQL";
            var indexIdentifier = string.Format("{0}_{1}", GuidCompany, company);

            var companyIndex = Path.Combine(pathIndex, indexIdentifier);
            if (Directory.Exists(companyIndex))
            {
                Directory.Delete(companyIndex, true);
                return true;
            }
            else
                return false;
        }
        //remove the index of the company by the identifier
        private int removeIndexDB()
        {
            // Returns the value reported by deleteIndexMaster. The DB_Directory cleanup runs
            // afterwards in every case and its outcome is not returned. Validation_DBStructure
            // reports "Delete" when the result is 2.
            var response = 0;

            response = deleteIndexMaster();

            deleteIndexDbDirectory();

            return response;
        }

        /// <summary>
        /// Runs spDeleteIndex on Master and returns the first cell of the first row as an int. It
        /// returns 0 when there are no rows, when the cell is not numeric or when anything throws.
        /// </summary>
        private int deleteIndexMaster()
        {
            var response = 0;
            try
            {
                // ChangeDB disconnects the current connection before returning the new string, so
                // each helper starts from a closed connection.
                db.ConnectionString = ChangeDB("Master");
                // Guid.Parse throws on an empty or malformed GuidCompany; the catch logs it and
                // the method returns 0.
                db.AddProcedureParameter("@GuidCompany", Guid.Parse(GuidCompany));
                var indexes = db.ExecProcWithResult("spDeleteIndex");
                if (indexes.Rows.Count > 0)
                {
                    int indexResponse;
                    if (int.TryParse(indexes.Rows[0][0].ToString(), out indexResponse))
                        response = indexResponse;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Runs spDelDD in DB_Directory for the company. Errors are logged and not returned, so the
        /// caller continues.
        /// </summary>
        private void deleteIndexDbDirectory()
        {
            try
            {
                db.ConnectionString = ChangeDB("DB_Directory");
                db.AddProcedureParameter("@GuidCompany", Guid.Parse(GuidCompany));

                db.ExecProc("spDelDD");
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Writes a progress number and status for the process through spUpdProgress. Any exception
        /// is logged here, so a failed progress update does not interrupt the migration.
        /// </summary>
        private void setProgress(string guidProcess, int progress, string status)
        {
            try
            {
                db.ConnectionString = ChangeDB("DB_Directory");
                db.AddProcedureParameter("@GuidProcess", Guid.Parse(guidProcess));
                db.AddProcedureParameter("@Progress", progress);
                db.AddProcedureParameter("@StatusProc", status);

                db.ExecProc("spUpdProgress");
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Calls spDelProcessControl in DB_Directory for the company with a fixed process id.
        /// Errors are only logged.
        /// </summary>
        private void deleteProcessControl()
        {
            try
            {
                db.ConnectionString = ChangeDB("DB_Directory");
                db.AddProcedureParameter("@GuidCompany", Guid.Parse(GuidCompany));
                db.AddProcedureParameter("@ProcessID", 3);
                db.ExecProc("spDelProcessControl");
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Checks, in order, that the path is non-empty, that the folder exists, that its name is a
        /// GUID, that ism.bak exists and that a docs subfolder exists. Each failure sets
        /// MigratorErrorDescription and yields false.
        /// </summary>
        private bool Validation_LuceneIndex(string LuceneIndex)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Validación del índice de Lucene", this);
            try
            {
                if (string.IsNullOrEmpty(LuceneIndex))
                {
                    MigratorErrorDescription = "La carpeta de Lucene está vacía ";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                if (!Directory.Exists(LuceneIndex))
                {
                    MigratorErrorDescription = "La carpeta de Lucene no existe";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                DirectoryInfo dirLucene = new DirectoryInfo(LuceneIndex);
                string GuidFolderLucene = dirLucene.Name;
                // ISMbak is set before the GUID check, so it holds a path even when validation
                // later fails.
                ISMbak = LuceneIndex + "\\ism.bak";

                // The parsed folder GUID goes into Company, which validateISMBak later compares
                // with the guid node.
                if (!Guid.TryParse(GuidFolderLucene, out Company))
                {
                    MigratorErrorDescription = "El índice de Lucene no es un tipo Guid";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                if (!File.Exists(ISMbak))
                {
                    MigratorErrorDescription = "El archivo ISM.bak no se encontró";
                    LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    // This throw is caught just below, so the stored description becomes the
                    // "Error en validaciones del índice de Lucene" prefix plus this message.
                    throw new Exception(MigratorErrorDescription);
                }

                if (!Directory.Exists(LuceneIndex + "\\docs"))
                {
                    MigratorErrorDescription = "La carpeta Docs de Lucene no existe";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {

                MigratorErrorDescription = "Error en validaciones del índice de Lucene : " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the given RFC equals the one read from ism.bak or when isRestore is
        /// set. The non-short-circuit | evaluates both operands, and the result is the same as with
        /// ||.
        /// </summary>
        private bool validationRFC(string rfc, bool isRestore)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Validacion del RFC", this);
            if ((RFCIndex.Equals(rfc)) | isRestore)
            {
                return true;
            }
            else
            {
                MigratorErrorDescription = "El RFC no coincide con el índice a migrar";
                LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name,
                MigratorErrorDescription, this);
                return false;
            }
        }

        /// <summary>
        /// Disconnects db if it exists, records InitialCatalog in database and returns a connection
        /// string with a 900-second timeout. For example, ChangeDB("DB_Directory") gives "Data
        /// Source = &lt;server&gt;; Initial Catalog=DB_Directory; ...".
        /// </summary>
        private string ChangeDB(string InitialCatalog)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Cambiando la base de datos...", this);
            if (db != null)
            {

                db.DisonnectDB();
            }

            database = InitialCatalog;
            return @"Data Source = " + server + "; Initial Catalog=" + InitialCatalog + "; User = " + user + "; Password = " + password + "; Timeout=900;";
        }

        /// <summary>
        /// Prepares the target structure in this order: cancellation check, process-control
        /// cleanup, advance report, index cleanup in the databases (progress 4), index folder
        /// cleanup (progress 6), company and owner registration, then database creation and
        /// scripting. It returns false on the first failing step.
        /// </summary>
        private bool Validation_DBStructure(string guidProcess, int TotalDocs)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Validando la estructura de la base de datos", this);

            try
            {
                CancellationEntity cancellationEntity = CancellationHelper.getCancellation(guidProcess);
                string extractor = string.Empty;

                if (cancellationEntity.parentTokenSource.Token.IsCancellationRequested)
                {
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "Migracion cancelada", this);
                    return false;
                }
                deleteProcessControl();
                setReportAdvance(guidProcess);

                // For example, removeIndexDB returning 2 records status "Delete" with progress 4;
                // any other value records "Create".
                extractor = removeIndexDB() == 2 ? "Delete" : "Create";
                setProgress(guidProcess, 4, extractor);

                // The status reflects whether the "<GuidCompany>_SQL" folder existed and was
                // removed.
                extractor = removeIndexFolder() ? "Delete" : "Create";
                setProgress(guidProcess, 6, extractor);


                // The previous index data is removed before the company and its owners are
                // registered again.
                if (!ExistsOwnerAndCompnay(guidProcess))
                {
                    MigratorErrorDescription = "Error Insertando Nuevo Owner";
                    LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }
                if (!ValidateCompanyStorages(guidProcess, TotalDocs))
                {
                    MigratorErrorDescription = "Error Validando ADD Company Storages";
                    LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MigratorErrorDescription = "Error Validation_DBStructure " + ex.Message + " ";
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                return false;
            }
        }

        /// <summary>
        /// Registers the company and then its owners. Failures of either are only logged and the
        /// method still returns true. False comes only from cancellation or from an exception that
        /// escapes them, such as a failed cast on an owner field.
        /// </summary>
        private bool ExistsOwnerAndCompnay(string guidProcess)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Validando el Owner y la empresa", this);
            try
            {
                CancellationEntity cancellationEntity = CancellationHelper.getCancellation(guidProcess);
                if (cancellationEntity.parentTokenSource.Token.IsCancellationRequested)
                {
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "Migracion cancelada", this);
                    return false;
                }
                if (!insertCompany())
                {
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al registrar la empresa", this);
                }

                if (!insertOwners())
                {
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al registrar los owners del indice", this);
                }

                // The finally below disconnects and disposes db again, even though insertCompany
                // and insertOwner already do so.
                return true;
            }
            catch (Exception ex)
            {
                MigratorErrorDescription = "Error Owner and Company Creation " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                return false;
            }

            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Sends the company fields loaded from ism.bak to spSetDD in DB_Directory. It returns true
        /// when the procedure runs without throwing and false after logging an exception.
        /// </summary>
        private bool insertCompany()
        {
            bool response = false;
            try
            {
                Guid guidCompany;
                // An unparsable GuidCompany leaves guidCompany as Guid.Empty, which is sent as-is.
                Guid.TryParse(GuidCompany, out guidCompany);
                db.ConnectionString = ChangeDB("DB_Directory");
                db.AddProcedureParameter("@GuidCompany", guidCompany);
                db.AddProcedureParameter("@Version", Version);
                db.AddProcedureParameter("@NombreEmpresa", NombreEmpresa);
                db.AddProcedureParameter("@DB_DocumentsMetadata", DB_DocumentsMetadata);
                db.AddProcedureParameter("@DB_DocumentsContent", DB_DocumentsContent);
                db.AddProcedureParameter("@DB_OthersMetadata", DB_OthersMetadata);
                db.AddProcedureParameter("@DB_OthersContent", DB_OthersContent);
                db.AddProcedureParameter("@Accesibility", Accesibility);
                db.AddProcedureParameter("@Alias", Alias);
                db.AddProcedureParameter("@RFC", RFC);
                db.AddProcedureParameter("@CompanyPath", CompanyPath);

                DateTime tmpDate;
                // Only the first 10 characters are parsed, so a value of the form
                // yyyy-MM-ddTHH:mm:ss becomes yyyy-MM-dd. When the value does not parse or its
                // year is before 1900, the parameter is not added at all.
                if (DateTime.TryParse(Syncronized.Length >= 10 ? Syncronized.Substring(0, 10) : Syncronized, out tmpDate))
                    if (!(tmpDate.Year < 1900))
                    {
                        db.AddProcedureParameter("@Syncronized", tmpDate);
                    }
                // TimeStamp follows the same rule as Syncronized, reusing tmpDate.
                if (DateTime.TryParse(TimeStamp.Length >= 10 ? TimeStamp.Substring(0, 10) : TimeStamp, out tmpDate))
                    if (!(tmpDate.Year < 1900))
                    {
                        db.AddProcedureParameter("@TimeStamp", tmpDate);
                    }

                db.ExecProc("spSetDD");

                response = true;
            }
            catch (Exception ex)
            {
                MigratorErrorDescription = "Error company Creation " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                response = false;
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Returns false when ism.bak listed no owners. Otherwise it registers each owner with a
        /// non-empty guidOwner and returns true even if some individual inserts failed, because
        /// insertOwner swallows its own errors.
        /// </summary>
        private bool insertOwners()
        {
            if (_OwnersIndex.Count > 0)
            {
                int canRead = 0;
                int canWrite = 0;
                foreach (var owner in _OwnersIndex)
                {
                    if (!(((string)owner.guidOwner).Equals("")))
                    {
                        // The comparison is exact and case-sensitive: only the string "true" maps
                        // to 1, so "True" or "1" become 0.
                        canRead = ((string)owner.read).Equals("true") ? 1 : 0;
                        canWrite = ((string)owner.write).Equals("true") ? 1 : 0;
                        string guidOwner = (string)owner.guidOwner;
                        string appType = (string)owner.application;
                        string type = (string)owner.type;
                        insertOwner(guidOwner, appType, type, canRead, canWrite);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Registers one owner with its permissions through spSetOwner. Errors set
        /// MigratorErrorDescription and are logged, and nothing is returned to the caller.
        /// </summary>
        private void insertOwner(string guidOwner, string appType, string type, int read, int write)
        {
            try
            {
                db.ConnectionString = ChangeDB("DB_Directory");
                db.AddProcedureParameter("@GuidOwner", guidOwner);
                db.AddProcedureParameter("@GuidCompany", GuidCompany);
                db.AddProcedureParameter("@ApplicationType", appType);
                db.AddProcedureParameter("@MemberType", type);
                db.AddProcedureParameter("@Read", read);
                db.AddProcedureParameter("@Write", write);

                db.ExecProc("spSetOwner");
            }
            catch (Exception ex)
            {
                MigratorErrorDescription = "Error owner creation " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }


        }

        /// <summary>
        /// Applies the script set in folder nameFolder to database instance. The ScriptApplier is
        /// built with the catalog last set by ChangeDB. Exceptions become false.
        /// </summary>
        private bool executeSqlFiles(string nameFolder, string instance)
        {

            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Ejecutando script in SQL...", this);
            try
            {
                ScriptApplier.ScriptApplier myApplier = new ScriptApplier.ScriptApplier(server, user, password, database, "");
                return myApplier.ApplySqlScript(nameFolder, instance);
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// Creates the company databases and applies their scripts. createSchema runs first, then
        /// getDbNames replaces the four names from DB_Directory, then the metadata and content
        /// script sets are applied to each database. Any script failure returns false with
        /// MigratorErrorDescription set.
        /// </summary>
        private bool ValidateCompanyStorages(string guidProcess, int TotalDocs)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Validando el almacenamiento de la empresa", this);
            try
            {
                CancellationEntity cancellationEntity = CancellationHelper.getCancellation(guidProcess);
                if (cancellationEntity.parentTokenSource.Token.IsCancellationRequested)
                {
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "Migracion cancelada", this);
                    return false;
                }

                // createSchema logs its own errors without returning them. A failure there shows
                // up only when a later script step fails.
                createSchema(TotalDocs);

                // Names returned by spGetDD override the ones validateISMBak derived, so the
                // scripts target whatever DB_Directory recorded.
                getDbNames();

                setProgress(guidProcess, 5, "Create");

                // DocumentMetadata scripts go to both metadata databases and Content scripts to
                // both content databases.
                if (!executeSqlFiles("DocumentMetadata", DB_DocumentsMetadata))
                {
                    MigratorErrorDescription = "Error Creating DocumentContent Schema";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                if (!executeSqlFiles("Content", DB_DocumentsContent))
                {
                    MigratorErrorDescription = "Error Creating DocumentContent Schema";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                if (!executeSqlFiles("Content", DB_OthersContent))
                {
                    MigratorErrorDescription = "Error Creating DocumentContent Schema";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                if (!executeSqlFiles("DocumentMetadata", DB_OthersMetadata))
                {
                    MigratorErrorDescription = "Error Creating DocumentContent Schema";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }

                setProgress(guidProcess, 5, "Create");

                return true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MigratorErrorDescription = "Error por cancelacion de la migracion " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                return false;
            }
            catch (Exception ex)
            {
                // The message is chosen by whether the inner text mentions SqlException, for
                // wrapped SQL errors that are not caught as SqlException directly.
                MigratorErrorDescription = ex.Message.Contains("System.Data.SqlClient.SqlException") ? "Error en el proceso de migracion" + ex.Message : "Error Creating CreateSchema Procedure on Master " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                return false;
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
                if (Recordset != null)
                    Recordset.Close();
            }

        }

        /// <summary>
        /// Calls spCreateSchema on master with the company GUID, the size limits from app settings
        /// and the number of XML files counted. A missing or non-numeric setting throws inside the
        /// try and is only logged.
        /// </summary>
        private void createSchema(int TotalDocs)
        {
            try
            {
                int MaxSizeDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeDB"].ToString());
                int MaxSizeLogDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeLogDB"].ToString());

                db.ConnectionString = ChangeDB("master");
                db.AddProcedureParameter("@GuidCompany", Guid.Parse(GuidCompany));
                db.AddProcedureParameter("@MaxSizeDBMB", MaxSizeDB);
                db.AddProcedureParameter("@MaxSizeLogDB", MaxSizeLogDB);
                db.AddProcedureParameter("@TotalDocs", TotalDocs);
                db.ExecProc("spCreateSchema");
            }
            catch (Exception ex)
            {
                MigratorErrorDescription = "Error al crear los esquemas de las base de datos " + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Reads the four database names for the company from spGetDD by column position: 4
        /// document metadata, 5 document content, 6 other metadata, 7 other content.
        /// </summary>
        private void getDbNames()
        {
            try
            {
                db.ConnectionString = ChangeDB("DB_Directory");
                db.AddProcedureParameter("@pGuid", Guid.Parse(GuidCompany));

                //We must open the dataReader conection
                Recordset = db.GetRecordset("spGetDD");
                // Each row overwrites the names, so with several rows the last one wins. With no
                // rows, the names from validateISMBak stay in place.
                while (Recordset.Read())
                {
                    DB_DocumentsContent = Recordset[5].ToString();
                    DB_DocumentsMetadata = Recordset[4].ToString();
                    DB_OthersContent = Recordset[7].ToString();
                    DB_OthersMetadata = Recordset[6].ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
                if (Recordset != null)
                    Recordset.Close();
            }


        }

        /// <summary>
        /// Body of the background task. It checks the connection, lists the files and builds the
        /// structure; each failure publishes the error, calls setProcessMigrate and throws into the
        /// outer catch. It then runs the parallel extraction and the post-processing steps. Every
        /// path ends with ProviderLock.setProcessMigrate for the company.
        /// </summary>
        private void StartMigration(string guidProcess, bool isSrcBackup)
        {
            string msg = string.Empty;
            string progr = "0|0|0|||";
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia la migracion", this);
            try
            {
                CancellationEntity cancellationEntity = CancellationHelper.getCancellation(guidProcess);

                // A cancellation already requested turns into OperationCanceledException, which
                // the outer catch handles.
                if (cancellationEntity.parentTokenSource.Token.IsCancellationRequested)
                    cancellationEntity.parentTokenSource.Token.ThrowIfCancellationRequested();

                // ChangeDB("Master") also records Master as the current catalog before the
                // connection probe.
                ConnectionString = ChangeDB("Master");
                if (!Validation_DatabaseConection(guidProcess, ConnectionString))
                {
                    progr += MigratorErrorDescription;
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                    ProviderLock.setProcessMigrate(guidCompany);
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    throw new Exception(MigratorErrorDescription);
                }

                // The list of XML files serves twice: its count sizes the schema, and its contents
                // feed the extractor.
                var extractedFiles = GetCountDocumentStractor(luceneIndexPath);
                var count = extractedFiles == null ? 0 : extractedFiles.Count();

                // With no files the migration stops here after publishing the message.
                if (count == 0)
                {
                    progr += "No existen archivos en el índice";
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                    ProviderLock.setProcessMigrate(guidCompany);
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    throw new Exception(MigratorErrorDescription);
                }

                if (!Validation_DBStructure(guidProcess, count))
                {
                    progr += MigratorErrorDescription;
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                    ProviderLock.setProcessMigrate(guidCompany);
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    throw new Exception(MigratorErrorDescription);
                }

                // The task manager shares this process's token source and is stored under
                // GuidCompany. cancelMigrate later removes it through
                // TaskDictionary.removeTaskManager.
                TaskManager myTask = new TaskManager();
                myTask.tokenSource = cancellationEntity.parentTokenSource;
                TaskDictionary.setTaskManager(GuidCompany, myTask);
                myTask = null;
                // Parallel.ForEach inside blocks until all files are processed or cancelled, so
                // the following steps run after extraction finishes.
                StartDocumentExtractor(extractedFiles, guidProcess);
                extractedFiles = null;

                try
                {
                    CancellationEntity cancellationEntityValidation = CancellationHelper.getCancellation(guidProcess);
                    // A cancellation during extraction skips all post-processing but still
                    // publishes the progress and calls setProcessMigrate.
                    if (cancellationEntity.parentTokenSource.Token.IsCancellationRequested)
                    {
                        ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                        ProviderLock.setProcessMigrate(guidCompany);
                        return;
                    }

                    // Post-processing order: document relations, certificate keys, metadata
                    // update, statistics, then a final advance report.
                    setRelationDocs();

                    LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia el proceso para encripción de certificados", this);
                    Dictionary<Guid, string> certificates = getCertificates();
                    updateCertificates(certificates);
                    LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso para encripción de certificados", this);


                    LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia el proceso de Actualización de Metadata", this);
                    updateMetadata();
                    LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso de Actualización de Metadata", this);

                    LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia el proceso de Actualización de Estadisticas", this);
                    updateStatistics();
                    LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso de Actualización de Estadisticas", this);

                    setReportAdvance(guidProcess);

                    ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                    ProviderLock.setProcessMigrate(guidCompany);
                    LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso de migracion de documentos", this);

                    // The cancellation entry is removed only on this success path; on failure
                    // paths it stays registered.
                    CancellationHelper.removeCancellation(guidProcess);
                }
                catch (AggregateException ex)
                {
                    LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                    ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                    ProviderLock.setProcessMigrate(guidCompany);
                }
                catch (Exception ex)
                {
                    LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                    ProviderLock.setProcessMigrate(guidCompany);
                }
                finally
                {
                    // Runs after both success and failure of the post-processing block; it closes
                    // the shared reader and disposes db.
                    Recordset.Close();
                    db.Dispose();
                }
            }
            catch (OperationCanceledException ocEx)
            {

                ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                ProviderLock.setProcessMigrate(guidCompany);
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ocEx.Message, this);
            }
            catch (Exception ex)
            {
                ProviderDictionary.setValueDictionaryProcess(guidCompany, progr, ProviderProcess.MIGRADOR, guidProcess);
                ProviderLock.setProcessMigrate(guidCompany);
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
        }

        /// <summary>
        /// Executes spRelationDocs in the other-metadata database as plain SQL text. Errors are
        /// logged and the migration continues.
        /// </summary>
        private void setRelationDocs()
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia el proceso para generar las asociaciones de los documentos", this);
            try
            {
                db.ConnectionString = ChangeDB(DB_OthersMetadata);
                db.ExecNonQuery(@"EXEC spRelationDocs");
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso para generar las asociaciones de los documentos", this);
        }

        /// <summary>
        /// Reads id and value pairs from spGetCertificates into a dictionary keyed by GUID. A
        /// duplicate id or an unparsable GUID throws from Add or Parse; the catch logs it and the
        /// rows read so far are returned.
        /// </summary>
        private Dictionary<Guid, string> getCertificates()
        {
            Dictionary<Guid, string> certificates = new Dictionary<Guid, string>();
            try
            {
                db.ConnectionString = ChangeDB(DB_OthersMetadata);
                Recordset = db.GetRecordset("spGetCertificates");
                while (Recordset.Read())
                {
                    certificates.Add(Guid.Parse(Recordset[0].ToString()), Recordset[1].ToString());
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                Recordset.Close();
                db.Dispose();
            }
            return certificates;
        }

        /// <summary>
        /// For each non-empty value, it decrypts the value with CryptoProvider.Decrypt and runs
        /// spUpdKeyCertificate with the id and the result. Single quotes in the decrypted text are
        /// doubled to fit the quoted literal, e.g. ab'c becomes ab''c.
        /// </summary>
        private void updateCertificates(Dictionary<Guid, string> certificates)
        {
            try
            {
                db.ConnectionString = ChangeDB(DB_OthersMetadata);
                if (certificates.Count > 0)
                {
                    foreach (KeyValuePair<Guid, string> cert in certificates)
                    {
                        if (cert.Value.ToString() != String.Empty)
                        {
                            db.ExecNonQuery(@"EXEC spUpdKeyCertificate '" + cert.Key.ToString() + @"','" + UtilsCryptography.CryptoProvider.Decrypt(cert.Value.ToString()).ToString().Replace("'", "''") + @"'");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Runs spUpdStatsMeta on both metadata databases and spUpdStatsContent on both content
        /// databases, logging each row whose Res column is "-1". An exception in one database skips
        /// the remaining ones.
        /// </summary>
        private void updateStatistics()
        {
            try
            {
                db.ConnectionString = ChangeDB(DB_DocumentsMetadata);
                System.Data.DataTable result = db.ExecProcWithResult("spUpdStatsMeta");

                if (result.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        if (r["Res"].ToString() == "-1") { LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error actualizando Metadata", this); }
                    }
                }

                db.ConnectionString = ChangeDB(DB_OthersMetadata);
                result = db.ExecProcWithResult("spUpdStatsMeta");

                if (result.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        if (r["Res"].ToString() == "-1") { LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error actualizando Metadata", this); }
                    }
                }


                db.ConnectionString = ChangeDB(DB_DocumentsContent);
                result = db.ExecProcWithResult("spUpdStatsContent");

                if (result.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        if (r["Res"].ToString() == "-1") { LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error actualizando Metadata", this); }
                    }
                }
                db.ConnectionString = ChangeDB(DB_OthersContent);
                result = db.ExecProcWithResult("spUpdStatsContent");

                if (result.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        if (r["Res"].ToString() == "-1") { LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error actualizando Metadata", this); }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Runs spMetadataUpdateDocuments on the other-metadata database first, then on the
        /// document-metadata database, logging rows whose Result is "-1". An exception in the first
        /// skips the second.
        /// </summary>
        private void updateMetadata()
        {
            try
            {
                db.ConnectionString = ChangeDB(DB_OthersMetadata);
                System.Data.DataTable result = db.ExecProcWithResult("spMetadataUpdateDocuments");

                if (result.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        if (r["Result"].ToString() == "-1") { LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error actualizando Metadata", this); }
                    }
                }
                db.ConnectionString = ChangeDB(DB_DocumentsMetadata);
                result = db.ExecProcWithResult("spMetadataUpdateDocuments");

                if (result.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        if (r["Result"].ToString() == "-1") { LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error actualizando Metadata", this); }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                db.DisonnectDB();
                db.Dispose();
            }
        }

        /// <summary>
        /// Records the process id and file count through spInsXmlControl using its own DataAcces.
        /// ChangeDB still disconnects the shared db while building the connection string.
        /// </summary>
        private void XMLControlLog(string processID, int count)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name,
                "Incia el XMLControl Log", this);
            DataAcces dbLocal = new DataAcces("");
            try
            {
                dbLocal.ConnectionString = ChangeDB(DB_OthersMetadata);
                dbLocal.AddProcedureParameter("@GuidProcess", processID);
                dbLocal.AddProcedureParameter("@TotalDocs", count);
                dbLocal.ExecProc("spInsXmlControl");
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                dbLocal.DisonnectDB();
                dbLocal.Dispose();
            }
        }

        /// <summary>
        /// Returns immediately after starting StartMigration on a task. The cancellation entity
        /// must be registered before the task starts because StartMigration and its helpers look it
        /// up by process GUID. A malformed guidProcess throws from the Guid constructor before
        /// anything is registered.
        /// </summary>
        public void Migrate(string guidProcess, bool isSrcBackup = false)
        {
            LoggerMessage<Migrador>.loggerInfo(System.Reflection.MethodBase.GetCurrentMethod().Name, "Incia el hilo para la migracion", this);

            IDProcess = new Guid(guidProcess);

            CancellationEntity cancellationEntity = new CancellationEntity();
            cancellationEntity.parentTokenSource = new CancellationTokenSource();
            cancellationEntity.parentToken = cancellationEntity.parentTokenSource.Token;

            CancellationHelper.setCancellation(IDProcess.ToString(), cancellationEntity);

            // The token is also passed to StartNew, so a cancellation requested before the task is
            // scheduled prevents it from running.
            var tsk = System.Threading.Tasks.Task.Factory.StartNew(() => this.StartMigration(IDProcess.ToString(), isSrcBackup), cancellationEntity.parentTokenSource.Token);
        }

        /// <summary>
        /// Manda la solicitud para cancelar la migracion
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="guidProcess"></param>
        /// <returns></returns>
        public bool cancelMigrate(string guidCompany, string guidProcess)
        {
            // Looks up the cancellation entity for the process and returns false when none is
            // registered. Otherwise it cancels the token, removes the company's task manager and
            // asks SQLProvider to delete the company and duplicates in DB_Directory. Exceptions
            // are logged and give false.
            SQLProvider _sqlps;

            try
            {
                _sqlps = SQLProvider.Instance;
                CancellationEntity cTokenSource = CancellationHelper.getCancellation(guidProcess);

                if (cTokenSource == null)
                {
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "No existe ningun registro de Threads con el GUID process", this);
                    return false;
                }

                // ChangeDB is used here only to build the DB_Directory string, but it also
                // disconnects the shared db if one exists.
                string dbDirectoryConnection = ChangeDB("DB_Directory");
                cTokenSource.parentTokenSource.Cancel();
                TaskDictionary.removeTaskManager(guidCompany);
                _sqlps.deleteCompany(guidCompany, dbDirectoryConnection);
                _sqlps.deleteDuplicates(guidProcess, dbDirectoryConnection);

                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }

        /// <summary>
        /// An empty list only reports advance and returns. Otherwise it logs the control row with
        /// the file count and runs the parallel extraction. StartMigration already rejects an empty
        /// list before reaching here.
        /// </summary>
        private void StartDocumentExtractor
            (List<string> files, string processID)
        {

            if (files.Count() == 0)
            {
                LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No existen archivos en el indice", this);
                setReportAdvance(processID);
                return;
            }

            XMLControlLog(processID, files.Count);
            startTaskDocuments(files, processID);
            files = null;
        }

        /// <summary>
        /// Obtiene el total de tareas
        /// </summary>
        /// <param name="indexPath"></param>
        /// <returns></returns>
        private List<string> GetCountDocumentStractor(string indexPath)
        {
            string docsPath = Path.Combine(indexPath, "docs");
            var files = Directory.EnumerateFiles(docsPath, "*.XML", SearchOption.AllDirectories).ToList();
            if (files == null)
            {
                MigratorErrorDescription = "No existen archivos en el indice";
            }

            return files;
        }

        /// <summary>
        /// Incializa las tareas de importacion
        /// </summary>
        private void startTaskDocuments(List<string> items, string processID)
        {
            ParallelOptions po;
            DocumentExtractor extractor = new DocumentExtractor(GuidCompany, server, user, password);

            CancellationEntity cancellationEntity = CancellationHelper.getCancellation(processID);

            int totalFiles = items.Count;
            // The counter starts at the total and drops by one for each file that fails to parse.
            // For example, 100 files with 3 failures log 97.
            int insertedFilesCount = items.Count;

            if (cancellationEntity == null)
            {
                LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, "No existe ningun registro de Threads con el ProcessID", this);
                return;
            }

            setReportAdvance(processID);
            setProgress(processID, 0, "Migrate");


            po = new ParallelOptions();
            po.CancellationToken = cancellationEntity.parentTokenSource.Token;
            po.MaxDegreeOfParallelism = System.Environment.ProcessorCount;
            var partitioner = System.Collections.Concurrent.Partitioner.Create(items, System.Collections.Concurrent.EnumerablePartitionerOptions.NoBuffering);

            try
            {
                System.Threading.Tasks.Parallel.ForEach(partitioner,
                                    po,
                                     (file) =>
                 {
                     po.CancellationToken.ThrowIfCancellationRequested();
                     if (!extractor.parseDocument(file))
                     {
                         // Interlocked keeps the decrement correct when several workers fail at
                         // the same time.
                         Interlocked.Decrement(ref insertedFilesCount);
                     }
                 });

                logFileCount(totalFiles, insertedFilesCount);
            }
            catch (OperationCanceledException ocEx)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ocEx.Message, this);
            }
        }

        /// <summary>
        /// Logs the total and parsed counts, then one TYPE and Total pair per row from
        /// spGetTypeDocuments. It logs nothing when that procedure returns no rows. It has no try
        /// block, so its exceptions reach the caller.
        /// </summary>
        private void logFileCount(int totalFiles, int insertedFiles)
        {
            db.ConnectionString = ChangeDB("DB_Directory");
            db.AddProcedureParameter("@GuidCompany", GuidCompany);
            System.Data.DataTable table_types = db.ExecProcWithResult("spGetTypeDocuments");

            if (table_types.Rows.Count > 0)
            {
                LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Total de documentos: " + totalFiles.ToString()
                    + "\nDocumentos parseados correctamente:" + insertedFiles.ToString(), this);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (System.Data.DataRow r in table_types.Rows)
                {
                    sb.Append("\n" + r["TYPE"].ToString().ToUpper() + ": ");
                    sb.Append(r["Total"].ToString());
                }
                LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, sb.ToString(), this);
            }
        }

        /// <summary>
        /// Inserta el total de registros que se insertaran, la importacion se lanza despues
        /// </summary>
        /// <param name="processId"></param>
        private void setReportAdvance(string processId)
        {
            try
            {
                db.ConnectionString = ChangeDB("DB_Directory");
                db.AddProcedureParameter("@GuidProcess", processId);
                db.AddProcedureParameter("@GuidCompany", GuidCompany);
                db.ExecProc("spReportAdvance");
            }
            catch (Exception ex)
            {
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                {
                    db.DisonnectDB();
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// Loads company fields and owners from ism.bak, with missing tags stored as empty strings.
        /// It checks that the file's GUID matches the folder GUID, unless restoring or reading from
        /// backup, and that the owners pass isValidOwners. It then derives the four database names.
        /// </summary>
        private bool validateISMBak(string restoreGuid, bool isSrcBackup, bool isRestore = false)
        {
            LoggerMessage<Migrador>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Validacion el archivo IsmBak", this);

            var pathISM = ISMbak;
            try
            {
                var info = new Helper.ISMBakHelper(pathISM);
                var accesibility = info.getISMNode("accessibility");
                var alias = info.getISMNode("alias");
                var guidCompany = info.getISMNode("guid");
                var synchronized = info.getISMNode("synchronized");
                var timeStamp = info.getISMNode("timeStamp");
                var version = info.getISMNode("version");
                List<dynamic> companyTags = info.getMemberTagsNode();
                _OwnersIndex = info.getSecurityIndexes();

                // Company tags are key/value pairs; the first entry whose key matches exactly
                // supplies each value.
                var rfc = companyTags.Where(item => string.Equals(item.key, "RFC")).Select(item => (string)item.value).FirstOrDefault();
                var nombre_empresa = companyTags.Where(item => string.Equals(item.key, "COMPANY_NAME")).Select(item => (string)item.value).FirstOrDefault();
                var COMPANY_PATH = companyTags.Where(item => string.Equals(item.key, "COMPANY_PATH")).Select(item => (string)item.value).FirstOrDefault();


                RFC = rfc != null ? rfc : string.Empty;
                NombreEmpresa = nombre_empresa != null ? nombre_empresa : string.Empty;
                CompanyPath = COMPANY_PATH != null ? COMPANY_PATH : string.Empty;
                GuidCompany = guidCompany != null ? guidCompany : string.Empty;
                Syncronized = synchronized != null ? synchronized : string.Empty;
                TimeStamp = timeStamp != null ? timeStamp : string.Empty;
                Accesibility = accesibility != null ? accesibility : string.Empty;
                Alias = alias != null ? alias : string.Empty;
                Version = version != null ? version : string.Empty;

                // The comparison ignores case. A missing guid node makes ToLower throw, and the
                // catch turns that into false.
                if (!Company.ToString().ToLower().Equals(guidCompany.ToLower()) && (!isSrcBackup && !isRestore))
                {
                    MigratorErrorDescription = "El ism.bak está corrupto, el índice no tiene asignada metadata";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }
                if (!isValidOwners())
                {
                    MigratorErrorDescription = "El ism.bak está corrupto, el índice no tiene asignado un owner válido";
                    LoggerMessage<Migrador>.loggerError(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                    return false;
                }
                // When restoring or reading from backup, the caller's GUID replaces the one in the
                // file for all later names and procedure calls.
                GuidCompany = isRestore | isSrcBackup ? restoreGuid : guidCompany;

                // For example, GuidCompany "g1" gives document_g1_metadata, or
                // document_g1_metadata_tmp when restoring. getDbNames may later replace these
                // names with the ones stored in DB_Directory.
                DB_DocumentsMetadata = !isRestore ? string.Format("document_{0}_metadata", GuidCompany) : string.Format("document_{0}_metadata_tmp", GuidCompany);
                DB_DocumentsContent = !isRestore ? string.Format("document_{0}_content", GuidCompany) : string.Format("document_{0}_content_tmp", GuidCompany);
                DB_OthersMetadata = !isRestore ? string.Format("other_{0}_metadata", GuidCompany) : string.Format("other_{0}_metadata_tmp", GuidCompany);
                DB_OthersContent = !isRestore ? string.Format("other_{0}_content", GuidCompany) : string.Format("other_{0}_content_tmp", GuidCompany);

                return true;
            }
            catch (Exception ex)
            {
                MigratorErrorDescription = "Error on ISM.bak file validation" + ex.Message;
                LoggerMessage<Migrador>.loggerCritical(MethodBase.GetCurrentMethod().Name, MigratorErrorDescription, this);
                return false;
            }
        }

        /// <summary>
        /// Returns true when at least one owner id parses as a GUID, or when none fails to parse,
        /// which includes an empty list. It returns false only when there are owners and none of
        /// them is a GUID. For example, ["abc"] gives false, while ["abc", a valid GUID] gives
        /// true.
        /// </summary>
        private bool isValidOwners()
        { //Solo validar por owners alfanuméricos
            bool containsAlpha = false;
            bool containsInt = true;
            foreach (var owner in _OwnersIndex)
            {

                Guid testGuid;
                if (Guid.TryParse(((string)owner.guidOwner).ToString(), out testGuid))
                {
                    containsAlpha = true;
                }
                else
                {
                    containsInt = false;
                }
            }

            return containsAlpha || containsInt;
        }
    }
}
