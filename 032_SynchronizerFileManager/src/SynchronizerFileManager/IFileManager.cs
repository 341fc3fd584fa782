/*
 * Declares the operations on a download process folder, each keyed by rfc, company GUID and
 * process GUID. They cover creating and deleting the folder, saving and extracting zips, listing
 * zips and documents, clearing downloaded files and checking whether a file exists.
 */
using System.Collections.Generic;
using System.IO;
using SyncCommon.Util;

namespace SynchronizerFileManager
{
    public interface IFileManager
    {
        bool createFolder(string rfc, string guidCompany, string guidProcess);
        bool deleteFolder(string rfc, string guidCompany, string guidProcess);
        bool saveZip(string rfc, string guidCompany, string guidProcess, string filename, Stream zipFile);
        bool unzipFolder(string rfc, string guidCompany, string guidProcess, string filename);
        string getFolderPath(string rfc, string guidCompany, string guidProcess);
        List<string> getListDocumentPaths(string rfc, string guidCompany, string guidProcess, DocType docType);
        List<string> getListZipPaths(string rfc, string guidCompany, string guidProcess);
        bool deleteDownloadedFiles(string rfc, string guidCompany, string guidProcess);
        bool fileExist(string rfc, string guidCompany, string guidProcess, string filename);
    }
}
