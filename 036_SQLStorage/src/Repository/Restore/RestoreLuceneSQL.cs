/*
 * Restores a company from a backup. It unzips the archive and migrates it into a temporary company
 * created under a fresh GUID. It then copies that company's four databases into the target
 * company's databases through directory stored procedures. Progress goes to a process monitor at
 * fixed percentages from 15 to 100. Every outcome that is caught is reported through the same
 * semaphore helper, with an error text or an empty one for success. The private helpers each run
 * one stored procedure on DB_Directory through a single shared DataContext.
 */
using RestoreStorage.Entities;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using AllaZa.Repository;
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.semaphore;
using SQLStorage.Repository.SQLQM;
using System.IO;

namespace SQLStorage.Repository.Restore
{
    public class RestoreLuceneSQL
    {
        /// <summary>
        /// Target company. Progress rows and semaphore values are keyed by this GUID, never by the
        /// temporary one.
        /// </summary>
        private string _guidCompany;
        /// <summary>
        /// Every call made through this context names DB_Directory explicitly, so its GuidEmpresa
        /// is never needed and is not set here.
        /// </summary>
        private DataContext _dataContext;

        public RestoreLuceneSQL(string guidCompany)
        {
            this._guidCompany = guidCompany;
            this._dataContext = new DataContext();
        }

