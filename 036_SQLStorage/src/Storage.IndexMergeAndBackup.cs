/*
 * Merges one index into another, and backs up, unzips and restores an index, each on a background
 * Task, while the caller gets a process guid at once to poll with. Progress and failure go to two
 * places: the ProviderDictionary status string, whose failure form is "0|0|0|||" followed by a
 * message, and a process monitor row in the database, which the execMergeSP overloads update
 * through SPUpdProgress (-1 marks an error). The merge keeps a fixed order: spMergeNew, a backup
 * of the destination, an optional metadata migration, schema checks, five merge procedures, the
 * content move and spMergeEnd. From the backup on, a failed merge procedure or content move
 * restores the destination through restoreOnMergeError. IndexMerger_out and GetBackupRestoreStatus
 * read those two places back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using System.IO;
using System.Reflection;

using DSLCommon;
using DSLCommon.Entities;
using DSLCommon.ErrorHandling;
using DSLCommon.semaphore;

using SaciEntities.Sessions.Etc;
using SaciEntities.Security;

using StorageInterface;

using TorvoTo.ConfigurationServices;

using AllaZa;
using AllaZa.Repository;
using AllaZa.Repository.Schema;
using BackupStorage;
using RestoreStorage;
using ScriptApplier;
using SQLStorage.Repository.Restore;
using MergeContentManager;
using System.Data.SqlClient;
using System.Web.Services;
using Newtonsoft.Json;
using System.IO.Compression;
using DigitalStorage.SQL.QM.Paramerters;
using DigitalStorage.SQL.QM;
using DigitalStorageRepository.Parameters.Index;
using SQLStorage.Repository.Index;



namespace SQLStorage {
  /// <summary>
  /// Main Storage Class, all methods related to storage should be defined here. 
  /// </summary>
  public partial class Storage : DigitalStorageBase {

    #region Index_Admin
    /// <summary>
    /// Fusiona 2 índices en uno nuevo.
    /// </summary>
    /// <param name="guidSession">Session guid para validar permisos</param>
    /// <param name="indexSource">Indice origen de los documentos</param>
    /// <param name="indexDestination">Indice donde va a mezclar los documentos</param> 
    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata) {

      // The three guids are declared outside the try so the outer catch can still write the
      // failure under guidProcess. guidProcess keys both the status dictionary entry and the
      // monitor row, and it is the value returned to the caller.
      string guidProcess = string.Empty;
      string guidMigratiom = string.Empty;
      string guidUpdateSchema = string.Empty;

      try {

        guidProcess = Guid.NewGuid().ToString();
        // The same migration guid goes to spMergeNew and to
        // startMigrateRestore/getProgressMigrate, so the database process and the migration
        // progress refer to one migration.
        guidMigratiom = Guid.NewGuid().ToString();
        guidUpdateSchema = Guid.NewGuid().ToString();

        try {
          // If the provider check throws, the failure is logged and written to the status
          // dictionary, and the merge does not start.
          ProviderDictionary.canProcessProviderException(indexSource, ProviderProcess.MERGE, guidProcess, ProviderADD.allValues, null);
        }
        catch (Exception exDictionary) {
          DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, exDictionary.Message, this);
          ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||" + exDictionary.Message, ProviderProcess.MERGE, guidProcess);
          return guidProcess;
        }

        // A result other than 1 means the check did not allow a new merge, or the call threw,
        // since execMergeSP returns 0 on any exception. The failure is recorded and the
        // background task is not started.
        int mergeExe = execMergeSP("spMergeCheckToContinue");
        if (mergeExe != 1) {
          string strExcMessage  = "No se permite más de un proceso de merge a la vez. Existe uno en ejecución";
          DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, strExcMessage, this);
          ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||" + strExcMessage, ProviderProcess.MERGE, guidProcess);
          return guidProcess;
        }

        // Read before the task starts. The migration uses it as its directory, and the merge
        // builds the backup location from it (indexDirectory\Respaldos\respaldos) when it
        // restores.
        string indexDirectory = (string)this._config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        // If SessionLoad throws, the outer catch records the message and no task is created.
        ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

        // Marks the merge as started before the task runs. Unlike the failure values, it carries
        // no message after the pipes.
        ProviderDictionary.setValueDictionaryProcess(indexSource, "|0|0|1|", ProviderProcess.MERGE, guidProcess);

        // The task is started and not awaited. The outer catch covers only the code up to Start,
        // so any failure inside the task has to be recorded by the task itself, as each step below
        // does.
        Task managerProcessDBOperation = new Task(() => {
          int SPResult = 0;

          // spMergeNew gets all five guids through the five-argument overload. A result of 0 means
          // the procedure failed or threw. No backup exists yet at this point, so nothing is
          // restored.
          SPResult = execMergeSP(guidProcess, "spMergeNew", guidMigratiom, indexSource, indexDestination);
          if (SPResult == 0) {

            ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||Falló la ejecución del Stored Procedure spMergeNew", ProviderProcess.MERGE, guidProcess);
            execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");

          }
          else {

            try {
              BackupStorage.BackupStorage bs = new BackupStorage.BackupStorage();

              // The destination is backed up as "respaldos" (Respaldos\respaldos.zip) before anything
              // is changed. restoreOnMergeError is later handed that backup's path, so the two
              // names must stay equal.
              if (bs.backupProcess(indexDestination, guidProcess, "respaldos", true, true) == false) {
                // A false return from backupProcess and an exception in it both end the task
                // before any data is changed. Each writes the failure to the status dictionary and
                // -1 to the monitor.
                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error en el proceso de respaldar", this);
                ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||Error en el proceso de respaldar", ProviderProcess.MERGE, guidProcess);
                execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                return;
              }
            }
            catch (Exception exBackup) {
              DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, exBackup.Message, this);
              ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||" + exBackup.Message, ProviderProcess.MERGE, guidProcess);
              execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
              return;
            }


            // The metadata migration from the source runs only when includeMetadata is set. Its
            // connection strings for both indexes are prepared first.
            if (includeMetadata) {
              try {

                AllaZa.Storage st = new AllaZa.Storage();
                ConnectionRepository connRepository = new ConnectionRepository();
                connRepository.initConnStrCompany(indexSource);
                connRepository.initConnStrCompany(indexDestination);

                MigrateRepository mig = new MigrateRepository(indexSource);
                mig.startMigrateRestore(indexDirectory, indexSource, guidMigratiom, true);
                int migProgress = 0;
                // Polls with no wait between calls until the migration reports 100 or more. A
                // value of -1 marks the migration failed and stops the merge.
                do {
                  migProgress = mig.getProgressMigrate(guidMigratiom);
                  if (migProgress == -1) {
                    DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error en el proceso de migración", this);
                    ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||Error en el el proceso de migración", ProviderProcess.MERGE, guidProcess);
                    execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                    return;
                  }
                } while (migProgress < 100);


                // Both optional steps report the same 20 percent, so a monitor value of 20 does
                // not show which of them ran.
                execMergeSP(guidProcess, "SPUpdProgress", 20, "Migración por merge");

              }
              catch (Exception exMigration) {
                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, exMigration.Message, this);
                ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||" + exMigration.Message, ProviderProcess.MERGE, guidProcess);
                execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                return;
              }
            }

            // The destination has to be at the latest schema already; it is never updated here. It
            // is checked before the source, so an outdated destination stops the merge before the
            // source schema is touched.
            SchemaRepository isSchemaRepository = new SchemaRepository(indexDestination);
            bool isLastVersion = isSchemaRepository.isLastVersionSchemas(indexDestination);
            if (isLastVersion == false) {
              DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, "La base de datos destino no contiene los últimos esquemas de base de datos", this);
              ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||La base de datos destino no contiene los últimos esquemas de base de datos", ProviderProcess.MERGE, guidProcess);
              execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
              return;
            }

            bool isSourceLastVersions = isSchemaRepository.isLastVersionSchemas(indexSource);
            if (isSourceLastVersions == false) {
              try {
                // Only the source is brought up to date, and only when it is behind. A false
                // return and an exception both end the merge.
                bool retUpdateSchema = isSchemaRepository.updateSchemaDB(indexSource, guidUpdateSchema, false);
                if (!retUpdateSchema) {
                  DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al actualizar esquemas de la base de datos fuente", this);
                  ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||Error al actualizar esquemas de la base de datos fuente", ProviderProcess.MERGE, guidProcess);
                  execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                  return;
                }
                
                execMergeSP(guidProcess, "SPUpdProgress", 20, "Actualización de esquemas por merge");

              }
              catch (Exception exUpdSchema) {
                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, exUpdSchema.Message, this);
                ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||" + exUpdSchema.Message, ProviderProcess.MERGE, guidProcess);
                execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                return;
              }
            }

            // The procedures run in this order, each with indexSource and guidProcess. The first
            // one that returns 0 stops the loop, so the procedures after it never run.
            List<string> procEnum = new List<string> {
              { "spMergeGetDocuments"},
              { "spMergeApplyBussinesRules"},
              { "spMergeAddNewDocs"},
              { "spMergeOverWriteDocs"},
              { "spMergeAppendExp"}
            };

            foreach (string spName in procEnum) {
              SPResult = execMergeSP(indexSource, guidProcess, spName);
              if (SPResult == 0) {

                // With indexDirectory "D:\idx" the path is "D:\idx\Respaldos\respaldos", and
                // restoreOnMergeError appends ".zip" to get the backup file. The restore runs
                // before the failure is logged and marked.
                restoreOnMergeError(indexDestination, Path.GetFullPath(Path.Combine(indexDirectory, "Respaldos", "respaldos")), guidProcess);
                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Falló la ejecución del Stored Procedure " + spName, this);
                ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||Falló la ejecución del Stored Procedure " + spName, ProviderProcess.MERGE, guidProcess);
                execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                return;

              }
            }


            // Moves the documents' content once all database steps have succeeded. On failure the
            // status is written first and the destination is restored afterwards, the reverse of
            // the order used for a failed procedure.
            IMergeContent mContent = new MergeContent();
            bool mContRes = mContent.moveContentDoc(indexDestination, indexSource, guidProcess, StorageType.SQL);
            if (!mContRes) {
              DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al mover los documentos del fuente al destino", this);
              ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||Error al mover los documentos del fuente al destino", ProviderProcess.MERGE, guidProcess);
              restoreOnMergeError(indexDestination, Path.GetFullPath(Path.Combine(indexDirectory, "Respaldos", "respaldos")), guidProcess);
              execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
              return;
            }

            // The result of spMergeEnd is not checked. The final status "0|0|0|||" has an empty
            // message field, which IndexMerger_out reads as no error.
            execMergeSP(indexSource, guidProcess, "spMergeEnd");
            ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||", ProviderProcess.MERGE, guidProcess);

          }

        });

        managerProcessDBOperation.Start();

      }
      catch (Exception ex) {
        // Reached only for failures before the task starts. If the exception came before the guids
        // were assigned, guidProcess is still empty and the status is written under the empty key.
        DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
        ProviderDictionary.setValueDictionaryProcess(indexSource, "0|0|0|||" + ex.Message, ProviderProcess.MERGE, guidProcess);

        DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
      }

      return guidProcess;
    }

    /// <summary>
    /// guidCompany is the index whose backup is restored. sourceIndexPath is the backup's zip, with
    /// or without ".zip" (the merge's is indexLocationPath\Respaldos\respaldos), as RestoreIndex gives it.
    /// </summary>
    private void restoreOnMergeError(string guidCompany, string sourceIndexPath, string guidProcess) {
      string backupType = string.Empty;
      // For the merge's path "D:\idx\Respaldos\respaldos" this gives
      // "D:\idx\Respaldos\respaldos\respaldos". That path is what getBackupType and the Lucene
      // restore receive.
      string backupPath = Path.Combine(sourceIndexPath, "respaldos");

      try {
        ConnectionRepository connRepository = new ConnectionRepository();
        connRepository.initConnStrCompany(guidCompany);
        connRepository.initConnStrCompany(sourceIndexPath);

        CompanyRepository compRepository = new CompanyRepository(guidCompany);
        MigrateRepository migrRepository = new MigrateRepository(guidCompany);


        // "D:\idx\Respaldos\respaldos" becomes "D:\idx\Respaldos\respaldos.zip", and a path
        // already ending in ".zip" is kept as is. The check is case-sensitive, so "X.ZIP" becomes
        // "X.ZIP.zip".
        string fileToRestore = sourceIndexPath.EndsWith(".zip") ? sourceIndexPath : sourceIndexPath + ".zip";
        string backupTypeFromBackup = string.Empty;
        // If reading the type throws, the type stays empty, no case of the switch matches, and the
        // method returns with nothing restored and no status written.
        try {
          backupTypeFromBackup = compRepository.getBackupType(backupPath, fileToRestore);
        }
        catch (Exception) {

        }

        string extracFolderTmp = string.Format("tmp_{0}", guidCompany);
        string extractPathCompany = Path.Combine(sourceIndexPath, guidCompany);
        string extractPathTmp = Path.Combine(extractPathCompany, extracFolderTmp);
        string controlDocumentTmp = Path.Combine(extractPathTmp, "controlDocument.json");

        // The match ignores case. A null type throws at ToLower and goes to the catch at the end.
        // Any other value restores nothing.
        switch (backupTypeFromBackup.ToLower()) {
          case "sql":

            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para restaurar SQL", this);

            RestoreSQLStorage re = new RestoreSQLStorage();

            // If this check throws, the restore does not run, and the catch below records the
            // message under RESTORE.
            ProviderDictionary.canProcessProviderException(guidCompany, ProviderProcess.RESTORE, guidProcess.ToString(), ProviderADD.allValues, null);
            // The SQL restore receives sourceIndexPath without ".zip" appended. The Lucene restore
            // below receives the combined backup folder and the ".zip" file name instead.
            re.restoreSQL(guidProcess.ToString(), guidCompany, sourceIndexPath, true);

            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para restaurar SQL", this);

            break;

          case "lucene":

            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para restaurar Lucene", this);

            ProviderDictionary.canProcessProviderException(guidCompany, ProviderProcess.RESTORE, guidProcess.ToString(), ProviderADD.allValues, null);

            RestoreLuceneSQL restore = new RestoreLuceneSQL(guidCompany);
            restore.restore(backupPath, fileToRestore, guidProcess.ToString());

            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para restaurar Lucene", this);

            break;
        }
      }
      catch (Exception ex) {
        // This catch writes only the status string, under RESTORE and the caller's guid, and logs
        // nothing. A merge that calls this method therefore has its restore failure recorded apart
        // from its MERGE entry.
        ProviderDictionary.setValueDictionaryProcess(guidCompany, "0|0|0|||"+ex.Message, ProviderProcess.RESTORE, guidProcess.ToString());
      }

    }

    /// <summary>
    /// The type of a backup ("sql", "lucene") read from the controlDocument.json of its zip, for the
    /// company of the session; null when it cannot be read.
    /// </summary>
    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public string getBackupType(string guidSession, string sourceIndexPath) {
      string backupType = null;
      try {
        ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
        // The company comes from the session, not from a parameter.
        CompanyRepository compRepository = new CompanyRepository(session.ControlTagSaci.GuidDSL);

        string fileToRestore = sourceIndexPath.EndsWith(".zip") ? sourceIndexPath : sourceIndexPath + ".zip";
        // "D:\b\x" is split into the directory "D:\b" and the file name "x.zip". The method that
        // merges and restores passes a different directory for the same call.
        backupType = compRepository.getBackupType(Path.GetDirectoryName(fileToRestore), Path.GetFileName(fileToRestore));
      }
      catch (Exception ex) {
        // After HandleError, if the call returns here, backupType is still null.
        DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
      }

      return backupType;
    }

    /// <summary>
    /// Runs one merge procedure for an index and process. The result is returned as the repository
    /// gives it, and callers treat 0 as failure.
    /// </summary>
    private int execMergeSP(string guidCompany, string guidProcess, string spName) {
      int retSP = 0;
      try {
        IndexMergeRepositoryParameter iMergeParam = new IndexMergeRepositoryParameter() {
          IndexName = guidCompany,
          GuidProcess = guidProcess,
          SPName = spName
        };

        IndexMergeRepository iMergeRepository = new SQLStorage.Repository.Index.IndexMergeRepository();
        retSP = iMergeRepository.GetResult<IndexMergeRepositoryParameter>(iMergeParam);

      }
      catch (Exception) {
        // An exception also gives 0, so a procedure that returned 0 and one that threw look the
        // same to callers.
        retSP = 0;
      }

      return retSP;
    }

    /// <summary>
    /// Ejecuta una llamada a la base situada en site, con el afin de actualizar el estado del proceso. 
    /// </summary>
    /// <param name="spName"></param>
    /// <returns></returns>
    private int execMergeSP(string spName) {
      int retSP = 0;
      try {
        // Only the procedure's name is sent, with no index or process guid. In this file it is
        // used only for spMergeCheckToContinue.
        IndexMergeRepository iMergeRepository = new SQLStorage.Repository.Index.IndexMergeRepository();
        retSP = iMergeRepository.GetResult<string>(spName);

      }
      catch (Exception) {
        retSP = 0;
      }

      return retSP;
    }

    /// <summary>
    /// Stored Procedure que ejeuta una llamada a la DB en la cuál se establece porcentaje de avance.
    /// </summary>
    /// <param name="spName"></param>
    /// <param name="percentaje"></param>
    /// <param name="description"></param>
    /// <returns></returns>
    private int execMergeSP(string guidProcess, string spName, int percentage, string description) {
      int retSP = 0;
      try {
        IndexMergeRepositoryParameter iMergeParam = new IndexMergeRepositoryParameter() {
          GuidProcess = guidProcess,
          SPName = spName,
          Percentage = percentage,
          Description = description
        };

        IndexMergeRepository iMergeRepository = new SQLStorage.Repository.Index.IndexMergeRepository();
        // Uses Update rather than GetResult. All callers in this file ignore the result, so a
        // failed progress write does not stop the merge.
        retSP = iMergeRepository.Update<IndexMergeRepositoryParameter>(iMergeParam);


      }
      catch (Exception) {
        retSP = 0;
      }

      return retSP;
    }

    /// <summary>
    /// Used only for spMergeNew, the one procedure that also receives the migration, source and
    /// destination guids.
    /// </summary>
    private int execMergeSP(string guidProcess, string spName, string guidMigration, string guidSource, string guidDestination) {
      int retSP = 0;
      try {

        IndexMergeRepositoryParameter iMergeParam = new IndexMergeRepositoryParameter() {
          GuidProcess = guidProcess,
          SPName = spName,
          GuidMigration = guidMigration,
          GuidSource = guidSource,
          GuidDestination = guidDestination
        };

        IndexMergeRepository iMergeRepository = new SQLStorage.Repository.Index.IndexMergeRepository();
        retSP = iMergeRepository.GetResult<IndexMergeRepositoryParameter>(iMergeParam);

      }
      catch (Exception) {
        retSP = 0;
      }

      return retSP;
    }

    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override bool IndexMerger_worker(Dictionary<string, object> paramaters) {
      // ret becomes true only when all three entries are present and have the expected types.
      bool ret = false;
      try {
        string indexDirectory = (string)this._config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        string indexSource = null;
        string indexDestination = null;
        bool includeMetadata = false;

        // A missing key throws KeyNotFoundException. A wrong type throws InvalidCastException, and
        // a null includeMetadata throws on unboxing. Each is swallowed and the method returns
        // false. A null index name casts without error and is accepted.
        indexSource = (string)paramaters["indexSource"];
        indexDestination = (string)paramaters["indexDestination"];
        includeMetadata = (bool)paramaters["includeMetadata"];

        ret = true;

      }
      catch (Exception) {

      }

      return ret;
    }

    public bool isMergeOnSQL(string guidProcess) {
      StoredProcOperations storProcOp = new StoredProcOperations("");
      // The first row of the process monitor is read without a count check, so the call needs at
      // least one row with a Description column. Only the exact not-found text gives false; any
      // other description gives true.
      DataTable data = storProcOp.GetProcessMonitor(guidProcess);
      if (data.Rows[0]["Description"].ToString() == "No hay procesos con el Guid enviado") {
        return false;
      }
      return true;
    }

    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override string IndexMerger_out(string guid) {
      string retString = "true";
      string dictProcess = "";
      string[] processArray = null;
      string dictIndex = "";
      // The key is the integer value of ProviderProcess.MERGE, a colon and the guid. The search
      // below matches it as a substring of each entry.
      string lIndex = string.Format("{0}:{1}", (int)ProviderProcess.MERGE, guid);
      string dictMessageProcess = ProviderDictionary.getStatusDictionaryProcess();
      // A status string of just ";" stands for an empty dictionary. It gives one empty entry,
      // which never contains the key, so dictFilter is null.
      string[] dictProcessArray = !dictMessageProcess.Equals(";") ? dictMessageProcess.Split(';') : new string[] { string.Empty };
      var dictFilter = (from x in dictProcessArray
                        where x.Contains(lIndex)
                        select x).FirstOrDefault();

      string[] processProviderArray = dictFilter != null ? dictFilter.Split('|') : new string[] { };

      // A failure entry written by the merge ("0|0|0|||" plus a message) has text after its sixth
      // pipe, and then "false" is returned. The closing "0|0|0|||" has an empty seventh field and
      // goes on to the check below.
      if (processProviderArray.Length == 7 && !processProviderArray[6].ToString().Equals("")) {
        return "false";
      }

      // Gives "" when the check returns 0 or throws, and "true" for any other value. This differs
      // from IndexMerger, which starts a merge only on exactly 1.
      if (execMergeSP("spMergeCheckToContinue") == 0) {
        retString = "";
      }

      return retString;
    }
    #endregion Index_Admin

    #region ServerIndex
    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override DSLCommon.Entities.StorageBasicInfo[] GetListStorageInfo(string guidSession) {
      List<StorageBasicInfo> storages = new List<StorageBasicInfo>();
      StorageBasicInfoRepository prov = new StorageBasicInfoRepository();

      try {
        // Exceptions from the repository reach the caller. On success every row it returns is
        // given back as an array.
        storages = prov.GetResults();
      }
      catch (Exception ex) {

        throw ex;
      }

      return storages.ToArray();

    }

    #endregion  ServerIndex

    #region Backup_Restore
    /// <summary>
    /// Starts the backup of the session's company (042) on a task, as the merge does, with
    /// backUpPath as the backup's name; the process guid is returned for GetBackupRestoreStatus.
    /// </summary>
    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath) {
      string guidProcess = Guid.NewGuid().ToString();
      // Stays empty if SessionLoad throws, so the catch then writes the status under an empty
      // company key.
      string guidCompany = string.Empty;
      try {
        ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
        guidCompany = session.ControlTagSaci.GuidDSL;
        DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el respaldo de " + guidCompany, this);

        // This check runs before the task. If it throws, the catch records the message under
        // backuptransferencia with the same guid, and no backup starts.
        ProviderDictionary.canProcessProviderException(guidCompany, ProviderProcess.backuptransferencia, guidProcess, ProviderADD.SQL, null);
        BackupStorage.BackupStorage bs = new BackupStorage.BackupStorage();
        // The task is started and not awaited, so backupProcess's true/false result is not read
        // here.
        new Task(() => bs.backupProcess(guidCompany, guidProcess, backUpPath, true, true)).Start();

        DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Inicia la tarea del respaldo " + guidProcess, this);
      }
      catch (Exception ex) {
        DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
        ProviderDictionary.setValueDictionaryProcess(guidCompany, "0|0|0|||" + ex.Message, ProviderProcess.backuptransferencia, guidProcess);
        DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
      }
      return guidProcess;
    }

    /// <summary>
    /// Unzips pathSource into restorePath on a task (038's unzipBackup: the zip is restorePath
    /// combined with pathSource, pathSource itself when rooted); the process guid is returned.
    /// </summary>
    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override string ExtractZip(string guidSession, string pathSource, string restorePath) {
      string guidProcess = Guid.NewGuid().ToString();
      try {
        ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
        // Only the session load and repository creation are covered by the catch. Failures during
        // the unzip happen inside the task.
        CompanyRepository compRepository = new CompanyRepository(session.ControlTagSaci.GuidDSL);
        new Task(() => compRepository.unzipBackup(restorePath, pathSource, guidProcess)).Start();
      }
      catch (Exception ex) {
        DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
      }
      return guidProcess;
    }

    /// <summary>
    /// Restores the session's company from the backup at sourceIndexPath on a task, through the
    /// restore of the merge (SQL or Lucene by the backup's type); the process guid is returned.
    /// </summary>
    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override string RestoreIndex(string guidSession, string sourceIndexPath) {
      string guidProcess = Guid.NewGuid().ToString();
      try {
        ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
        string guidCompany = session.ControlTagSaci.GuidDSL;
        // guidCompany is taken into a local before the task starts. restoreOnMergeError catches
        // its own exceptions and writes them under RESTORE with this guid.
        new Task(() => restoreOnMergeError(guidCompany, sourceIndexPath, guidProcess)).Start();
        DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Se inicio la restauración del indice de la ruta " + sourceIndexPath, this);
      }
      catch (Exception ex) {
        DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
      }
      return guidProcess;
    }

    /// <summary>
    /// The state of a backup, restore or unzip: its error in ProviderDictionary and its percentage
    /// in the process monitor, as 038's MigrateRepository reads them (-1 for an error).
    /// </summary>
    [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
    public override DSLCommon.ProcessStatus GetBackupRestoreStatus(string guidSession, string guidProcess, double progress) {
      DSLCommon.ProcessStatus status = DSLCommon.ProcessStatus.NotStarted;
      try {
        SessionLoad(guidSession, MethodBase.GetCurrentMethod());
        int percentage = new MigrateRepository("").getProgressMigrate(guidProcess);
        if (percentage == -1) {
          throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12206").SaciMessage, "12206", new Exception("12206"));
        }
        // -1 throws ExceptionDSL with code 12206, which is handed to HandleError. Otherwise 100 or
        // more gives Finished, 1 to 99 gives InProcess (for example 50), and 0 or less gives
        // NotStarted.
        status = percentage >= 100 ? DSLCommon.ProcessStatus.Finished : (percentage > 0 ? DSLCommon.ProcessStatus.InProcess : DSLCommon.ProcessStatus.NotStarted);
      }
      catch (Exception ex) {
        DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
      }
      return status;
    }
    #endregion Backup_Restore
  }
}
