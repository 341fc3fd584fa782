/*
 * Holds the scheduler's data-access layer over a local database named Sync. It reads retry and
 * countdown limits from the SchedulerWorker configuration section, and it reads and updates rows
 * in the ScheduledRequests and AutomatedDownloadCompanies tables. Each scheduled request is a row
 * keyed by GuidProcess and moves through numbered stages held in CurrentProcess, with BusyFlag,
 * DoneFlag, CancelledFlag and DeleteReadyFlag gating which rows count as active. Retry pacing is
 * done in the database itself: tryAgain decrements CountDown once per call, allows one attempt
 * when the countdown sits at its stage's start value, and spends one of the row's Tries each time
 * the countdown reaches zero. Every string placed in a filter or a quoted value goes through
 * escapeQuotes first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBManager.Interface;
using DBManager.Utils;

namespace SchedulerWorker
{
    /// <summary>
    /// The constructor is internal, so instances are created from within this assembly and then
    /// used through ISchedulerProcessUtils.
    /// </summary>
    class PlatformSchedulerUtils : ISchedulerProcessUtils
    {
        #region ###  DataBase Manager variable ###
        /// <summary>
        /// This is the single database handle that every method uses. It is created in the
        /// constructor and is never replaced afterwards.
        /// </summary>
        private DBManager.Interface.IDBManager dbManager;
        #endregion ###  DataBase Manager variable ###

        #region ### Config values ###
            /// <summary>
            /// These are the effective limits after configuration is read. Each MAXTRIES value is
            /// written into a row's Tries when its stage starts. Each COUNTDOWNFROM value is the
            /// number CountDown restarts from for that stage.
            /// </summary>
            internal int MAX_DOCUMENT_PER_DAY;
            internal int DAYS_TO_DELETE_OLD_ROWS;
            internal int MAXTRIES_MAKINGREQUEST;
            internal int COUNTDOWNFROM_MAKINGREQUEST;
            internal int MAXTRIES_ASKINGREQUESTSTATUS;
            internal int COUNTDOWNFROM_ASKINGREQUESTSTATUS;
            internal int MAXTRIES_INSERTINGREQUESTTODOWNLOAD;
            internal int COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD;
            internal int MAXTRIES_ASKINGDOWNLOADSTATUS;
            internal int COUNTDOWNFROM_ASKINGDOWNLOADSTATUS;

            /// <summary>
            /// These are the fallbacks used when configuration is missing, zero or unreadable. Only
            /// the first two are internal, so the rest are visible only inside this class.
            /// </summary>
            internal const int DEFAULT_DAYS_TO_DELETE_OLD_ROWS = 35;
            internal const int DEFAULT_MAX_DOCUMENT_PER_DAY = 0;
            private const int DEFAULT_MAXTRIES_MAKINGREQUEST = 3;
            private const int DEFAULT_COUNTDOWNFROM_MAKINGREQUEST = 150;
            private const int DEFAULT_MAXTRIES_ASKINGREQUESTSTATUS = 24;
            private const int DEFAULT_COUNTDOWNFROM_ASKINGREQUESTSTATUS = 1800;
            private const int DEFAULT_MAXTRIES_INSERTINGREQUESTTODOWNLOAD = 3;
            private const int DEFAULT_COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD = 150;
            private const int DEFAULT_MAXTRIES_ASKINGDOWNLOADSTATUS = 24;
            private const int DEFAULT_COUNTDOWNFROM_ASKINGDOWNLOADSTATUS = 1800;
        #endregion ### Config values ###


        /// <summary>
        /// Worker utils constructor
        /// </summary>
        internal PlatformSchedulerUtils()
        {
            // The connection settings are fixed in code and are not read from configuration,
            // unlike the limits below.
            dbManager = new DBManager.DBManager() { DataBaseName = "Sync", CaseSensitive = false, DataBasePath = "", Encrypt = false, MaxSize = 128, Password = "" };

            try
            {
                this.MAX_DOCUMENT_PER_DAY = DEFAULT_MAX_DOCUMENT_PER_DAY;
                // When int.TryParse fails or the key is absent, it writes 0 into the field. A
                // missing setting therefore shows up as 0, which the check that follows treats as
                // "not configured".
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "daysToDeleteOldRows"), out DAYS_TO_DELETE_OLD_ROWS);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "maxDocumentsPerDay"), out MAX_DOCUMENT_PER_DAY);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "maxTriesMakingRequest"), out MAXTRIES_MAKINGREQUEST);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "countDownFromMakingRequest"), out COUNTDOWNFROM_MAKINGREQUEST);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "maxTriesAskingRequestStatus"), out MAXTRIES_ASKINGREQUESTSTATUS);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "countDownFromAskingRequestStatus"), out COUNTDOWNFROM_ASKINGREQUESTSTATUS);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "maxTriesInsertingRequestToDownload"), out MAXTRIES_INSERTINGREQUESTTODOWNLOAD);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "countDownFromInsertingRequestToDownload"), out COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "maxTriesAskingDownloadStatus"), out MAXTRIES_ASKINGDOWNLOADSTATUS);
                int.TryParse(SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "countDownFromAskingDownloadStatus"), out COUNTDOWNFROM_ASKINGDOWNLOADSTATUS);

                      //En caso de que los valores no existan en el archivo de configuración
                if (DAYS_TO_DELETE_OLD_ROWS == 0 || MAX_DOCUMENT_PER_DAY < 0 || MAXTRIES_MAKINGREQUEST == 0 || COUNTDOWNFROM_MAKINGREQUEST == 0 || MAXTRIES_ASKINGREQUESTSTATUS == 0 
                    || COUNTDOWNFROM_ASKINGREQUESTSTATUS == 0 || MAXTRIES_INSERTINGREQUESTTODOWNLOAD == 0 || COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD == 0 
                    || MAXTRIES_ASKINGDOWNLOADSTATUS == 0 || COUNTDOWNFROM_ASKINGDOWNLOADSTATUS == 0)
                {
                    // The fallback is all-or-nothing. If any single value is 0, or
                    // maxDocumentsPerDay is negative, every limit goes back to its default and the
                    // valid settings are discarded too. For example, setting only
                    // daysToDeleteOldRows=10 still leaves it at 35, because the other keys parse
                    // as 0.
                    DAYS_TO_DELETE_OLD_ROWS = DEFAULT_DAYS_TO_DELETE_OLD_ROWS;
                    MAX_DOCUMENT_PER_DAY = DEFAULT_MAX_DOCUMENT_PER_DAY;
                    MAXTRIES_MAKINGREQUEST = DEFAULT_MAXTRIES_MAKINGREQUEST;
                    COUNTDOWNFROM_MAKINGREQUEST = DEFAULT_COUNTDOWNFROM_MAKINGREQUEST;
                    MAXTRIES_ASKINGREQUESTSTATUS = DEFAULT_MAXTRIES_ASKINGREQUESTSTATUS;
                    COUNTDOWNFROM_ASKINGREQUESTSTATUS = DEFAULT_COUNTDOWNFROM_ASKINGREQUESTSTATUS;
                    MAXTRIES_INSERTINGREQUESTTODOWNLOAD = DEFAULT_MAXTRIES_INSERTINGREQUESTTODOWNLOAD;
                    COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD = DEFAULT_COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD;
                    MAXTRIES_ASKINGDOWNLOADSTATUS = DEFAULT_MAXTRIES_ASKINGDOWNLOADSTATUS;
                    COUNTDOWNFROM_ASKINGDOWNLOADSTATUS = DEFAULT_COUNTDOWNFROM_ASKINGDOWNLOADSTATUS;
                }
            }
            catch (Exception e)
            {
                // When reading the configuration throws, the same full set of defaults is applied
                // after the warning is logged, so construction does not fail because of
                // configuration.
                SynchronizerLog.Logger.LogWarn(this.GetType().Name, "Error al leer el archivo de Configuración de OrchestratorWorker", e );
                DAYS_TO_DELETE_OLD_ROWS = DEFAULT_DAYS_TO_DELETE_OLD_ROWS;
                MAX_DOCUMENT_PER_DAY = DEFAULT_MAX_DOCUMENT_PER_DAY;
                MAXTRIES_MAKINGREQUEST = DEFAULT_MAXTRIES_MAKINGREQUEST;
                COUNTDOWNFROM_MAKINGREQUEST = DEFAULT_COUNTDOWNFROM_MAKINGREQUEST;
                MAXTRIES_ASKINGREQUESTSTATUS = DEFAULT_MAXTRIES_ASKINGREQUESTSTATUS;
                COUNTDOWNFROM_ASKINGREQUESTSTATUS = DEFAULT_COUNTDOWNFROM_ASKINGREQUESTSTATUS;
                MAXTRIES_INSERTINGREQUESTTODOWNLOAD = DEFAULT_MAXTRIES_INSERTINGREQUESTTODOWNLOAD;
                COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD = DEFAULT_COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD;
                MAXTRIES_ASKINGDOWNLOADSTATUS = DEFAULT_MAXTRIES_ASKINGDOWNLOADSTATUS;
                COUNTDOWNFROM_ASKINGDOWNLOADSTATUS = DEFAULT_COUNTDOWNFROM_ASKINGDOWNLOADSTATUS;
            }
        }


        /// <summary>
        /// Deletes the rows with a TimeStamp older than the configured number of days
        /// </summary>
        public void deleteOldRows()
        {
            // The cutoff is the current time minus DAYS_TO_DELETE_OLD_ROWS days; with the default
            // of 35, rows stamped more than 35 days ago match. The Select only decides whether the
            // Delete runs, so nothing is deleted when no row is that old.
            if (dbManager.Select("GuidProcess,TimeStamp", "TimeStamp < '" + DBManager.Utils.ToSaveDateTimeFormat.ToStringFormattedToSave(DateTime.Now.AddDays(DAYS_TO_DELETE_OLD_ROWS * -1)) + "'", "ScheduledRequests").Rows.Count > 0)
            {
                dbManager.Delete("TimeStamp < '" + DBManager.Utils.ToSaveDateTimeFormat.ToStringFormattedToSave(DateTime.Now.AddDays(DAYS_TO_DELETE_OLD_ROWS * -1)) + "'", "ScheduledRequests");
            }
        }

        /// <summary>
        /// Gets all active rows on the scheduledRequest table in the database
        /// </summary>
        /// <returns>All active rows</returns>
        public DataTable getActiveRows()
        {
            // A row counts as active only when all of these hold: it is not busy, it still has
            // Tries above zero, it is not cancelled, and its stage is below 5. Rows whose Tries
            // were set to 0, by tryAgain or manageTriesError, drop out of this list.
            return dbManager.Select("*", "BusyFlag <> '" + Const.BOOLEAN.TRUE.ToString() + "' AND Tries > '" + Const.NUMBER.ZERO.ToString() + "' AND CancelledFlag <> '" + Const.BOOLEAN.TRUE.ToString() + "' AND CurrentProcess < '" + Const.NUMBER.FIVE.ToString() + "'", "ScheduledRequests");
        }

        public DataTable getActiveCompanies()
        {
            // Returns every column of every company whose ActiveFlag differs from the FALSE
            // constant. Unlike the ScheduledRequests filters, this value is compared without
            // quotes.
            return dbManager.Select("*", "ActiveFlag <> " + Const.BOOLEAN.FALSE.ToString(), "AutomatedDownloadCompanies");
        }

        /// <summary>
        /// Activates the rows with  Tries > 0 AND CancelledFlag = false AND DeleteReadyFlag = false
        /// </summary>
        public void activateAllRows()
        {
            // Resets the busy and error columns of every row that can still run, in one statement.
            // A row is skipped when it has no tries left, is cancelled, is already marked ready
            // for deletion, or has reached stage 5, so those rows keep their error text.
            dbManager.Update(new Dictionary<string, string>()
            {
                { "BusyFlag", Const.BOOLEAN.FALSE.ToString() },
                { "ErrorCode", Const.NUMBER.ZERO.ToString() },
                { "ErrorDescription", "''" },
                { "ErrorDetail", "''" }
            }, 
            "Tries > '" + Const.NUMBER.ZERO.ToString() + "' AND CancelledFlag = '" + Const.BOOLEAN.FALSE.ToString() + "' AND DeleteReadyFlag = '" + Const.BOOLEAN.FALSE.ToString() + "' AND CurrentProcess < '" + Const.NUMBER.FIVE.ToString() + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Moves the request to the next process
        /// </summary>
        /// <param name="guidProcess">Guid of the process</param>
        /// <param name="actualProcess">Current process</param>
        public void setNextProcess(string guidProcess, int actualProcess)
        {
            // The increment only changes the local copy of actualProcess. For example, passing 2
            // writes CurrentProcess 3 for that GuidProcess.
            dbManager.Update(new Dictionary<string, string>()
            {
                { "CurrentProcess", (actualProcess += 1).ToString() }
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");

            // DoneFlag is cleared after the stage is advanced, so the new stage starts as not
            // done. The BOOLEAN constants are passed as int values here.
            setDoneFlag(guidProcess, Const.BOOLEAN.FALSE);
        }

        /// <summary>
        /// Writes the flag as a bare number. Every row with a matching GuidProcess is updated.
        /// </summary>
        public void setDoneFlag(string guidProcess, int value)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "DoneFlag", value.ToString() }
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        public void setBusyFlag(string guidProcess, int value)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "BusyFlag", value.ToString() }
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Setting this flag to TRUE takes a row out of the activateAllRows reset. tryAgain uses it
        /// this way when a request runs out of tries.
        /// </summary>
        public void setDeleteReadyFlag(string guidProcess, int value)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "DeleteReadyFlag", value.ToString() }
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Text values are wrapped in single quotes here after their inner quotes are doubled.
        /// Numeric columns elsewhere in the class are passed without quotes.
        /// </summary>
        public void setError(string guidProcess, string errorCode, string errorDescription)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "ErrorCode", "'" + escapeQuotes(errorCode) + "'" },
                { "ErrorDescription", "'" + escapeQuotes(errorDescription) + "'" }
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Only ErrorDetail changes; the error code and description are left as they are.
        /// </summary>
        public void setErrorDetail(string guidProcess, string errorDetail)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "ErrorDetail", "'" + escapeQuotes(errorDetail) + "'"}
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Only five fields of the caller's object are overwritten. Any other fields it already
        /// holds keep their values.
        /// </summary>
        public void getCompanyValues(string guidCompany, ref AutomatedDownloadCompaniesTableDTO companyValues)
        {
            DataTable companyData = dbManager.Select("ClientId,ClientSecret,InstanceId,RFC,LicToken", "GuidDSL = '" + escapeQuotes(guidCompany) + "'", "AutomatedDownloadCompanies");
            AutomatedDownloadCompaniesTableDTO company = new AutomatedDownloadCompaniesTableDTO();
            // Only the first matching row is read. If no company has that GuidDSL, Rows[0] throws
            // IndexOutOfRangeException before companyValues is touched.
            company.setValuesFromRow(new List<string>() { "ClientId", "ClientSecret", "InstanceId", "RFC", "LicToken" }, companyData.Rows[Const.NUMBER.ZERO]);
            companyValues.ClientId = company.ClientId;
            companyValues.ClientSecret = company.ClientSecret;
            companyValues.InstanceID = company.InstanceID;
            companyValues.RFC = company.RFC;
            companyValues.LicToken = company.LicToken;
        }

        /// <summary>
        /// Decides whether the request should be attempted on this call. Take a stage-1 row with
        /// the defaults, CountDown 150 and Tries 3. The first call finds 150, writes 149 and
        /// returns true. The next 149 calls return false, counting down to 0. The call that finds 0
        /// writes Tries 2 and restarts CountDown at 150, and the call after that returns true
        /// again.
        /// </summary>
        public bool tryAgain(string guidProcess)
        {
            // Like getCompanyValues, this expects the row to exist; an unknown guidProcess makes
            // Rows[0] throw.
            DataTable requestData = dbManager.Select("Tries, CountDown, CurrentProcess", "GuidProcess = '" + escapeQuotes(guidProcess) + "'", "ScheduledRequests");
            ScheduledRequestsTableDTO request = new ScheduledRequestsTableDTO();
            request.setValuesFromRow(new List<string>() { "Tries", "CountDown", "CurrentProcess" }, requestData.Rows[Const.NUMBER.ZERO]);

                                                /*Checo si es el proceso del makingRequest para el conteo regresivo del countdownfrom*/
            if((request.CountDown == COUNTDOWNFROM_MAKINGREQUEST && request.CurrentProcess == Const.NUMBER.FIRST_PROCESS)
                /*Checo si es el proceso del askingRequestStatus para el conteo regresivo del countdownfrom*/
                || (request.CountDown == COUNTDOWNFROM_ASKINGREQUESTSTATUS && request.CurrentProcess == Const.NUMBER.SECOND_PROCESS)
                /*Checo si es el proceso del insertingRequestToDownload para el conteo regresivo del countdownfrom*/
                || (request.CountDown == COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD && request.CurrentProcess == Const.NUMBER.THIRD_PROCESS)
                /*Checo si es el proceso del AskingDownloadStatus para el conteo regresivo del countdownfrom*/
                || (request.CountDown == COUNTDOWNFROM_ASKINGDOWNLOADSTATUS && request.CurrentProcess == Const.NUMBER.FORTH_PROCESS)){
                    /*resto uno al conteo regresivo del countdownfrom*/
                    substractOne(guidProcess, "CountDown", request.CountDown);
                    /*Se vuelve a intentar el proceso*/
                    return true;
            }
            else
            {
                /*Checo si el conteo regresivo del countdonwfrom llego a su fin*/
                if (request.CountDown == Const.NUMBER.ZERO)
                {
                    /*resto uno a las oportunidades*/
                    substractOne(guidProcess, "Tries", request.Tries);

                    /*Checo si ya no tiene oportunidades*/
                    if (request.Tries == 1)
                    {
                        /*Cancela todo el proceso*/
                        setError(guidProcess, "605", "La petición agotó el número de intentos");
                        // This branch runs when the last try is spent: Tries was 1 and has just
                        // been written as 0. The request gets error 605 and is marked ready for
                        // deletion. Because Tries is now 0, getActiveRows no longer returns it.
                        setErrorDetail(guidProcess, "La petición excedió el tiempo límite de espera");
                        // Within this class, marking the row ready for deletion only stops
                        // activateAllRows from resetting it; deleteOldRows removes rows by age
                        // alone.
                        setDeleteReadyFlag(guidProcess, Const.BOOLEAN.TRUE);
                    }
                    else
                        /*Reinicia el contador del fin del proceso*/
                        resetCountDownFrom(guidProcess, request.CurrentProcess);

                    /*Envia false para que termine el proceso*/
                    return false;
                }
                else
                {
                    /*De no llegar a cero el countdonwfrom, simplemente le resta uno*/
                    substractOne(guidProcess, "CountDown", request.CountDown);

                    // The DTO still holds the values read at the start. Every branch decides on
                    // those values, not on the database values it has just written.
                    return false;
                }
            }
        }


        /// <summary>
        /// Substracts one from a given field from the actual value
        /// </summary>
        /// <param name="guidProcess">Guid of the process</param>
        /// <param name="field">Field to substract one</param>
        /// <param name="actualValue">Actual value of the field</param>
        private void substractOne(string guidProcess, string field, int actualValue)
        {
            // Only the names Tries and CountDown are handled; any other field name writes nothing.
            // The value written is actualValue minus one, not a decrement done in the database, so
            // it is based on what the caller last read.
            switch (field)
            {
                case "Tries":
                    dbManager.Update(new Dictionary<string, string>()
                    {
                        { "Tries", (actualValue -= 1).ToString() }
                    },
                    "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
                    "ScheduledRequests");
                    break;
                case "CountDown":
                    dbManager.Update(new Dictionary<string, string>()
                    {
                        { "CountDown", (actualValue -= 1).ToString() }
                    },
                    "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
                    "ScheduledRequests");
                    break;
            }
        }

        /// <summary>
        /// Puts CountDown back to the start value of the request's current stage, so the stage
        /// waits a full countdown before tryAgain allows its next attempt.
        /// </summary>
        private void resetCountDownFrom(string guidProcess, int currentProcess)
        {
            // For a stage outside 1 to 4, CountDown is written as 0. The next tryAgain call then
            // spends a try at once instead of waiting.
            int countDownStartValue = 0;

            switch (currentProcess)
            {
                case Const.NUMBER.FIRST_PROCESS:
                    countDownStartValue = COUNTDOWNFROM_MAKINGREQUEST;
                    break;
                case Const.NUMBER.SECOND_PROCESS:
                    countDownStartValue = COUNTDOWNFROM_ASKINGREQUESTSTATUS;
                    break;
                case Const.NUMBER.THIRD_PROCESS:
                    countDownStartValue = COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD;
                    break;
                case Const.NUMBER.FORTH_PROCESS:
                    countDownStartValue = COUNTDOWNFROM_ASKINGDOWNLOADSTATUS;
                    break;
            }

            dbManager.Update(new Dictionary<string, string>()
            {
                { "CountDown", countDownStartValue.ToString() }
            },
                    "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
                    "ScheduledRequests");
        }

        /// <summary>
        /// The value is written with a space on each side of the quoted literal.
        /// </summary>
        public void setOperationId(string guidProcess, string operationId)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "IdOperation", " '" + escapeQuotes(operationId) + "' " }
            },
                    "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
                    "ScheduledRequests");
        }

        /// <summary>
        /// Does nothing when no row matches guidProcess. When a row does match, it writes only if
        /// the status id has changed, so repeated reports of the same status leave the stored text
        /// alone.
        /// </summary>
        public void setStatus(string guidProcess, int statusId, string status, string responseContent)
        {
            DataTable requestData = dbManager.Select("StatusId", "GuidProcess = '" + escapeQuotes(guidProcess) + "'", "ScheduledRequests");
            if (requestData.Rows.Count > 0)
            {
                ScheduledRequestsTableDTO request = new ScheduledRequestsTableDTO();
                request.setValuesFromRow(new List<string>() { "StatusId" }, requestData.Rows[Const.NUMBER.ZERO]);

                // The response content is stored in ErrorDescription along with the new status id
                // and status text.
                if (statusId != request.StatusId)
                {
                    dbManager.Update(new Dictionary<string, string>()
                    {
                        { "StatusId", " '" + statusId.ToString() + "' " },
                        { "RequestStatus", " '" + escapeQuotes(status) + "' " },
                        { "ErrorDescription", " '" + escapeQuotes(responseContent) + "' " }
                    },
                        "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
                        "ScheduledRequests");
                }
            }
        }

        /// <summary>
        /// Each case loads the limits of the stage after currentProcess. For example, passing
        /// FIRST_PROCESS writes the askingRequestStatus limits, which with the defaults are Tries
        /// 24 and CountDown 1800.
        /// </summary>
        public void maxTriesAndCountDownUpdate(string guidProcess, int currentProcess)
        {
            int maxTries = 0;
            int countDownFromValue = 0;
            // For FORTH_PROCESS or any other value, no case matches, so Tries and CountDown are
            // both written as 0. Like manageTriesError, this removes the row from getActiveRows.
            switch (currentProcess)
            {
                case Const.NUMBER.FIRST_PROCESS:
                    maxTries = MAXTRIES_ASKINGREQUESTSTATUS;
                    countDownFromValue = COUNTDOWNFROM_ASKINGREQUESTSTATUS;
                    break;
                case Const.NUMBER.SECOND_PROCESS:
                    maxTries = MAXTRIES_INSERTINGREQUESTTODOWNLOAD;
                    countDownFromValue = COUNTDOWNFROM_INSERTINGREQUESTTODOWNLOAD;
                    break;
                case Const.NUMBER.THIRD_PROCESS:
                    maxTries = MAXTRIES_ASKINGDOWNLOADSTATUS;
                    countDownFromValue = COUNTDOWNFROM_ASKINGDOWNLOADSTATUS;
                    break;
            }

            // Tries and CountDown are written together in one statement, so the row never holds a
            // new try count with an old countdown.
            dbManager.Update(new Dictionary<string, string>()
            {
                { "Tries", maxTries.ToString() },
                { "CountDown", countDownFromValue.ToString() }
            },
                "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
                "ScheduledRequests");
        }

        /// <summary>
        /// Setting Tries to 0 takes the request out of both getActiveRows and activateAllRows.
        /// CountDown is zeroed as well.
        /// </summary>
        public void manageTriesError(string guidProcess)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "Tries", "0" },
                { "CountDown", "0" }
            },
                "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
                "ScheduledRequests");
        }

        /// <summary>
        /// Stores a second identifier on the request row. It is quoted and escaped the same way as
        /// the GuidProcess filter.
        /// </summary>
        public void setGuidProcessDownload(string guidProcess, string guidProcessDownload)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "GuidProcessDownload", "'" + escapeQuotes(guidProcessDownload) + "'"}
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Written as a bare number; no limit is applied here.
        /// </summary>
        public void setNumberDocuments(string guidProcess, int numberDocuments)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "NumberDocuments", numberDocuments.ToString() }
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Unlike setNextProcess, this writes the given stage as-is and leaves DoneFlag unchanged.
        /// </summary>
        public void setCurrentProcess(string guidProcess, int currentProcess)
        {
            dbManager.Update(new Dictionary<string, string>()
            {
                { "CurrentProcess", currentProcess.ToString() }
            },
            "GuidProcess = '" + escapeQuotes(guidProcess) + "'",
            "ScheduledRequests");
        }

        /// <summary>
        /// Doubles the single quotes of a value placed inside a quoted SQL literal
        /// </summary>
        /// <param name="value">Value to escape</param>
        /// <returns>Escaped value</returns>
        private static string escapeQuotes(string value)
        {
            // Doubling each quote keeps the value inside its SQL string literal; for example, it's
            // becomes it''s. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