        /// <summary>
        /// Runs the whole restore synchronously on the calling thread. It returns only after
        /// success, a logged failure, or an exception that escapes outside the try block.
        /// </summary>
        public void restore(string pathBackup, string backupName, string guidProcess)
        {
            // The backup is unzipped and migrated into this temporary company. The connection
            // strings for it are set up first, and the two repositories are bound to it.
            string guidSQLCompany = Guid.NewGuid().ToString();
            ConnectionRepository connRepo = new ConnectionRepository();
            connRepo.initConnStrCompany(guidSQLCompany);
            CompanyRepository repoComp = new CompanyRepository(guidSQLCompany);
            MigrateRepository migrateRepo = new MigrateRepository(guidSQLCompany);

            string msgError = string.Empty;
            LoggerMessage<RestoreLuceneSQL>.loggerStart(MethodBase.GetCurrentMethod().Name, "Incia el proceso de restore Lucene - SQL", this);

            // Earlier process-control rows for the target company are removed before the first
            // progress row of this run is written.
            deleteProcessControl(this._guidCompany);
            updateProgress(_guidCompany, guidProcess, 15, "Comienza a descomprimir el respaldo");

            Guid guidUnzip = Guid.NewGuid();
            // The unzip runs on a task but is waited on at once, so the method blocks here. The
            // unzip reports its progress under guidUnzip, which is read next.
            Task t = Task.Factory.StartNew(() => repoComp.unzipBackup(pathBackup, backupName, guidUnzip.ToString()));
            t.Wait();
            updateProgress(_guidCompany, guidProcess, 30, "Termina de descomprimir el respaldo");

            // Any value below 100 counts as a failed unzip. For example, 40 reports "Error al
            // descomprimir el respaldo", and no migration is attempted.
            int progress = migrateRepo.getProgressMigrate(guidUnzip.ToString());
            if ((progress == 0) || progress < 100)
            {
                msgError = "Error al descomprimir el respaldo";
                LoggerMessage<RestoreLuceneSQL>.loggerError(MethodBase.GetCurrentMethod().Name, msgError, this);
                restoreSemaphore(_guidCompany, guidProcess, msgError);
            }
            else
            { 
                try 
                {
                    updateProgress(_guidCompany, guidProcess, 45, "Incia la migracion de datos");
                    Guid guidMigrateProcess = Guid.NewGuid();
                    // Migration reports under its own GUID. The loop below keeps polling until it
                    // reaches 100 or reports -1.
                    migrateRepo.startMigrateRestore(pathBackup, guidSQLCompany, guidMigrateProcess.ToString(), false);
                    updateProgress(_guidCompany, guidProcess, 60, "En proceso la migracion de datos");

                    do
                    {
                        progress = migrateRepo.getProgressMigrate(guidMigrateProcess.ToString());
                        if (progress.Equals(-1))
                            break;
                    } while (progress < 100);


                    // Both -1 and any value under 100 end the restore with an error. This return
                    // happens before the stop log at the end.
                    if ((progress == -1) || progress < 100)
                    {
                        msgError = "Error al migrar la informacion";
                        LoggerMessage<RestoreLuceneSQL>.loggerError(MethodBase.GetCurrentMethod().Name, msgError, this);
                        restoreSemaphore(_guidCompany, guidProcess, msgError);
                        return;
                    }
                    if (!(guidSQLCompany.Equals(_guidCompany)))
                    {
                        // Both lookups return the four database names of a company, one for each
                        // metadata or content kind. These pair up source and destination for the
                        // copies below.
                        DBCompany sourceDdContext = getDatabasesCompany(guidSQLCompany);
                        DBCompany destinationDdContext = getDatabasesCompany(_guidCompany);

                        updateProgress(_guidCompany, guidProcess, 65, "Inicia a pasar datos de Document Metadata");
                        // The copies run in a fixed order. Each returns 1 on success, and every
                        // one runs even if an earlier one fails, because results are checked only
                        // after all four.
                        int res1 = insertInBulk(destinationDdContext.DBDocumentMetadata, sourceDdContext.DBDocumentMetadata);
                        updateProgress(_guidCompany, guidProcess, 70, "Termina de pasar datos de Document Metadata");

                        updateProgress(_guidCompany, guidProcess, 75, "Incia a pasar datos de Other Metadata");
                        int res2 = insertInBulk(destinationDdContext.DBOtherMetadata, sourceDdContext.DBOtherMetadata);
                        updateProgress(_guidCompany, guidProcess, 80, "Termina de pasar datos de Other Metadata");

                        updateProgress(_guidCompany, guidProcess, 85, "Inicia a pasar datos de Document Content");
                        int res3 = insertInBulk(destinationDdContext.DBDocumentContent, sourceDdContext.DBDocumentContent);
                        updateProgress(_guidCompany, guidProcess, 90, "Termina de pasar datos de Document Content");

                        updateProgress(_guidCompany, guidProcess, 95, "Incia a pasar datos de Other Content");
                        int res4 = insertInBulk(destinationDdContext.DBOtherContent, sourceDdContext.DBOtherContent);
                        updateProgress(_guidCompany, guidProcess, 100, "Termina de pasar datos de Other Content");

                        // Only four results of 1 pass. For example, 1,1,0,1 fails, and the
                        // temporary company is then kept.
                        if (!(res1 == 1 && res2 == 1 && res3 == 1) || !(res4 == 1))
                        {
                            msgError = "Error en el cambio de información entre las bases de datos";
                            LoggerMessage<RestoreLuceneSQL>.loggerError(MethodBase.GetCurrentMethod().Name, msgError, this);
                            restoreSemaphore(_guidCompany, guidProcess, msgError);
                            return;
                        }

                        //Se eliminan la BD y la informacion del a empresa temporal
                        migrateRepo.removeIndexDB(guidSQLCompany);
                        // Reached only when all four copies succeed. The temporary company record
                        // is removed after its index database.
                        migrateRepo.removeCompany(guidSQLCompany);
                    }
                    else
                    {
                        updateProgress(_guidCompany, guidProcess, 100, "Termina el proceso de restore Lucene-SQL");
                    }
                    // A folder under the backup path named after the temporary company GUID is
                    // deleted recursively if present.
                    string pathData = Path.Combine(pathBackup, guidSQLCompany);
                    if (Directory.Exists(pathData))
                    {
                        Directory.Delete(pathData,true);
                    }
                    // An empty message marks the restore as finished without error.
                    restoreSemaphore(_guidCompany, guidProcess, "");
                }
                catch (Exception exc)
                {
                    // Any exception raised inside the try block lands here. This includes a
                    // non-numeric Result in insertInBulk and a failed directory delete. It is
                    // logged as critical and its message is written to the semaphores.
                    LoggerMessage<RestoreLuceneSQL>.loggerCritical(MethodBase.GetCurrentMethod().Name, exc.Message, this);
                    restoreSemaphore(_guidCompany, guidProcess, exc.Message);
                }

                // Reached after the try block completes or after the catch. The early returns
                // inside the try skip this log.
                LoggerMessage<RestoreLuceneSQL>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso de restore Lucene - SQL", this);
            }
        }

