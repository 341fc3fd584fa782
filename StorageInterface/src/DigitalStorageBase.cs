/*
 * Gives every provider of the digital storage the full set of operations as virtual methods whose
 * base bodies refuse the call. Each body throws the exception built by NotSupported, so a provider
 * that overrides only some operations still answers the rest with a NotSupportedException naming
 * the operation and its own runtime type. A call reaches the override when one exists and this
 * body otherwise. Only the two protected helpers do real work: they build an exception and a
 * status message and keep no state. The operations share no fields, so calls may come in any
 * order.
 */
using System;
using System.Collections.Generic;

namespace StorageInterface
{
    /// <summary>
    /// The base of the digital storage's providers (036 SQLStorage, 030 MongoStorage): every operation that the
    /// digital storage service (007) hands to a company's provider. A provider overrides the operations it
    /// keeps; one it does not keep is refused with NotSupportedException, naming the operation and the provider.
    /// </summary>
    public abstract class DigitalStorageBase : SegregationInterface.IDigitalStorageBase
    {
        /// <summary>
        /// Builds the exception instead of throwing it, so each operation writes throw
        /// NotSupported(...) and the compiler knows that a method with a return type never falls
        /// off its end. GetType() is the runtime provider, so a refused Create reads "Create no
        /// está disponible en el almacén " followed by that provider's full type name, not
        /// DigitalStorageBase.
        /// </summary>
        protected Exception NotSupported(string operation)
        {
            return new NotSupportedException(operation + " no está disponible en el almacén " + GetType().FullName);
        }

        /// <summary>The state of a company's index folder under root, for the log before and after an operation on it.</summary>
        protected string GetIsmBackFileStatusMessage(string root, string index, string operation)
        {
            // A null root or index counts as empty, so Path.Combine never receives null. An index
            // that is itself an absolute path replaces root.
            string folder = System.IO.Path.Combine(root ?? string.Empty, index ?? string.Empty);
            // Counts only the files directly in the folder, not those in subfolders. With root
            // D:\Idx, index abc holding three files and operation "Backup", the result is "Backup:
            // índice abc en D:\Idx\abc, 3 archivos". A missing folder gives "Backup: el índice abc
            // no existe en D:\Idx", showing root as given, with null printed as empty.
            return System.IO.Directory.Exists(folder)
                ? operation + ": índice " + index + " en " + folder + ", " + System.IO.Directory.GetFiles(folder).Length + " archivos"
                : operation + ": el índice " + index + " no existe en " + root;
        }

        /// <summary>
        /// Like many operations here, this takes the session guid first. It is the only one that
        /// also takes both a backup path and a config file path.
        /// </summary>
        public virtual string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath)
        {
            throw NotSupported("BackupIndex");
        }

        /// <summary>
        /// Takes a single guid and no session, and unlike CreateIndex it names no destination
        /// directory.
        /// </summary>
        public virtual void Create(string guid)
        {
            throw NotSupported("Create");
        }

