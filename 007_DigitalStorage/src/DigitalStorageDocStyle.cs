/*
 * Forwards every document-storage operation of IDigitalStorageDocStyle to a DigitalStorage object,
 * passing session ids, document ids and payloads through unchanged. Every method except the empty
 * constructor creates its own DigitalStorage, calls one method on it and returns that result, so
 * this class keeps no state between calls. Any state or call order that operations share lives
 * behind DigitalStorage, not here. Only the two Nominas2 methods do real work: they convert
 * between AdditionalNominas, which holds DateTime values, and AdditionalNominas2, which holds the
 * same dates as strings.
 */
using System;
using System.Collections.Generic;
using DSLCommon;
using Indexer.Implement.Index;
using Ionic.Zip;
using Indexer.Implement.Index.Viewer;
using DSLCommon.CFDI;
using SaciEntities.Security;

namespace DigitalStorage
{
    /// <summary>
    /// Has no fields. Most members are explicit interface implementations, so callers reach them
    /// only through an IDigitalStorageDocStyle reference. The members declared public can also be
    /// called on the class itself.
    /// </summary>
    public class DigitalStorageDocStyle : IDigitalStorageDocStyle
    {
        /// <summary>
        /// Empty because the class has nothing to initialise; the DigitalStorage each method needs
        /// is created inside that method.
        /// </summary>
        public DigitalStorageDocStyle()
        {
            
        }

        /// <summary>
        /// The optional destination directory is passed through as given, including null, and
        /// DigitalStorage decides how to handle it.
        /// </summary>
        void IDigitalStorageDocStyle.CreateIndex(string guidSession, string guid, string optionalDestinyDirectory)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.CreateIndex(guidSession, guid, optionalDestinyDirectory);
        }