        /// <summary>
        /// Looks up the company's database names with spGetDD on DB_Directory. Only the first row
        /// is read. A missing column yields an empty string. With no rows, the fields keep whatever
        /// the new DBCompany holds.
        /// </summary>
        private DBCompany getDatabasesCompany(string guidCompany)
        {
            DBCompany dbCompany = new DBCompany();

            #region buscar base de datos de la empresa

            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@pGuid", guidCompany));
            DataTable dt = _dataContext.ExecuteStoredProcWithResults("spGetDD", parameters, "DB_Directory");

            if (dt.Rows.Count > 0)
            {
                dbCompany.DBDocumentMetadata = dt.Columns.Contains("DB_DocumentsMetadata") ? dt.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
                dbCompany.DBDocumentContent = dt.Columns.Contains("DB_DocumentsContent") ? dt.Rows[0]["DB_DocumentsContent"].ToString() : string.Empty;
                dbCompany.DBOtherMetadata = dt.Columns.Contains("DB_OthersMetadata") ? dt.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;
                dbCompany.DBOtherContent = dt.Columns.Contains("DB_OthersContent") ? dt.Rows[0]["DB_OthersContent"].ToString() : string.Empty;
            }
            #endregion

            return dbCompany;
        }

        /// <summary>
        /// Runs spBulkInsertByRestore on DB_Directory with both database names. It returns the
        /// first row's Result as an int, or 0 when no rows or no such column come back. A Result
        /// that is not numeric makes Convert.ToInt32 throw.
        /// </summary>
        private int insertInBulk(string destinationDB, string sourceDB)
        {
            int result = 0;
            List<IDataParameter> parameters = new List<IDataParameter>
            {
                new SqlParameter("@DestinationDB", destinationDB),
                new SqlParameter("@SourceDB", sourceDB),
                new SqlParameter("@ShowLog", SqlDbType.BigInt)
            };
            DataTable dt = _dataContext.ExecuteStoredProcWithResults("spBulkInsertByRestore", parameters, "DB_Directory");
            if (dt.Rows.Count > 0)
            {
                result = (dt.Columns.Contains("Result") ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0);
            }
            return result;
        }

        /// <summary>
        /// Writes one monitor row for the company and process, with a restore process type and the
        /// status text "Restore". The percentage and description come from the caller.
        /// </summary>
        private void updateProgress(string guidDSL, string guidProcess, int progress, string description)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@GuidCompany", guidDSL));
            parameters.Add(new SqlParameter("@GuidControl", guidProcess));
            parameters.Add(new SqlParameter("@Percentage", progress));
            parameters.Add(new SqlParameter("@ID_Process", (int)AllaZa.Repository.Entities.ProcessType.Restore));
            parameters.Add(new SqlParameter("@ProcessDescription", description));
            parameters.Add(new SqlParameter("@StatusProcess", "Restore"));

            this._dataContext.ExecuteStoredProc("spProcessMonitor", parameters, "DB_Directory");
        }

        /// <summary>
        /// Runs spDelProcessControl on DB_Directory for the given company only.
        /// </summary>
        private void deleteProcessControl(string guidDSL)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new SqlParameter("@GuidCompany", guidDSL));
            this._dataContext.ExecuteStoredProc("spDelProcessControl", parameters, "DB_Directory");
        }

        /// <summary>
        /// The same value is written for the NRT, NRT_AUTO and NRT_BULK provider processes. The
        /// value is a fixed prefix followed by the error message, which is empty on success.
        /// </summary>
        private void restoreSemaphore(string guidDSL, string guidIntProcess, string errorMsg = "")
        {
            string value = "0|0|0|||" + errorMsg;
            ProviderDictionary.setValueDictionaryProcess(guidDSL, value, ProviderProcess.NRT, guidIntProcess);
            ProviderDictionary.setValueDictionaryProcess(guidDSL, value, ProviderProcess.NRT_AUTO, guidIntProcess);
            ProviderDictionary.setValueDictionaryProcess(guidDSL, value, ProviderProcess.NRT_BULK, guidIntProcess);
        }
    }
}
