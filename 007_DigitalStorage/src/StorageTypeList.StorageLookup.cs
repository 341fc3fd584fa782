/*
 * Maps a company key to its storage backend and storage type through two shared concurrent maps:
 * _companiesStorages holds backend objects, and _companiesTypeOfStorage holds per-company info
 * including storageType. Callers pass either a session guid, which is resolved to the company guid
 * through the session service, or a company guid directly. getStorage creates backends lazily
 * through the storage factory. Both getStorage and getActualStorageName switch a company from
 * Lucene to SQL once the backend stored under the key "SQL" reports that it has the company's
 * index.
 */
namespace DigitalStorage
{
    using DSLCommon;
    using DSLCommon.Entities;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    public static partial class StorageTypeList
    {
        /// <summary>
        /// Reads the stored "ObSession" value for the session guid and converts it through
        /// SessionHandler; any failure is rethrown as ExceptionDSL with code 12401 plus the
        /// original message, so callers see a single error type.
        /// </summary>
        private static SaciEntities.Sessions.Etc.ObSession SessionLoad(string guidSession, System.Reflection.MethodBase currentMethod)
        {
            SaciEntities.Sessions.Etc.ObSession oReturn = new SaciEntities.Sessions.Etc.ObSession();
            try
            {
                oReturn = (new DSLCommon.Utilities.SessionHandler()).GetSession(_sessionService.GetValueObSession(new SaciEntities.Sessions.Session { guid = guidSession }, "ObSession"));
            }
            catch (Exception ex)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12401").DalrirenMessage +
                                       " : " + ex.Message, "12401", new Exception("12401" + " : " + ex.Message));
            }