        /// <summary>
        /// Takes the session guid first and the new index's guid second. optionalDestinyDirectory
        /// is passed on as given, with no default supplied here.
        /// </summary>
        public virtual void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory)
        {
            throw NotSupported("CreateIndex");
        }

        /// <summary>
        /// Pairs with SetSecurityIndex. The variant below adds the session guid and works on the
        /// metadata form, mirroring SetSecurityIndexMetadata.
        /// </summary>
        public virtual void DelSecurityIndex(StorageBaseEntities.IndexSecurityMember indexSecurity)
        {
            throw NotSupported("DelSecurityIndex");
        }

        public virtual void DelSecurityIndexMetadata(string guidSession, StorageBaseEntities.IndexSecurityMember indexSecurity)
        {
            throw NotSupported("DelSecurityIndexMetadata");
        }

        /// <summary>
        /// Counterpart of SetTagIndex and GetTagsIndex; none of the three takes a session.
        /// </summary>
        public virtual void DelTagIndex(StorageBaseEntities.IndexTag indexTag)
        {
            throw NotSupported("DelTagIndex");
        }

        /// <summary>
        /// Single-document form. DeleteDocumentsCFDI takes a list and returns a string, and
        /// ValidateDeleteDocumentsCFDI takes the same list shape.
        /// </summary>
        public virtual void DeleteDocumentCFDI(string guidSession, string guidDocument)
        {
            throw NotSupported("DeleteDocumentCFDI");
        }

        public virtual string DeleteDocumentsCFDI(string guidSession, List<string> listado)
        {
            throw NotSupported("DeleteDocumentsCFDI");
        }

        /// <summary>
        /// deleleFile is spelled as it stands, and a caller passing it as a named argument must use
        /// that spelling.
        /// </summary>
        public virtual bool DeleteFile(string indexName, string keyword, bool deleleFile)
        {
            throw NotSupported("DeleteFile");
        }

        /// <summary>
        /// Returns bool, so an override can report failure without throwing. The base throws
        /// instead of returning false, so a missing override never reads as false.
        /// </summary>
        public virtual bool DeleteIndex(string indexName)
        {
            throw NotSupported("DeleteIndex");
        }

        /// <summary>
        /// Takes the name first and the session second, the reverse of the usual order in this
        /// class.
        /// </summary>
        public virtual bool DeleteStorage(string name, string session)
        {
            throw NotSupported("DeleteStorage");
        }

        /// <summary>
        /// Shares the session, keyword, range and sort arguments of SearchDocumentDSLDocument and
        /// GetSumTotalField, and adds a DocumentType.
        /// </summary>
        public virtual string ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType, DSLCommon.DocumentType documentType)
        {
            throw NotSupported("ExportDocumentDSL");
        }

        /// <summary>
        /// Takes both a source path and a restore path, whereas RestoreIndex takes only a source.
        /// </summary>
        public virtual string ExtractZip(string guidSession, string pathSource, string restorePath)
        {
            throw NotSupported("ExtractZip");
        }

        /// <summary>
        /// One of several status reads. GetDocumentStatus, GetStatusDocument and this method return
        /// three different types for the same session and document guids.
        /// </summary>
        public virtual DSLCommon.ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument)
        {
            throw NotSupported("GetActualDocumentStatus");
        }

        public virtual DSLCommon.CFDI.Acuse GetAcuse(string guidSession, string guidDocument)
        {
            throw NotSupported("GetAcuse");
        }

        /// <summary>
        /// Five forms share the reference guid: this plain list, a count, a paged and sorted list,
        /// an RPC list, and one keyed by guidDSL without a session.
        /// </summary>
        public virtual List<DSLCommon.DocumentRef> GetAssociatedDocuments(string guidSession, string guidReference)
        {
            throw NotSupported("GetAssociatedDocuments");
        }

        public virtual int GetAssociatedDocumentsCount(string guidSession, string guidReference)
        {
            throw NotSupported("GetAssociatedDocumentsCount");
        }

        /// <summary>
        /// SortReverse is capitalized as it stands, which matters when it is passed as a named
        /// argument.
        /// </summary>
        public virtual List<DSLCommon.DocumentRef> GetAssociatedDocumentsPaging(string guidSession, string guidReference, StorageBaseEntities.Paging paging, string sortKeyword, bool SortReverse, StorageBaseEntities.SortFieldType sortFieldType)
        {
            throw NotSupported("GetAssociatedDocumentsPaging");
        }

        public virtual List<DSLCommon.DocumentRef> GetAssociatedDocumentsRPC(string guidSession, string guidReference)
        {
            throw NotSupported("GetAssociatedDocumentsRPC");
        }

        /// <summary>
        /// The WOSession forms take the storage guid, guidDSL, where the session forms take
        /// guidSession, and they take no session at all.
        /// </summary>
        public virtual List<DSLCommon.DocumentRef> GetAssociatedDocumentsWOSession(string guidDSL, string guidReference)
        {
            throw NotSupported("GetAssociatedDocumentsWOSession");
        }

        /// <summary>
        /// Takes a progress value from the caller along with the process guid; the base ignores
        /// both.
        /// </summary>
        public virtual DSLCommon.ProcessStatus GetBackupRestoreStatus(string guidSession, string guidProcess, double progress)
        {
            throw NotSupported("GetBackupRestoreStatus");
        }

        /// <summary>
        /// Reads a single certificate by guid, whereas GetCertificateList returns an array for the
        /// whole session.
        /// </summary>
        public virtual DSLCommon.CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate)
        {
            throw NotSupported("GetCertificateInfo");
        }

        public virtual DSLCommon.CertificateInfo[] GetCertificateList(string guidSession)
        {
            throw NotSupported("GetCertificateList");
        }

        /// <summary>
        /// Returns the CFD Comprobante type. The next two return the CFDI type, one by document
        /// guid and one by UUID.
        /// </summary>
        public virtual DSLCommon.CFD.Comprobante GetComprobanteCFD(string guidSession, string guidDocument)
        {
            throw NotSupported("GetComprobanteCFD");
        }

        public virtual DSLCommon.CFDI.Comprobante GetComprobanteCFDI(string guidSession, string guidDocument)
        {
            throw NotSupported("GetComprobanteCFDI");
        }

        public virtual DSLCommon.CFDI.Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument)
        {
            throw NotSupported("GetComprobanteCFDIByUUID");
        }

        public virtual List<string> GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc)
        {
            throw NotSupported("GetDocFieldsInPeriod");
        }

        public virtual List<DSLCommon.MetadataField> GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query)
        {
            throw NotSupported("GetDocFieldsUniqueInPeriod");
        }

        /// <summary>
        /// Returns a nested list built from keyField, keyValueList and fieldList; its shape is set
        /// only by an override.
        /// </summary>
        public virtual List<List<string>> GetDocumentFieldValues(string guidSession, string keyField, List<string> keyValueList, List<string> fieldList)
        {
            throw NotSupported("GetDocumentFieldValues");
        }

        /// <summary>
        /// Returns the references as a list. GetDocumentRefsView returns a PVResultHeader instead,
        /// and GetDocumentRefsWOSession takes an index guid in place of a session.
        /// </summary>
        public virtual List<DSLCommon.MetadataDocumentRef> GetDocumentRefs(string guidSession, string guidDocument)
        {
            throw NotSupported("GetDocumentRefs");
        }

        public virtual DSLCommon.PVResultHeader GetDocumentRefsView(string guidSession, string guidDocument)
        {
            throw NotSupported("GetDocumentRefsView");
        }

        public virtual List<DSLCommon.MetadataDocumentRef> GetDocumentRefsWOSession(string indexGuid, string guidDocument)
        {
            throw NotSupported("GetDocumentRefsWOSession");
        }

        public virtual DSLCommon.MetadataEstatus GetDocumentStatus(string guidSession, string guidDocument)
        {
            throw NotSupported("GetDocumentStatus");
        }

        /// <summary>
        /// Takes no arguments and returns StorageBaseEntities.DocumentStatus, the same type that
        /// SaveUpdateDocumentStatus accepts.
        /// </summary>
        public virtual StorageBaseEntities.DocumentStatus GetDocumentStatusEmpty()
        {
            throw NotSupported("GetDocumentStatusEmpty");
        }

        /// <summary>
        /// Both guids default to empty strings, so a caller may pass neither.
        /// </summary>
        public virtual StorageBaseEntities.DocumentStatus GetDocumentStatusError(string GuidCompany = "", string GuidDocument = "")
        {
            throw NotSupported("GetDocumentStatusError");
        }

        public virtual DSLCommon.MetadataType GetDocumentType(string guidSession, string guidDocument)
        {
            throw NotSupported("GetDocumentType");
        }

        public virtual DSLCommon.MetadataType GetDocumentTypeWOSession(string guidDSL, string guidDocument)
        {
            throw NotSupported("GetDocumentTypeWOSession");
        }

        /// <summary>
        /// Keyed by a serial number alone, with no session or storage guid.
        /// </summary>
        public virtual DSLCommon.RecordCSDStatus GetFullCSDStatus(string SerialNumber)
        {
            throw NotSupported("GetFullCSDStatus");
        }

        /// <summary>
        /// Reads a single index by name. GetIndexInfos takes nothing, and GetIndexInfosNumber takes
        /// a flag for counting documents.
        /// </summary>
        public virtual StorageBaseEntities.Index GetIndexInfo(string index)
        {
            throw NotSupported("GetIndexInfo");
        }

        public virtual StorageBaseEntities.IndexInfo GetIndexInfos()
        {
            throw NotSupported("GetIndexInfos");
        }

        public virtual StorageBaseEntities.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber)
        {
            throw NotSupported("GetIndexInfosNumber");
        }

        /// <summary>
        /// GetIndexTermsValues below takes the same index name plus a field name.
        /// </summary>
        public virtual List<string> GetIndexTerms(string index)
        {
            throw NotSupported("GetIndexTerms");
        }

        public virtual List<string> GetIndexTermsValues(string index, string field)
        {
            throw NotSupported("GetIndexTermsValues");
        }

        /// <summary>
        /// Returns an int. Together with IndexUpdateVersion and NeedsIndexUpdateVersion it forms
        /// the version operations, all of which take the index name.
        /// </summary>
        public virtual int GetIndexVersion(string index)
        {
            throw NotSupported("GetIndexVersion");
        }

        /// <summary>
        /// Returns an array of StorageBasicInfo for the session.
        /// </summary>
        public virtual DSLCommon.Entities.StorageBasicInfo[] GetListStorageInfo(string guidSession)
        {
            throw NotSupported("GetListStorageInfo");
        }

        /// <summary>
        /// Session form of this read; GetMetadataWOSession takes guidDSL instead.
        /// </summary>
        public virtual DSLCommon.Metadata GetMetadata(string guidSession, string guidDocument)
        {
            throw NotSupported("GetMetadata");
        }

        /// <summary>
        /// Keyed by document and MetadataAppType, the same pair that SetMetadataApp and
        /// RemoveMetadataApp take.
        /// </summary>
        public virtual string GetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type)
        {
            throw NotSupported("GetMetadataApp");
        }

        /// <summary>
        /// Returns the typed AdditionalNominas rather than a string, and SetMetadataAppNominas
        /// takes the same type.
        /// </summary>
        public virtual DSLCommon.AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument)
        {
            throw NotSupported("GetMetadataAppNominas");
        }

        public virtual string GetMetadataAppWOSession(string guidDSL, string guidDocument, DSLCommon.MetadataAppType type)
        {
            throw NotSupported("GetMetadataAppWOSession");
        }

        /// <summary>
        /// Reads index metadata by guid. The Session form below adds the session guid, and
        /// SetMetadataIndex and SetMetadataIndexSession write the same type.
        /// </summary>
        public virtual StorageBaseEntities.IndexMetadata GetMetadataIndex(string guid)
        {
            throw NotSupported("GetMetadataIndex");
        }

        public virtual StorageBaseEntities.IndexMetadata GetMetadataIndexSession(string guidSession, string guid)
        {
            throw NotSupported("GetMetadataIndexSession");
        }

        public virtual DSLCommon.Metadata GetMetadataWOSession(string guidDSL, string guidDocument)
        {
            throw NotSupported("GetMetadataWOSession");
        }

        /// <summary>
        /// Returns a string for one index, whereas getReindexStatus takes no index.
        /// </summary>
        public virtual string GetProcessStatus(string index)
        {
            throw NotSupported("GetProcessStatus");
        }

        /// <summary>
        /// Lists the security members of an index; the Session form adds the session guid first.
        /// </summary>
        public virtual List<StorageBaseEntities.IndexSecurityMember> GetSecurityIndex(string index)
        {
            throw NotSupported("GetSecurityIndex");
        }

        public virtual List<StorageBaseEntities.IndexSecurityMember> GetSecurityIndexSession(string guidSession, string index)
        {
            throw NotSupported("GetSecurityIndexSession");
        }

        public virtual string GetStatusDocument(string guidSession, string guidDocument)
        {
            throw NotSupported("GetStatusDocument");
        }

        /// <summary>
        /// Returns a decimal and takes exactly the arguments of SearchDocumentDSLDocument.
        /// </summary>
        public virtual decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            throw NotSupported("GetSumTotalField");
        }

        public virtual List<StorageBaseEntities.IndexTag> GetTagsIndex(string index)
        {
            throw NotSupported("GetTagsIndex");
        }

        /// <summary>
        /// limite is an int passed through as given; the base sets no default and no bound on it.
        /// </summary>
        public virtual List<string> GetUsuariosResponsables(string guidSession, int limite)
        {
            throw NotSupported("GetUsuariosResponsables");
        }

        /// <summary>
        /// There are three XML reads: this one by session, and GetXMLDocumentWOSession and
        /// GetXMLString by guidDSL, the last two sharing a signature.
        /// </summary>
        public virtual string GetXMLDocument(string guidSession, string guidDocument)
        {
            throw NotSupported("GetXMLDocument");
        }

        public virtual string GetXMLDocumentWOSession(string guidDSL, string guidDocument)
        {
            throw NotSupported("GetXMLDocumentWOSession");
        }

        public virtual string GetXMLString(string guidDSL, string guidDocument)
        {
            throw NotSupported("GetXMLString");
        }

        /// <summary>
        /// Takes no arguments, as do IndexQuery and SearchDocument2.
        /// </summary>
        public virtual List<string> IndexComplexQuery()
        {
            throw NotSupported("IndexComplexQuery");
        }

        /// <summary>
        /// Forms a set with IndexDirectory_out and IndexDirectory_worker: this one takes a name and
        /// a path, _out takes a guid, and _worker takes one dictionary of arguments keyed by
        /// string. IndexMerger has the same three forms.
        /// </summary>
        public virtual string IndexDirectory(string indexName, string directoryPath)
        {
            throw NotSupported("IndexDirectory");
        }

        public virtual string IndexDirectory_out(string guid)
        {
            throw NotSupported("IndexDirectory_out");
        }

        /// <summary>
        /// paramaters is spelled as it stands. Its values are typed object, so an override must
        /// cast each one it reads.
        /// </summary>
        public virtual bool IndexDirectory_worker(Dictionary<string, object> paramaters)
        {
            throw NotSupported("IndexDirectory_worker");
        }

        /// <summary>
        /// Returns a double, as does IndexFile, which takes a file name and a Base64 string.
        /// </summary>
        public virtual double IndexDocument(string indexName, string fileToIndex)
        {
            throw NotSupported("IndexDocument");
        }

        /// <summary>
        /// IndexExistsSQL has the same signature under another name, so a provider can override
        /// either one, both or neither.
        /// </summary>
        public virtual bool IndexExists(string index)
        {
            throw NotSupported("IndexExists");
        }

        public virtual bool IndexExistsSQL(string index)
        {
            throw NotSupported("IndexExistsSQL");
        }

        public virtual double IndexFile(string indexName, string fileName, string streamFileBase64)
        {
            throw NotSupported("IndexFile");
        }

        /// <summary>
        /// Names a source and a destination index, and passes includeMetadata on as given.
        /// </summary>
        public virtual string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata)
        {
            throw NotSupported("IndexMerger");
        }

        public virtual string IndexMerger_out(string guid)
        {
            throw NotSupported("IndexMerger_out");
        }

        public virtual bool IndexMerger_worker(Dictionary<string, object> paramaters)
        {
            throw NotSupported("IndexMerger_worker");
        }

        public virtual List<string> IndexQuery()
        {
            throw NotSupported("IndexQuery");
        }

        public virtual void IndexUpdateVersion(string index)
        {
            throw NotSupported("IndexUpdateVersion");
        }

        /// <summary>
        /// Bool form of the associated-documents reads, keyed by the same reference guid.
        /// </summary>
        public virtual bool IsAssociated(string guidSession, string guidReference)
        {
            throw NotSupported("IsAssociated");
        }

        /// <summary>
        /// Takes a bool flag with the certificate guid, whereas index locking below uses separate
        /// Locked and UnLocked methods.
        /// </summary>
        public virtual void LockCertificate(string guidSession, string guidCertificate, bool lockDocument)
        {
            throw NotSupported("LockCertificate");
        }

        /// <summary>
        /// Pairs with UnLocked by index name; LockedBySession and UnLockedBySession take a session
        /// guid instead.
        /// </summary>
        public virtual void Locked(string indexName)
        {
            throw NotSupported("Locked");
        }

        public virtual void LockedBySession(string guidSession)
        {
            throw NotSupported("LockedBySession");
        }

        public virtual bool NeedsIndexUpdateVersion(string index)
        {
            throw NotSupported("NeedsIndexUpdateVersion");
        }

        /// <summary>
        /// Returns bool by index name, like Reindex. ReindexInTask takes the same name and returns
        /// nothing.
        /// </summary>
        public virtual bool Optimize(string index)
        {
            throw NotSupported("Optimize");
        }

        public virtual bool Reindex(string index)
        {
            throw NotSupported("Reindex");
        }

        public virtual void ReindexInTask(string index)
        {
            throw NotSupported("ReindexInTask");
        }

        /// <summary>
        /// Reference in the singular takes one guid, while RemoveAllReferencesByGuid, one letter
        /// apart, takes a list, so the spelling decides which method runs.
        /// </summary>
        public virtual void RemoveAllReferenceByGuid(string guidSession, string guidReference)
        {
            throw NotSupported("RemoveAllReferenceByGuid");
        }

        /// <summary>
        /// Keyed by application type alone, with no document or reference guid.
        /// </summary>
        public virtual void RemoveAllReferencesByApplication(string guidSession, DSLCommon.MetadataDocumentRefApplicationType appType)
        {
            throw NotSupported("RemoveAllReferencesByApplication");
        }

        public virtual void RemoveAllReferencesByGuid(string guidSession, List<string> references)
        {
            throw NotSupported("RemoveAllReferencesByGuid");
        }

        public virtual void RemoveMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type)
        {
            throw NotSupported("RemoveMetadataApp");
        }

        /// <summary>
        /// List form of RemoveMetadataApp: one MetadataAppType applied to many documents.
        /// </summary>
        public virtual void RemoveMetadataApps(string guidSession, List<string> guidDocuments, DSLCommon.MetadataAppType type)
        {
            throw NotSupported("RemoveMetadataApps");
        }

        /// <summary>
        /// Takes the document guid and the reference guid together; SetReference uses the same
        /// document guid.
        /// </summary>
        public virtual void RemoveReference(string guidSession, string guidDocument, string guidReference)
        {
            throw NotSupported("RemoveReference");
        }

        public virtual string RestoreIndex(string guidSession, string sourceIndexPath)
        {
            throw NotSupported("RestoreIndex");
        }

        /// <summary>
        /// type defaults to an empty string.
        /// </summary>
        public virtual void SaveUpdateDocumentStatus(string guidCompany, StorageBaseEntities.DocumentStatus status, string type = "")
        {
            throw NotSupported("SaveUpdateDocumentStatus");
        }

        /// <summary>
        /// Takes the ExceptionDSL first; the company guid, the document guid and type all default
        /// to empty strings.
        /// </summary>
        public virtual void SaveUpdateDocumentStatusError(DSLCommon.ExceptionDSL ex, string GuidCompany = "", string GuidDocument = "", string type = "")
        {
            throw NotSupported("SaveUpdateDocumentStatusError");
        }

        public virtual void SearchDocument2()
        {
            throw NotSupported("SearchDocument2");
        }

        /// <summary>
        /// Differs from SearchDocumentDSLDocument only in its sort type: IndexSortDataType here and
        /// SortFieldType there.
        /// </summary>
        public virtual DSLCommon.PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.IndexSortDataType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            throw NotSupported("SearchDocumentDSL");
        }

        public virtual DSLCommon.PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            throw NotSupported("SearchDocumentDSLDocument");
        }

        /// <summary>
        /// Returns StorageBaseEntities.QueryViewerRows, not the SaciEntities.Indexer type of the
        /// same name. SearchDocumentSort returns the same type without paging.
        /// </summary>
        public virtual StorageBaseEntities.QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword, bool SortReverse, StorageBaseEntities.Paging paging, StorageBaseEntities.IndexSortDataType sortFieldType)
        {
            throw NotSupported("SearchDocumentPaging");
        }

        public virtual StorageBaseEntities.QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse)
        {
            throw NotSupported("SearchDocumentSort");
        }

        /// <summary>
        /// Keyed by the serial alone, whereas SearchPublicCertificateDSL searches with a session, a
        /// range and a sort.
        /// </summary>
        public virtual DSLCommon.CertificadoPublico SearchPublicCertificateBySerie(string Serial)
        {
            throw NotSupported("SearchPublicCertificateBySerie");
        }

        public virtual DSLCommon.ListHeadersPublicCert SearchPublicCertificateDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType)
        {
            throw NotSupported("SearchPublicCertificateDSL");
        }

        /// <summary>Here and in SearchTermsGroupBy 007 hands the indexer's TermViewer[], which this library does not reference.</summary>
        public virtual List<string> SearchRanking(object[] terms)
        {
            throw NotSupported("SearchRanking");
        }

        public virtual List<string> SearchTermsGroupBy(object[] terms)
        {
            throw NotSupported("SearchTermsGroupBy");
        }

        /// <summary>
        /// Takes a SearcherParamType along with the index name and keyword, and returns a list of
        /// strings.
        /// </summary>
        public virtual List<string> SearchTextDocument(string indexName, string keyword, StorageBaseEntities.SearcherParamType searcherParamType)
        {
            throw NotSupported("SearchTextDocument");
        }

        /// <summary>
        /// SetCertificate and SetCertificateBase share one signature; SetCertificateWithRFC adds
        /// the RFC.
        /// </summary>
        public virtual string SetCertificate(string guidSession, string cer, string key, string password)
        {
            throw NotSupported("SetCertificate");
        }

        public virtual string SetCertificateBase(string guidSession, string cer, string key, string password)
        {
            throw NotSupported("SetCertificateBase");
        }

        public virtual string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc)
        {
            throw NotSupported("SetCertificateWithRFC");
        }

        /// <summary>
        /// Takes an object path and returns a list of strings.
        /// </summary>
        public virtual List<string> SetDocuments(string guidSession, string objectPath)
        {
            throw NotSupported("SetDocuments");
        }

        public virtual void SetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type, string value)
        {
            throw NotSupported("SetMetadataApp");
        }

        public virtual void SetMetadataAppNominas(string guidSession, string guidDocument, DSLCommon.AdditionalNominas value)
        {
            throw NotSupported("SetMetadataAppNominas");
        }

        /// <summary>
        /// Storage-guid form of SetMetadataApp, taking the same type and value.
        /// </summary>
        public virtual void SetMetadataAppWOSession(string guidDSL, string guidDocument, DSLCommon.MetadataAppType type, string value)
        {
            throw NotSupported("SetMetadataAppWOSession");
        }

        /// <summary>
        /// Batch form that takes a list of MetadataAppObj for the session.
        /// </summary>
        public virtual void SetMetadataApps(string guidSession, List<DSLCommon.MetadataAppObj> apps)
        {
            throw NotSupported("SetMetadataApps");
        }

        public virtual void SetMetadataIndex(StorageBaseEntities.IndexMetadata indexMetadata)
        {
            throw NotSupported("SetMetadataIndex");
        }

        public virtual void SetMetadataIndexSession(string guidSession, StorageBaseEntities.IndexMetadata indexMetadata)
        {
            throw NotSupported("SetMetadataIndexSession");
        }

        /// <summary>
        /// Takes the certificate as one string with no session; ValidatePublicCertificate takes the
        /// same shape.
        /// </summary>
        public virtual string SetPublicCertificate(string certificate)
        {
            throw NotSupported("SetPublicCertificate");
        }

        public virtual void SetReference(string guidSession, string guidDocument, DSLCommon.MetadataDocumentRef reference)
        {
            throw NotSupported("SetReference");
        }

        /// <summary>
        /// forceSetReference is an int that defaults to 0, not a bool.
        /// </summary>
        public virtual void SetReferenceWOSession(string guidDSL, string guidDocument, DSLCommon.MetadataDocumentRef reference, int forceSetReference = 0)
        {
            throw NotSupported("SetReferenceWOSession");
        }

        /// <summary>
        /// Four list forms start here. SetReferences returns nothing, SetReferencesByTerm returns a
        /// string, and SetReferencesByTermSync returns a BooleanStatusResult list.
        /// SetReferencesInBulk takes an ObSession and a process guid instead of a session guid.
        /// </summary>
        public virtual void SetReferences(string guidSession, List<DSLCommon.MetadataDocumentRefs> references)
        {
            throw NotSupported("SetReferences");
        }

        public virtual string SetReferencesByTerm(string guidSession, List<DSLCommon.MetadataDocumentRefs> references, string term)
        {
            throw NotSupported("SetReferencesByTerm");
        }

        public virtual List<DSLCommon.BooleanStatusResult> SetReferencesByTermSync(string guidSession, List<DSLCommon.MetadataDocumentRefs> references, string term)
        {
            throw NotSupported("SetReferencesByTermSync");
        }

        public virtual void SetReferencesInBulk(SaciEntities.Sessions.Etc.ObSession obSession, List<DSLCommon.MetadataDocumentRefs> references, string term, string processGuid)
        {
            throw NotSupported("SetReferencesInBulk");
        }

        public virtual void SetSecurityIndex(StorageBaseEntities.IndexSecurityMember indexSecurity)
        {
            throw NotSupported("SetSecurityIndex");
        }

        public virtual void SetSecurityIndexMetadata(string guidSession, StorageBaseEntities.IndexSecurityMember indexSecurity)
        {
            throw NotSupported("SetSecurityIndexMetadata");
        }

        public virtual void SetTagIndex(StorageBaseEntities.IndexTag indexTag)
        {
            throw NotSupported("SetTagIndex");
        }

        public virtual void UnLocked(string indexName)
        {
            throw NotSupported("UnLocked");
        }

        public virtual void UnLockedBySession(string guidSession)
        {
            throw NotSupported("UnLockedBySession");
        }

        /// <summary>
        /// UpdateFileToStamp has the same signature, so which one runs depends only on the name
        /// called.
        /// </summary>
        public virtual bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            throw NotSupported("UpdateFile");
        }

        public virtual bool UpdateFileToStamp(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            throw NotSupported("UpdateFileToStamp");
        }

        public virtual List<string> ValidateDeleteDocumentsCFDI(string guidSession, List<string> listado)
        {
            throw NotSupported("ValidateDeleteDocumentsCFDI");
        }

        public virtual DSLCommon.ValidatePublicCerResponse ValidatePublicCertificate(string cer)
        {
            throw NotSupported("ValidatePublicCertificate");
        }

        /// <summary>
        /// aTypeProcess is an int passed through as given; the base gives its values no meaning.
        /// </summary>
        public virtual bool canProcessIndex(string aIndex, int aTypeProcess)
        {
            throw NotSupported("canProcessIndex");
        }

        /// <summary>
        /// The WOSession form below takes guidDSL instead of a session and also takes an RFC.
        /// </summary>
        public virtual DSLCommon.Certificado getCertificateComplete(string guidSession, string guidCertificate)
        {
            throw NotSupported("getCertificateComplete");
        }

        public virtual DSLCommon.Certificado getCertificateCompleteWOSession(string guidDSL, string guidCertificate, string rfc)
        {
            throw NotSupported("getCertificateCompleteWOSession");
        }

        public virtual string getReindexStatus()
        {
            throw NotSupported("getReindexStatus");
        }

        /// <summary>
        /// Takes DSLGuid first rather than a session guid, like the WOSession forms.
        /// </summary>
        public virtual void setDoctoDigitalAditional(string DSLGuid, string GUIDDocuent, DSLCommon.AdditionalDoctoDigital additionalMetadata)
        {
            throw NotSupported("setDoctoDigitalAditional");
        }
    }
}
