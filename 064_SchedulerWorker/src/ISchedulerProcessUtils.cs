/*
 * Declares the row-level operations that a scheduler uses to read active companies and scheduled
 * requests and to update each request's flags, errors, stage, tries, operation ids and status,
 * keyed by guidProcess.
 */
using DBManager.Utils;
using System.Data;

namespace SchedulerWorker
{
    public interface ISchedulerProcessUtils
    {
        void deleteOldRows();
        DataTable getActiveRows();
        DataTable getActiveCompanies();
        void activateAllRows();
        void setNextProcess(string guidProcess, int actualProcess);
        void setBusyFlag(string guidProcess, int value);
        void setDoneFlag(string guidProcess, int value);
        void setDeleteReadyFlag(string guidProcess, int value);
        void setError(string guidProcess, string errorCode, string errorDescription);
        void setErrorDetail(string guidProcess, string errorDetail);
        /// <summary>
        /// The DTO is passed by ref so that the implementation can fill in the company's values for
        /// the given guidCompany.
        /// </summary>
        void getCompanyValues(string guidCompany, ref AutomatedDownloadCompaniesTableDTO companyValues);
        void setOperationId(string guidProcess, string operationId);
        void setStatus(string guidProcess, int statusId, string status, string responseContent);
        /// <summary>
        /// Returns a bool for the given guidProcess, unlike the setters around it, which return
        /// nothing.
        /// </summary>
        bool tryAgain(string guidProcess);
        void maxTriesAndCountDownUpdate(string guidProcess, int currentProcess);
        void manageTriesError(string guidProcess);
        void setGuidProcessDownload(string guidProcess, string guidProcessDownload);
        void setNumberDocuments(string guidProcess, int documentsNumber);
        void setCurrentProcess(string guidProcess, int currentProcess);
    }
}