            return oReturn;
        }
        
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public static dynamic getStorage(string guid, string type)
        {
            string companyKey = string.Empty;
            switch (type)
            {
                case "session":
                    companyKey = SessionLoad(guid, System.Reflection.MethodBase.GetCurrentMethod()).ControlTagSaci.GuidDSL;
                    break;
                case "company":
                    companyKey = guid;
                    break;
            }

            // Backends are built on first request: the key "Lucene", or a company whose recorded
            // type is Lucene, gets a StoreLucene, and every other key, including companies absent
            // from the type map, gets an SQL backend.
            if (!_companiesStorages.ContainsKey(companyKey))
            {
                if (companyKey == "Lucene" || (_companiesTypeOfStorage.ContainsKey(companyKey) && _companiesTypeOfStorage[companyKey].storageType == "Lucene"))
                {
                    if (!_companiesStorages.ContainsKey(companyKey))
                    {
                        // The update delegate returns the existing value, so if another thread
                        // inserted first, its instance is kept.
                        _companiesStorages.AddOrUpdate(companyKey, FactoryStorage.StorageFactory.Instance.CreateFactory<StoreLucene>("Lucene"), (k, v) => v);
                    }
                }
                else
                {
                    if (!_companiesStorages.ContainsKey(companyKey))
                    {
                        _companiesStorages.AddOrUpdate(companyKey, FactoryStorage.StorageFactory.Instance.CreateFactory<SegregationInterface.IDigitalStorageBase>("SQL"), (k, v) => v);
                    }
                }
            }
            else
            {
                // A cached company still marked Lucene is rechecked on every call. If the "SQL"
                // backend already holds its index, the type flips to SQL and the cached backend is
                // replaced, so later calls skip this branch. This needs an "SQL" entry in
                // _companiesStorages, because the indexer throws KeyNotFoundException otherwise.
                if (_companiesTypeOfStorage.ContainsKey(companyKey) && _companiesTypeOfStorage[companyKey].storageType == "Lucene")
                {
                    if (_companiesStorages["SQL"].IndexExistsSQL(companyKey))
                    {
                        _companiesTypeOfStorage[companyKey].storageType = "SQL";
                        _companiesStorages[companyKey] = FactoryStorage.StorageFactory.Instance.CreateFactory<SegregationInterface.IDigitalStorageBase>("SQL");
                    }
                }
            }

            return _companiesStorages[companyKey];
        }

        public static Dictionary<string, StorageBasicInfoWStorage> getCompaniesInfo()
        {
            // Refreshes the type map, then copies it into a new dictionary whose values are the
            // same StorageBasicInfoWStorage objects as in the shared map.
            fillStorageTypesList();
            return _companiesTypeOfStorage.ToDictionary(kvp => kvp.Key,
                                                             kvp => kvp.Value);
        }

        public static Dictionary<string, StorageBasicInfoWStorage> getCompaniesInfoCached()
        {
            FetchCompanies("SQL", false);
            return _companiesTypeOfStorage.ToDictionary(kvp => kvp.Key,
                                                             kvp => kvp.Value);
        }

        public static bool indexExists(string guid)
        {
            // Checks the type map only, so a company can be listed before any backend exists for
            // it.
            return _companiesTypeOfStorage.ContainsKey(guid);
        }

        public static string getActualStorageName(string guid, string type, bool ciclo = false)
        {
            string companyKey = string.Empty;
            switch (type)
            {
                case "session":
                    companyKey = SessionLoad(guid, System.Reflection.MethodBase.GetCurrentMethod()).ControlTagSaci.GuidDSL;
                    break;
                case "company":
                    companyKey = guid;
                    break;
            }

            // The default file index, which getStorage hands out for the key "Lucene" itself (in any case,
            // as its maps compare keys: the indexer's IndexMetadata lowers its guid).
            if (string.Equals(companyKey, "Lucene", StringComparison.OrdinalIgnoreCase))
                return "Lucene";

            // Repeats getStorage's Lucene-to-SQL check, so the returned name reflects the switch.
            if (_companiesTypeOfStorage.ContainsKey(companyKey))
            {
                if (_companiesTypeOfStorage[companyKey].storageType == "Lucene")
                {
                    if (_companiesStorages["SQL"].IndexExistsSQL(companyKey))
                    {
                        _companiesTypeOfStorage[companyKey].storageType = "SQL";
                        _companiesStorages[companyKey] = FactoryStorage.StorageFactory.Instance.CreateFactory<SegregationInterface.IDigitalStorageBase>("SQL");
                    }
                }

                return _companiesTypeOfStorage[companyKey].storageType;
            }
            else
            {
                // On a miss, both caches are cleared and rebuilt once, and the lookup is retried
                // with ciclo set. A second miss falls through to an empty string, which ends the
                // recursion. For example, an unknown guid with ciclo false causes one reload and
                // then returns "" if it is still absent.
                if (!ciclo)
                {
                    _companiesTypeOfStorage.Clear();
                    _companiesStorages.Clear();
                    fillStorageTypesList();
                    return getActualStorageName(guid, type, true);
                }
            }

            return "";
        }

        public static bool addStorageToTypesList(string guidCompany, string storageType, string alias, string rfc)
        {
            bool bReturn = false;

            // An existing entry is left unchanged, no backend is created, and the method returns
            // false whether or not it added anything.
            if (!_companiesTypeOfStorage.ContainsKey(guidCompany))
            {
                _companiesTypeOfStorage.AddOrUpdate(guidCompany, new DSLCommon.Entities.StorageBasicInfoWStorage { guidIndex = guidCompany, aliasIndex = alias, RFC = rfc, storageType = storageType }, (k, v) => v);
            }

            return bReturn;
        }

        public static void removeStorageFromTypesList(string indexGuid)
        {
            DSLCommon.Entities.StorageBasicInfoWStorage removedInfo = new StorageBasicInfoWStorage();

            // Each map is cleaned independently, and a missing key is a no-op.
            if (_companiesTypeOfStorage.ContainsKey(indexGuid))
            {
                _companiesTypeOfStorage.TryRemove(indexGuid, out removedInfo);
            }
            if (_companiesStorages.ContainsKey(indexGuid))
            {
                dynamic removedStorage;
                _companiesStorages.TryRemove(indexGuid, out removedStorage);
            }
        }

        public static string getRFC(string guidSession)
        {
            SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

            // A null session or control tag yields an empty string, but a failed load still throws
            // from SessionLoad.
            if (session == null || session.ControlTagSaci == null)
                return String.Empty;

            return session.ControlTagSaci.Rfc;
        }
    }
}
