/*
 * Runs an endless polling loop that reads request rows from the local Sync database and moves each
 * one through a fixed series of stages, handing the slow stages to background tasks. The
 * constructor only loads settings; configDb must run before startProcessDownloads, because the
 * loop works through ou and only configDb assigns it. Each pass fetches the active rows: a row
 * whose DoneFlag is 1 has its error fields cleared and is moved to the next stage, and any other
 * row is dispatched by its CurrentProcess value. getTask and releaseTask share the usingTasks
 * counter under thisLock to cap how many stage tasks run at once, and a row that finds no free
 * slot is offered again on a later pass.
 */
using DBManager.Constants;
using DBManager.Interface;
using DBManager.Utils;
using OrchestratorWorker.ErrorHandling;
using ErrorHandlerCommon.Enums;
using SACiInterface;
using SynchronizerFileManager;
using SynchronizerLog;
using SyncCommon.Entities;
using SyncCommon.Enum;
using SyncCommon.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace OrchestratorWorker
{
    public class Orchestrator
    {
        /// <summary>
        /// Used in configDb only, to check and update the schemas; row reads and writes go through
        /// ou.
        /// </summary>
        private IDBManager dbManager;
        private OrchestratorUtils ou;

        /// <summary>
        /// Count of stage tasks now running; only getTask and releaseTask change it, and only while
        /// holding thisLock.
        /// </summary>
        private int usingTasks;
        private int AVAILABLE_TASKS;
        /// <summary>
        /// Milliseconds that every pass sleeps. A pass that finds no active rows first sleeps
        /// EXTRA_WAIT_WHEN_IDLE as well, so with the defaults an idle pass waits 3000 + 2000 = 5000
        /// ms.
        /// </summary>
        private int WAIT_BETWEEN_LOOPS;
        private int EXTRA_WAIT_WHEN_IDLE;
        /// <summary>
        /// When true, manageFinalized also removes the request's downloaded files.
        /// </summary>
        private bool ERASE_DOCUMENTS_WHEN_FINALIZED;

        private const int DEFAULT_AVAILABLE_TASKS = 3;
        private const int DEFAULT_WAIT_BETWEEN_LOOPS = 2000;
        private const int DEFAULT_EXTRA_WHEN_IDLE = 3000;
        private const bool DEFAULT_ERASE_DOCUMENTS_WHEN_FINALIZED = true;
        /// <summary>
        /// These two constants go to the upload and metadata stages; the document type constant
        /// fills the documentStatus parameter of manageUploading.
        /// </summary>
        private const string DEFAULT_CLIENT_APPLICATION = "Contabilidad";
        private const string DEFAUL_DOCUMENT_TYPE = "cfdi";

        private Object thisLock;

        public Orchestrator()
        {
            thisLock = new Object();
            getConfigInfo();
        }

        /// <summary>
        /// Returns true when the schemas are already current or UpdateSchemas succeeds.
        /// activateAllRows runs whatever that result was, and if it throws, the exception is logged
        /// and ready keeps the value it already had.
        /// </summary>
        public bool configDb()
        {
            bool ready = false;

            try
            {
                ou = new OrchestratorUtils();
                dbManager = new DBManager.DBManager
                {
                    DataBaseName = "Sync",
                    CaseSensitive = false,
                    DataBasePath = "",
                    Encrypt = false,
                    MaxSize = 128,
                    Password = ""
                };
                if (!dbManager.CheckSchemas())
                {
                    ready = dbManager.UpdateSchemas();
                }
                else
                {
                    ready = true;
                }
                //Si existian descargas en ejecucion se reinicia 
                ou.activateAllRows();
            }
            catch (Exception e)
            {
                SynchronizerLog.Logger.LogFatal(GetType().Name, "No pudo iniciarse Synchronizer", e); 
            }

            return ready;

        }

        public void startProcessDownloads()
        {
            // Returns at once. The loop never exits and catches its own exceptions, so this task
            // runs for as long as the process does.
            Task.Factory.StartNew(() => processDownloads());
        }

        /// <summary>
        /// TryParse leaves 0 for a setting that is missing or unparsable, and a 0 in any of the
        /// three numbers resets all four settings, the erase flag included, to the defaults.
        /// Example: maxNumberOfTasks=5 with waitBetweenLoops missing gives 3 tasks, 2000 ms, 3000
        /// ms and erase=true. Only 0 triggers the fallback; any other value read is kept.
        /// </summary>
        internal void getConfigInfo()
        {
            try {
                usingTasks = 0;
                AVAILABLE_TASKS = 0;
                WAIT_BETWEEN_LOOPS = 0;
                EXTRA_WAIT_WHEN_IDLE = 0;
                ERASE_DOCUMENTS_WHEN_FINALIZED = true;

                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("OrchestratorWorker", "maxNumberOfTasks"), out AVAILABLE_TASKS);
                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("OrchestratorWorker", "waitBetweenLoops"), out WAIT_BETWEEN_LOOPS);
                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("OrchestratorWorker", "extraWaitWhenIdle"), out EXTRA_WAIT_WHEN_IDLE);
                bool parsedEraseDocumentsWhenFinalized;
                // The erase flag stays true unless the setting parses as a boolean.
                if (Boolean.TryParse(ConfigFileUtil.Instance.getAppSettingValue("OrchestratorWorker", "eraseDocumentsWhenFinalized"), out parsedEraseDocumentsWhenFinalized))
                {
                    ERASE_DOCUMENTS_WHEN_FINALIZED = parsedEraseDocumentsWhenFinalized;
                }
                if (AVAILABLE_TASKS == 0 || WAIT_BETWEEN_LOOPS == 0 || EXTRA_WAIT_WHEN_IDLE == 0)
                {
                    SynchronizerLog.Logger.LogWarn(GetType().Name,"Error al leer el archivo de Configuración de OrchestratorWorker" ,null);
                    AVAILABLE_TASKS = DEFAULT_AVAILABLE_TASKS;
                    WAIT_BETWEEN_LOOPS = DEFAULT_WAIT_BETWEEN_LOOPS;
                    EXTRA_WAIT_WHEN_IDLE = DEFAULT_EXTRA_WHEN_IDLE;
                    ERASE_DOCUMENTS_WHEN_FINALIZED = DEFAULT_ERASE_DOCUMENTS_WHEN_FINALIZED;
                }
            }
            catch(Exception e)
            {
                SynchronizerLog.Logger.LogWarn(GetType().Name, "Error al leer el archivo de Configuración de OrchestratorWorker",e);
                AVAILABLE_TASKS = DEFAULT_AVAILABLE_TASKS;
                WAIT_BETWEEN_LOOPS = DEFAULT_WAIT_BETWEEN_LOOPS;
                EXTRA_WAIT_WHEN_IDLE = DEFAULT_EXTRA_WHEN_IDLE;
                ERASE_DOCUMENTS_WHEN_FINALIZED = DEFAULT_ERASE_DOCUMENTS_WHEN_FINALIZED;
            }
        }

        /// <summary>
        /// Reserves one slot. A true result obliges the caller to call releaseTask later. With
        /// AVAILABLE_TASKS at 3 and three tasks running, it returns false.
        /// </summary>
        internal bool getTask()
        {
            lock(thisLock)
            {
                if(usingTasks < AVAILABLE_TASKS)
                {
                    usingTasks++;
                    return true;
                }
                return false;
            }

        }

        internal void releaseTask()
        {
            lock (thisLock)
            {
                // The floor at zero keeps an extra release from driving the counter negative.
                if (usingTasks > 0)
                {
                   usingTasks--;
                }               
            }
        }

        internal void processDownloads()
        {
            while(true)
            {
                try
                {
                // Expired rows are removed before the active rows are read, so they are not
                // dispatched on this pass.
                ou.deleteOldRowsAndFiles();
                DataTable activeRows = ou.getActiveRows();
                foreach (DataRow row in activeRows.Rows)
                {
                    SynchronizerTableDTO item = new SynchronizerTableDTO();
                    // The "*" list asks the DTO to take every column of the row.
                    item.setValuesFromRow(new List<string> {"*"}, row);
                    // DoneFlag 1 means the row's current stage has finished. setNextProcess moves
                    // the row to the next stage and resets DoneFlag to 0, so that stage is only
                    // dispatched on a later pass when the row is read again.
                    if (item.DoneFlag == 1)
                    {
                        ou.setError(item.GuidProcess,"","");
                        ou.setErrorDetail(item.GuidProcess, "");
                        ou.setNextProcess(item.GuidProcess, item.CurrentProcess);
                    }
                    else
                    {
                        switch (item.CurrentProcess)
                        {
                            case (int)DownloadProcessStatus.Downloading:
                                // The row's DocumentStatus is passed as the downloadType argument.
                                manageDownloading(item.GuidProcess, item.IdOperation,item.GuidCompany, item.Rfc, item.InstanceId, item.CloudToken, item.LicenseToken, item.DocumentStatus);
                                break;
                            case (int)DownloadProcessStatus.Unzipping:
                                manageUnzipping(item.GuidProcess, item.GuidCompany, item.Rfc);
                                break;
                            case (int)DownloadProcessStatus.Validating:
                                // Validating does no work of its own. It only sets DoneFlag, so
                                // the next pass moves the row on.
                                manageValidating(item.GuidProcess);
                                break;
                            case (int)DownloadProcessStatus.Uploading:
                                manageUploading(item.GuidProcess, item.IdOperation, item.GuidCompany, item.Rfc, DEFAUL_DOCUMENT_TYPE, DEFAULT_CLIENT_APPLICATION);
                                break;
                            case (int)DownloadProcessStatus.UpdateMetadata:
                                manageUpdatingMetadata(item.GuidProcess, item.IdOperation, item.GuidCompany, item.Rfc, DEFAULT_CLIENT_APPLICATION);
                                break;
                            case (int)DownloadProcessStatus.Finalized:
                                // A Finalized row still meets getActiveRows' filter until
                                // manageFinalized marks it busy.
                                manageFinalized(item.GuidProcess, item.GuidCompany, item.Rfc);
                                break;
                            default:
                                manageDefault(item.GuidProcess);
                                break;
                        }                        
                    }
                }

                // Rows.Count counts all the rows read on this pass, including rows that got no
                // task slot.
                if(activeRows.Rows.Count == 0)
                {
                    Thread.Sleep(EXTRA_WAIT_WHEN_IDLE);
                }
                Thread.Sleep(WAIT_BETWEEN_LOOPS);
                }
                catch (Exception e)
                {
                    // An exception stops the rest of this pass; the loop waits one normal interval
                    // and starts again.
                    SynchronizerLog.Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Error en el ciclo de procesamiento de peticiones", e);
                    Thread.Sleep(WAIT_BETWEEN_LOOPS);
                }
            }
        }

        /// <summary>
        /// With no free slot it returns without doing anything, and the row is retried on a later
        /// pass. ContinueWith runs whether downloadFiles completes or throws, so the slot is always
        /// given back.
        /// </summary>
        public void manageDownloading(string guidProcess, string idOperation, string guidCompany, string rfc, string instanceId, string cloudToken, string licenseToken, string downloadType)
        {
            if (getTask())
            {
                Task.Factory.StartNew(() => {
                    DownloadingOrchestrator downloadingOrchestrator = new DownloadingOrchestrator();
                    downloadingOrchestrator.downloadFiles(guidProcess, idOperation, guidCompany, rfc, instanceId, cloudToken, licenseToken, downloadType);
                })
                .ContinueWith(t => {
                    releaseTask();
                });
            }
        }

        /// <summary>
        /// Same slot pattern as manageDownloading. The unzipping stage marks the row busy itself
        /// once it starts.
        /// </summary>
        public void manageUnzipping(string guidProcess, string guidCompany, string rfc)
        {
            if (getTask())
            {
                Task.Factory.StartNew(() => {
                    UnzippingOrchestrator unzippingOrchestrator = new UnzippingOrchestrator();
                    unzippingOrchestrator.unzipFiles(guidProcess, guidCompany, rfc);
                })
                .ContinueWith(t => {
                    releaseTask();
                });
            }
        }

        public void manageValidating(string guidProcess)
        {
            ou.setDoneFlag(guidProcess, 1);
        }

        /// <summary>
        /// Same slot pattern; the slot is released when the upload task ends, whether or not it
        /// fails.
        /// </summary>
        public void manageUploading(string guidProcess, string idOperation, string guidCompany, string rfc, string documentStatus, string clientApplication)
        {
            if (getTask())
            {
                Task.Factory.StartNew(() => {
                    UploadingOrchestrator uploadingOrchestrator = new UploadingOrchestrator();
                    uploadingOrchestrator.uploadDocuments(guidProcess, idOperation, guidCompany, rfc, documentStatus, clientApplication);
                })
                .ContinueWith(t => {
                    releaseTask();
                });
            }
        }

        /// <summary>
        /// Same slot pattern, for the metadata stage.
        /// </summary>
        public void manageUpdatingMetadata(string guidProcess, string idOperation, string guidCompany, string rfc, string clientApplication)
        {
            if (getTask())
            {
                Task.Factory.StartNew(() => {
                    UpdatingMetadataOrchestrator updatingMetadataOrchestrator = new UpdatingMetadataOrchestrator();
                    updatingMetadataOrchestrator.updateMetadata(guidProcess, idOperation, guidCompany, rfc, clientApplication);
                })
                .ContinueWith(t => {
                    releaseTask();
                });
            }
        }

        /// <summary>
        /// Runs on the loop thread. Setting BusyFlag takes the row out of getActiveRows, and
        /// DeleteReadyFlag keeps activateAllRows from bringing it back. File removal runs in a
        /// background task and is not awaited.
        /// </summary>
        public void manageFinalized(string guidProcess, string guidCompany, string rfc)
        {
            SynchronizerLog.Logger.LogInfo(GetType().Name, "La petición con el guidProcess: " + guidProcess + " ha finalizado correctamente");
            ou.setBusyFlag(guidProcess, 1);
            ou.setDeleteReadyFlag(guidProcess, 1);
            if (ERASE_DOCUMENTS_WHEN_FINALIZED)
            {
                ou.deleteDownloadedFiles(guidProcess, guidCompany, rfc);
            }
        }

        /// <summary>
        /// For a stage value the switch does not handle. It records a generic error on the row,
        /// then retires it with the same busy and delete-ready pair manageFinalized uses, so it is
        /// not dispatched again.
        /// </summary>
        public void manageDefault(string guidProcess)
        {
            SynchronizerLog.Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString() + " Message: SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor", null);
            SynchronizerLog.Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - El estado actual de la petición es inválido", null);
            ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString(), "El estado actual de la petición es inválido");
            ou.setBusyFlag(guidProcess, 1);
            ou.setDeleteReadyFlag(guidProcess, 1);
        }

        
    }
}
