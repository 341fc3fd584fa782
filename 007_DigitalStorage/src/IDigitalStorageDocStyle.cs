/*
 * Declares a WCF service contract whose operations are exchanged as document-style SOAP messages
 * built by XmlSerializer. Most operations take a session string as their first parameter. The
 * operations that take no session key on an index name, a single guid, or a guidDSL string
 * instead. Results come back as strings, flags, counts or DSLCommon and Indexer types. The
 * interface holds no state, and every type it passes must survive XML serialization.
 */
using DSLCommon;
using DSLCommon.Add;
using DSLCommon.CFDI;
using DSLCommon.Entities;
using Indexer.Implement.Index;
using Indexer.Implement.Index.Viewer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace DigitalStorage
{
    /// <summary>
    /// No Name or Namespace is set, so WCF publishes the contract under the interface name, and
    /// renaming the interface changes the contract that existing clients were generated against.
    /// </summary>
    [ServiceContract]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
    public interface IDigitalStorageDocStyle
    {
        #region Index
        /// <summary>
        /// Without an explicit Name or Action, the operation and SOAP action come from the method
        /// name, and wrapped message elements come from the parameter names. Renaming either breaks
        /// clients built against the published contract.
        /// </summary>
        [OperationContract]
        void CreateIndex(string guidSession,string guid,string optionalDestinyDirectory);        


        [OperationContract]
        void SetSecurityIndexMetadata(string guidSession,IndexSecurityMember indexSecurity);


        [OperationContract]
        void DelSecurityIndexMetadata(string guidSession,IndexSecurityMember indexSecurity);


        [OperationContract]
        void SetMetadataIndexSession(string guidSession,IndexMetadata indexMetadata);

        [OperationContract]
        string IndexMerger(string guidSession,string indexSource, string indexDestination,bool includeMetadata);

        /// <summary>
        /// Unlike IndexMerger, this takes a single guid and no session string.
        /// </summary>
        [OperationContract]
        string IndexMerger_out(string guid);

        /// <summary>
        /// Unlike most operations in this contract, the session string is the second parameter
        /// here, not the first.
        /// </summary>
        [OperationContract]
        bool DeleteStorage(
            string name,
            string session);

        #endregion

        #region certificate
        [OperationContract]
        string SetCertificate(string guidSession,string cer, string key, string password);

        [OperationContract]
        String SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc);

        [OperationContract]
        CertificateInfo GetCertificateInfo(string guidSession,string guidCertificate);
        #endregion

        [OperationContract]
        ActualStatus GetActualDocumentStatus(
            string guidSession, 
            string guidDocument);


        [OperationContract]
        string GetDocumentStatus(
            string guidSession, 
            string guidDocument);


        [OperationContract]
        void DeleteDocumentCFDI(
            string guidSession, 
            string guidDocument);

        #region backup and restore
        [OperationContract]
        string BackupIndex(
            string guidSession,
            string backUpPath,
            bool addBakFile,
            string configFilePath);

        [OperationContract]
        string ExtractZip(
            string guidSession,
            string pathSource,
            string restorePath);

        [OperationContract]
        string RestoreIndex(
            string guidSession,
            string sourceIndexPath);

        /// <summary>
        /// progress is a by-value double sent by the caller. Any change the service makes to it
        /// does not travel back in the reply.
        /// </summary>
        [OperationContract]
        ProcessStatus GetBackupRestoreStatus(
            string guidSession,
            string guidProcess,
            double progress);
        #endregion

        #region Metadata Apps
        [OperationContract]
        void SetMetadataApp(
            string guidSession,
            string guidDocument,
            MetadataAppType type,
            string value);
        
        [OperationContract]
        void SetMetadataAppNominas(
            string guidSession,
            string guidDocument,
            AdditionalNominas value);

        [OperationContract]
        void SetMetadataAppNominas2(
            string guidSession,
            string guidDocument,
            AdditionalNominas2 additionalNominas2);

        [OperationContract]
        string GetMetadataApp(
            string guidSession,
            string guidDocument,
            MetadataAppType type);
        
        [OperationContract]
        AdditionalNominas GetMetadataAppNominas(
            string guidSession,
            string guidDocument);
        
        [OperationContract]
        AdditionalNominas2 GetMetadataAppNominas2(
            string guidSession,
            string guidDocument);


        #endregion


        #region Obtain Metadata from Index
        [OperationContract]
        IndexMetadata GetMetadataIndexSession(string guidSession,string guid);


        [OperationContract]
        List<IndexSecurityMember> GetSecurityIndexSession(string guidSession,string index);

        [OperationContract]
        Comprobante GetComprobanteCFDIByUUID(
            string guidSession, 
            string uuidDocument);

        [OperationContract]
        Acuse GetAcuse(
            string guidSession,
            string guidDocument);
        #endregion


        #region References
        [OperationContract]
        string SetReferencesByTerm(string guidSession, List<MetadataDocumentRefs> references, string term);

        [OperationContract]
        List<BooleanStatusResult> SetReferencesByTermSync(
            string guidSession, 
            List<MetadataDocumentRefs> references, 
            string term);
        #endregion

        /// <summary>
        /// This and the next two operations take only an index string and no session.
        /// </summary>
        [OperationContract]
        bool NeedsIndexUpdateVersion(string index);

        [OperationContract]
        void IndexUpdateVersion(string index);

        [OperationContract]
        string GetProcessStatus(string index);

        [OperationContract]
        void RemoveReference(string guidSession, string guidDocument, string guidReference);

        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void RemoveAllReferencesByGuid(string guidSession, List<string> references);

        /// <summary>
        /// Operation names must be unique within a contract, so this single-guid variant uses its
        /// own method name rather than overloading the list-taking one above.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        void RemoveAllReferenceByGuid(string guidSession, string guidReference);

        [OperationContract]
        void RemoveAllReferencesByApplication(string guidSession, MetadataDocumentRefApplicationType appType);

        [OperationContract]
        int GetAssociatedDocumentsCount(string guidSession, string guidReference);

        /// <summary>
        /// SortReverse keeps its capitalised name. Because parameter names become message element
        /// names, renaming it alters the wire format.
        /// </summary>
        [OperationContract]
        List<DocumentRef> GetAssociatedDocumentsPaging(
            string guidSession, 
            string guidReference,
            Paging paging, 
            string sortKeyword , 
            bool SortReverse , 
            SortFieldType sortFieldType);


        [OperationContract]
        Comprobante GetComprobanteCFDI(string guidSession, string guidDocument);

        /// <summary>
        /// This type is written with its namespace because DSLCommon.CFD is not imported, so the
        /// unqualified Comprobante used elsewhere in this contract names a different type.
        /// </summary>
        [OperationContract]
        DSLCommon.CFD.Comprobante GetComprobanteCFD(string guidSession, string guidDocument);

        [OperationContract]
        List<MetadataDocumentRef> GetDocumentRefs(string guidSession, string guidDocument);

        [OperationContract]
        StorageBasicInfo[] GetListStorageInfo(string guidSession);

        [OperationContract]
        string GetXMLDocument(string guidSession, string guidDocument);

        /// <summary>
        /// This takes a guidDSL string where the neighbouring operations take a session.
        /// </summary>
        [OperationContract]
        string GetXMLString(string guidDSL, string guidDocument);

        [OperationContract]
        bool IndexExists(string index);

        [OperationContract]
        bool IsAssociated(string guidSession, string guidDocument);

        [OperationContract]
        void UnLockedBySession(string guidSession);

        [OperationContract]
        void LockedBySession(string guidSession);

        #region metadata app
        [OperationContract]
        void RemoveMetadataApps(string guidSession,List<string> guidDocuments, MetadataAppType type);
        
        [OperationContract]
        void SetMetadataApps(string guidSession,List<MetadataAppObj> apps);
        #endregion

        [OperationContract]
        void SetReference(string guidSession, string guidDocument, MetadataDocumentRef reference);

        [OperationContract]
        void SetReferences(string guidSession, List<MetadataDocumentRefs> references);

        [OperationContract]
        PVResultHeader SearchDocumentDSLDocument(
            string guidSession, 
            string keyword, 
            int from, 
            int to, 
            string sortkeyword, 
            bool sortAsc, 
            SortFieldType sortFieldType, 
            ViewType viewType);

        /// <summary>
        /// This takes exactly the same parameter list as SearchDocumentDSLDocument but returns a
        /// single decimal instead of a result header.
        /// </summary>
        [OperationContract]
        decimal GetSumTotalField(
            string guidSession, 
            string keyword, 
            int from, 
            int to, 
            string sortkeyword, 
            bool sortAsc , 
            SortFieldType sortFieldType, 
            ViewType viewType);

        [OperationContract]
        MetadataType GetDocumentType(string guidSession, string guidDocument);
        #region Recupera los valores de un campo a traves de un keyField. Multiples valores y campos se pueden usar por llamada
        /// <summary>
        /// The nested list is returned as an array of string arrays in the XML message.
        /// </summary>
        [OperationContract]
        List<List<string>> GetDocumentFieldValues(string guidSession, string keyField, List<string> keyValueList, List<string> fieldList);
        #endregion
    }
}
