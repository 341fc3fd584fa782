/*
 * Extends the storage facade with deletion of security and tag index metadata, document export,
 * zip extraction and document status lookup, each handed to the store that StorageTypeList
 * resolves for a session or company guid. DelSecurityIndexMetadata and ExportDocumentDSL branch on
 * the storageName field, which is resolved from the session only while it is empty and is then
 * reused on later calls. The "Lucene" branch passes the indexer's own types through, while other
 * stores receive StorageBaseEntities copies built by matching enum member names. DelTagIndex wraps
 * its delete with the INDEX_METADATA exclusive lock, and GetStatusDocument turns a raw
 * ActualStatus into a JSON result holding stamp errors, captcha and license details.
 */
using Indexer.Implement.Index;
using DSLCommon;
using DSLCommon.Add;
using DSLCommon.semaphore;
using DSLCommon.Utilities;
using SaciLog;
using StorageBaseEntities;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        #region DigitalStorage Extend Functions

        public void DelSecurityIndexMetadata(string guidSession, Indexer.Implement.Index.IndexSecurityMember indexSecurity)
        {
            // storageName is a field shared across calls, so it is resolved from the first
            // caller's session only; later calls with other sessions keep that name.
            if (storageName == string.Empty)
                storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);

            // The Lucene store takes the indexer's IndexSecurityMember unchanged, with no
            // conversion.
            if (storageName.Equals("Lucene"))
            {
                #region Lucene
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                StorageTypeList
                    .getStorage(guidSession, STR_SESSION)
                    .DelSecurityIndexMetadata(guidSession, indexSecurity);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
                #endregion
            }
            else
            {
                #region currentStorages
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                List<StorageBaseEntities.MemberTag> memberTags = new List<StorageBaseEntities.MemberTag>();
                // Each tag type is mapped by name, using Enum.Parse on the source value's
                // ToString, so a name defined in the indexer enum but absent from
                // StorageBaseEntities.MemberTagType throws ArgumentException before anything is
                // deleted.
                foreach (Indexer.Implement.Index.MemberTag memberTag in indexSecurity.member.MemberTags)
                {
                    StorageBaseEntities.MemberTag nSBEMemberTag = new StorageBaseEntities.MemberTag()
                    {
                        type = (StorageBaseEntities.MemberTagType)Enum.Parse(typeof(StorageBaseEntities.MemberTagType), memberTag.type.ToString()),
                        text = memberTag.text
                    };

                    memberTags.Add(nSBEMemberTag);
                }

                // Application and member type follow the same name mapping, while index, guid and
                // the read and write flags are copied directly.
                StorageBaseEntities.IndexSecurityMember indexSecurityMember = new StorageBaseEntities.IndexSecurityMember();
                indexSecurityMember.application = (StorageBaseEntities.ApplicationType)Enum.Parse(typeof(StorageBaseEntities.ApplicationType), indexSecurity.application.ToString());
                indexSecurityMember.index = indexSecurity.index;
                indexSecurityMember.member = new StorageBaseEntities.Member()
                {
                    guid = indexSecurity.member.guid,
                    type = (StorageBaseEntities.MemberType)Enum.Parse(typeof(StorageBaseEntities.MemberType), indexSecurity.member.type.ToString()),
                    MemberTags = memberTags
                };
                indexSecurityMember.read = indexSecurity.read;
                indexSecurityMember.write = indexSecurity.write;


                StorageTypeList
                    .getStorage(guidSession, STR_SESSION)
                    .DelSecurityIndexMetadata(guidSession, indexSecurityMember);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
                #endregion
            }
        }

        public void DelTagIndex(Indexer.Implement.Index.IndexTag indexTag)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // The exclusive INDEX_METADATA lock for this company guid is checked before the delete
            // and set again after it, also when DelTagIndex throws.
            ProviderLock.canProcessExclusive(indexTag.guid, ProviderProcess.INDEX_METADATA);

            try
            {
                // The store is looked up by the tag's guid under STR_COMPANY rather than by a
                // session, and is held as dynamic so DelTagIndex binds at runtime to whichever tag
                // type StorageTag returns.
                dynamic storage = StorageTypeList.getStorage(indexTag.guid, STR_COMPANY);
                storage.DelTagIndex(StorageTag(storage, indexTag));
            }
            finally
            {
                ProviderLock.setExclusiveProcess(indexTag.guid, ProviderProcess.INDEX_METADATA);
            }

            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// The tag as the company's store takes it: the file index takes the indexer's tag, the other
        /// stores StorageBaseEntities' one, copied as SetMetadataIndex copies the index metadata.
        /// </summary>
        private static dynamic StorageTag(dynamic storage, Indexer.Implement.Index.IndexTag indexTag)
        {
            // Runtime type test on the resolved store object; any other store type falls through
            // to the converted copy.
            if (storage is StoreLucene)
                return indexTag;
            // Tag type is mapped by enum name as in DelSecurityIndexMetadata; an unmatched name
            // throws inside the try, so the lock is still set again in finally.
            return new StorageBaseEntities.IndexTag
            {
                index = indexTag.index,
                guid = indexTag.guid,
                text = indexTag.text,
                type = (StorageBaseEntities.TagType)Enum.Parse(typeof(StorageBaseEntities.TagType), indexTag.type.ToString())
            };
        }

        public string ExportDocumentDSL(string guidSession,
            string keyword,
            int from,
            int to,
            string sortkeyword,
            bool sortAsc,
            Indexer.Implement.Index.SortFieldType sortFieldType,
            DSLCommon.Add.ViewType viewType,
            DSLCommon.DocumentType documentType)
        {
            if (storageName == string.Empty)
                storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);

            string customBytes;

            if (storageName.Equals("Lucene"))
            {
                #region Lucene
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                // Lucene receives the caller's sortFieldType unchanged.
                customBytes =
                    StorageTypeList
                    .getStorage(guidSession, STR_SESSION)
                    .ExportDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType, documentType);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
                #endregion
            }
            else
            {
                #region currentStorages

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

                // Other stores always get SortFieldType.CUSTOM; the sortFieldType argument is not
                // passed on in this branch.
                customBytes =
                    StorageTypeList
                    .getStorage(guidSession, STR_SESSION)
                    .ExportDocumentDSL(guidSession, keyword, from, to,
                        sortkeyword, sortAsc, StorageBaseEntities.SortFieldType.CUSTOM, viewType, documentType);

                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
                #endregion
            }
            // Returns the string the chosen store produced, without further processing.
            return customBytes;
        }

        public string ExtractZip(string guidSession, string pathSource, string restorePath)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // Pass-through to the session's store; both path arguments are forwarded untouched.
            string result = StorageTypeList
                .getStorage(guidSession, STR_SESSION)
                .ExtractZip(guidSession, pathSource, restorePath);

            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return result;
        }



        public ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // Raw status from the store; GetStatusDocument makes the same call and reshapes its
            // result into JSON.
            ActualStatus result = StorageTypeList
                .getStorage(guidSession, STR_SESSION)
                .GetActualDocumentStatus(guidSession, guidDocument);

            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return result;

        }

        public  string GetStatusDocument(string guidSession, string guidDocument)
        {

            // Stays empty when anything in the try block throws, so callers get an empty string
            // instead of an exception for parsing failures.
            string result = string.Empty;
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // Fetched outside the try, so a failure to resolve the store or read the status
            // propagates to the caller instead of being logged.
            ActualStatus status = StorageTypeList
            .getStorage(guidSession, STR_SESSION)
            .GetActualDocumentStatus(guidSession, guidDocument);
            try
            {

                // A blank Error becomes "" so the Contains checks below never see null; otherwise
                // every "PAC_MESSAGE " occurrence is removed before SotrageResults reads the text.
                status.Error = string.IsNullOrWhiteSpace(status.Error) ? "" : status.Error.Replace("PAC_MESSAGE ", "");
                Utilities.SotrageResults dslResults = new Utilities.SotrageResults( status.Error);
                Utilities.StatusResult resultSigned = new Utilities.StatusResult();

                // Only values defined in MetadataEstatus are named; an undefined value yields an
                // empty Status rather than a number.
                resultSigned.Status = Enum.IsDefined(typeof(MetadataEstatus), status.Status) ? status.Status.ToString() : "";

                // Captcha is filled only when the error text carries the captcha identifier;
                // otherwise it is an empty string.
                resultSigned.Captcha = status.Error.Contains(dslResults.captchaIdentifier.ToString()) ? dslResults.getCaptcha() : "";

                //Error de Timbrado
                if (!string.IsNullOrWhiteSpace(status.CodeError))
                {
                    resultSigned.Error = new List<Utilities.Error>();
                    // CodeError and the stamp messages are split on the same divider and paired by
                    // position: with two codes, code 0 takes message 0 and code 1 takes message 1;
                    // if there are fewer messages than codes, msgs[i] throws and the catch leaves
                    // the result empty.
                    var listIds = status.CodeError.Split(dslResults.stampDivider);
                    var msgs = dslResults.getStampMessage().Split(dslResults.stampDivider);
                    for (int i = 0; i < listIds.Length; i++)
                    {
                        // Each message splits into a text and an optional detail; without a second
                        // part Detail stays empty.
                        var parts = msgs[i].Split(dslResults.separadorInterValues);
                        var msg = parts[0] != null ? parts[0] : string.Empty;
                        string det = string.Empty;
                        if (parts.Length > 1)
                        {
                            det = parts[1] != null ? parts[1] : string.Empty;
                        }
                        // ComercialCode comes from DSLErrorConvert applied to the same code, one
                        // Error entry per code.
                        resultSigned.Error.Add(new Utilities.Error()
                        {
                            Code = listIds[i],
                            ComercialCode = DSLErrorHandler.DSLErrorConvert(listIds[i]).RalvoTorCode,
                            Message = msg,
                            Detail = det
                        });
                    }
                }
                // License details are added only when the error text contains the licensing
                // divider.
                if (status.Error.Contains(dslResults.licencingDivider.ToString()))
                {
                    resultSigned.LicenseInfo = new Utilities.LicenseInfo();
                    var licenses = dslResults.getLicenmessages().Split(dslResults.separadorInterValues);
                    // String.Split always returns at least one element, so InformacionAdicional is
                    // always set here, and InformacionSaldo only when a second value exists.
                    if (licenses.Length > 0)
                    {
                        resultSigned.LicenseInfo.InformacionAdicional = licenses[0] != null ? licenses[0] : "";

                    }
                    if (licenses.Length > 1)
                    {
                        resultSigned.LicenseInfo.InformacionSaldo = licenses[1] != null ? licenses[1] : "";
                    }
                }

                // Error and LicenseInfo stay null in the serialized object when their sections are
                // absent from the status.
                result = dslResults.SerializeJsonObject(resultSigned);


            }
            catch (Exception ex)
            {
                // Only the message is logged; the stop trace below is still written and the empty
                // result is returned.
                Logger.Write("NoCatched: " + ex.Message);
            }
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        #endregion
    }


}
