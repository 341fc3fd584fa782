/*
 * Declares the WCF service contract for a document store and its search indexes. The contract
 * covers fetching stored documents and their status, metadata and cross-references, certificates,
 * and index creation, search, locking, security, backup, restore and merge. It holds no logic,
 * only operation signatures and the attributes that fix how each call is serialized. Every
 * operation goes through the XmlSerializer, and each one's wire style comes either from the
 * contract default or from its own override. Many calls take a session guid as their first
 * argument. Two long-running operations are tied by a SaciQueue attribute to a worker method and
 * to a matching "_out" operation that takes a guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace DigitalStorage
{
    /// <summary>
    /// The contract-level XmlSerializerFormat sets Rpc style for every operation that has no
    /// attribute of its own, such as GetMetadata, SetDocuments and most indexer calls. Changing it
    /// alters the message shape of all those operations at once and breaks clients built against
    /// the current shape.
    /// </summary>
    [ServiceContract]
    [XmlSerializerFormat(Style = OperationFormatStyle.Rpc)]
    public interface IDigitalStorage
    {

        #region Layer: DigitalStorage_CFD

        #region DataContracts
        #endregion

        #region ServiceContracts

        /// <summary>
        /// Document style overrides the contract's Rpc default here, so the response body is the
        /// XmlSerializer form of DSLCommon.CFDI.Comprobante. Any change to that type's public
        /// members changes the message.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.CFDI.Comprobante GetComprobanteCFDI(String guidSession, string guidDocument);

        /// <summary>
        /// Same arguments as GetComprobanteCFDI but returns the DSLCommon.CFD type. Nothing in the
        /// contract selects between the two, so the caller decides which one to invoke for a given
        /// document guid.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.CFD.Comprobante GetComprobanteCFD(String guidSession, string guidDocument);

        /// <summary>
        /// Returns a DSLCommon.CFDI.Acuse for a document guid, using the same session-plus-document
        /// argument pair as the Comprobante getters.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.CFDI.Acuse GetAcuse(String guidSession, string guidDocument);
        #endregion

        #endregion

        #region Layer:DigitalStorage_General

        #region DataContracts
        #endregion

        #region ServiceContracts

        /// <summary>
        /// GetDocumentStatus and GetActualDocumentStatus take identical arguments but return
        /// different types (MetadataEstatus and ActualStatus). Keep them apart when changing either
        /// one.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.MetadataEstatus GetDocumentStatus(String guidSession, string guidDocument);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.ActualStatus GetActualDocumentStatus(String guidSession, string guidDocument);

        /// <summary>
        /// GetCertificateInfo returns one certificate by guid, and GetCertificateList returns all
        /// of them as an array for the session.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.CertificateInfo GetCertificateInfo(String guidSession, String guidCertificate);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.CertificateInfo[] GetCertificateList(String guidSession);

        /// <summary>
        /// GetXMLDocument is keyed by a session guid, while GetXMLString takes a guidDSL in the
        /// same position. Both return the document as a String rather than a typed object.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String GetXMLDocument(String guidSession, string guidDocument);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String GetXMLString(String guidDSL, string guidDocument);

        /// <summary>
        /// Looks up the CFDI by a UUID string instead of the storage guid that GetComprobanteCFDI
        /// uses.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.CFDI.Comprobante GetComprobanteCFDIByUUID(String guidSession, string uuidDocument);

        /// <summary>
        /// Without its own XmlSerializerFormat this operation uses the contract's Rpc style.
        /// GetMetadataWOSession below returns the same type but takes a guidDSL where this takes a
        /// session.
        /// </summary>
        [OperationContract]
        DSLCommon.Metadata GetMetadata(string guidSession, string guidDocument);

        [OperationContract]
        DSLCommon.Metadata GetMetadataWOSession(string guidDSL, string guidDocument);

        /// <summary>
        /// This WOSession variant stays on the Rpc default while GetMetadataApp overrides to
        /// Document. The two arguments lists match in shape but the messages on the wire do not.
        /// </summary>
        [OperationContract]
        String GetMetadataAppWOSession(string guidDSL, string guidDocument, DSLCommon.MetadataAppType type);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String GetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type);
        
        [OperationContract]
        DSLCommon.MetadataType GetDocumentType(string guidSession, string guidDocument);

        /// <summary>
        /// IsAssociated answers for one document. The count, list and paged operations below take a
        /// guidReference and work from the reference side.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        bool IsAssociated(string guidSession, string guidDocument);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        int GetAssociatedDocumentsCount(string guidSession, string guidReference);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<DSLCommon.DocumentRef> GetAssociatedDocuments(string guidSession, string guidReference);

        /// <summary>
        /// Same return type as GetAssociatedDocuments, but keyed by guidDSL instead of a session.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<DSLCommon.DocumentRef> GetAssociatedDocumentsWOSession(string guidDSL, string guidReference);

        
        /// <summary>
        /// Adds a Paging object plus sort keyword, direction and field type to the plain
        /// GetAssociatedDocuments arguments. The caller supplies all paging and sort choices on
        /// every call.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<DSLCommon.DocumentRef> GetAssociatedDocumentsPaging(string guidSession, string guidReference,
            Indexer.Implement.Index.Viewer.Paging paging, string sortKeyword, bool SortReverse,
            Indexer.Implement.Index.SortFieldType sortFieldType);


        /// <summary>
        /// Same arguments and result as GetAssociatedDocuments, but it has no override and so is
        /// served in the contract's Rpc style. Both names have to exist because WCF operation names
        /// must be unique.
        /// </summary>
        [OperationContract]
        List<DSLCommon.DocumentRef> GetAssociatedDocumentsRPC(string guidSession, string guidReference);

        /// <summary>
        /// GetDocumentRefs returns the raw MetadataDocumentRef list, while GetDocumentRefsView
        /// returns a PVResultHeader for the same document guid.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<DSLCommon.MetadataDocumentRef> GetDocumentRefs(String guidSession, string guidDocument);

        [OperationContract]
        DSLCommon.PVResultHeader GetDocumentRefsView(String guidSession, string guidDocument);

        /// <summary>
        /// IsOneWay is not set, so this void call is still request-reply. The client waits until it
        /// completes and receives any fault it raises.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void DeleteDocumentCFDI(string guidSession, string guidDocument);

        /// <summary>
        /// The batch delete reports back through a single String, while ValidateDeleteDocumentsCFDI
        /// returns a List&lt;string&gt; for the same input list.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String DeleteDocumentsCFDI(string guidSession, List<string> listado);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<string> ValidateDeleteDocumentsCFDI(string guidSession, List<string> listado);

        /// <summary>
        /// RemoveMetadataApp removes one MetadataAppType from one document, and RemoveMetadataApps
        /// applies the same type to a list of document guids.
        /// </summary>
        [OperationContract]
        void RemoveMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type);

        [OperationContract]
        void RemoveMetadataApps(string guidSession, List<string> guidDocuments, DSLCommon.MetadataAppType type);

        [OperationContract]
        void RemoveReference(string guidSession, string guidDocument, string guidReference);

        /// <summary>
        /// RemoveAllReferencesByGuid takes a list and RemoveAllReferenceByGuid takes a single guid.
        /// The two names differ by one letter, so check which one a client binds to before renaming
        /// either.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void RemoveAllReferencesByGuid(string guidSession, List<string> references);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void RemoveAllReferenceByGuid(string guidSession, string guidReference);

        /// <summary>
        /// Clears references by application type instead of by document or reference guid.
        /// </summary>
        [OperationContract]
        void RemoveAllReferencesByApplication(string guidSession, DSLCommon.MetadataDocumentRefApplicationType appType);

        /// <summary>
        /// The certificate, private key and password arrive as Strings inside the message.
        /// SetCertificateBase has the same signature, and SetCertificateWithRFC adds an rfc
        /// argument.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String SetCertificate(String guidSession, String cer, String key, String password);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String SetCertificateBase(String guidSession, String cer, String key, String password);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String SetCertificateWithRFC(String guidSession, String cer, String key, String password, String rfc);

        /// <summary>
        /// SetPublicCertificate takes only the certificate string and, unlike the other certificate
        /// setters, no session.
        /// </summary>
        [OperationContract]
        String SetPublicCertificate(String cer);

        /// <summary>
        /// GetFullCSDStatus, SearchPublicCertificateBySerie and ValidatePublicCertificate take a
        /// serial number or certificate and no session.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.RecordCSDStatus GetFullCSDStatus(string SerialNumber);

        [OperationContract]
        DSLCommon.CertificadoPublico SearchPublicCertificateBySerie(string Serial);

        [OperationContract]
        DSLCommon.ValidatePublicCerResponse ValidatePublicCertificate(string cer);

        /// <summary>
        /// Takes from/to ints for the result window, unlike the Paging object used by the indexer
        /// search operations.
        /// </summary>
        [OperationContract]
        DSLCommon.ListHeadersPublicCert SearchPublicCertificateDSL(String guidSession, string keyword, int from, int to, string sortkeyword,
                                                bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType);

        
        /// <summary>
        /// Takes a single objectPath string and returns a List&lt;string&gt;.
        /// </summary>
        [OperationContract]
        List<string> SetDocuments(String guidSession, String objectPath);

        /// <summary>
        /// A single bool controls the lock on the given certificate guid.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void LockCertificate(string guidSession, string guidCertificate, bool lockDocument);


        [OperationContract]
        void SetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type, string value);

        /// <summary>
        /// SetMetadataApps sends a batch of MetadataAppObj in one call instead of one type and
        /// value per document.
        /// </summary>
        [OperationContract]
        void SetMetadataApps(String guidSession, List<DSLCommon.MetadataAppObj> apps);

        /// <summary>
        /// Nominas data has its own typed setter and getter (AdditionalNominas) instead of going
        /// through the string-valued SetMetadataApp.
        /// </summary>
        [OperationContract]
        void SetMetadataAppNominas(string guidSession, string guidDocument, DSLCommon.AdditionalNominas value);

        [OperationContract]
        DSLCommon.AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument);

        [OperationContract]
        void SetReference(string guidSession, string guidDocument, DSLCommon.MetadataDocumentRef reference);

        /// <summary>
        /// SetReferences takes a list of MetadataDocumentRefs, while SetReference takes one
        /// MetadataDocumentRef for a single document.
        /// </summary>
        [OperationContract]
        void SetReferences(string guidSession, List<DSLCommon.MetadataDocumentRefs> references);

        /// <summary>
        /// SetReferencesByTerm returns one string, whereas SetReferencesByTermSync takes the same
        /// arguments and returns one BooleanStatusResult list.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        string SetReferencesByTerm(string guidSession, List<DSLCommon.MetadataDocumentRefs> references, string term);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<DSLCommon.BooleanStatusResult> SetReferencesByTermSync(string guidSession, List<DSLCommon.MetadataDocumentRefs> references, string term);


        #region Indexer
        /// <summary>
        /// The indexer operations from here on are addressed by index name, not by session, and
        /// most of them use the contract's Rpc style.
        /// </summary>
        [OperationContract]
        Double IndexDocument(string indexName, string fileToIndex);

        [OperationContract]
        List<string> SearchTextDocument(string indexName, string keyword, Indexer.Implement.Index.IndexFileInsideDAO.SearcherParamType searcherParamType);

        /// <summary>
        /// The bool argument, spelled deleleFile as declared, is part of the message, so renaming
        /// it changes the Rpc wire element name.
        /// </summary>
        [OperationContract]
        bool DeleteFile(string indexName, string keyword, bool deleleFile);

        /// <summary>
        /// UpdateFileToStamp and UpdateFile have identical signatures, and both carry the new file
        /// content as a base64 string.
        /// </summary>
        [OperationContract]
        bool UpdateFileToStamp(string indexName, string keyword, string newfileName, string newStreamFileBase64);

        [OperationContract]
        bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64);

        [OperationContract]
        SaciEntities.Indexer.QueryViewerRows SearchDocument(string indexName, string keyword);

        [OperationContract]
        SaciEntities.Indexer.QueryViewerRows SearchDocumentMultiReturn(string indexName, string keyword, string sortKeyword, bool SortReverse);

        /// <summary>
        /// Takes no arguments and returns nothing, so a caller gets back only success or a fault.
        /// </summary>
        [OperationContract]
        void SearchDocument2();

        [OperationContract]
        SaciEntities.Indexer.QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse);

        [OperationContract]
        SaciEntities.Indexer.QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword,
            bool SortReverse, Indexer.Implement.Index.Viewer.Paging paging, Indexer.Implement.Index.SortFieldType sortFieldType);

        /// <summary>
        /// Extends SearchDocumentPaging with a multipleValuesReturn flag. SearchTotalFieldGetSum
        /// takes the same arguments but returns a Decimal.
        /// </summary>
        [OperationContract]
        SaciEntities.Indexer.QueryViewerRows SearchDocumentMultipleValues(string indexName, string keyword, string sortKeyword, bool SortReverse, Indexer.Implement.Index.Viewer.Paging paging,
            Indexer.Implement.Index.SortFieldType sortFieldType, bool multipleValuesReturn);

        [OperationContract]
        Decimal SearchTotalFieldGetSum(string indexName, string keyword, string sortKeyword, bool SortReverse, Indexer.Implement.Index.Viewer.Paging paging,
            Indexer.Implement.Index.SortFieldType sortFieldType, bool multipleValuesReturn);

        /// <summary>
        /// SaciQueue names the assembly, the type, this operation and the worker
        /// IndexDirectory_worker. The attribute links the public call to the worker by name, so
        /// renaming either one means updating the attribute strings as well.
        /// </summary>
        [SaciBus.SaciQueue("DigitalStorage.dll", "DigitalStorage.DigitalStorage",
            "IndexDirectory", "IndexDirectory_worker")]
        [OperationContract]
        string IndexDirectory(String indexName, String directoryPath);
        /// <summary>
        /// Has no OperationContract, so WCF does not expose it and its Dictionary&lt;string,
        /// Object&gt; argument never passes through the XmlSerializer. It returns a bool.
        /// </summary>
        bool IndexDirectory_worker(Dictionary<string, Object> paramaters);
        
        /// <summary>
        /// Takes a single guid string and returns a string. Its name pairs it with IndexDirectory
        /// in the same way IndexMerger_out pairs with IndexMerger.
        /// </summary>
        [OperationContract]
        string IndexDirectory_out(String guid);

        [OperationContract]
        List<string> IndexQuery();

        [OperationContract]
        List<string> IndexComplexQuery();

        /// <summary>
        /// GetIndexInfosNumber is GetIndexInfos plus a flag for including document counts.
        /// </summary>
        [OperationContract]
        Indexer.Implement.Index.IndexInfo GetIndexInfos();

        [OperationContract]
        Indexer.Implement.Index.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber);

        [OperationContract]
        Indexer.Implement.Index.Index GetIndexInfo(String index);

        /// <summary>
        /// NeedsIndexUpdateVersion returns a bool for one index, and IndexUpdateVersion acts on the
        /// same index name.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        bool NeedsIndexUpdateVersion(String index);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void IndexUpdateVersion(String index);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String GetProcessStatus(String index);

        /// <summary>
        /// The file content is sent as base64 in the message, so the message size grows with the
        /// file.
        /// </summary>
        [OperationContract]
        double IndexFile(String indexName, String fileName, String streamFileBase64);

        [OperationContract]
        bool DeleteIndex(string indexName);

        /// <summary>
        /// Takes the name first and the session second, the reverse of the session-first order used
        /// elsewhere.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        bool DeleteStorage(String name, String session);

        /// <summary>
        /// UnLocked and Locked work on a named index, and the BySession pair below works from a
        /// session guid instead.
        /// </summary>
        [OperationContract]
        void UnLocked(string indexName);

        [OperationContract]
        void Locked(string indexName);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void UnLockedBySession(string guidSession);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void LockedBySession(string guidSession);

        /// <summary>
        /// Each metadata and security operation comes in two forms, one without a session that
        /// keeps the Rpc default and one taking a session that overrides to Document.
        /// </summary>
        [OperationContract]
        Indexer.Implement.Index.IndexMetadata GetMetadataIndex(String guid);

        [OperationContract]
        Indexer.Implement.Index.IndexMetadata GetMetadataIndexSession(string guidSession, String guid);

        [OperationContract]
        void SetMetadataIndex(Indexer.Implement.Index.IndexMetadata indexMetadata);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void SetMetadataIndexSession(string guidSession, Indexer.Implement.Index.IndexMetadata indexMetadata);

        [OperationContract]
        List<Indexer.Implement.Index.IndexSecurityMember> GetSecurityIndex(string index);

        [OperationContract]
        List<Indexer.Implement.Index.IndexSecurityMember> GetSecurityIndexSession(string guidSession, string index);

        [OperationContract]
        void SetSecurityIndex(Indexer.Implement.Index.IndexSecurityMember indexSecurity);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void SetSecurityIndexMetadata(string guidSession, Indexer.Implement.Index.IndexSecurityMember indexSecurity);

        [OperationContract]
        void DelSecurityIndex(Indexer.Implement.Index.IndexSecurityMember indexSecurity);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void DelSecurityIndexMetadata(string guidSession, Indexer.Implement.Index.IndexSecurityMember indexSecurity);
        
        /// <summary>
        /// Repeats the contract's Rpc style explicitly. Removing this attribute would not change
        /// the wire format.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc)]
        List<Indexer.Implement.Index.IndexTag> GetTagsIndex(string index);

        [OperationContract]
        void SetTagIndex(Indexer.Implement.Index.IndexTag indexTag);

        [OperationContract]
        void DelTagIndex(Indexer.Implement.Index.IndexTag indexTag);

        /// <summary>
        /// Create takes only a guid, while CreateIndex adds a session and an optional destination
        /// directory.
        /// </summary>
        [OperationContract]
        void Create(string guid);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory);

        [OperationContract]
        bool Reindex(string index);

        [OperationContract]
        String getReindexStatus();

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        bool IndexExists(string index);

        [OperationContract]
        List<String> GetIndexTerms(string index);

        [OperationContract]
        List<String> GetIndexTermsValues(string index, String field);

        [OperationContract]
        bool Optimize(String index);

        [OperationContract]
        void SetManagerIndex(string session, Indexer.Implement.Index.Index index);

        /// <summary>
        /// GetManagerIndexByGuid and GetManagerIndexByAlias return void, so a caller gets no index
        /// data back from them, only completion or a fault.
        /// </summary>
        [OperationContract]
        void GetManagerIndexByGuid(String session, String indexGuid);

        [OperationContract]
        void GetManagerIndexByAlias(string session, string alias);

        [OperationContract]
        Indexer.Implement.Index.IndexManager GetManagerIndexes(string session);

        /// <summary>
        /// All query inputs arrive as arrays together with one PageInfo and one SortOrder. The
        /// operation name is spelled SearchByPageViwer as declared.
        /// </summary>
        [OperationContract]
        Indexer.Implement.Index.Viewer.PageViewer SearchByPageViwer(Indexer.Implement.Index.Viewer.TermViewer[] terms,
            Indexer.Implement.Index.Viewer.QueryTerm[] QueryTerms,
            Indexer.Implement.Index.Viewer.Range[] range,
            Indexer.Implement.Index.Viewer.PageInfo pageInfo,
            Indexer.Implement.Index.Viewer.SortOrder sort);

        [OperationContract]
        List<string> SearchTermsGroupBy(Indexer.Implement.Index.Viewer.TermViewer[] terms);

        [OperationContract]
        List<string> SearchRanking(Indexer.Implement.Index.Viewer.TermViewer[] terms);

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [OperationContract]
        void Restore();
        #endregion
        #endregion
        #endregion

        #region Layer:DigitalStorage_StorageAppService
        #region DataContracts
        #endregion

        #region ServiceContracts
        /// <summary>
        /// SearchDocumentDSL, GetSumTotalField, SearchDocumentDSLDocument and ExportDocumentDSL
        /// share one argument list. Export adds a DocumentType argument, and the DSLDocument
        /// variant differs from SearchDocumentDSL only in using Document style.
        /// </summary>
        [OperationContract]
        DSLCommon.PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType,
                                    DSLCommon.Add.ViewType viewType);

        [OperationContract]
        Decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType,
                                    DSLCommon.Add.ViewType viewType);

        /// <summary>
        /// Takes an index name and an int process type and returns a bool.
        /// </summary>
        [OperationContract]
        bool canProcessIndex(string aIndex, int aTypeProcess);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType,
                                    DSLCommon.Add.ViewType viewType);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        String ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType,
           DSLCommon.Add.ViewType viewType, DSLCommon.DocumentType documentType);

        /// <summary>
        /// BackupIndex, ExtractZip and RestoreIndex each return a string. GetBackupRestoreStatus
        /// takes a guidProcess and a progress double and returns a ProcessStatus.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        string ExtractZip(string guidSession, string pathSource, string restorePath);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        string RestoreIndex(string guidSession, string sourceIndexPath);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.ProcessStatus GetBackupRestoreStatus(string guidSession, string guidProcess, double progress);

        /// <summary>
        /// Second SaciQueue pairing, linking IndexMerger to IndexMerger_worker by name. The same
        /// rule applies here as for IndexDirectory.
        /// </summary>
        [SaciBus.SaciQueue("DigitalStorage.dll", "DigitalStorage.DigitalStorage", 
            "IndexMerger", "IndexMerger_worker")]
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        string IndexMerger(String guidSession, string indexSource, string indexDestination, bool includeMetadata);
        /// <summary>
        /// Like IndexDirectory_worker, it is not an operation contract and takes its arguments as a
        /// Dictionary&lt;string, Object&gt;.
        /// </summary>
        bool IndexMerger_worker(Dictionary<string, Object> paramaters);
        
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        string IndexMerger_out(String guid);

        /// <summary>
        /// GetListStorageInfo and GetListStorageInfoCached share signature and return type.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.Entities.StorageBasicInfo[] GetListStorageInfo(String guidSession);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        DSLCommon.Entities.StorageBasicInfo[] GetListStorageInfoCached(String guidSession);

        /// <summary>
        /// The result is a list of string lists, and each inner list holds values for the requested
        /// fieldList.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<List<string>> GetDocumentFieldValues(string guidSession, string keyField,
                                                            List<string> keyValueList,
                                                                List<string> fieldList);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<DSLCommon.MetadataField> GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<string> GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc);

        /// <summary>
        /// Takes a session and an int limite and returns a List&lt;string&gt;.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        List<string> GetUsuariosResponsables(String guidSession, int limite);
        #endregion

        #endregion
    }
}
