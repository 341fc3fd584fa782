/*
 * Forwards index-metadata, certificate and document-reference writes to a storage backend that
 * StorageTypeList.getStorage picks from a guid and a kind constant. The kind is STR_COMPANY for
 * index or DSL guids and STR_SESSION for session guids. Every method wraps its backend call in a
 * trace Start and Stop log entry; if the call throws, the Stop entry is not written. The two
 * metadata setters share the storageName field, which is filled on first use from the index guid.
 * For Lucene they pass the metadata through unchanged; for any other backend they first convert it
 * to StorageBaseEntities.IndexMetadata.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Indexer.Implement.Index;
using SaciLog;
using UtilsCryptography;
using DSLCommon;
using SaciLog.Formatters;

namespace DigitalStorage {
   public partial class DigitalStorage : IDigitalStorage {
       
       /// <summary>
       /// Once storageName is non-empty it is reused as is, so the backend name chosen for the
       /// first index guid also decides the branch for later calls with other guids. The storage
       /// object itself is still looked up on each call from the current guid.
       /// </summary>
       public void SetMetadataIndex(IndexMetadata indexMetadata) {
           if (storageName == string.Empty)  {
               storageName = StorageTypeList.getActualStorageName(indexMetadata.guid, STR_COMPANY, false);
           }
           if (storageName.Equals("Lucene")){
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
               StorageTypeList.getStorage(indexMetadata.guid, STR_COMPANY).SetMetadataIndex(indexMetadata);
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
           }
           else {
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
               // Copies the fields into the backend's own metadata type. accessibility is mapped
               // by enum member name, not by numeric value, so the target enum needs a member
               // whose name matches the source value's ToString text; otherwise Enum.Parse throws
               // ArgumentException and nothing is stored.
               StorageBaseEntities.IndexMetadata i = new StorageBaseEntities.IndexMetadata
               {
                   accessibility = 
                       (StorageBaseEntities.AccessibilityType)
                       Enum.Parse(typeof(StorageBaseEntities.AccessibilityType), indexMetadata.accessibility.ToString()), 
                       alias = indexMetadata.alias,
                       guid = indexMetadata.guid, 
                       synchronized = indexMetadata.synchronized, 
                       timeStamp = indexMetadata.timeStamp, 
                       version = indexMetadata.version
               };

               StorageTypeList.getStorage(indexMetadata.guid, STR_COMPANY).SetMetadataIndex(i);
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
           }
       }

       /// <summary>
       /// Resolves the storage name and converts the metadata in the same way as SetMetadataIndex,
       /// and also passes the session guid on to the backend.
       /// </summary>
       public void SetMetadataIndexSession(string guidSession, IndexMetadata indexMetadata) {
           if (storageName == string.Empty) {
               storageName = StorageTypeList.getActualStorageName(indexMetadata.guid, STR_COMPANY, false);
           }
           if (storageName.Equals("Lucene"))
           {
               
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
               StorageTypeList.getStorage(indexMetadata.guid, STR_COMPANY).SetMetadataIndexSession(guidSession, indexMetadata);
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
           }
           else
           {
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
               StorageBaseEntities.IndexMetadata i = new StorageBaseEntities.IndexMetadata
               {
                   accessibility = 
                       (StorageBaseEntities.AccessibilityType)
                       Enum.Parse(typeof(StorageBaseEntities.AccessibilityType), indexMetadata.accessibility.ToString()),
                   alias = indexMetadata.alias,
                   guid = indexMetadata.guid,
                   synchronized = indexMetadata.synchronized,
                   timeStamp = indexMetadata.timeStamp,
                   version = indexMetadata.version
               };

               StorageTypeList.getStorage(indexMetadata.guid, STR_COMPANY).SetMetadataIndexSession(guidSession, i);

               // Runs only after the session metadata has been written, and only if the SQL
               // backend already holds this index. It then registers the index guid in the type
               // list as SQL-backed, together with its alias and the RFC looked up from the
               // session.
               if (StorageTypeList.getStorage("SQL", STR_COMPANY).IndexExistsSQL(indexMetadata.guid))
               {
                   //Guarda o RFC do documento
                   string rfc = StorageTypeList.getRFC(guidSession);
                   StorageTypeList.addStorageToTypesList(indexMetadata.guid, "SQL", indexMetadata.alias, rfc);   
               }
               
               SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));   
           }
       }

       public string SetPublicCertificate(string cer) {
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
           // Always goes to the SQL backend, whatever the index, and returns its string result
           // unchanged.
           string result = StorageTypeList.getStorage("SQL", STR_COMPANY).SetPublicCertificate(cer);
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
           return result;
       }

       public void SetReference(string guidSession,string guidDocument, MetadataDocumentRef reference) {
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
           // The backend is resolved from the session guid with STR_SESSION, not from the document
           // guid.
           StorageTypeList.getStorage(guidSession, STR_SESSION).SetReference(guidSession, guidDocument, reference);
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
       }

       /// <summary>
       /// Sessionless variant: the backend is resolved from guidDSL as a company-kind key, and
       /// forceSetReference (default 0) is passed through without being read here.
       /// </summary>
       public void SetReferenceWOSession(string guidDSL, string guidDocument, MetadataDocumentRef reference, int forceSetReference = 0)
       {
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
           StorageTypeList.getStorage(guidDSL, STR_COMPANY).SetReferenceWOSession(guidDSL, guidDocument, reference, forceSetReference);
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));

       }

       public void SetReferences(string guidSession, List<MetadataDocumentRefs> references) {
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
           StorageTypeList.getStorage(guidSession, STR_SESSION).SetReferences(guidSession, references);
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
       }

       /// <summary>
       /// Resolves the backend by session, as SetReferences does, and returns the backend's string
       /// result as is.
       /// </summary>
       public string SetReferencesByTerm(string guidSession, List<MetadataDocumentRefs> references, string term) {
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
           string result = StorageTypeList.getStorage(guidSession, STR_SESSION).SetReferencesByTerm(guidSession, references, term);
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
           return result;
       }

       /// <summary>
       /// Same routing as SetReferencesByTerm, but returns the backend's list of per-item status
       /// results unchanged.
       /// </summary>
       public List<BooleanStatusResult> SetReferencesByTermSync(string guidSession, List<MetadataDocumentRefs> references, string term) {
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
           List<BooleanStatusResult> result = StorageTypeList.getStorage(guidSession, STR_SESSION).SetReferencesByTermSync(guidSession, references, term);
           SaciLog.Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
           return result;
       }
   }
}
