/*
 * Declares the scheduler's periodic operations: due-date checks, company and request passes, and a
 * document-limit query.
 */
using System;

namespace SchedulerWorker
{
    public interface ISchedulerProcess
    {
        bool verifyPeriodicity(DateTime lastRequestDate, int periodicity);
        int processAutomatedDownloadCompanies();
        int processScheduledRequests();
        bool isLimitOfDocumentsReached();
    }
}
