using System;
using System.Collections.Generic;
using SaciLog;
using DSLCommon;
using DSLCommon.semaphore;

namespace DigitalStorage
{
    /// <summary>
    /// Classe principal dos serviços de armazenamento digital
    /// </summary>
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// IndexMerger() adiciona os itens do indice especificado em um indice especificado no próprio banco
        /// <para>-</para>
        /// IndexMerger() add the items from the specified index into a specified index at the own database
        /// </summary>
        /// <param name="guidSession">Sessão de acesso ao serviço de armazenamento / Access session to the storage service</param>
        /// <param name="indexSource">Nome do indice de origem dos itens / Name of the source index of items woud take place</param>
        /// <param name="indexDestination">Nome do indice de destino dos itens / Name of the destination index of items would take place</param>
        /// <param name="includeMetadata">Indica se a metadata será incluida / Indicates if metadata will be included</param>
        /// <returns>
        /// IndexMerger retorna o nome do indice de destino / 
        /// <para>IndexMerger return the name of the destination index</para>
        /// </returns>
        public string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata)
        {
            String indexResult = string.Empty;
            String indexSourceStorage = string.Empty;

            // Start and Stop entries share the method name and the "ADD" tag so they can be paired
            // in the trace. When the method throws, only the Start entry is written.
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
            // Both names are resolved to their backend before any merge, so a mixed Lucene/SQL
            // pair is refused before either storage is touched.
            indexSourceStorage = StorageTypeList.getActualStorageName(indexSource, STR_COMPANY, false);
            indexResult = StorageTypeList.getActualStorageName(indexDestination, STR_COMPANY, false);

            // Only the exact name "Lucene" counts as full-text; every other resolved name falls
            // through to the SQL branch, so a new backend name would be merged as SQL.
            if (indexSourceStorage == "Lucene")
            {
                if (indexResult == "Lucene")
                {
                    // The backend's result replaces the resolved destination name, so the caller
                    // gets whatever name the Lucene storage reports rather than the backend label.
                    indexResult = StorageTypeList.getStorage("Lucene", STR_COMPANY).IndexMerger(guidSession, indexSource, indexDestination, includeMetadata);
                }
                else
                {
                    //Source index is lusene and destination index is not lusene
                    DSLCommon.DSLErrorHandler.WriteError(new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").SaciMessage), System.Reflection.MethodBase.GetCurrentMethod().Name);
                    // Error 14001 is logged through WriteError first and then thrown, so the log
                    // entry exists even if the caller swallows the exception. The Stop trace is
                    // skipped on this path.
                    throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").RalvoTorCode + "|" + DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").SaciMessage, "14001", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").SaciMessage));
                }
            }
            else
            {
                // This is the mirror of the check above: a non-Lucene source with a Lucene
                // destination is refused with the same code 14001.
                if (indexResult == "Lucene")
                {
                    //Source index is not lusene and destination index is lusene
                    DSLCommon.DSLErrorHandler.WriteError(new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").SaciMessage), System.Reflection.MethodBase.GetCurrentMethod().Name);
                    throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").RalvoTorCode + "|" + DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").SaciMessage, "14001", new Exception(DSLCommon.DSLErrorHandler.DSLErrorConvert("14001").SaciMessage));
                }
                else
                {
                    // SQL to SQL
                    indexResult = StorageTypeList.getStorage("SQL", STR_COMPANY).IndexMerger(guidSession, indexSource, indexDestination, includeMetadata);
                }
            }
                
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
            return indexResult;
        }

        /// <summary>
        /// IndexMerger_out() adiciona os itens do indice especificado em um indice no DSL SQL
        /// <para>-</para>
        /// IndexMerger_out() add the items from the specified index into a index at the DSL SQL
        /// </summary>
        /// <param name="guid">Sessão de acesso ao serviço de armazenamento / Access session to the storage service</param>
        /// <returns>
        /// IndexMerger_out retorna o nome do indice de destino / 
        /// <para>IndexMerger_out return the name of the destination index</para>
        /// </returns>
        public string IndexMerger_out(string guid)
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
            // The storage is held as dynamic, so IndexMerger_out is bound at run time and the two
            // backends only need a member with that name and signature.
            dynamic storage;
            string ret;

            // The SQL storage decides, from the guid alone, whether this merge ran on SQL. When it
            // says no, the Lucene storage is asked instead.
            if (StorageTypeList.getStorage("SQL", STR_COMPANY).isMergeOnSQL(guid))
            {
                storage = StorageTypeList.getStorage("SQL", STR_COMPANY);
            }
            else
            {
                storage = StorageTypeList.getStorage("Lucene", STR_COMPANY);
            }

            ret = storage.IndexMerger_out(guid);

            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
            return ret;
        }

        /// <summary>
        /// IndexMerger_worker() adiciona os itens do indice especificado em um indice no DSL SQL
        /// <para>-</para>
        /// IndexMerger_worker() add the items from the specified index into an index at the DSL SQL
        /// </summary>
        /// <param name="paramaters">
        ///             coresponde a uma serie de atributos que descreve oque vai sofrer o Merge
        ///             parameters key guidSession    | Tipo string    | Sessão de acesso ao serviço de armazenamento / Access session to the storage service
        ///             parameters key indexSource    | Tipo string    | Index de origem / Source index
        ///             parameters key indexDestination    | Tipo string    | Index de destino / Destination index
        ///             parameters key includeMetadata    | Tipo bolean    | Se deve ou nao incluir os meta dados
        /// </param>
        /// <returns>
        /// IndexMerger_worker retorna o status do merge / 
        /// <para>IndexMerger_worker returns the merge status</para>
        /// </returns>
        public bool IndexMerger_worker(Dictionary<string, object> paramaters)
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));

            // The storage is looked up by the indexSource entry, so the dictionary must hold that
            // key as a string. A missing key throws KeyNotFoundException and a non-string value
            // throws InvalidCastException before any trace Stop is written.
            bool status = StorageTypeList.getStorage((string)paramaters["indexSource"], STR_COMPANY).IndexMerger_worker(paramaters);

            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
            return status;
        }


        /// <summary>
        /// IndexQuery() lista todos os índices
        /// <para>-</para>
        /// IndexQuery() list all indexes
        /// </summary>
        /// <returns>
        /// IndexQuery Retorna um List<string> contendo todos os índices gravados no DSL
        /// <para>IndexQuery Returns a List < string > with all indexes recorded at the DSL Storage</para>
        /// </returns>
        public List<string> IndexQuery()
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
            // An empty name is passed here, so the list comes from whichever storage the lookup
            // returns for no specific index.
            List<string> lstIndex = StorageTypeList.getStorage("", STR_COMPANY).IndexQuery();
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
            return lstIndex;
        }

        /// <summary>
        /// IndexUpdateVersion() atualiza a versão de um índice
        /// <para>-</para>
        /// IndexUpdateVersion() update the version of an index
        /// </summary>
        /// <param name="index">Índice que terá a versão atualizada / Index that would have the version updated</param>
        public void IndexUpdateVersion(string index)
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));

            //Valida se o indice pode ser alterado / verifica se alguem ta alterando esse indice no momento
            ProviderLock.canProcessExclusive(index, ProviderProcess.IndexMergerProcess);


            // The version update runs between the exclusive check and setExclusiveProcess, which is
            // reached also when it throws.
            try
            {
                StorageTypeList.getStorage(index, STR_COMPANY).IndexUpdateVersion(index);
            }
            finally
            {
                // The exclusive process mark for this index is set only after the update finished.
                // Moving it before the update changes which process other callers see while the update
                // runs.
                ProviderLock.setExclusiveProcess(index, ProviderProcess.IndexMergerProcess);
            }

            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
        }

        /// <summary>
        /// IsAssociated() informa se determinado documento está associado a uma sessão 
        /// <para>-</para>
        /// IsAssociated() informs if a document is associated to a session
        /// </summary>
        /// <param name="guidSession">Sessão de acesso ao serviço de armazenamento / Access session to the storage service</param>
        /// <param name="guidDocument">Identificador do documento / Document identifier</param>
        /// <returns>
        /// IsAssociated retorna um bool indicando se está associado ou não/ IsAssociated returns a bool indicating if the document is associatedor not a a session
        /// </returns>
        /// <remarks>
        /// O documento deve estar previamente migrado para a sessão informada; caso o documento não tenha sido migrado ou não exista automaticamento está quote| É necessário que uma migração de documento seja feita obrigatoriamente através do serviço SaveDocument
        /// <para>-</para>
        /// The document must be previous migrated to the session, in case of the document has not been migrated or does not exists automaticly it is necessary that a document migration be done obligatory by the service SaveDocument
        /// </remarks>
        public bool IsAssociated(string guidSession, string guidDocument)
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));
            // The storage is chosen by session under STR_SESSION, not by company, so the session's
            // own backend answers.
            bool isAssociated = StorageTypeList.getStorage(guidSession, STR_SESSION).IsAssociated(guidSession, guidDocument);
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
            return isAssociated;
        }

        /// <summary>
        /// LockCertificate() adiciona os controles necessários para que o certificado não seja atualizado enquanto está sendo manipulado
        /// <para>-</para>
        /// LockCertificate() add necessary controls to lock the certificate while being manipulated
        /// </summary>
        /// <param name="guidSession">Sessão de acesso ao serviço de armazenamento / Access session to the storage service</param>
        /// <param name="guidCertificate">Identificador do certificado / Certificate identifier</param>
        /// <param name="lockDocument">Indica se o documento será bloqueado para manipulação A segregation_type da sessão deve ser "Documents" para validar este parâmetro / Indicates if the document will be locked for manipulation. The session segregation_type must be "Documents" to validate this parameter</param>
        public void LockCertificate(string guidSession, string guidCertificate, bool lockDocument)
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));

            // The lookup is by session, so the lock is applied in the backend that holds that
            // session. Whether lockDocument has any effect is decided there, by the session's
            // segregation type.
            StorageTypeList.getStorage(guidSession, STR_SESSION).LockCertificate(guidSession, guidCertificate, lockDocument);

            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
        }

        /// <summary>
        /// Locked() bloqueia ou desbloqueia um certificado ou um documento 
        /// <para>-</para>
        /// Locked() lock in unlock a certificate or a document
        /// </summary>
        /// <param name="indexName">Certificado/Índice/Documento a ser desbloqueado/ Certificate/Índex/Document to unlock</param>
        public void Locked(string indexName)
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));

            // The lookup is made under STR_COMPANY by the given name, so the name must be one the
            // company-level lookup can resolve.
            StorageTypeList.getStorage(indexName, STR_COMPANY).Locked(indexName);

            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
        }

        /// <summary>
        /// LockedBySession() desbloqueia ou bloqueia todos os documentos e certificados de uma sessão específica
        /// <para>-</para>
        /// LockedBySession() unlock or lock all docutements and certificates of a specific session
        /// </summary>
        /// <param name="guidSession">Sessão de acesso a ser desbloqueada / Access session to be unlocked</param>
        public void LockedBySession(string guidSession)
        {
            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD"));

            // The lookup is by session, like the other session-scoped calls, so every lock in that
            // session is handled by one backend.
            StorageTypeList.getStorage(guidSession, STR_SESSION).LockedBySession(guidSession);

            SaciLog.Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD"));
        }
    }
}
