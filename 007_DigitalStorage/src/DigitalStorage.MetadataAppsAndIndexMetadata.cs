/*
 * Forwards metadata, app-metadata, index-metadata and process-status requests to a storage backend
 * that StorageTypeList.getStorage picks from a key, read as a company guid (STR_COMPANY) or a
 * session guid (STR_SESSION). Each public method writes a TRACE Start entry, calls the backend,
 * writes a Stop entry and returns the result. If the backend throws, the Stop entry is not
 * written. Results pass through unchanged, except in the index methods, which copy
 * StorageBaseEntities.IndexMetadata into Indexer's IndexMetadata when the storage is not "Lucene".
 * Both index methods share the storageName field: the first one to find it empty sets it, and
 * later calls reuse that value.
 */
using SaciLog;
using System;
using System.ServiceModel;
using System.Web.Services.Protocols;
using System.Reflection;
using DSLCommon;
using StorageBaseEntities;

namespace DigitalStorage
{
    /// <summary>
    /// API of Digital Storage Service
    /// </summary>
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// Needs no session: guidDSL serves both as the company key for choosing the backend and as
        /// the argument passed to it.
        /// </summary>
        public DSLCommon.Metadata GetMetadataWOSession(string guidDSL, string guidDocument)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
            DSLCommon.Metadata result = StorageTypeList.getStorage(guidDSL, STR_COMPANY).GetMetadataWOSession(guidDSL, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            return result;
        }

        /// <summary>
        /// Company-keyed like GetMetadataWOSession, but returns the application metadata of the
        /// given type as a string.
        /// </summary>
        public string GetMetadataAppWOSession(string guidDSL, string guidDocument, DSLCommon.MetadataAppType type)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
            string result = StorageTypeList.getStorage(guidDSL, STR_COMPANY).GetMetadataAppWOSession(guidDSL, guidDocument, type);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            return result;
        }

        /// <summary>
        /// Session-keyed counterpart of GetMetadataAppWOSession, so the backend is chosen from the
        /// session guid.
        /// </summary>
        public string GetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
            string result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetMetadataApp(guidSession, guidDocument, type);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            return result;
        }

        /// <summary>
        /// Returns true only when Guid.TryParse accepts the string, and the parsed value is
        /// discarded. A null or empty string gives false.
        /// </summary>
        private bool isGuid(string toTest)
        {
            Guid test;
            return Guid.TryParse(toTest, out test);
        }

        public DSLCommon.AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
            DSLCommon.AdditionalNominas result;
            // A value that parses as a guid is treated as a session key.
            if (isGuid(guidSession)) result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetMetadataAppNominas(guidSession, guidDocument);
            else //compatibility
            {
                // Any other value is split on '■' and its second segment becomes the company key,
                // so "a■b" selects the backend for "b". The whole original string, not the
                // segment, is still passed to the backend. Input with no separator yields a single
                // element, so data[1] throws IndexOutOfRangeException. A null value throws
                // NullReferenceException at Split.
                string[] data = guidSession.Split('■');
                result = StorageTypeList.getStorage(data[1], STR_COMPANY).GetMetadataAppNominas(guidSession, guidDocument);
            }
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            return result;
        }

        public Indexer.Implement.Index.IndexMetadata GetMetadataIndex(string guid)
        {
            Indexer.Implement.Index.IndexMetadata result;

            // storageName is set only while empty, so the name resolved on the first call is kept
            // for every later guid. The comparison with "Lucene" is exact and case-sensitive.
            if (storageName == String.Empty) storageName = StorageTypeList.getActualStorageName(guid, STR_COMPANY);
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
                // For Lucene, the backend already returns the Indexer type, so no mapping is
                // needed.
                result = StorageTypeList.getStorage(guid, STR_COMPANY).GetMetadataIndex(guid);
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            }
            else
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
                // Other backends return StorageBaseEntities.IndexMetadata, which is copied field
                // by field into the Indexer type.
                StorageBaseEntities.IndexMetadata index = StorageTypeList.getStorage(guid, STR_COMPANY).GetMetadataIndex(guid);
                // Accessibility is converted by member name through ToString and Enum.Parse, so
                // both enums must share names. A name the target lacks throws ArgumentException,
                // and a null index throws NullReferenceException.
                result = new Indexer.Implement.Index.IndexMetadata
                {
                    accessibility = (Indexer.Implement.Index.AccessibilityType)Enum.Parse(typeof(Indexer.Implement.Index.AccessibilityType), index.accessibility.ToString()),
                    alias = index.alias,
                    guid = index.guid,
                    synchronized = index.synchronized,
                    timeStamp = index.timeStamp,
                    version = index.version
                };
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            }
            return result;
        }

        public Indexer.Implement.Index.IndexMetadata GetMetadataIndexSession(string guidSession, string guid)
        {
            Indexer.Implement.Index.IndexMetadata result = null;
            // This is the same cached field that GetMetadataIndex uses. Whichever of the two
            // methods runs first sets storageName for both, and here it is resolved from the
            // session key.
            if (storageName == String.Empty) storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION);
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
                result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetMetadataIndexSession(guidSession, guid);
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            }
            else
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
                StorageBaseEntities.IndexMetadata index = StorageTypeList.getStorage(guidSession, STR_SESSION).GetMetadataIndexSession(guidSession, guid);
                // Only the mapping step is guarded. A conversion failure is recorded through
                // DSLErrorHandler and then rethrown to the caller.
                try
                {
                    result = new Indexer.Implement.Index.IndexMetadata
                    {
                        accessibility = (Indexer.Implement.Index.AccessibilityType)Enum.Parse(typeof(Indexer.Implement.Index.AccessibilityType), index.accessibility.ToString()),
                        alias = index.alias,
                        guid = index.guid,
                        synchronized = index.synchronized,
                        timeStamp = index.timeStamp,
                        version = index.version
                    };
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                    throw ex;
                }
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            }
            return result;
        }

        /// <summary>
        /// The index string is used both as the company key that selects the backend and as the
        /// identifier whose status is returned.
        /// </summary>
        public string GetProcessStatus(string index)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Start, "ADD"));
            string result = StorageTypeList.getStorage(index, STR_COMPANY).GetProcessStatus(index);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, LoggerCategory.TRACE, 2, 1, TraceEventType.Stop, "ADD"));
            return result;
        }
    }
}
