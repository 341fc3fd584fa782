/*
 * Forwards document and index queries to a storage back end chosen by StorageTypeList, writing a
 * Trace Start entry before each call and a Stop entry after it. Document lookups choose the
 * storage by session GUID, by DSL GUID or by an empty key. Whatever the back end returns is held
 * in a dynamic value and converted to the declared return type at run time. Index queries work
 * differently: GetIndexInfo routes to either a Lucene or a relational store and maps relational
 * entities into the Indexer model, while GetIndexInfos merges both stores into one listing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Indexer.Implement.Index;
using DSLCommon;
using System.Reflection;
using SaciLog;
using TorvoTo;

namespace DigitalStorage {
	/// <summary>
	/// Digital Storage general class
	/// </summary>
	public partial class DigitalStorage : IDigitalStorage {

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validar argumentos de métodos públicos", MessageId = "0", Justification = "<Pendiente>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validar argumentos de métodos públicos", MessageId = "1", Justification = "<Pendiente>")]
        /// <summary>
        /// GetDocumentRefsView
        /// </summary>
        public PVResultHeader GetDocumentRefsView(string guidSession, string guidDocument) {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The session GUID is used twice: under STR_SESSION it is the key that selects the
            // storage, and it is also the first argument passed to that storage. Because result is
            // dynamic, a back end that returns an incompatible type fails only at run time, when
            // the value is converted at the return.
            dynamic result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetDocumentRefsView(guidSession, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validar argumentos de métodos públicos", MessageId = "0", Justification = "<Pendiente>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validar argumentos de métodos públicos", MessageId = "1", Justification = "<Pendiente>")]
        /// <summary>
        /// GetDocumentStatus
        /// </summary>
        public MetadataEstatus GetDocumentStatus(string guidSession, string guidDocument) {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // This follows the same pattern as GetDocumentRefsView. If the back-end call throws,
            // the Stop entry on the next line is not written, because the calls are not wrapped in
            // try/finally.
            dynamic result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetDocumentStatus(guidSession, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validar argumentos de métodos públicos", MessageId = "0", Justification = "<Pendiente>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validar argumentos de métodos públicos", MessageId = "1", Justification = "<Pendiente>")]
        /// <summary>
        /// GetDocumentType
        /// </summary>
        public MetadataType GetDocumentType(string guidSession, string guidDocument) {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The storage is selected by session, as in GetDocumentStatus, and only the returned
            // type differs.
            dynamic result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetDocumentType(guidSession, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        /// <summary>
        /// GetDocumentType without session
        /// </summary>
        public MetadataType GetDocumentTypeWOSession(string guidDSL, string guidDocument) {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // With no session, the DSL GUID selects the storage under STR_COMPANY instead of
            // STR_SESSION. It is also passed on in the position the session GUID takes in
            // GetDocumentType.
            dynamic result = StorageTypeList.getStorage(guidDSL, STR_COMPANY).GetDocumentTypeWOSession(guidDSL, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        /// <summary>
        /// Get full status of CSD for the given serial number
        /// </summary>
        public RecordCSDStatus GetFullCSDStatus(string SerialNumber) {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The lookup key is String.Empty, so the serial number plays no part in choosing the
            // storage; it is only handed to the back end.
            dynamic result = StorageTypeList.getStorage(String.Empty, STR_COMPANY).GetFullCSDStatus(SerialNumber);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        /// <summary>
        /// GetIndexInfo
        /// </summary>
        public Indexer.Implement.Index.Index GetIndexInfo(string index) {
            // storageName is resolved on every call from the index name passed in.
            string storageName = StorageTypeList.getActualStorageName(index, STR_COMPANY, false);
            Indexer.Implement.Index.Index result;
            // The comparison is ordinal and case-sensitive, so only the exact text "Lucene" takes
            // this branch. Any other name, including "lucene", is handled as relational, and a
            // null storageName would throw here.
            if (storageName.Equals("Lucene")) {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
                // The Lucene storage already returns the Indexer model, so its result passes
                // through unchanged apart from the dynamic conversion.
                dynamic indexTemp = StorageTypeList.getStorage(index, STR_COMPANY).GetIndexInfo(index);
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
                result = indexTemp;
            }
            else {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
                // The relational store returns its own entity type, which is mapped field by field
                // into the Indexer model below.
                StorageBaseEntities.Index relationalIndex = StorageTypeList.getStorage(index, STR_COMPANY).GetIndexInfo(index);
                // When securityMembers is null, the whole entity is discarded and a default Index
                // is returned. Name, alias, metadata and every other field therefore come back
                // empty, not just the member list.
                if (relationalIndex.securityMembers != null) {
                    // Each mapped member keeps its own tags.
                    // Read and write flags are copied here, unlike in GetIndexInfos, where mapped
                    // members keep their default flags and have no tags.
                    var list = relationalIndex.securityMembers.Select(x => new IndexSecurityMember {
                        application = (ApplicationType)Enum.Parse(typeof(ApplicationType), x.application.ToString()),
                        index = x.index,
                        member = new Member {
                            guid = x.member.guid,
                            type = (MemberType)Enum.Parse(typeof(MemberType), x.member.type.ToString()),
                            MemberTags = x.member.MemberTags.Select(item => new MemberTag { text = item.text, type = (MemberTagType)Enum.Parse(typeof(MemberTagType), item.type.ToString()) }).ToList()
                        },
                        read = x.read,
                        write = x.write
                    }).ToList();
                    // Enums are converted by name: each value is turned into text and parsed into
                    // the target enum, so a name missing from the target type throws
                    // ArgumentException. The metadata object must be non-null, because its fields
                    // are read without a check.
                    result = new Indexer.Implement.Index.Index {
                        accessibility = relationalIndex.accessibility,
                        alias = relationalIndex.alias,
                        fieldNames = relationalIndex.fieldNames,
                        locationPath = relationalIndex.locationPath,
                        metadata = new IndexMetadata {
                            accessibility = (AccessibilityType)Enum.Parse(typeof(AccessibilityType), relationalIndex.metadata.accessibility.ToString()),
                            alias = relationalIndex.metadata.alias,
                            guid = relationalIndex.metadata.guid,
                            synchronized = relationalIndex.metadata.synchronized,
                            timeStamp = relationalIndex.metadata.timeStamp,
                            version = relationalIndex.metadata.version
                        },
                        name = relationalIndex.name,
                        numDocs = relationalIndex.numDocs,
                        securityMembers = list,
                        timeStamp = relationalIndex.timeStamp,
                        uri = relationalIndex.uri
                    };
                } else
                    result = new Indexer.Implement.Index.Index();
                // Stop is written after the mapping, so on this branch the trace span covers the
                // conversion as well as the storage call.
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            return result;
        }

        /// <summary>
        /// GetIndexInfos
        /// </summary>
        public Indexer.Implement.Index.IndexInfo GetIndexInfos() {
            // Unlike GetIndexInfo, both stores are always queried, by the fixed names "Lucene" and
            // "SQL", whatever indexes exist.
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            Indexer.Implement.Index.IndexInfo Lucene = StorageTypeList.getStorage("Lucene", STR_COMPANY).GetIndexInfos();
            StorageBaseEntities.IndexInfo sql = StorageTypeList.getStorage("SQL", STR_COMPANY).GetIndexInfos();
            // Every SQL index is mapped, and Select needs each one to have non-null
            // securityMembers and metadata. The member type is parsed against
            // StorageBaseEntities.MemberType rather than MemberType, so it crosses over by its
            // numeric value, unlike the name-based conversions around it.
            var list = sql.ListIndexDirectory.Select(x => new Indexer.Implement.Index.Index {
                accessibility = x.accessibility,
                alias = x.alias,
                fieldNames = x.fieldNames,
                locationPath = x.locationPath,
                name = x.name,
                numDocs = x.numDocs,
                timeStamp = x.timeStamp,
                metadata = new IndexMetadata {
                    accessibility = (AccessibilityType)Enum.Parse(typeof(AccessibilityType), x.metadata.accessibility.ToString()),
                    alias = x.metadata.alias,
                    guid = x.metadata.guid,
                    synchronized = x.metadata.synchronized,
                    timeStamp = x.metadata.timeStamp,
                    version = x.metadata.version
                },
                securityMembers = x.securityMembers.Select(y => new IndexSecurityMember {
                    application = (ApplicationType)Enum.Parse(typeof(ApplicationType), y.application.ToString()),
                    index = y.index,
                    member = new Member {
                        guid = y.member.guid,
                        type = (MemberType)Enum.Parse(typeof(StorageBaseEntities.MemberType), y.member.type.ToString())
                    }
                }).ToList(),
                uri = x.uri
            }).ToList();
            // DocumentsNumber and indexPath come only from the SQL side. The Lucene IndexInfo
            // contributes nothing but its index list, and its own document count is not added in.
            var result = new Indexer.Implement.Index.IndexInfo {
                DocumentsNumber = sql.DocumentsNumber,
                indexPath = sql.indexPath,
                ListIndexDirectory = list
            };

            // A Lucene index is appended only when no entry in the list already has the same name,
            // compared case-sensitively, so the SQL entry wins on a duplicate. For example, SQL
            // {A, B} and Lucene {B, C} give A, B (the SQL entry), C. The check runs against the
            // growing list, so if two Lucene entries share a name, only the first is kept.
            foreach (Indexer.Implement.Index.Index actual in Lucene.ListIndexDirectory)
                if (!result.ListIndexDirectory.Exists(ind => ind.name.Equals(actual.name)))
                    result.ListIndexDirectory.Add(actual);
            // The Stop entry is written only when both stores answered and every mapping
            // succeeded; an exception anywhere above skips it.
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }
    }
}