        /// <summary>
        /// Set and Del take the same IndexSecurityMember shape, so the same object can be used to
        /// add a security entry and later remove it.
        /// </summary>
        void IDigitalStorageDocStyle.SetSecurityIndexMetadata(string guidSession, IndexSecurityMember indexSecurity)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetSecurityIndexMetadata(guidSession, indexSecurity);
        }

        void IDigitalStorageDocStyle.DelSecurityIndexMetadata(string guidSession, IndexSecurityMember indexSecurity)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.DelSecurityIndexMetadata(guidSession, indexSecurity);
        }

        void IDigitalStorageDocStyle.SetMetadataIndexSession(string guidSession, IndexMetadata indexMetadata)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetMetadataIndexSession(guidSession, indexMetadata);
        }

        /// <summary>
        /// Returns whatever string DigitalStorage.IndexMerger produces; IndexMerger_out below takes
        /// only a guid and passes it on.
        /// </summary>
        string IDigitalStorageDocStyle.IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.IndexMerger(guidSession, indexSource, indexDestination, includeMetadata);
        }

        string IDigitalStorageDocStyle.IndexMerger_out(string guid)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.IndexMerger_out(guid);
        }

        /// <summary>
        /// Takes the storage name first and the session second, the reverse of the session-first
        /// order most other methods use.
        /// </summary>
        bool IDigitalStorageDocStyle.DeleteStorage(string name, string session)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.DeleteStorage(name, session);
        }

        /// <summary>
        /// Forwards to SetCertificateBase, not to a method named SetCertificate, and returns its
        /// string unchanged.
        /// </summary>
        string IDigitalStorageDocStyle.SetCertificate(string guidSession, string cer, string key, string password)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.SetCertificateBase(guidSession, cer, key, password);
        }

        /// <summary>
        /// Same as SetCertificate plus the rfc argument, which goes to a separate DigitalStorage
        /// method.
        /// </summary>
        string IDigitalStorageDocStyle.SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.SetCertificateWithRFC(guidSession, cer, key, password, rfc);
        }

        CertificateInfo IDigitalStorageDocStyle.GetCertificateInfo(string guidSession, string guidCertificate)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetCertificateInfo(guidSession, guidCertificate);
        }

        ActualStatus IDigitalStorageDocStyle.GetActualDocumentStatus(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetActualDocumentStatus(guidSession, guidDocument);
        }

        /// <summary>
        /// The feature attribute applies only to this method. Here the local variable is typed as
        /// the concrete DigitalStorage class, unlike the other methods, and the call goes to
        /// GetStatusDocument rather than to a method named GetDocumentStatus.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        string IDigitalStorageDocStyle.GetDocumentStatus(string guidSession, string guidDocument)
        {
            DigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetStatusDocument(guidSession, guidDocument);
        }
        void IDigitalStorageDocStyle.DeleteDocumentCFDI(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.DeleteDocumentCFDI(guidSession, guidDocument);
        }

        string IDigitalStorageDocStyle.BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.BackupIndex(guidSession, backUpPath, addBakFile, configFilePath);
        }

        string IDigitalStorageDocStyle.ExtractZip(string guidSession, string pathSource, string restorePath)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.ExtractZip(guidSession, pathSource, restorePath);
        }

        string IDigitalStorageDocStyle.RestoreIndex(string guidSession, string sourceIndexPath)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.RestoreIndex(guidSession, sourceIndexPath);
        }

        /// <summary>
        /// The progress value the caller supplies is passed in as an argument; this class does not
        /// compute or keep it.
        /// </summary>
        ProcessStatus IDigitalStorageDocStyle.GetBackupRestoreStatus(string guidSession, string guidProcess, double progress)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetBackupRestoreStatus(guidSession, guidProcess, progress);
        }

        void IDigitalStorageDocStyle.SetMetadataApp(string guidSession, string guidDocument, MetadataAppType type, string value)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetMetadataApp(guidSession, guidDocument, type, value);
        }

        void IDigitalStorageDocStyle.SetMetadataAppNominas(string guidSession, string guidDocument, AdditionalNominas value)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetMetadataAppNominas(guidSession, guidDocument, value);
        }

        /// <summary>
        /// Converts the string-date form into AdditionalNominas before storing it, so callers can
        /// send dates as text.
        /// </summary>
        void IDigitalStorageDocStyle.SetMetadataAppNominas2(string guidSession, string guidDocument, AdditionalNominas2 additionalNominas2)
        {
            AdditionalNominas additionalNominas = new AdditionalNominas();
            // DateTime.Parse uses the current culture and throws on null or unparseable text. Both
            // dates are parsed before DigitalStorage is created, so a bad date aborts the call
            // before anything is stored.
            additionalNominas.StartPeriodDate = DateTime.Parse(additionalNominas2.StartPeriodDate);
            additionalNominas.EndPeriodDate = DateTime.Parse(additionalNominas2.EndPeriodDate);
            // The remaining four fields are copied one to one, with no conversion.
            additionalNominas.Period = additionalNominas2.Period;
            additionalNominas.Year = additionalNominas2.Year;
            additionalNominas.SalaryType = additionalNominas2.SalaryType;
            additionalNominas.TotalPayroll = additionalNominas2.TotalPayroll;

            // Stores through the same SetMetadataAppNominas call that the non-string overload
            // uses.
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetMetadataAppNominas(guidSession, guidDocument, additionalNominas);
        }

        string IDigitalStorageDocStyle.GetMetadataApp(string guidSession, string guidDocument, MetadataAppType type)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetMetadataApp(guidSession, guidDocument, type);
        }

        AdditionalNominas IDigitalStorageDocStyle.GetMetadataAppNominas(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetMetadataAppNominas(guidSession, guidDocument);
        }

        /// <summary>
        /// Reads the DateTime-based record and rebuilds it as AdditionalNominas2, the reverse of
        /// SetMetadataAppNominas2.
        /// </summary>
        AdditionalNominas2 IDigitalStorageDocStyle.GetMetadataAppNominas2(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            AdditionalNominas additionalNominas = digitalStorage.GetMetadataAppNominas(guidSession, guidDocument);
            // Created before the null check; when storage returns null, this object is thrown
            // away.
            AdditionalNominas2 additionalNominas2 = new AdditionalNominas2();

            // A missing record comes back as null, not as an empty AdditionalNominas2, so callers
            // must check for null.
            if (additionalNominas == null)
                additionalNominas2 = null;
            else
            {
                // The custom format writes 24-hour time with no fractional seconds and no offset.
                // Milliseconds and the DateTime kind are lost, so storing the result again through
                // SetMetadataAppNominas2 drops sub-second precision.
                additionalNominas2.StartPeriodDate = additionalNominas.StartPeriodDate.ToString("yyyy-MM-ddTHH:mm:ss");
                additionalNominas2.EndPeriodDate = additionalNominas.EndPeriodDate.ToString("yyyy-MM-ddTHH:mm:ss");
                // These four fields are copied as-is, matching the forward conversion in
                // SetMetadataAppNominas2.
                additionalNominas2.Period = additionalNominas.Period;
                additionalNominas2.Year = additionalNominas.Year;
                additionalNominas2.SalaryType = additionalNominas.SalaryType;
                additionalNominas2.TotalPayroll = additionalNominas.TotalPayroll;
            }
            return additionalNominas2;
        }

        IndexMetadata IDigitalStorageDocStyle.GetMetadataIndexSession(string guidSession, string guid)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetMetadataIndexSession(guidSession, guid);
        } 

        /// <summary>
        /// The index name is passed in as a plain string, next to the session id.
        /// </summary>
        List<IndexSecurityMember> IDigitalStorageDocStyle.GetSecurityIndexSession(string guidSession, string index)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetSecurityIndexSession(guidSession, index);
        }

        /// <summary>
        /// Looks up by the document's UUID, whereas GetComprobanteCFDI further down takes the
        /// document guid.
        /// </summary>
        Comprobante IDigitalStorageDocStyle.GetComprobanteCFDIByUUID(string guidSession, string uuidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetComprobanteCFDIByUUID(guidSession, uuidDocument);
        }

        Acuse IDigitalStorageDocStyle.GetAcuse(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetAcuse(guidSession, guidDocument);
        }

        /// <summary>
        /// Takes the same arguments as SetReferencesByTermSync below; the two differ here only in
        /// return type, one string versus a list of BooleanStatusResult.
        /// </summary>
        string IDigitalStorageDocStyle.SetReferencesByTerm(string guidSession, List<MetadataDocumentRefs> references, string term)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.SetReferencesByTerm(guidSession, references, term);
        }

        System.Collections.Generic.List<BooleanStatusResult> IDigitalStorageDocStyle.SetReferencesByTermSync(string guidSession, List<MetadataDocumentRefs> references, string term)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.SetReferencesByTermSync(guidSession, references, term);
        }
        /// <summary>
        /// This and the next two index methods take only an index name, with no session id. Callers
        /// can use NeedsIndexUpdateVersion to decide whether to call IndexUpdateVersion.
        /// </summary>
        bool IDigitalStorageDocStyle.NeedsIndexUpdateVersion(string index)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.NeedsIndexUpdateVersion(index);
        } 

        void IDigitalStorageDocStyle.IndexUpdateVersion(string index)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.IndexUpdateVersion(index);
        }

        string IDigitalStorageDocStyle.GetProcessStatus(string index)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetProcessStatus(index);
        }

        /// <summary>
        /// Public, not an explicit interface member, so it can be called straight on a
        /// DigitalStorageDocStyle instance.
        /// </summary>
        public void RemoveReference(string guidSession, string guidDocument, string guidReference)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.RemoveReference(guidSession, guidDocument, guidReference);
        }

        /// <summary>
        /// The plural method takes a list of reference guids; the singular RemoveAllReferenceByGuid
        /// below takes one guid. Their names differ only in the letter s.
        /// </summary>
        public void RemoveAllReferencesByGuid(string guidSession, List<string> references)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.RemoveAllReferencesByGuid(guidSession, references);
        }

        public void RemoveAllReferenceByGuid(string guidSession, string guidReference)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.RemoveAllReferenceByGuid(guidSession, guidReference);
        }

        /// <summary>
        /// Removes by application type rather than by guid.
        /// </summary>
        public void RemoveAllReferencesByApplication(string guidSession, MetadataDocumentRefApplicationType appType)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.RemoveAllReferencesByApplication(guidSession, appType);
        }

        /// <summary>
        /// The count here can be paired with GetAssociatedDocumentsPaging to page through the same
        /// reference's documents.
        /// </summary>
        public int GetAssociatedDocumentsCount(string guidSession, string guidReference)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetAssociatedDocumentsCount(guidSession, guidReference);
        }

        /// <summary>
        /// Paging and all sort options are passed through unchanged; this class applies no default.
        /// </summary>
        List<DocumentRef> IDigitalStorageDocStyle.GetAssociatedDocumentsPaging(string guidSession, string guidReference, Paging paging, string sortKeyword, bool SortReverse, SortFieldType sortFieldType)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetAssociatedDocumentsPaging(guidSession, guidReference, paging, sortKeyword, SortReverse, sortFieldType);
        }

        Comprobante IDigitalStorageDocStyle.GetComprobanteCFDI(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetComprobanteCFDI(guidSession, guidDocument);
        }

        /// <summary>
        /// Returns the CFD Comprobante type, a different type from the CFDI Comprobante returned by
        /// GetComprobanteCFDI.
        /// </summary>
        DSLCommon.CFD.Comprobante IDigitalStorageDocStyle.GetComprobanteCFD(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetComprobanteCFD(guidSession, guidDocument);
        }

        List<MetadataDocumentRef> IDigitalStorageDocStyle.GetDocumentRefs(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetDocumentRefs(guidSession, guidDocument);
        }

        /// <summary>
        /// Returns an array, not a List as most other collection results here.
        /// </summary>
        DSLCommon.Entities.StorageBasicInfo[] IDigitalStorageDocStyle.GetListStorageInfo(string guidSession)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetListStorageInfo(guidSession);
        }

        string IDigitalStorageDocStyle.GetXMLDocument(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetXMLDocument(guidSession, guidDocument);
        }

        /// <summary>
        /// Takes a DSL guid in place of the session id that GetXMLDocument uses.
        /// </summary>
        string IDigitalStorageDocStyle.GetXMLString(string guidDSL, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetXMLString(guidDSL, guidDocument);
        }

        bool IDigitalStorageDocStyle.IndexExists(string index)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.IndexExists(index);
        }

        bool IDigitalStorageDocStyle.IsAssociated(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.IsAssociated(guidSession, guidDocument);
        }

        /// <summary>
        /// UnLockedBySession and LockedBySession are a pair keyed only by the session id.
        /// </summary>
        public void UnLockedBySession(string guidSession)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.UnLockedBySession(guidSession);
        }

        public void LockedBySession(string guidSession)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.LockedBySession(guidSession);
        }

        /// <summary>
        /// Removes a single metadata type from every document in the list in one forwarded call.
        /// </summary>
        public void RemoveMetadataApps(string guidSession, List<string> guidDocuments, MetadataAppType type)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.RemoveMetadataApps(guidSession, guidDocuments, type);
        }

        public void SetMetadataApps(string guidSession, List<MetadataAppObj> apps)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetMetadataApps(guidSession, apps);
        }

        /// <summary>
        /// SetReference attaches one reference to one document; SetReferences takes a batch of
        /// reference sets.
        /// </summary>
        public void SetReference(string guidSession, string guidDocument, MetadataDocumentRef reference)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetReference(guidSession, guidDocument, reference);
        }

        public void SetReferences(string guidSession, List<MetadataDocumentRefs> references)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            digitalStorage.SetReferences(guidSession, references);
        }

        /// <summary>
        /// The from/to range, sort keyword, direction, field type and view type are passed through
        /// unchanged.
        /// </summary>
        PVResultHeader IDigitalStorageDocStyle.SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc,
            SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.SearchDocumentDSLDocument(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }

        /// <summary>
        /// Takes the same arguments as the search above and returns a decimal total.
        /// </summary>
        decimal IDigitalStorageDocStyle.GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetSumTotalField(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }

        public MetadataType GetDocumentType(string guidSession, string guidDocument)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetDocumentType(guidSession, guidDocument);
        }

        /// <summary>
        /// The key value list and field list are passed through as given; what the nested result
        /// lists hold is determined by DigitalStorage.
        /// </summary>
        List<List<string>> IDigitalStorageDocStyle.GetDocumentFieldValues(string guidSession, string keyField, List<string> keyValueList,
            List<string> fieldList)
        {
            IDigitalStorage digitalStorage = new DigitalStorage();
            return digitalStorage.GetDocumentFieldValues(guidSession, keyField, keyValueList, fieldList);
        }
    }
}
