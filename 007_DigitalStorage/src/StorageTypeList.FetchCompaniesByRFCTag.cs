 using DSLCommon;
using DSLCommon.Entities;
using Indexer.Implement.Index;
using SaciLog;
using TorvoTo.DigitalStorageDocStyleService;
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using Ionic.Zip;
using System.Data.SqlServerCe;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;

namespace DigitalStorage {
    public static partial class StorageTypeList {
        /// <summary>
        /// Refreshes the cache entries for one storage kind from its index directory list. A
        /// failure for one index is logged and the loop moves on; a failure fetching the list is
        /// logged and ends the refresh.
        /// </summary>
        private static void FetchCompanies(string typeOfStorage) {
            try {
                dynamic _c = _companiesStorages[typeOfStorage];
                dynamic GetIndexInfosNumber = _c.GetIndexInfosNumber(false);

                // Reset for each index, so an index without its own RFC tag gets an empty RFC.
                string memberText = string.Empty;
                foreach (dynamic t in GetIndexInfosNumber.ListIndexDirectory) {
                    memberText = string.Empty;
                    try {
                        //preenche o cach
                        Guid guidIndex;
                        // Only indexes whose name parses as a Guid and that have an alias get a
                        // cache entry.
                        if (t.name != null && t.name != "" && Guid.TryParse(t.name, out guidIndex) && t.metadata.alias != null) {
                            if (_companiesTypeOfStorage.ContainsKey(t.name)) {
                                _companiesTypeOfStorage[t.name] = new StorageBasicInfoWStorage() {
                                    guidIndex = t.name,
                                    aliasIndex = t.metadata.alias,
                                    RFC = memberText,
                                    storageType = typeOfStorage
                                };
                            }
                            else {
                                var guidStr = string.Empty;
                                guidStr = t.name;
                                // If another caller adds the key after the ContainsKey check, the
                                // existing entry is kept.
                                _companiesTypeOfStorage.AddOrUpdate(guidStr, new StorageBasicInfoWStorage() {
                                    guidIndex = t.name,
                                    aliasIndex = t.metadata.alias,
                                    RFC = memberText,
                                    storageType = typeOfStorage
                                }, (k, v) => v);
                            }
                        }
                        //busca a security tags
                        if (t.securityMembers != null && t.securityMembers.Count > 0) {
                            foreach (var member_sec in t.securityMembers) {
                                if (member_sec.member != null && member_sec.member.MemberTags != null) {
                                    foreach (var member_item in member_sec.member.MemberTags) {
                                        // The runtime type is checked first because tags can come
                                        // from either of two MemberTagType enums. When several RFC
                                        // tags exist, the last one wins.
                                        if (member_item.type.GetType() == typeof(Indexer.Implement.Index.MemberTagType) && member_item.type == Indexer.Implement.Index.MemberTagType.RFC) {
                                            memberText = member_item.text;
                                        }
                                        if (member_item.type.GetType() == typeof(TorvoTo.DigitalStorageDocStyleService.MemberTagType) && member_item.type == TorvoTo.DigitalStorageDocStyleService.MemberTagType.RFC) {
                                            memberText = member_item.text;
                                        }
                                    }
                                }
                            }
                        }
                        //preenche o cach
                        if (memberText != string.Empty) {
                            // Throws when no entry was added for this name. The inner catch logs
                            // it and continues with the next index.
                            _companiesTypeOfStorage[t.name].RFC = memberText;
                        }
                    } catch (Exception ex) {
                        Logger.Write("NoCatched: " + ex.Message);
                    }
                }
            } catch (Exception ex) {
                Logger.Write("NoCatched: " + ex.Message);
            }
        }
    }
}
