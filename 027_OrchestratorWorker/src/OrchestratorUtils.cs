/*
 * Wraps the orchestrator's reads and writes to the Sync database: the Synchronizer table, plus
 * lookups in the ScheduledRequests and AutomatedDownloadCompanies tables. Each instance opens its
 * own DBManager and reads two settings. Filters and values are built as SQL text: text goes
 * through toSqlText and is wrapped in single quotes, while flags and counters are written as bare
 * numbers. The stages use the flag setters to claim a row (BusyFlag), report progress (DoneFlag)
 * and retire it (DeleteReadyFlag). Folder and file removal is handed to FileManager on background
 * tasks.
 */
using DBManager.Interface;
using DBManager.Utils;
using DBManager.Constants;
using SynchronizerFileManager;
using SynchronizerLog;
using SyncCommon.Entities;
using SyncCommon.Enum;
using SyncCommon.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace OrchestratorWorker
{
    internal class OrchestratorUtils
    {
        private IDBManager dbManager;
        private const int DEFAULT_DAYS_TO_DELETE_OLD_ROWS = 35;
        private const bool DEFAULT_SET_ERROR_IF_ZERO_ZIP_FILES = true;

        /// <summary>
        /// Age in days after which deleteOldRowsAndFiles removes rows and their folders; it is
        /// always positive after the constructor runs.
        /// </summary>
        private int DAYS_TO_DELETE_OLD_ROWS;
        private bool SET_ERROR_IF_ZERO_ZIP_FILES;

        /// <summary>
        /// A retention value of zero or less, whether missing, unparsable or negative, becomes 35
        /// days. An unparsable zip setting keeps true. If reading the settings throws, both values
        /// take their defaults.
        /// </summary>
        internal OrchestratorUtils()
        {
            dbManager = new DBManager.DBManager
            {
                DataBaseName = "Sync",
                CaseSensitive = false,
                DataBasePath = "",
                Encrypt = false,
                MaxSize = 128,
                Password = ""
            };
            try
            {
                DAYS_TO_DELETE_OLD_ROWS = 0;
                SET_ERROR_IF_ZERO_ZIP_FILES = true;
                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("OrchestratorWorker", "daysToDeleteOldRows"), out DAYS_TO_DELETE_OLD_ROWS);
                bool parsedSetErrorIfZeroZipFiles;
                if (Boolean.TryParse(ConfigFileUtil.Instance.getAppSettingValue("OrchestratorWorker", "setErrorIfZeroZipFiles"), out parsedSetErrorIfZeroZipFiles))
                {
                    SET_ERROR_IF_ZERO_ZIP_FILES = parsedSetErrorIfZeroZipFiles;
                }
                if (DAYS_TO_DELETE_OLD_ROWS <= 0)
                {
                    DAYS_TO_DELETE_OLD_ROWS = DEFAULT_DAYS_TO_DELETE_OLD_ROWS;
                }
            }
            catch(Exception e)
            {
                SynchronizerLog.Logger.LogWarn(GetType().Name, "Error al leer el archivo de Configuración de OrchestratorWorker", e);
                DAYS_TO_DELETE_OLD_ROWS = DEFAULT_DAYS_TO_DELETE_OLD_ROWS;
                SET_ERROR_IF_ZERO_ZIP_FILES = DEFAULT_SET_ERROR_IF_ZERO_ZIP_FILES;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. null stays null, and the callers' "'" + null + "'" then yields
        /// '' (an empty literal).
        /// </summary>
        private static string toSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Active means not busy, not cancelled and at most Finalized; rows set busy by a running
        /// stage, or by manageFinalized, are therefore not dispatched twice.
        /// </summary>
        internal DataTable getActiveRows()
        {
            return dbManager.Select(
                "*"
                , "BusyFlag <> '" + ((int)DBManager.Constants.BusyFlag.Busy).ToString() + "' " +
                  "AND CancelledFlag <> '" + ((int)CancelledFlag.CancelledTrue).ToString() + "' " +
                  "AND CurrentProcess <= '" + ((int)DownloadProcessStatus.Finalized).ToString() + "'");
        }

        /// <summary>
        /// Only rows with error code 0 or 401 are reactivated; rows holding any other error code
        /// stay as they are. A Finalized row not yet ready for deletion is reactivated too, so a
        /// finalize step cut short runs again.
        /// </summary>
        internal void activateAllRows()
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "BusyFlag" , ((int)DBManager.Constants.BusyFlag.NotBusy).ToString() },
                { "ErrorCode" , ((int)RequestErrors.Errorless).ToString() },
                { "ErrorDescription" , "''" },
                { "ErrorDetail" , "''" }
            }
            , "CancelledFlag = '" + ((int)CancelledFlag.CancelledFalse).ToString() + "' " +
                "AND DeleteReadyFlag = '" + ((int)CancelledFlag.CancelledFalse).ToString() + "' " +
                "AND (coalesce(ErrorCode," + ((int)RequestErrors.Errorless).ToString() + ") = '0' OR coalesce(ErrorCode," + ((int)RequestErrors.Errorless).ToString() + ") = '401') " +
                "AND CurrentProcess <= '" + ((int)DownloadProcessStatus.Finalized).ToString() + "'", "Synchronizer");
        }

        /// <summary>
        /// The cutoff is now minus DAYS_TO_DELETE_OLD_ROWS; with 35, it takes every row created
        /// more than 35 days ago. Their identifiers are selected before the delete, because the
        /// folder removal needs them after the rows are gone.
        /// </summary>
        internal void deleteOldRowsAndFiles()
        {
            
            DataTable deleteRows = dbManager.Select(
                "GuidProcess,RFC,GuidDSL,CreationDate"
                , "CreationDate < '" + DBManager.Utils.ToSaveDateTimeFormat.ToStringFormattedToSave(DateTime.Now.AddDays(DAYS_TO_DELETE_OLD_ROWS * -1)) + "'");
            if (deleteRows.Rows.Count > 0)
            {
                dbManager.Delete("CreationDate < '" + DBManager.Utils.ToSaveDateTimeFormat.ToStringFormattedToSave(DateTime.Now.AddDays(DAYS_TO_DELETE_OLD_ROWS * -1)) + "'");
                //Delete Files Old
                IFileManager fileManager = new FileManager();
                // Folders are removed on a background task that reads the saved table, so the
                // polling loop is not held up by disk work. Failures in that task are not observed
                // here.
                Task.Factory.StartNew(() => {
                    for (int i = 0; i < deleteRows.Rows.Count; i++)
                    {
                        DataRow row = deleteRows.Rows[i];
                        SynchronizerTableDTO item = new SynchronizerTableDTO();
                        item.setValuesFromRow(new List<string> { "GuidProcess", "RFC", "GuidDSL", "CreationDate" }, row);
                        fileManager.deleteFolder(item.Rfc, item.GuidCompany, item.GuidProcess);
                    }
                });
            }
            
        }

        /// <summary>
        /// Returns before the deletion finishes; its result and any exception stay inside the task.
        /// </summary>
        internal void deleteDownloadedFiles(string guidProcess,string guidCompany, string rfc)
        {
            IFileManager fileManager = new FileManager();
            Task.Factory.StartNew(() => {
                fileManager.deleteDownloadedFiles(rfc, guidCompany, guidProcess);
            });
        }

        /// <summary>
        /// Passing empty strings writes empty literals, which the polling loop uses to clear a
        /// row's error before it advances the row.
        /// </summary>
        internal void setError(string guidProcess,string errorCode,string errorDescription)
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "ErrorCode" , "'" + toSqlText(errorCode) + "'" },
                { "ErrorDescription" , "'" + toSqlText(errorDescription) + "'" }
            }
            , "GuidProcess = '" + toSqlText(guidProcess) + "'");
        }

        internal void setErrorDetail(string guidProcess,string errorDetail)
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "ErrorDetail" , "'" + toSqlText(errorDetail) + "'" }
            }
            , "GuidProcess = '" + toSqlText(guidProcess) + "'");
        }
        

        internal void setDeleteReadyFlag(string guidProcess, int value)
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "DeleteReadyFlag" , value.ToString() }
            }
            , "GuidProcess = '" + toSqlText(guidProcess) + "'");
        }

        /// <summary>
        /// Callers pass 1 to claim or retire a row and 0 to release it. The update applies to every
        /// row with this GuidProcess.
        /// </summary>
        internal void setBusyFlag(string guidProcess, int value)
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "BusyFlag" , value.ToString() }
            }
            , "GuidProcess = '" + toSqlText(guidProcess) + "'");
        }

        internal void setDoneFlag(string guidProcess, int value)
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "DoneFlag" , value.ToString() }
            }
            , "GuidProcess = '" + toSqlText(guidProcess) + "'");
        }

        /// <summary>
        /// Two separate updates: CurrentProcess becomes actualProcess + 1, for example 2 → 3, and
        /// then DoneFlag returns to 0. The increment changes only the local copy.
        /// </summary>
        internal void setNextProcess(string guidProcess,int actualProcess)
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "CurrentProcess" , (++actualProcess).ToString()}
            }
            , "GuidProcess = '" + toSqlText(guidProcess) + "'");
            setDoneFlag(guidProcess, 0);
        }

        /// <summary>
        /// Returns false when no row matches. Otherwise it reads only the first row returned.
        /// </summary>
        internal bool isCancelled(string guidProcess)
        {
            bool cancelled = false;
            DataTable result = dbManager.Select("CancelledFlag", "GuidProcess = '" + toSqlText(guidProcess) + "'");
            SynchronizerTableDTO item = new SynchronizerTableDTO();
            if (result.Rows.Count > 0)
            {
                item.setValuesFromRow(new List<string> { "CancelledFlag" }, result.Rows[0]);
                if (item.CancelledFlag == 1)
                {
                    cancelled = true;
                }
            }
            return cancelled;
        }

        internal bool setErrorIfZeroZipFiles()
        {
            return SET_ERROR_IF_ZERO_ZIP_FILES;
        }

        /// <summary>
        /// Copies the certificate paths, password and license token from the first company row
        /// whose GuidDSL equals guidCompany into the caller's parameters. It requires a matching
        /// row, because Rows[0] on an empty result throws.
        /// </summary>
        internal void getCompanyValuesforDownloadingFromPlatform(string guidCompany,ref CfdiDownloadDto parameters)
        {
            DataTable result = dbManager.Select("Certificate, CertificateKey, CertificatePassword, LicToken", "GuidDSL = '" + toSqlText(guidCompany) + "'", "AutomatedDownloadCompanies");
            AutomatedDownloadCompaniesTableDTO item = new AutomatedDownloadCompaniesTableDTO();
            item.setValuesFromRow(new List<string> { "Certificate", "CertificateKey", "CertificatePassword", "LicToken" }, result.Rows[0]);
                parameters.Certpath = item.Certificate;
                parameters.Keypath = item.CertificateKey;
                parameters.Password = item.CertificatePassword;
                parameters.Token = item.LicToken;
        }

        /// <summary>
        /// Writes the counter into the Synchronizer table, not into ScheduledRequests.
        /// </summary>
        internal void setTriesValue(string guidProcess, int numberOfTries)
        {
            dbManager.Update(new Dictionary<string, string>
            {
                { "Tries" , numberOfTries.ToString() }
            }
            , "GuidProcess = '" + toSqlText(guidProcess) + "'", "Synchronizer");
        }

        /// <summary>
        /// Reads the ScheduledRequests row keyed by GuidProcessDownload. It returns true when Tries
        /// is above zero and requires that row to exist.
        /// </summary>
        internal bool keepTrying(string guidProcess)
        {
            bool ready = false;
            DataTable result = dbManager.Select("Tries", "GuidProcessDownload = '" + toSqlText(guidProcess) + "'", "ScheduledRequests");
            ScheduledRequestsTableDTO item = new ScheduledRequestsTableDTO();
            item.setValuesFromRow(new List<string> { "Tries" }, result.Rows[0]);
            if (item.Tries>0)
            {
                ready = true;
            }
            return ready;
        }

        /// <summary>
        /// Compares the scheduled request's Tries with the Synchronizer row's Tries. When the
        /// Synchronizer count is 0 and the request stage is Uploading, the count is seeded to
        /// scheduled + 1. A call is allowed while scheduled &lt; synchronizer, and each allowed
        /// call stores synchronizer − 1. Example: scheduled 2, synchronizer 0 → seeded to 3, 2 &lt;
        /// 3 so 2 is stored and the call returns true; the next call finds 2 &lt; 2 false and
        /// returns false.
        /// </summary>
        internal bool makeDownloadCall(string guidProcess)
        {
            bool ready = false;
            DataTable tableScheduled = dbManager.Select("Tries, CurrentProcess", "GuidProcessDownload = '" + toSqlText(guidProcess) + "'", "ScheduledRequests");
            ScheduledRequestsTableDTO requestItem = new ScheduledRequestsTableDTO();
            requestItem.setValuesFromRow(new List<string> { "Tries", "CurrentProcess" }, tableScheduled.Rows[0]);
            DataTable tableSynchronizer = dbManager.Select("Tries", "GuidProcess = '" + toSqlText(guidProcess) + "'", "Synchronizer");
            SynchronizerTableDTO synchronizerItem = new SynchronizerTableDTO();
            synchronizerItem.setValuesFromRow(new List<string> { "Tries" }, tableSynchronizer.Rows[0]);

            if (synchronizerItem.Tries == 0 && requestItem.CurrentProcess == (int)SyncCommon.Enum.DownloadProcessStatus.Uploading)
            {
                synchronizerItem.Tries = requestItem.Tries + 1;
                setTriesValue(guidProcess, synchronizerItem.Tries);
            }
            else if (requestItem.CurrentProcess == (int)SyncCommon.Enum.DownloadProcessStatus.Validating)
            {
                // A request at the Validating stage never allows a call, whatever the counters
                // hold.
                return ready;
            }

            if (requestItem.Tries < synchronizerItem.Tries )
            {
                setTriesValue(guidProcess, synchronizerItem.Tries-1);
                ready = true;
            }

            return ready;
        }
    }
}
