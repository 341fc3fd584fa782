/*
 * Loads the index directory for one storage type and records each company index, keyed by its GUID
 * name, in the shared _companiesTypeOfStorage map with its alias, storage type and owner tag. The
 * storage object is fetched from _companiesStorages and used dynamically, so its members are bound
 * at run time. Per-item errors are logged and skipped, so one bad entry does not stop the rest.
 */
using DSLCommon.Entities;
using Indexer.Implement.Index;
using SaciLog;
using System;
using System.Collections.Concurrent;

namespace DigitalStorage
{
    public static partial class StorageTypeList
    {
        private static void FetchCompanies(string typeOfStorage, bool infosNumber)
        {
            try
            {
                // The lookup throws if the type is not registered; the outer catch logs that and
                // leaves the map unchanged.
                dynamic storage = _companiesStorages[typeOfStorage];
                var indexInfos = storage.GetIndexInfosNumber(infosNumber);
                var owner = string.Empty;
                foreach (var item in indexInfos.ListIndexDirectory)
                {
                    // Reset for every item so an owner found on one index is not carried over to
                    // the next.
                    owner = string.Empty;
                    try
                    {
                        var guid = Guid.Empty;
                        // Only entries whose name parses as a GUID and that have an alias get
                        // stored; other items still run the owner scan below.
                        if (item.name != null && item.name != "" && Guid.TryParse(item.name, out guid) && item.metadata.alias != null)
                        {
                            // An existing entry is replaced, not merged, so its RFC goes back to
                            // empty until an owner tag is found again.
                            if (_companiesTypeOfStorage.ContainsKey(item.name))
                            {
                                var storageview = new StorageBasicInfoWStorage()
                                {
                                    guidIndex = item.name,
                                    aliasIndex = item.metadata.alias,
                                    RFC = owner,
                                    storageType = typeOfStorage
                                };
                                _companiesTypeOfStorage[item.name] = storageview;
                            }

                            else
                            {
                                string nameIndex = item.name;
                                // The update delegate keeps whatever value is already present if
                                // the key appears between the check and this call.
                                _companiesTypeOfStorage.AddOrUpdate(nameIndex,
                                new StorageBasicInfoWStorage()
                                {
                                    guidIndex = item.name,
                                    aliasIndex = item.metadata.alias,
                                    RFC = owner,
                                    storageType = typeOfStorage
                                },
                                (k, v) => v);
                            }
                        }

                        if (item.securityMembers != null && item.securityMembers.Count > 0)
                        {
                            foreach (var member in item.securityMembers)
                            {
                                if (member.member != null && member.member.MemberTags != null)
                                {
                                    foreach (var tag in member.member.MemberTags)
                                    {
                                        // The type check makes the OWNER comparison run only
                                        // against the enum type the tag actually has; tags of
                                        // either indexer type count.
                                        if (tag.type.GetType() == typeof(Indexer.Implement.Index.MemberTagType) && tag.type == Indexer.Implement.Index.MemberTagType.OWNER)
                                        {
                                            // When several OWNER tags exist, the last one seen
                                            // wins.
                                            owner = tag.text;
                                        }

                                        if (tag.type.GetType() == typeof(TorvoTo.DigitalStorageDocStyleService.MemberTagType) && tag.type == TorvoTo.DigitalStorageDocStyleService.MemberTagType.OWNER)
                                        {
                                            owner = tag.text;
                                        }
                                    }
                                }
                            }
                        }

                        if (owner != string.Empty)
                        {
                            // Applied after the entry is stored, so the owner overwrites the empty
                            // RFC set above.
                            _companiesTypeOfStorage[item.name].RFC = owner;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("NoCatched: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("NoCatched: " + ex.Message);
            }
        }
    }
}
