/*
 * Declares the download-request operations that Consumer implements. Each takes caller-supplied
 * headers and returns a ResponseRestCaller, so callers can depend on this contract rather than on
 * the concrete REST-backed class. Operations are keyed by company GUID, and by process GUID once a
 * request exists.
 */
using SyncCommon;
using System.Collections.Generic;

namespace SynchronizerConsumer.Interfaces
{
    public interface IConsumer
    {
        ResponseRestCaller AddRequestDownload(string guidCompany, object data, Dictionary<string, string> headers);

        ResponseRestCaller UpdateRequestDownload(string guidCompany, string guidProcess, object data, Dictionary<string, string> headers);

        ResponseRestCaller GetRequestDownloadStatus(string guidCompany, string guidProcess, Dictionary<string, string> headers);

        ResponseRestCaller DeleteRequestDownload(string guidCompany, string guidProcess, Dictionary<string, string> headers);

        ResponseRestCaller GetVersionInfo(Dictionary<string, string> headers);

        ResponseRestCaller GetRequestDownloadSummary(string guidCompany, string guidProcess, Dictionary<string, string> headers);
    }
}
