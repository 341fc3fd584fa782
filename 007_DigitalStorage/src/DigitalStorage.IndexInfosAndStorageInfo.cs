/*
 * Routes index, term, metadata and storage-list queries to a backend object returned by
 * StorageTypeList.getStorage. The backend is chosen by a storage name, an index name, or a session
 * key, paired with STR_COMPANY or STR_SESSION. Each method wraps its work in a Start and a Stop
 * trace entry written through Logger. GetIndexInfosNumber asks both the "Lucene" and "SQL"
 * backends and merges their answers into Indexer types. GetManagerIndexes reads the shared
 * storageName field and may set it, so its branch can depend on earlier calls made on the same
 * instance.
 */
using DSLCommon;
using System.Collections.Generic;
using System;
using System.Reflection;
using SaciLog;
using Indexer.Implement.Index;
using StorageBaseEntities;
using System.Linq;
using IndexManager = Indexer.Implement.Index.IndexManager;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// Returns the SQL backend's index info, converted to Indexer types, plus every Lucene
        /// index whose name is not already present. DocumentsNumber and indexPath come only from
        /// the SQL result. getDocumentsNumber is passed unchanged to both backends.
        /// </summary>
        public Indexer.Implement.Index.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // Only the ListIndexDirectory of this Lucene result is used, during the merge below.
            Indexer.Implement.Index.IndexInfo indexInfo = StorageTypeList.getStorage("Lucene", STR_COMPANY).GetIndexInfosNumber(getDocumentsNumber);

            StorageBaseEntities.IndexInfo indexInfoSQL = StorageTypeList.getStorage("SQL", STR_COMPANY).GetIndexInfosNumber(getDocumentsNumber);
            // Builds a deep copy of the SQL entity graph. Each enum is converted by name, through
            // ToString and then Enum.Parse, so a value whose name has no match in the target enum
            // throws ArgumentException. Select on a null ListIndexDirectory, securityMembers or
            // MemberTags throws ArgumentNullException. A null metadata or member causes a
            // NullReferenceException.
            Indexer.Implement.Index.IndexInfo fusioned = new Indexer.Implement.Index.IndexInfo
            {
                DocumentsNumber = indexInfoSQL.DocumentsNumber,
                indexPath = indexInfoSQL.indexPath,
                ListIndexDirectory = indexInfoSQL.ListIndexDirectory.Select(x => new Indexer.Implement.Index.Index
                {
                    accessibility = x.accessibility,
                    alias = x.alias,
                    name = x.name,
                    numDocs = x.numDocs,
                    metadata = new Indexer.Implement.Index.IndexMetadata
                    {
                        accessibility = (Indexer.Implement.Index.AccessibilityType) Enum.Parse(typeof(Indexer.Implement.Index.AccessibilityType), x.metadata.accessibility.ToString()),
                        alias = x.metadata.alias,
                        guid = x.metadata.guid,
                        synchronized = x.metadata.synchronized,
                        timeStamp = x.metadata.timeStamp,
                        version = x.metadata.version
                    },
                    securityMembers = x.securityMembers.Select(y => new Indexer.Implement.Index.IndexSecurityMember
                    {
                        application = (Indexer.Implement.Index.ApplicationType) Enum.Parse(typeof(Indexer.Implement.Index.ApplicationType), y.application.ToString()),
                        index = y.index,
                        member = new Indexer.Implement.Index.Member
                        {
                            guid = y.member.guid,
                            type = (Indexer.Implement.Index.MemberType) Enum.Parse(typeof(StorageBaseEntities.MemberType), y.member.type.ToString()),
                            MemberTags = y.member.MemberTags.Select(j => new Indexer.Implement.Index.MemberTag
                            {
                                text = j.text,
                                type = (Indexer.Implement.Index.MemberTagType) Enum.Parse(typeof(Indexer.Implement.Index.MemberTagType), j.type.ToString())
                            }).ToList()
                        }
                    }).ToList(),
                    uri = x.uri
                }).ToList()
            };

            // SQL entries win on a name clash. For example, SQL {"a","b"} and Lucene {"b","c"}
            // give a and b from SQL, then c from Lucene. string.Equals compares case-sensitively,
            // and a null name in the merged list throws.
            foreach (Indexer.Implement.Index.Index actual in indexInfo.ListIndexDirectory)
            {
                if (!fusioned.ListIndexDirectory.Exists(ind => ind.name.Equals(actual.name)))
                {
                    fusioned.ListIndexDirectory.Add(actual);
                }
            }

            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return fusioned;
        }

        /// <summary>
        /// The index name serves twice: as the key, with STR_COMPANY, that selects the backend, and
        /// as the argument of the backend query.
        /// </summary>
        public List<string> GetIndexTerms(string index)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            List<string> list = StorageTypeList.getStorage(index, STR_COMPANY).GetIndexTerms(index);

            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return list;
        }

        /// <summary>
        /// Selects the backend with the index name, the same way GetIndexTerms does, and passes
        /// both index and field on to it.
        /// </summary>
        public List<string> GetIndexTermsValues(string index, string field)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            List<string> list = StorageTypeList.getStorage(index, STR_COMPANY).GetIndexTermsValues(index, field);

            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return list;
        }

        /// <summary>
        /// Produces one StorageBasicInfo per entry in the live company dictionary, copying only
        /// aliasIndex, guidIndex and RFC. The array order follows the dictionary's enumeration
        /// order. An empty dictionary yields an empty array.
        /// </summary>
        public DSLCommon.Entities.StorageBasicInfo[] GetListStorageInfo(string guidSession)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            Dictionary<string, DSLCommon.Entities.StorageBasicInfoWStorage> lstCompanies = StorageTypeList.getCompaniesInfo();

            // The array is sized to Count before the loop, so indexArr ends exactly at the array
            // length.
            DSLCommon.Entities.StorageBasicInfo[] arrStorageBasicInfo = new DSLCommon.Entities.StorageBasicInfo[lstCompanies.Count];
            int indexArr = 0;

            foreach (KeyValuePair<string, DSLCommon.Entities.StorageBasicInfoWStorage> current in lstCompanies)
            {
                arrStorageBasicInfo[indexArr] = new DSLCommon.Entities.StorageBasicInfo();
                arrStorageBasicInfo[indexArr].aliasIndex = current.Value.aliasIndex;
                arrStorageBasicInfo[indexArr].guidIndex = current.Value.guidIndex;
                arrStorageBasicInfo[indexArr].RFC = current.Value.RFC;
                indexArr++;
            }

            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return arrStorageBasicInfo;
        }

        /// <summary>
        /// Does the same copy as GetListStorageInfo, but reads the dictionary from
        /// getCompaniesInfoCached.
        /// </summary>
        public DSLCommon.Entities.StorageBasicInfo[] GetListStorageInfoCached(string guidSession)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            Dictionary<string, DSLCommon.Entities.StorageBasicInfoWStorage> lstCompanies = StorageTypeList.getCompaniesInfoCached();

            DSLCommon.Entities.StorageBasicInfo[] arrStorageBasicInfo = new DSLCommon.Entities.StorageBasicInfo[lstCompanies.Count];
            int indexArr = 0;

            foreach (KeyValuePair<string, DSLCommon.Entities.StorageBasicInfoWStorage> current in lstCompanies)
            {
                arrStorageBasicInfo[indexArr] = new DSLCommon.Entities.StorageBasicInfo();
                arrStorageBasicInfo[indexArr].aliasIndex = current.Value.aliasIndex;
                arrStorageBasicInfo[indexArr].guidIndex = current.Value.guidIndex;
                arrStorageBasicInfo[indexArr].RFC = current.Value.RFC;
                indexArr++;
            }

            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return arrStorageBasicInfo;
        }

        /// <summary>
        /// Selects the backend by session. Nothing is returned, so any effect stays inside that
        /// backend.
        /// </summary>
        public void GetManagerIndexByAlias(string session, string alias)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            StorageTypeList.getStorage(session, STR_SESSION).GetManagerIndexByAlias(session, alias);

            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Follows the same session-keyed dispatch as GetManagerIndexByAlias, but looks the index
        /// up by its guid.
        /// </summary>
        public void GetManagerIndexByGuid(string session, string indexGuid)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            StorageTypeList.getStorage(session, STR_SESSION).GetManagerIndexByGuid(session, indexGuid);
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Resolves the storage name once and keeps it in the storageName field for later calls.
        /// The backend's IndexManager is returned only for "Lucene". Other storages get a new,
        /// empty IndexManager.
        /// </summary>
        public IndexManager GetManagerIndexes(string session)
        {
            // Only an empty string triggers the lookup. A null storageName skips it and then
            // throws at Equals.
            if (storageName == string.Empty)
            {
                // The false argument is passed through to getActualStorageName as it stands.
                storageName = StorageTypeList.getActualStorageName( session, STR_SESSION, false);
            }

            IndexManager indManager;
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                indManager = StorageTypeList.getStorage(session, STR_SESSION).GetManagerIndexes(session);

                Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                // The backend call still runs for its effects inside that backend, but its return
                // value is discarded.
                StorageTypeList.getStorage(session, STR_SESSION).GetManagerIndexes(session);
                indManager = new IndexManager();

                Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }

            return indManager;
        }

        /// <summary>
        /// Selects the backend by session and returns the metadata for guidDocument exactly as that
        /// backend produced it.
        /// </summary>
        public DSLCommon.Metadata GetMetadata(string guidSession, string guidDocument)
        {
            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            DSLCommon.Metadata metadata = StorageTypeList.getStorage(guidSession, STR_SESSION).GetMetadata(guidSession, guidDocument);

            Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return metadata;
        }
    }
}
