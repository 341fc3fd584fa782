/*
 * Passes security-index, tag, sum and reindex-status queries through to a backing store chosen by
 * StorageTypeList and adapts the answers to the indexer's types. Each security or sum query first
 * resolves the shared storageName field if it is still empty, then branches. When that name is
 * "Lucene", the result is returned as the store gives it. Otherwise the StorageBaseEntities
 * records are copied field by field into the indexer types, with each enum carried over by its
 * name text. Every method logs a Trace start entry before the store call and a stop entry after
 * it.
 */
using DigitalStorage;
using Indexer.Implement;
using Indexer.Implement.Index;
using SaciLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UtilsCryptography;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// Asks for the reindex status of the store registered under the key "Lucene" with
        /// STR_COMPANY, whatever storageName currently holds.
        /// </summary>
        public string getReindexStatus()
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // The literal "Lucene" is passed where other methods pass an index or session guid, so
            // the lookup is by store name rather than by index.
            string result = StorageTypeList.getStorage("Lucene", STR_COMPANY).getReindexStatus();

            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return result;
        }

        /// <summary>
        /// Returns the read and write members of an index, found through the company mapping of
        /// that index.
        /// </summary>
        public List<IndexSecurityMember> GetSecurityIndex(string index)
        {
            // storageName is resolved only while it is empty, so the first call on this instance
            // fixes the branch for every later call, including the session methods.
            if (storageName == String.Empty)
                storageName = StorageTypeList.getActualStorageName(index, STR_COMPANY, false);

            List<IndexSecurityMember> result;
            // The branch only decides how the answer is shaped; both arms fetch from
            // getStorage(index, STR_COMPANY).
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                result = StorageTypeList.getStorage(index, STR_COMPANY).GetSecurityIndex(index);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                // A non-Lucene store returns StorageBaseEntities.IndexSecurityMember, so the list
                // has to be copied into the indexer's IndexSecurityMember.
                List<StorageBaseEntities.IndexSecurityMember> returnSecurity = StorageTypeList.getStorage(index, STR_COMPANY).GetSecurityIndex(index);
                result = new List<IndexSecurityMember>();
                // Each member's enums are carried over through their ToString names; the tag type
                // is parsed against the indexer's MemberTagType, so a name absent there makes
                // Enum.Parse throw ArgumentException.
                result = returnSecurity.Select(x => new IndexSecurityMember
                {
                    application = (Indexer.Implement.Index.ApplicationType)Enum.Parse(typeof(StorageBaseEntities.ApplicationType), x.application.ToString()),
                    index = x.index,
                    member = new Member
                    {
                        guid = x.member.guid,
                        type = (Indexer.Implement.Index.MemberType)Enum.Parse(typeof(StorageBaseEntities.MemberType), x.member.type.ToString()),
                        MemberTags = x.member.MemberTags.Select(j => new MemberTag
                        {
                            text = j.text,
                            type = (Indexer.Implement.Index.MemberTagType)Enum.Parse(typeof(Indexer.Implement.Index.MemberTagType), j.type.ToString())
                        }).ToList()
                    },
                    read = x.read,
                    write = x.write
                }).ToList();

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            return result;
        }

        /// <summary>
        /// Works like GetSecurityIndex, but the store is located by the session guid under
        /// STR_SESSION, and the index is passed on as a filter.
        /// </summary>
        public List<IndexSecurityMember> GetSecurityIndexSession(string guidSession, string index)
        {
            // If storageName was already set by an earlier call, that value is kept even when this
            // session would resolve to another store.
            if (storageName == String.Empty)
                storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);

            List<IndexSecurityMember> result;
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetSecurityIndexSession(guidSession, index);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                // Uses the same record-by-record copy as GetSecurityIndex, for entities coming
                // from the session's store.
                List<StorageBaseEntities.IndexSecurityMember> returnSecurity = StorageTypeList.getStorage(guidSession, STR_SESSION).GetSecurityIndexSession(guidSession, index);
                result = new List<IndexSecurityMember>();
                result = returnSecurity.Select(x => new IndexSecurityMember
                {
                    application = (Indexer.Implement.Index.ApplicationType)Enum.Parse(typeof(StorageBaseEntities.ApplicationType), x.application.ToString()),
                    index = x.index,
                    member = new Member
                    {
                        guid = x.member.guid,
                        type = (Indexer.Implement.Index.MemberType)Enum.Parse(typeof(StorageBaseEntities.MemberType), x.member.type.ToString()),
                        MemberTags = x.member.MemberTags.Select(j => new MemberTag
                        {
                            text = j.text,
                            type = (Indexer.Implement.Index.MemberTagType)Enum.Parse(typeof(Indexer.Implement.Index.MemberTagType), j.type.ToString())
                        }).ToList()
                    },
                    read = x.read,
                    write = x.write
                }).ToList();

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            return result;
        }

        /// <summary>
        /// Returns a decimal total over the session's results for keyword, passing the paging
        /// range, sort and view settings unchanged to the store.
        /// </summary>
        public decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            // Same one-time resolution of storageName from the session guid as
            // GetSecurityIndexSession.
            if (storageName == String.Empty)
                storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);

            decimal result;
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetSumTotalField(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                // The non-Lucene store always receives SortFieldType.String, whatever
                // sortFieldType the caller passed.
                result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetSumTotalField(guidSession, keyword, from, to, sortkeyword, sortAsc, StorageBaseEntities.SortFieldType.String, viewType);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            }
            return result;
        }

        /// <summary>
        /// Unlike the other methods, this one never checks storageName and instead branches on the
        /// runtime type of what the store returns.
        /// </summary>
        public List<IndexTag> GetTagsIndex(string index)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // The SQL store answers StorageBaseEntities' tags, copied into the indexer's type.
            dynamic tags = StorageTypeList.getStorage(index, STR_COMPANY).GetTagsIndex(index);
            // If the list is not StorageBaseEntities tags, the dynamic value is returned as it is
            // and converted to List<IndexTag> at run time. An unmatched type then throws a
            // RuntimeBinderException.
            List<IndexTag> result = tags is List<StorageBaseEntities.IndexTag>
                ? ((List<StorageBaseEntities.IndexTag>)tags).Select(t => new IndexTag { index = t.index, guid = t.guid, text = t.text, type = (TagType)Enum.Parse(typeof(TagType), t.type.ToString()) }).ToList()
                : tags;

            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return result;
        }
    }
}
