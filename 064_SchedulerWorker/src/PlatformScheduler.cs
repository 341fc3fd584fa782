/*
 * Drives scheduled download requests through numbered stages kept in the ScheduledRequests table.
 * processAutomatedDownloadCompanies inserts two requests, of types 1 and 2, for each active
 * company whose period has elapsed and moves that company's LastRequestDate forward.
 * processScheduledRequests then reads the active rows and sends each one to a handler chosen by
 * its CurrentProcess. Handlers run inline, or on background tasks counted under taskLock when
 * extra tasks are configured. Request state changes go through ISchedulerProcessUtils, while
 * company lookups and inserts build SQL text for dbManager directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DBManager;
using DBManager.Interface;
using DBManager.Utils;
using ErrorHandlerCommon.Enums;
using SynchronizerLog;
using SyncCommon.Entities.PlatformRequest;
using SyncCommon.Entities.Status;
using SyncCommon.Util;

namespace SchedulerWorker
{
    internal class PlatformScheduler : ISchedulerProcess
    {
        /// <summary>
        /// Used for every change to a request row's flags, errors and stage.
        /// </summary>
        private ISchedulerProcessUtils spu = null;

        /// <summary>
        /// Number of extra tasks in use, read and changed only inside taskLock by getTask and
        /// releaseTask.
        /// </summary>
        internal int usingExtraTasks = 0;
        /// <summary>
        /// Zero makes every stage handler run inline on the calling thread; above zero, handlers
        /// run on background tasks up to this limit.
        /// </summary>
        internal int AVAILABLE_EXTRA_TASKS = 0;
        /// <summary>
        /// Written into each new request's Tries and CountDown columns by insertNewRequest.
        /// </summary>
        internal int MAXTRIES_MAKINGREQUEST = 0;
        internal int COUNTDOWNFROM_MAKINGREQUEST = 0;
        private const int DEFAULT_AVAILABLE_EXTRA_TASKS = 0;
        private const string DEFAULT_CLIENT_APPLICATION = "Contabilidad";
        private const string DEFAUL_DOCUMENT_TYPE = "cfdi";
        private const int DEFAULT_MAXTRIES_MAKINGREQUEST = 3;
        private const int DEFAULT_COUNTDOWNFROM_MAKINGREQUEST = 150;
        private IDBManager dbManager;
        private readonly object taskLock = new object();

        public PlatformScheduler()
        {
            // Configuration is read first so that the limits are set before any method uses them.
            getConfigInfo();
            spu = new PlatformSchedulerUtils();
            dbManager = new DBManager.DBManager
            {
                DataBaseName = "Sync",
                CaseSensitive = false,
                DataBasePath = "",
                Encrypt = false,
                MaxSize = 128,
                Password = ""
            };
        }

        /// <summary>
        /// Falls back to the default constants for all three settings together when any one of them
        /// is invalid or reading the configuration throws.
        /// </summary>
        private void getConfigInfo()
        {
            try
            {
                usingExtraTasks = -1;
                AVAILABLE_EXTRA_TASKS = 0;
                // int.TryParse writes 0 when a value is missing or not numeric, so an unreadable
                // availableExtraTasks becomes 0, which means inline processing.
                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "availableExtraTasks"), out AVAILABLE_EXTRA_TASKS);
                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "maxTriesMakingRequest"), out MAXTRIES_MAKINGREQUEST);
                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "countDownFromMakingRequest"), out COUNTDOWNFROM_MAKINGREQUEST);

                // A value of 0 for either count is treated as unreadable and resets all three
                // values, including a valid extraTasks value, to the defaults of 0, 3 and 150.
                if (AVAILABLE_EXTRA_TASKS == -1 || MAXTRIES_MAKINGREQUEST == 0 || COUNTDOWNFROM_MAKINGREQUEST == 0)
                {
                    Logger.LogWarn(GetType().Name, "Error al leer el archivo de Configuración de SchedulerWorker");
                    AVAILABLE_EXTRA_TASKS = DEFAULT_AVAILABLE_EXTRA_TASKS;
                    MAXTRIES_MAKINGREQUEST = DEFAULT_MAXTRIES_MAKINGREQUEST;
                    COUNTDOWNFROM_MAKINGREQUEST = DEFAULT_COUNTDOWNFROM_MAKINGREQUEST;
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarn(GetType().Name, "Error al leer el archivo de Configuración de SchedulerWorker", ex);
                AVAILABLE_EXTRA_TASKS = DEFAULT_AVAILABLE_EXTRA_TASKS;
                MAXTRIES_MAKINGREQUEST = DEFAULT_MAXTRIES_MAKINGREQUEST;
                COUNTDOWNFROM_MAKINGREQUEST = DEFAULT_COUNTDOWNFROM_MAKINGREQUEST;
            }
        }


        /// <summary>
        /// Returns true only when now is strictly later than lastRequestDate plus periodicity days;
        /// for example, with a last date of the 1st at 00:00 and a periodicity of 7, it turns true
        /// just after the 8th at 00:00.
        /// </summary>
        public bool verifyPeriodicity(DateTime lastRequestDate, int periodicity)
        {
            bool isTime = false;
            if (DateTime.Compare(DateTime.Now, lastRequestDate.AddDays(periodicity)) > 0)
            {
                isTime = true;
            }
            return isTime;
        }

        /// <summary>
        /// Returns the number of active companies read, whether or not any of them was due.
        /// </summary>
        public int processAutomatedDownloadCompanies()
        {
            var table = spu.getActiveCompanies();
            var count = table.Rows.Count;
            foreach (DataRow row in table.Rows)
            {
                var item = new DBManager.Utils.AutomatedDownloadCompaniesTableDTO();
                item.setValuesFromRow(new List<string> { "*" }, row);
                // setValuesFromRow with "*" loads every column, so the periodicity and date
                // checked here come from the same row.
                if (verifyPeriodicity(item.LastRequestDate, item.Periodicity))
                {
                    // Two requests are queued per due company, one with RequestType "1" and one
                    // with "2", and both use the same date window.
                    insertNewRequest(item.GuidDSL, item.LastRequestDate, item.Periodicity, "1");
                    insertNewRequest(item.GuidDSL, item.LastRequestDate, item.Periodicity, "2");
                    // Moves LastRequestDate forward by exactly one period, not to the current
                    // time, so a company that fell several periods behind catches up one period
                    // per pass.
                    updateLastRequestDate(item.GuidDSL, item.LastRequestDate, item.Periodicity);
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the count of active rows read, including rows that were skipped or handed to
        /// background tasks that may still be running.
        /// </summary>
        public int processScheduledRequests()
        {
            var table = spu.getActiveRows();
            var count = table.Rows.Count;
            foreach (DataRow row in table.Rows)
            {
                var item = new DBManager.Utils.ScheduledRequestsTableDTO();
                item.setValuesFromRow(new List<string> { "*" }, row);

                // A finished stage resets tries and countdown, clears the error fields and moves
                // the row to its next stage; the stage itself is not run again in this pass.
                if (item.DoneFlag == 1)       //It's already done
                {                    
                    spu.maxTriesAndCountDownUpdate(item.GuidProcess, item.CurrentProcess);
                    spu.setError(item.GuidProcess, "", "");                     
                    spu.setErrorDetail(item.GuidProcess, "");
                    spu.setNextProcess(item.GuidProcess, item.CurrentProcess);
                    continue;
                }

                switch (item.CurrentProcess)
                {
                    case 1: manageMakingRequest(item.GuidProcess, item.GuidDSL, item.RequestBeginDate.ToString(), item.RequestEndDate.ToString(), item.RequestType); break;
                    case 2: manageAskingRequestStatus(item.GuidProcess, item.GuidDSL, item.IdOperation); break;
                    case 3: manageInsertingRequestToDownload(item.GuidProcess, item.GuidDSL, item.IdOperation); break;
                    case 4: manageAskingDownloadStatus(item.GuidProcess, item.GuidDSL, item.GuidProcessDownload); break;
                    case 5: manageDone(item.GuidProcess); break;
                    // Any CurrentProcess outside 1 to 5 is logged and marked ready for deletion by
                    // manageDefault.
                    default: manageDefault(item.GuidProcess); break;
                }
            }
            return count;
        }

        public bool isLimitOfDocumentsReached()
        {
            // Always reports that the limit has not been reached.
            return false;
        }

        /// <summary>
        /// Grants a slot only while the counter is below AVAILABLE_EXTRA_TASKS, so a caller that
        /// gets false must skip its work, not run it.
        /// </summary>
        internal bool getTask()
        {
            lock (taskLock)
            {
                if (usingExtraTasks < AVAILABLE_EXTRA_TASKS)
                {
                    usingExtraTasks++;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Never lowers the counter below zero.
        /// </summary>
        internal void releaseTask()
        {
            lock (taskLock)
            {
                if (usingExtraTasks > 0)
                {
                    usingExtraTasks--;
                }
            }
        }

        /// <summary>
        /// Levanta la tarea de realizar la petición de descarga aislándola en caso de querer realizar procesamiento paralelo 
        /// o simplemente la ejecuta sin aislar en caso de realizar un procesamiento secuencial.
        /// </summary>
        /// <param name="guidProcess">GuidProcess de la petición guardado en la BD</param>
        /// <param name="guidCompany">GuidDSL de la compañía que realiza la petición</param>
        /// <param name="startDate">Fecha de inicio de la descarga (En formato dd/MM/yyyy hh:mm:ss)</param>
        /// <param name="endDate">Fecha de fin de la descarga (En formato dd/MM/yyyy hh:mm:ss)</param>
        /// <param name="typeRequest">Especifica si las facturas son emitidas o recibidas</param>
        internal void manageMakingRequest(string guidProcess, string guidCompany, string startDate, string endDate, string typeRequest)
        {
            var makingRequest = new PlatformSchedulerMakingRequest();
            var requestParameters = new RequestServiceParameters();

            // The dates arrive as DateTime.ToString() output and are parsed back with
            // DateTimeOffset.Parse, so both steps depend on the current culture's format.
            requestParameters.StartDate = DateTimeOffset.Parse(startDate);       
            requestParameters.EndDate = DateTimeOffset.Parse(endDate);
            // Convert.ToInt32 throws if typeRequest is not numeric.
            requestParameters.TypeRequest = Convert.ToInt32(typeRequest);

            // Credentials are read from the database before the slot check, so this lookup runs
            // even when the request ends up skipped.
            getCompanyValuesforMakingRequest(guidCompany, ref requestParameters);

            

            if (AVAILABLE_EXTRA_TASKS > 0)
            {
                if (!getTask())
                {
                    // With no free slot, nothing is done for this row in this pass and its state
                    // is left unchanged.
                    return;
                }

                Task.Factory.StartNew(() =>
                {
                    makingRequest.ManageRequest(guidProcess, requestParameters);
                }).ContinueWith(
                    t =>
                 {
                     // The continuation runs however the task ends, including on an exception, so
                     // the slot is always returned.
                     releaseTask();
                 });
            }
            else
            {
                makingRequest.ManageRequest(guidProcess, requestParameters);
            }
        }

        internal void manageAskingRequestStatus(string guidProcess, string guidDSL, string idOperation)
        {
            var askingRStatus = new PlatformSchedulerAskingRequestStatus();
            var statusRequest = new StatusRequest();

            getCompanyValuesforAskingRequestStatus(guidDSL, ref statusRequest);

            statusRequest.RequestIDs = new List<Guid>();
            // An empty idOperation leaves RequestIDs empty; a non-empty value that is not in Guid
            // format makes the Guid constructor throw.
            if (!string.IsNullOrEmpty(idOperation))
            {
                statusRequest.RequestIDs.Add(new Guid(idOperation));
            }           
            
            if (AVAILABLE_EXTRA_TASKS > 0)
            {
                if (!getTask())
                {
                    return;
                }

                Task.Factory.StartNew(() =>
                {
                    askingRStatus.askForRequestStatus(guidProcess, statusRequest);
                }).ContinueWith(
                    t =>
                    {
                        releaseTask();
                    });
            }
            else
            {
                askingRStatus.askForRequestStatus(guidProcess, statusRequest);
            }
        }

        /// <summary>
        /// Uses the same inline or background-task rule as manageMakingRequest, passing the stored
        /// operation id on to insertDownload.
        /// </summary>
        internal void manageInsertingRequestToDownload(string guidProcess, string guidCompany, string idOperation)
        {
            var insertingRequestToDownload = new PlatformSchedulerInsertingRequestToDownload();

            if (AVAILABLE_EXTRA_TASKS > 0)
            {
                if (!getTask())
                {
                    return;
                }

                Task.Factory.StartNew(() =>
                {
                    insertingRequestToDownload.insertDownload(guidProcess, guidCompany, idOperation);
                }).ContinueWith(
                    t =>
                    {
                        releaseTask();
                    });
            }
            else
            {
                insertingRequestToDownload.insertDownload(guidProcess, guidCompany, idOperation);
            }
        }

        /// <summary>
        /// Uses the same inline or background-task rule, checking the download that is identified
        /// by guidProcessDownload.
        /// </summary>
        internal void manageAskingDownloadStatus(string guidProcess, string guidCompany, string guidProcessDownload)
        {
            var askingDownloadStatus = new PlatformSchedulerAskingDownloadStatus();

            if (AVAILABLE_EXTRA_TASKS > 0)
            {
                if (!getTask())
                {
                    return;
                }

                Task.Factory.StartNew(() =>
                {
                    askingDownloadStatus.askForDownloadStatus(guidProcess, guidCompany, guidProcessDownload);
                }).ContinueWith(
                    t =>
                    {
                        releaseTask();
                    });
            }
            else
            {
                askingDownloadStatus.askForDownloadStatus(guidProcess, guidCompany, guidProcessDownload);
            }
        }

        /// <summary>
        /// Ends a successful request: the row is flagged busy and ready for deletion, then
        /// manageTriesError is applied to it.
        /// </summary>
        internal void manageDone(string guidProcess)
        {
            spu.setBusyFlag(guidProcess, 1);
            spu.setDeleteReadyFlag(guidProcess, 1);
            spu.manageTriesError(guidProcess);
            Logger.LogInfo("La petición de descarga se procesó exitosamente. GuidProcess: " + guidProcess);
                  
        }

        /// <summary>
        /// Records the internal error code and message on the row and flags it ready for deletion,
        /// so a row with an unknown stage does not stay in the active set.
        /// </summary>
        internal void manageDefault(string guidProcess)
        {
            Logger.LogFatal(GetType().Name, $"{MethodInfo.GetCurrentMethod().Name} - ErrorCode: {ErrorHandlerMsg.getEnumValue<int>((ErrorCode)SchedInternalErrors.WK_INTERNAL_ERROR).ToString()} Message: El SSCi no pudo resolver la petición, algunos parámetros recibidos son inválidos");
            Logger.LogError(GetType().Name, $"{MethodInfo.GetCurrentMethod().Name} - El estado actual de la petición es inválido");
            spu.setError(guidProcess, ErrorHandlerMsg.getEnumValue<int>((ErrorCode)SchedInternalErrors.WK_INTERNAL_ERROR).ToString(), @"El estado actual de la petición es inválido");
            spu.setErrorDetail(guidProcess, @"El estado actual de la petición es inválido");
            spu.setDeleteReadyFlag(guidProcess, 1);
            spu.manageTriesError(guidProcess);
        }
        internal void getCompanyValuesforMakingRequest(string guidCompany, ref RequestServiceParameters parameters)
        {
            // Reads dt.Rows[0], so a GuidDSL with no matching company row throws instead of
            // leaving the parameters empty.
            var dt = dbManager.Select("Certificate, CertificateKey, CertificatePassword, RFC, LicToken", $"GuidDSL = '{escapeSqlValue(guidCompany)}'", "AutomatedDownloadCompanies");
            var item = new DBManager.Utils.AutomatedDownloadCompaniesTableDTO();
            item.setValuesFromRow(new List<string> { "Certificate", "CertificateKey", "CertificatePassword", "RFC", "LicToken" }, dt.Rows[0]);
            parameters.PathCert = item.Certificate;
            parameters.PathKey = item.CertificateKey;
            parameters.Password = item.CertificatePassword;
            parameters.Rfc = item.RFC;
            parameters.Token = item.LicToken;
            // Every request made here uses the fixed "cfdi" document type.
            parameters.DocumentType = DEFAUL_DOCUMENT_TYPE; 
        }

        internal void getCompanyValuesforAskingRequestStatus(string guidCompany, ref StatusRequest parameters)
        {
            // Only RFC and LicToken are needed to ask for a request's status; as above, a missing
            // company row makes Rows[0] throw.
            var dt = dbManager.Select("RFC, LicToken", $"GuidDSL = '{escapeSqlValue(guidCompany)}'", "AutomatedDownloadCompanies");
            var item = new DBManager.Utils.AutomatedDownloadCompaniesTableDTO();
            item.setValuesFromRow(new List<string> { "RFC", "LicToken" }, dt.Rows[0]);
            parameters.Rfc = item.RFC;
            parameters.Token = item.LicToken;
        }

        internal void updateLastRequestDate(string guidCompany, DateTime lastRequestDate, int periodicity)
        {
            // The new date is wrapped in quotes because the dictionary values go into the UPDATE
            // as SQL literals.
            dbManager.Update(new Dictionary<string, string> { { "LastRequestDate", $"'{lastRequestDate.AddDays(periodicity).ToStringFormattedToSave()}'" } }, $"GuidDSL = '{escapeSqlValue(guidCompany)}'", "AutomatedDownloadCompanies");
        }

        internal void insertNewRequest(string guidCompany, DateTime lastRequestDate, int periodicity, string requestType)
        {
            // The window runs from lastRequestDate minus two days (through ToInitialHour) to
            // lastRequestDate plus periodicity (through ToFinalHour); for example, a last date of
            // the 10th with a periodicity of 7 gives a window from the 8th to the 17th, which
            // overlaps the previous window by two days. New rows start at CurrentProcess 1 with
            // the configured tries and countdown.
            dbManager.Insert("GuidProcess, GuidDSL, TimeStamp, CurrentProcess, RequestBeginDate, RequestEndDate, Tries, CountDown, RequestType", $"'{Guid.NewGuid().ToString()}', '{escapeSqlValue(guidCompany)}', '{DateTime.Now.ToStringFormattedToSave()}', '{1.ToString()}', '{lastRequestDate.AddDays(-2).ToInitialHour().ToStringFormattedToSave()}', '{lastRequestDate.AddDays(periodicity).ToFinalHour().ToStringFormattedToSave()}', '{MAXTRIES_MAKINGREQUEST.ToString()}', '{COUNTDOWNFROM_MAKINGREQUEST.ToString()}', '{escapeSqlValue(requestType)}'", "ScheduledRequests");
        }

        /// <summary>
        /// Doubles each single quote so that the value can sit inside a quoted SQL literal; null
        /// returns null, which string interpolation then writes as an empty string.
        /// </summary>
        private static string escapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
