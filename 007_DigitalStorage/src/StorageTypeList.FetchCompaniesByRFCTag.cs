 /*
  * Reads the index directory of one storage type and caches each index's GUID, alias, storage type
  * and an RFC taken from its security members' tags. Each index is handled in its own try, so a
  * failure is logged and the loop moves on to the next index. A failure getting the storage or its
  * index list is logged by the outer catch, and no index is cached.
  */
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
        private static void FetchCompanies(string typeOfStorage) {
            try {
                dynamic storage = _companiesStorages[typeOfStorage];
                dynamic indexInfos = storage.GetIndexInfosNumber(false);

                // Reset for each index, so an index without its own RFC tag gets an empty RFC.
                string rfc = string.Empty;
                foreach (dynamic index in indexInfos.ListIndexDirectory) {
                    rfc = string.Empty;
                    try {
                        //preenche o cach
                        Guid guidIndex;
                        // Only indexes whose name parses as a GUID and that have an alias are
                        // cached here, always with an empty RFC that the tag scan below may fill
                        // in.
                        if (index.name != null && index.name != "" && Guid.TryParse(index.name, out guidIndex) && index.metadata.alias != null) {
                            if (_companiesTypeOfStorage.ContainsKey(index.name)) {
                                // An existing entry is replaced whole, so a rerun clears its
                                // previous RFC before the tags are scanned again.
                                _companiesTypeOfStorage[index.name] = new StorageBasicInfoWStorage() {
                                    guidIndex = index.name,
                                    aliasIndex = index.metadata.alias,
                                    RFC = rfc,
                                    storageType = typeOfStorage
                                };
                            }
                            else {
                                var guidStr = string.Empty;
                                guidStr = index.name;
                                // The update delegate returns the current value, so if another
                                // thread added this key first, its entry is kept.
                                _companiesTypeOfStorage.AddOrUpdate(guidStr, new StorageBasicInfoWStorage() {
                                    guidIndex = index.name,
                                    aliasIndex = index.metadata.alias,
                                    RFC = rfc,
                                    storageType = typeOfStorage
                                }, (k, v) => v);
                            }
                        }
                        //busca a security tags
                        if (index.securityMembers != null && index.securityMembers.Count > 0) {
                            foreach (var securityMember in index.securityMembers) {
                                if (securityMember.member != null && securityMember.member.MemberTags != null) {
                                    foreach (var tag in securityMember.member.MemberTags) {
                                        // The type check runs first so that == is only bound when
                                        // both sides are the same enum; the two MemberTagType
                                        // enums come from different namespaces.
                                        if (tag.type.GetType() == typeof(Indexer.Implement.Index.MemberTagType) && tag.type == Indexer.Implement.Index.MemberTagType.RFC) {
                                            // A later RFC tag overwrites an earlier one: tags "A"
                                            // then "B" leave rfc as "B".
                                            rfc = tag.text;
                                        }
                                        if (tag.type.GetType() == typeof(TorvoTo.DigitalStorageDocStyleService.MemberTagType) && tag.type == TorvoTo.DigitalStorageDocStyleService.MemberTagType.RFC) {
                                            rfc = tag.text;
                                        }
                                    }
                                }
                            }
                        }
                        //preenche o cach
                        if (rfc != string.Empty) {
                            // This needs the entry written above; an index skipped there has no
                            // entry, and any exception from this lookup goes to the inner catch.
                            _companiesTypeOfStorage[index.name].RFC = rfc;
                        }
                    } catch (Exception ex) {
                        // Only the message is logged, and the loop continues with the next index.
                        Logger.Write("NoCatched: " + ex.Message);
                    }
                }
            } catch (Exception ex) {
                Logger.Write("NoCatched: " + ex.Message);
            }
        }
    }
}
