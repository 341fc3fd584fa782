/*
 * Implements index operations for the storage class. Version checks decide whether a background
 * reindex is needed, and status is looked up in a semicolon-separated status string. Existence is
 * checked against both the configured index directory and the index repository. Merge and
 * directory-indexing jobs are each split into three methods: one sends a parameter dictionary to a
 * queue and returns the message id, a worker reads that dictionary back by key, and an _out method
 * fetches the result body by that id. Deletions first confirm that the target path resolves inside
 * the configured index location.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using DigitalStorageRepository.Parameters.Index;
using DSLCommon;
using DSLCommon.Entities;
using DSLCommon.Reindexer;
using SaciBus;
using SaciBus.Implement.Msmq;
using SaciEntities.Security;
using SaciEntities.Sessions.Etc;
using SaciLog;
using StorageBaseEntities;
using StorageInterface;

namespace MongoStorage
{
    public partial class Storage : DigitalStorageBase
    {
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override int GetIndexVersion(string index)
        {
            // The success path and the exception path both return 0. Callers treat 0 as "version
            // unknown" and skip updating.
            StorageBaseEntities.IndexMetadata metadata = null;
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            try
            {
                MetadataIndexParameter parameter = new MetadataIndexParameter { Index = indexLocationPath };
                metadata = _indexMetadataRepository.GetResult<MetadataIndexParameter>(parameter);
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool NeedsIndexUpdateVersion(string index)
        {
            // A null or empty name returns false without reading any version. Otherwise the result
            // is true only when the version is nonzero and below INDEXVERSION_UPDATED_1030.
            if (index != null && index != "")
            {
                int version = GetIndexVersion(index);
                if (version != 0 && version < INDEXVERSION_UPDATED_1030)
                {
                    return true;
                }
            }
            return false;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void IndexUpdateVersion(string index)
        {
            if (index != null && index != "")
            {
                int versionNumber = 0;
                StorageBaseEntities.IndexMetadata metadata = null;
                string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // The version is read on the calling thread before the task is created. The task
                // body then tests this captured value again.
                versionNumber = GetIndexVersion(index);
                try
                {
                    // The update runs on a separate task, so this method returns as soon as the
                    // task starts. Exceptions thrown inside the task never reach the catch below;
                    // that catch only covers building and starting the task.
                    Task updateTask = new Task(() =>
                    {
                        if (versionNumber != 0 && versionNumber < INDEXVERSION_UPDATED_1030)
                        {
                            // The reindex runs only when the dictionary check returns exactly 1.
                            // Any other value leaves the index untouched, with no error reported.
                            if (IndexDiccionary.canProcessDictionaryRegIndex(index) == 1)
                            {
                                // ReindexInTask runs synchronously inside this task, so the
                                // metadata is re-read only after the reindex has finished.
                                ReindexInTask(index);
                                versionNumber = INDEXVERSION_UPDATED_1030;
                                MetadataIndexParameter parameter = new MetadataIndexParameter { Index = index };
                                metadata = _indexMetadataRepository.GetResult<MetadataIndexParameter>(parameter);
                            }
                        }
                    });
                    updateTask.Start();
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                    throw ex;
                }
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetProcessStatus(string index)
        {
            // Starting with an empty string means a null or empty index name returns "" without
            // touching the status dictionary.
            string status = "";
            string statusDictionary = "";
            string[] statuses = null;
            if (index != null && index != "")
            {
                try
                {
                    statusDictionary = IndexDiccionary.getStatusDictionaryRegIndex();
                    statuses = statusDictionary.Split(';');
                    // Array.Find returns the first entry that contains the index name as a
                    // substring, so it does not need to match the whole name. For example, index
                    // "inv" also matches an entry beginning "invoices|...". Because the input is
                    // split on ';', an empty trailing entry is possible but cannot match a
                    // non-empty name.
                    status = Array.Find(statuses, s => s.Contains(index));
                    // Both a missing entry and an entry containing "|0|0|0|" are reported as "",
                    // so callers cannot tell them apart.
                    if (status == null || status.Contains("|0|0|0|"))
                    {
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // On failure a synthetic entry is built in the same pipe-separated layout with
                    // zero counters, carrying the exception message and a trailing ';'.
                    return index + "|0|0|0|Actualización del Indice|ACTUALIZACION|" + ex.Message + ";";
                }
            }
            return status;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string getReindexStatus()
        {
            return null;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool IndexExists(string index)
        {
            try
            {
                string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // A null index makes Path.Combine throw ArgumentNullException, which the catch
                // below turns into false.
                string indexPath = Path.Combine(indexLocationPath, index);
                // The directory check runs first, so the repository is queried only for indexes
                // that have a folder under the configured location.
                if (!Directory.Exists(indexPath)) return false;
                IndexInfoParameter parameter = new IndexInfoParameter { Index = index };
                StorageBaseEntities.Index indexResult = _indexRepository.GetResult<IndexInfoParameter>(parameter);
                // An index whose repository record has no field names counts as absent. A null
                // record throws NullReferenceException here, which is also caught and yields
                // false.
                if (indexResult.fieldNames == null) return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al obtener información del índice");
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        public override bool IndexExistsSQL(string index)
        {
            return false;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool canProcessIndex(string aIndex, int aTypeProcess)
        {
            bool canProcess = false;
            try
            {
                // Permission is signalled by the absence of an exception: canProcess becomes true
                // only if this call returns normally. Any exception is logged and gives false.
                IndexDiccionary.canProcessIndexException(aIndex, aTypeProcess);
                canProcess = true;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return canProcess;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool Reindex(string index)
        {
            bool result;
            try
            {
                // The reindex runs in the background and true is returned immediately. The result
                // therefore means only that the task started, not that the reindex succeeded.
                Task reindexTask = new Task(() =>
                {
                    ReindexInTask(index);
                });
                reindexTask.Start();
                result = true;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
            return result;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata)
        {
            string messageId = string.Empty;
            try
            {
                string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // SessionLoad runs before anything is queued. If it throws, the catch logs the
                // error and the method returns an empty message id.
                ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                // The queue is named after the current method name.
                Queue queue = new Queue(MethodBase.GetCurrentMethod().Name);
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // These three keys must match the ones IndexMerger_worker reads; a renamed key
                // would make the worker's lookup throw.
                parameters.Add("indexSource", indexSource);
                parameters.Add("indexDestination", indexDestination);
                parameters.Add("includeMetadata", includeMetadata);
                messageId = queue.Send(parameters).ToString();
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return messageId;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool IndexMerger_worker(Dictionary<string, object> paramaters)
        {
            bool result = false;
            try
            {
                string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // A missing key throws KeyNotFoundException. A value of another type, such as
                // includeMetadata arriving as a string, throws InvalidCastException. Both are
                // swallowed and give false.
                string indexSource = (string)paramaters["indexSource"];
                string indexDestination = (string)paramaters["indexDestination"];
                bool includeMetadata = (bool)paramaters["includeMetadata"];
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string IndexMerger_out(string guid)
        {
            // The result is looked up by the message id that IndexMerger returned. The queue here
            // is named after this method.
            Queue queue = new Queue(MethodBase.GetCurrentMethod().Name);
            Result result = queue.GetResultMessage(guid);
            return result.body;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBasicInfo[] GetListStorageInfo(string guidSession)
        {
            List<StorageBasicInfo> storages = new List<StorageBasicInfo>();
            // The session is loaded before returning. Whatever SessionLoad throws propagates,
            // because there is no catch here.
            ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
            // The list is never filled, so the result is an empty array.
            return storages.ToArray();
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool DeleteFile(string indexName, string keyword, bool deleleFile)
        {
            try
            {
                string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // The log entry is written at Information level under the "DigitalStorage"
                // category, and the method then returns false.
                Logger.Write(new LogEntry("Se eliminaron archivos del indice " + indexName + " con la siguiente búsqueda: " + keyword, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                return false;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> GetIndexTerms(string index)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return null;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> GetIndexTermsValues(string index, string field)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return null;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool Optimize(string index)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            return false;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override double IndexDocument(string indexName, string fileToIndex)
        {
            // -1 is the initial result value.
            double result = -1d;
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexer = null;
            try
            {
                result = indexer.Indexing(fileToIndex);
            }
            catch (Exception ex)
            {
                // Any indexing failure is rethrown as a CustomSoapException with a Client fault
                // code, using the original message as both text fields and keeping the exception
                // as inner.
                throw CustomSoapException.RaiseException(ex.Message, ex.Message, CustomSoapException.FaultCode.Client, ex);
            }
            return result;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexer = null;
            return indexer.UpdateFile(keyword, newfileName, newStreamFileBase64);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool UpdateFileToStamp(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexer = null;
            return indexer.UpdateFile(keyword, newfileName, newStreamFileBase64);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override double IndexFile(string indexName, string fileName, string streamFileBase64)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexer = null;
            double result = indexer.IndexFile(fileName, streamFileBase64);
            return result;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string IndexDirectory(string indexName, string directoryPath)
        {
            // There is no try block here, so queue errors propagate to the caller. The returned
            // string is the message id that IndexDirectory_out later takes.
            Queue queue = new Queue(MethodBase.GetCurrentMethod().Name);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The worker reads only "directoryPath"; "indexName" travels with the message but is
            // not used by the worker.
            parameters.Add("indexName", indexName);
            parameters.Add("directoryPath", directoryPath);
            return queue.Send(parameters).ToString();
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool IndexDirectory_worker(Dictionary<string, object> paramaters)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexer = null;
            // A missing "directoryPath" key throws KeyNotFoundException, which propagates because
            // this worker has no catch.
            bool result = indexer.IndexDirectory((string)paramaters["directoryPath"]);
            Console.WriteLine("Execute IndexDirectory_worker=" + result.ToString());
            return result;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string IndexDirectory_out(string guid)
        {
            // The pending result is fetched with the guid that IndexDirectory returned, from a
            // queue named after this method.
            Queue queue = new Queue(MethodBase.GetCurrentMethod().Name);
            Result result = queue.GetResultMessage(guid);
            return result.body;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexInfo GetIndexInfos()
        {
            // Delegates to GetIndexInfosNumber with false.
            return GetIndexInfosNumber(false);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            // The repository is queried with the configured location itself, not a single index,
            // together with IndexManager.NAME.
            IndexInfoParameter parameter = new IndexInfoParameter { Index = indexLocationPath, Name = IndexManager.NAME };
            return _indexInfoRepository.GetResult<IndexInfoParameter>(parameter);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.Index GetIndexInfo(string index)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            // Unlike GetIndexInfosNumber, this passes the index name as the parameter rather than
            // the configured location.
            IndexInfoParameter parameter = new IndexInfoParameter { Index = index };
            return _indexRepository.GetResult<IndexInfoParameter>(parameter);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool DeleteIndex(string indexName)
        {
            try
            {
                string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                string indexPath = Path.Combine(indexLocationPath, indexName);
                // The containment check runs before deletion, so names such as "..\other" or a
                // rooted path are rejected with ArgumentException. That exception is logged and
                // rethrown like any other failure.
                if (!IsInsideFolder(indexLocationPath, indexPath))
                {
                    throw new ArgumentException("El nombre del índice no es válido", "indexName");
                }
                dynamic indexer = null;
                indexer.DeleteIndex(indexPath);
                Logger.Write(new LogEntry("Se eliminó el index " + indexName, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                return true;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool DeleteStorage(string name, string session)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            string storagePath = Path.Combine(indexLocationPath, name);
            // The same containment rule as DeleteIndex applies: a name that resolves outside the
            // index location throws before any delete is attempted.
            if (!IsInsideFolder(indexLocationPath, storagePath))
            {
                throw new ArgumentException("El nombre del almacenamiento no es válido", "name");
            }
            dynamic indexer = null;
            return indexer.Delete(name, session, storagePath);
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // The base folder is normalised to a full path with exactly one trailing separator,
            // and an empty base means the current directory. The trailing separator stops a
            // sibling such as "C:\idx2\a" from matching a base "C:\idx". It also makes an empty
            // name fail: Path.Combine("C:\idx", "") gives "C:\idx", which lacks the trailing
            // separator and so does not match.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments before the comparison. For example, base
            // "C:\data\idx" combined with "..\other" becomes "C:\data\other", which does not start
            // with "C:\data\idx\" and returns false.
            string full = Path.GetFullPath(path);
            // The comparison ignores case, so "c:\DATA\idx\a" counts as inside a base of
            // "C:\data\idx".
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
