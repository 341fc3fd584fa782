/*
 * Links stored documents to each other and records each run's progress in a shared process
 * dictionary. It also removes application metadata and references, and reads and writes
 * per-document status records, using repositories bound to the DSL guid taken from the session.
 * The reference methods follow one pattern: load the session, call canProcessProviderException,
 * write a pipe-delimited progress value, and call Create on a new StoredProcOperations held in the
 * _storedProcOps field. They end by writing a completion or error value. SetReferencesByTerm runs
 * SetReferencesInBulk on a background task and returns at once, while SetReferencesByTermSync does
 * the same work inline and returns a result for each item.
 */
using System;
using System.Collections.Generic;
using DigitalStorageRepository.Parameters.Document;
using DigitalStorageRepository.Parameters.Index;
using DigitalStorageRepository.Parameters.Metadata;
using DigitalStorageRepository.StoredProc;
using DSLCommon;
using DSLCommon.Entities;
using DSLCommon.Utilities;
using DSLCommon.semaphore;
using AllaZa.Repository.Parameters;
using SQLStorage.Repository.Index;
using SQLStorage.Repository.Document;
using SQLStorage.Repository.Metadata;
using SQLStorage.Repository.StoredProc;
using StorageBaseEntities;
using StorageInterface;
using MergeContentManager;
using BackupStorage;
using RestoreStorage;
using SaciEntities.Security;
using SaciEntities.Sessions.Etc;
using System.IO;
using TorvoTo.ConfigurationServices;
using SaciLog;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using ContentManager.Entities;
using Newtonsoft.Json;
using StoredProcOperations = SQLStorage.Repository.StoredProc.StoredProcOperations;

namespace SQLStorage
{
    /// <summary>
    /// Implement of methods specific to Digital Storage on SQL database
    /// </summary>
    public partial class Storage : DigitalStorageBase
    {
        #region references

        /// <summary>
        /// Sets the reference.
        /// </summary>
        /// <param name="guidSession">The unique id associated with the session.</param>
        /// <param name="guidDocument">The document associated with the reference.</param>
        /// <param name="reference">reference between documents.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetReference(string guidSession, string guidDocument, MetadataDocumentRef reference)
        {
            // Each call gets its own process guid, so its progress entry under the DSL key is kept
            // apart from other calls. keyProcess stays empty until the session loads, so a failure
            // before that point writes the error value under an empty key.
            var processGuid = Guid.NewGuid().ToString();
            var keyProcess = string.Empty;
            try
            {
                // An empty guidDocument skips all work, writes no progress value and returns
                // silently.
                if (!string.IsNullOrEmpty(guidDocument))
                {
                    var storageGuid = GuidHandler.GetGuid(guidDocument);
                    // SessionLoad supplies ControlTagSaci.GuidDSL. That value is the dictionary
                    // key for progress and the store key for the metadata and stored-procedure
                    // objects built below.
                    var sessionData = this.SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    keyProcess = sessionData.ControlTagSaci.GuidDSL;
                    // This check runs before any progress is written, so if it throws, the catch
                    // below records the error value for this process guid.
                    ProviderDictionary.canProcessProviderException(keyProcess, ProviderProcess.Association, processGuid, ProviderADD.No);
                    var metaData = new DocumentMetaData(storageGuid, sessionData.ControlTagSaci.GuidDSL);
                    if (metaData != null)
                    {
                        // In this method the document passed in is guidPertence and the
                        // reference's guid is guidRelacionado. The list-based methods below use
                        // the opposite order: the item's guid is guidRelacionado and
                        // item.Reference.Guid is guidPertence.
                        var docRef = new DocumentRefGeneric
                        {
                            guidRelacionado = reference.Guid,
                            guidPertence = guidDocument,
                            applicationType = reference.ApplicationType.ToString(),
                            comment = reference.Comment
                        };
                        // A new StoredProcOperations is made for each call and kept in the shared
                        // _storedProcOps field. It is given a handler that turns a reported
                        // stored-procedure failure into an ExceptionDSL with code 12109.
                        this._storedProcOps = new StoredProcOperations(sessionData.ControlTagSaci.GuidDSL);
                        this._storedProcOps.OnStoredProcFailEvenHandler += (sender, args) =>
                        {
                            throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                        };
                        this._storedProcOps.Create(docRef);
                        // "0|0|0|||" is the completion value used throughout this file: zero
                        // count, zero position, zero percent, and empty phase and type fields.
                        ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||", ProviderProcess.Association, processGuid);
                    }
                    else
                    {
                        var erro = string.Format("0|0|0|||Error - {0}", "12109");
                        ProviderDictionary.setValueDictionaryProcess(keyProcess, erro, ProviderProcess.Association, processGuid);
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                    }
                }
            }
            catch (Exception error)
            {
                // On failure the exception message is appended to the completion shape, giving for
                // example "0|0|0|||Timeout", before HandleError deals with the exception.
                ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||" + error.Message, ProviderProcess.Association, processGuid);
                DSLErrorHandler.HandleError(error, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Sets the references by term.
        /// </summary>
        /// <param name="guidSession">The unique id associated with the session.</param>
        /// <param name="references">The list of references to be associated.</param>
        /// <param name="term">The term to search for guid documents before to associate.</param>
        /// <returns>The processing key.</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetReferencesByTerm(string guidSession, List<MetadataDocumentRefs> references, string term)
        {
            string result;
            // An empty guidSession returns an empty string and does not touch the process
            // dictionary. Otherwise the return value is the process guid the caller uses to follow
            // progress.
            if (!string.IsNullOrEmpty(guidSession))
            {
                var sessionData = this.SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                var processGuid = Guid.NewGuid();
                var keyProcess = sessionData.ControlTagSaci.GuidDSL;
                ProviderDictionary.canProcessProviderException(keyProcess, ProviderProcess.Association, processGuid.ToString(), ProviderADD.No);
                var keyGetProcess = (sessionData.ControlTagSaci.GuidDSL) + ":" + processGuid;
                var documentsCount = references.Count.ToString();
                var idDocument = "0";
                var percentage = "0";
                var phase = "Asociando";
                var type = "ASOCIACION";
                // The initial progress value is the total count, position 0, 0 percent, the phase
                // and the type, each followed by '|'. With 8 references this is
                // "8|0|0|Asociando|ASOCIACION|".
                var processArray = documentsCount + "|" + idDocument + "|" + percentage + "|" + phase + "|" + type + "|";
                ProviderDictionary.setValueDictionaryProcess(keyProcess, processArray, ProviderProcess.Association, processGuid.ToString());
                try
                {
                    // The work runs on a Task that is started here and never awaited, so this
                    // method returns while references are still being created. SetReferencesInBulk
                    // writes its progress under the same DSL key and the same process guid.
                    var t = new Task(() =>
                    {
                        this.SetReferencesInBulk(sessionData, references, term, processGuid.ToString());
                    });
                    t.Start();
                    // With OnlyOnFaulted the continuation runs only when the task has faulted, so
                    // p.Exception is set. Flatten unwraps nested AggregateExceptions so that each
                    // inner exception is written on its own.
                    t.ContinueWith(p =>
                    {
                        var flatten = p.Exception.Flatten();
                        foreach (var e in flatten.InnerExceptions)
                        {
                            DSLErrorHandler.WriteError(e, MethodInfo.GetCurrentMethod().Name);
                        }
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
                catch (Exception error)
                {
                    // This catch covers only building and starting the task. Failures inside the
                    // task reach only the continuation above.
                    ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||" + error.Message, ProviderProcess.Association, processGuid.ToString());
                    DSLErrorHandler.WriteError(error, MethodInfo.GetCurrentMethod().Name);
                    throw error;
                }

                result = processGuid.ToString();
            }
            else result = "";

            return result;
        }


        /// <summary>
        /// Sets the references synchronous by term.
        /// </summary>
        /// <param name="guidSession">The unique id associated with the session.</param>
        /// <param name="references">The list of references to be associated.</param>
        /// <param name="term">The term to search for guid documents before to associate.</param>
        /// <returns>The processing request reached status</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<BooleanStatusResult> SetReferencesByTermSync(string guidSession, List<MetadataDocumentRefs> references, string term)
        {
            // Holds one BooleanStatusResult per reference processed. An empty guidSession returns
            // this list empty.
            var resultado = new List<BooleanStatusResult>();
            if (!string.IsNullOrEmpty(guidSession))
            {
                var sessionData = this.SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                var ProviderKey = sessionData.ControlTagSaci.GuidDSL;
                var ProviderProcessKey = sessionData.ControlTagSaci.GuidDSL + ":" + guidSession;
                var documentsCount = references.Count.ToString();
                var idDocument = "0";
                var percentage = "0";
                var phase = "Asociando";
                var type = "ASOCIACION";
                try
                {
                    // Here the session guid also serves as the process guid, so this call's
                    // progress is filed under the DSL key and guidSession rather than under a new
                    // guid.
                    ProviderDictionary.canProcessProviderException(ProviderKey, ProviderProcess.Association, guidSession, ProviderADD.No);
                    var processArray = documentsCount + "|" + idDocument + "|" + percentage + "|" + phase + "|" + type + "|";
                    int countDocument = 0;
                    ProviderDictionary.setValueDictionaryProcess(ProviderKey, processArray, ProviderProcess.Association, guidSession);
                    this._storedProcOps = new StoredProcOperations(sessionData.ControlTagSaci.GuidDSL);
                    // Each reference has its own try block. A failure is added to the results as
                    // false with its message, and the loop moves on to the next item.
                    foreach (var item in references)
                    {
                        try
                        {
                            // When a term is given, item.Guid is treated as a value of that index
                            // term and is resolved to a document guid by a search before linking.
                            if (term != null && term != "")
                            {
                                // "guid" maps to the index field GuidDocument and "uuid" maps to
                                // UUID; any other term is used as given. term is overwritten, so
                                // later items reuse the mapped name.
                                switch (term)
                                {
                                    case "guid":
                                        term = "GuidDocument";
                                        break;
                                    case "uuid":
                                        term = "UUID";
                                        break;
                                }
                                QueryViewerRows arrResult = null;
                                this._queryViewRowsRepository = new QueryViewerRowsRepository(sessionData.ControlTagSaci.GuidDSL);
                                // Keyword takes the form field:value. For example, term "uuid"
                                // with item guid "abc" gives "UUID:abc".
                                var sdp = new SearchDocumentMultiReturnParameter()
                                {
                                    IndexName = sessionData.ControlTagSaci.GuidDSL,
                                    Keyword = term + ":" + item.Guid,
                                    SortKeyword = "",
                                    SortReverse = false
                                };
                                arrResult = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(sdp);

                                //Caso mais de um documento seja encontrado, pegar o GUID Document dos Terms e coloca-lo no next process
                                foreach (var rows in arrResult.rows)
                                {
                                    // Each row is a JSON list of IndexTerm, and the value of its
                                    // GuidDocument term replaces item.Guid. When several rows
                                    // match, the last row with that term wins. The caller's list
                                    // object changes as well, because item refers to an object in
                                    // the list that was passed in.
                                    var guidrow = JsonConvert.DeserializeObject<List<IndexTerm>>(rows);
                                    string guidbyRow = string.Empty;
                                    if (guidrow != null)
                                    {
                                        foreach (var term1 in guidrow)
                                        {
                                            if (term1.Name == "GuidDocument")
                                            {
                                                item.Guid = term1.Value;
                                                break;
                                            }
                                        }

                                    }

                                }
                            }

                            // item.Guid, which may have just been resolved, becomes
                            // guidRelacionado, and item.Reference.Guid becomes guidPertence.
                            var docRef = new DocumentRefGeneric
                            {
                                guidRelacionado = item.Guid,
                                guidPertence = item.Reference.Guid,
                                applicationType = item.Reference.ApplicationType.ToString(),
                                comment = item.Reference.Comment
                            };
                            this._storedProcOps.OnStoredProcFailEvenHandler += (sender, args) =>
                            {
                                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                            };
                            this._storedProcOps.Create(docRef);

                            countDocument++;
                            // A successful item is reported with the guid actually linked, which
                            // after a term search is the resolved document guid.
                            resultado.Add(new BooleanStatusResult() { guid = item.Guid, result = true });

                            //PROGRESS
                            #region BEGIN UPDATE PROGRESS

                            ProviderProcessKey = sessionData.ControlTagSaci.GuidDSL + ":" + guidSession;
                            documentsCount = references.Count.ToString();
                            idDocument = countDocument.ToString();
                            // The percentage is truncated, not rounded. For example, 3 of 8 gives
                            // 37.5 and stores 37, so the value written is "8|3|37|Asociando
                            // términos|ASOCIACION|".
                            var perc = ((double)countDocument / references.Count) * 100;
                            percentage = ((int)perc).ToString();
                            phase = "Asociando términos";
                            type = "ASOCIACION";
                            processArray = documentsCount + "|" + idDocument + "|" + percentage + "|" + phase + "|" + type + "|";
                            ProviderDictionary.setValueDictionaryProcess(ProviderKey, processArray, ProviderProcess.Association, guidSession);
                            #endregion FIM UPDATE PROGRESS
                        }
                        catch (Exception ex)
                        {
                            resultado.Add(new BooleanStatusResult() { guid = item.Guid, result = false, error = ex.Message });
                        }
                    }
                    //END PROGRESS
                    ProviderDictionary.setValueDictionaryProcess(ProviderKey, "0|0|0|||", ProviderProcess.Association, guidSession);
                }
                catch (Exception error)
                {
                    ProviderProcessKey = sessionData.ControlTagSaci.GuidDSL + ":" + guidSession.ToString();
                    String message = error.Message;
                    // '|', ':' and ';' in the message are replaced with other characters so the
                    // text cannot add separators to the stored value. This error value starts with
                    // 1, while the single-call methods start theirs with 0.
                    message = message.Replace('|', ' ');
                    message = message.Replace(':', '.');
                    message = message.Replace(';', ',');
                    ProviderDictionary.setValueDictionaryProcess(ProviderKey, "1|0|0|||" + message, ProviderProcess.Association, guidSession);
                    // The error value is stored before HandleError runs, so anyone reading
                    // progress sees the failure whatever HandleError does next.
                    DSLErrorHandler.HandleError(error, MethodInfo.GetCurrentMethod().Name);
                }
            }


            return resultado;
        }

        /// <summary>
        /// Bulk association by references
        /// </summary>
        /// <param name="obSession">Object session containing the values stored during login and new session</param>
        /// <param name="references">Receive a set of references.</param>
        /// <param name="term">The term to search for the documents before to can associate.</param>
        /// <param name="processGuid">Guid gersted from the client to control the progress of the process.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetReferencesInBulk(ObSession obSession, List<MetadataDocumentRefs> references, string term, string processGuid)
        {
            string keyGetProcess = "";
            string documentsCount = "";
            string idDocument = "";
            string percentage = "";
            string phase = "";
            string type = "";
            string process;
            try
            {
                var idx = (string)this._config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // SetReferencesByTerm calls this method on its worker task with the same
                // processGuid it has already checked and returned to its own caller.
                ProviderDictionary.canProcessProviderException(obSession.ControlTagSaci.GuidDSL, ProviderProcess.Association, processGuid, ProviderADD.No);
                // i counts only references that were linked, so a failed item advances neither the
                // progress position nor the percentage.
                int i = 0;
                foreach (var item in references)
                {
                    var oMetfrom = new DocumentMetaData(obSession.ControlTagSaci.GuidDSL);
                    if (oMetfrom != null)
                    {
                        // A failure for one item is written to the error log and the loop
                        // continues. The progress value shows nothing about that item.
                        try
                        {
                            if (term != null && !term.Equals(""))
                            {
                                switch (term)
                                {
                                    case "guid":
                                        term = "GuidDocument";
                                        break;
                                    case "uuid":
                                        term = "UUID";
                                        break;
                                }
                                QueryViewerRows arrResult = null;
                                this._queryViewRowsRepository = new QueryViewerRowsRepository(obSession.ControlTagSaci.GuidDSL);
                                var sdp = new SearchDocumentMultiReturnParameter()
                                {
                                    IndexName = obSession.ControlTagSaci.GuidDSL,
                                    Keyword = term + ":" + item.Guid,
                                    SortKeyword = "",
                                    SortReverse = false
                                };

                                arrResult = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(sdp);
                                //Caso mais de um documento seja encontrado, pegar o GUID Document dos Terms e coloca-lo no next process

                                foreach (var rows in arrResult.rows)
                                {
                                    var guidrow = JsonConvert.DeserializeObject<List<IndexTerm>>(rows);
                                    if (guidrow != null)
                                    {
                                        // Unlike the sync method, FirstOrDefault picks each row's
                                        // GuidDocument value and assigns it even when that term is
                                        // absent. A row without it therefore sets item.Guid to
                                        // null, and when several rows match, the last row decides.
                                        var guidbyRow = guidrow.Where(s => s.Name.Equals("GuidDocument")).Select(f => f.Value).FirstOrDefault();
                                        item.Guid = guidbyRow;
                                    }
                                }
                            }

                            // This method also sets guidDocument to the linked guid; the other
                            // reference methods leave it unset.
                            var docRef = new DocumentRefGeneric
                            {
                                guidRelacionado = item.Guid,
                                guidPertence = item.Reference.Guid,
                                guidDocument = item.Guid,
                                applicationType = item.Reference.ApplicationType.ToString(),
                                comment = item.Reference.Comment
                            };
                            // A new StoredProcOperations is created for every item and replaces
                            // the shared field each time.
                            this._storedProcOps = new StoredProcOperations(obSession.ControlTagSaci.GuidDSL);
                            this._storedProcOps.OnStoredProcFailEvenHandler += (sender, args) =>
                            {
                                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                            };
                            this._storedProcOps.Create(docRef);
                            i++;
                            // Per-item progress is written only when processGuid is non-empty. The
                            // completion value after the loop is written either way.
                            if (!string.IsNullOrEmpty(processGuid))
                            {
                                keyGetProcess = (obSession.ControlTagSaci.GuidDSL) + ":" + processGuid.ToString();
                                documentsCount = references.Count.ToString();
                                idDocument = i.ToString();
                                var perc = ((double)i / references.Count) * 100;
                                percentage = ((int)perc).ToString();
                                phase = "Asociando términos";
                                type = "ASOCIACION";
                                process = documentsCount + "|" + idDocument + "|" + percentage + "|" + phase + "|" + type + "|";
                                ProviderDictionary.setValueDictionaryProcess(obSession.ControlTagSaci.GuidDSL, process, ProviderProcess.Association, processGuid);

                            }
                        }
                        catch (Exception error)
                        {
                            DSLErrorHandler.WriteError(error, MethodInfo.GetCurrentMethod().Name);
                        }
                    }
                }
                // The completion value is written once after the loop even when some items failed,
                // because the per-item errors were already caught inside it.
                ProviderDictionary.setValueDictionaryProcess(obSession.ControlTagSaci.GuidDSL, "0|0|0|||", ProviderProcess.Association, processGuid);
            }
            catch (Exception error)
            {
                keyGetProcess = (obSession.ControlTagSaci.GuidDSL) + ":" + processGuid.ToString();
                String message = error.Message;
                message = message.Replace('|', ' ');
                message = message.Replace(':', '.');
                message = message.Replace(';', ',');
                // Uses the same message cleanup and the same "1|0|0|||" error shape as
                // SetReferencesByTermSync.
                ProviderDictionary.setValueDictionaryProcess(obSession.ControlTagSaci.GuidDSL, "1|0|0|||" + message, ProviderProcess.Association, processGuid);
                DSLErrorHandler.HandleError(error, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Sets the reference to the documents listed.
        /// </summary>
        /// <param name="guidSession">The unique id associated with the session.</param>
        /// <param name="references">Receive a set of references.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetReferences(string guidSession, List<MetadataDocumentRefs> references)
        {
            // Creates references straight from item.Guid and item.Reference, with no term search
            // and no per-item progress. Only the completion value or an error value is written.
            var processGuid = Guid.NewGuid().ToString();
            var keyProcess = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(guidSession))
                {
                    var sessionData = this.SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    keyProcess = sessionData.ControlTagSaci.GuidDSL;
                    ProviderDictionary.canProcessProviderException(keyProcess, ProviderProcess.Association, processGuid, ProviderADD.No);
                    // There is no per-item try block. The first item that fails stops the loop and
                    // the catch records the error; references already created for earlier items
                    // stay in place.
                    foreach (var item in references)
                    {
                        var docRef = new DocumentRefGeneric
                        {
                            guidRelacionado = item.Guid,
                            guidPertence = item.Reference.Guid,
                            applicationType = item.Reference.ApplicationType.ToString(),
                            comment = item.Reference.Comment
                        };
                        this._storedProcOps = new StoredProcOperations(sessionData.ControlTagSaci.GuidDSL);
                        this._storedProcOps.OnStoredProcFailEvenHandler += (sender, args) =>
                        {
                            throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                        };
                        this._storedProcOps.Create(docRef);
                    }
                    ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||", ProviderProcess.Association, processGuid);
                }
            }
            catch (Exception error)
            {
                ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||" + error.Message, ProviderProcess.Association, processGuid);
                DSLErrorHandler.HandleError(error, MethodInfo.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region metadata apps
        /// <summary>
        /// Remove an application from the specified documents.
        /// </summary>
        /// <param name="guidSession">The unique id associated with the session.</param>
        /// <param name="guidDocuments">The documents.</param>
        /// <param name="type">The type of the metadata.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveMetadataApps(string guidSession, List<string> guidDocuments, MetadataAppType type)
        {
            // Each document goes through RemoveMetadataApp, which registers its own process guid
            // and catches its own errors. An empty list does nothing.
            foreach (var gd in guidDocuments)
            {
                this.RemoveMetadataApp(guidSession, gd, type);
            }
        }

        /// <summary>
        /// Remove an application from a specified document.
        /// </summary>
        /// <param name="guidSession">The unique id associated with the session.</param>
        /// <param name="guidDocument">The document.</param>
        /// <param name="type">The type of the metadata.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveMetadataApp(string guidSession, string guidDocument, MetadataAppType type)
        {
            var processGuid = Guid.NewGuid().ToString();
            var keyProcess = string.Empty;
            try
            {
                var docGuid = GuidHandler.GetGuid(guidDocument);
                var sessionData = this.SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                keyProcess = sessionData.ControlTagSaci.GuidDSL;
                var guidData = Guid.NewGuid();
                // This method registers under ProviderProcess.Remove rather than Association, so
                // its entries are tracked under a different process kind from the reference
                // methods.
                ProviderDictionary.canProcessProviderException(keyProcess, ProviderProcess.Remove, processGuid, ProviderADD.No);

                // The removal is done by calling GetResult on UpdMetadataRepository with the
                // document guid string and the metadata type.
                UpdMetadataRepository _updMetadataRepository = new UpdMetadataRepository(sessionData.ControlTagSaci.GuidDSL);

                var metadataApp = new MetadataAppParameter()
                {
                    GuidDocument = guidDocument,
                    MetadataType = type
                };
                _updMetadataRepository.GetResult<MetadataAppParameter>(metadataApp);
                ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||", ProviderProcess.Remove, processGuid);
            }
            catch (Exception error)
            {
                ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||" + error.Message, ProviderProcess.Remove, processGuid);
                DSLErrorHandler.HandleError(error, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Remove all documents reference by application type.
        /// </summary>
        /// <param name="guidSession">The unique id associated with the session.</param>
        /// <param name="appType">Type of the application.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveAllReferencesByApplication(string guidSession, MetadataDocumentRefApplicationType appType)
        {
            var processGuid = Guid.NewGuid().ToString();
            var keyProcess = string.Empty;
            try
            {
                var sessionData = this.SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                keyProcess = sessionData.ControlTagSaci.GuidDSL;
                ProviderDictionary.canProcessProviderException(keyProcess, ProviderProcess.Remove, processGuid, ProviderADD.No);
                // Builds a quoted search phrase, with the quotes included. For example, app type X
                // gives "appTypeReference:X", which finds documents that carry references of that
                // type.
                var query = string.Format("\"{0}{1}\"", "appTypeReference:", appType.ToString());
                var docsResult = this.SearchDocumentAll(sessionData.ControlTagSaci.GuidDSL, query);
                // Each row is used as a document guid. For each one the metadata is loaded,
                // references of appType are removed and the metadata is saved. A failure there is
                // only logged, so the remaining documents are still processed.
                foreach (var guidDocument in docsResult.rows)
                {
                    try
                    {
                        var metaData = new DocumentMetaData(sessionData.ControlTagSaci.GuidDSL);
                        var metaTags = metaData.GetMetadata(guidDocument);
                        metaData.RemoveReferenceByAppType(new MetadataDocumentRef { ApplicationType = appType });
                        metaData.SetMetadata();
                    }
                    catch (Exception error)
                    {
                        DSLErrorHandler.WriteError(error, MethodInfo.GetCurrentMethod().Name);
                    }
                }
                ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||", ProviderProcess.Remove, processGuid);
            }
            catch (Exception error)
            {
                ProviderDictionary.setValueDictionaryProcess(keyProcess, "0|0|0|||" + error.Message, ProviderProcess.Remove, processGuid);
                DSLErrorHandler.HandleError(error, MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region Document Status
        /// <summary>
        /// Stores an error record for a document. The record keeps the Status currently stored and
        /// takes iError and ErrorMessage from ex; when ex is null, only the guid and status are
        /// set. GuidDocument must parse as a GUID, so the default empty string throws
        /// FormatException inside GetDocumentStatusError.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SaveUpdateDocumentStatusError(ExceptionDSL ex, string GuidCompany = "", string GuidDocument = "", string type = "")
        {
            DocumentStatusRepository DSStatus = new DocumentStatusRepository(GuidCompany);
            // The current record is read first so the saved record repeats the status that is
            // already stored.
            DocumentStatus DocumentStatus = GetDocumentStatusError(GuidCompany, GuidDocument);
            DocumentStatus DStatusError = new DocumentStatus();
            DStatusError.DocumentGuid = Guid.Parse(GuidDocument);
            DStatusError.Status = DocumentStatus.Status;
            if (ex != null)
            {
                DStatusError.iError = ex.CodeError;
                DStatusError.ErrorMessage = ex.Message;
            }

            int result = DSStatus.Add<DocumentStatus>(DStatusError, type);
        }

        /// <summary>
        /// Returns the repository's record for the document guid, looked up in the store that
        /// GuidCompany selects.
        /// </summary>
        public override DocumentStatus GetDocumentStatusError(string GuidCompany = "", string GuidDocument = "")
        {
            DocumentStatus DocumentStatus = new DocumentStatus();

            DocumentStatusDSParameter dataParameters = new DocumentStatusDSParameter();
            // new Guid and Guid.Parse both need a valid GUID string, so an empty or malformed
            // GuidDocument throws FormatException before the repository is reached.
            dataParameters.GuidDoc = new Guid(GuidDocument);

            DocumentStatus.DocumentGuid = Guid.Parse(GuidDocument);

            DocumentStatusRepository _DSStatus = new DocumentStatusRepository(GuidCompany);
            DocumentStatus = _DSStatus.GetResult<DocumentStatusDSParameter>(dataParameters);

            return DocumentStatus;
        }
        /// <summary>
        /// Builds a status with a new random DocumentGuid, error code "0" and an empty message.
        /// Status keeps its default value, and nothing is stored.
        /// </summary>
        public override DocumentStatus GetDocumentStatusEmpty()
        {
            DocumentStatus docStatus = new DocumentStatus();
            docStatus.DocumentGuid = Guid.NewGuid();
            docStatus.iError = "0";
            docStatus.ErrorMessage = "";
            return docStatus;

        }
        /// <summary>
        /// Saves the given status unchanged for the company. type goes straight to Add and defaults
        /// to an empty string.
        /// </summary>
        public override void SaveUpdateDocumentStatus(string guidCompany, DocumentStatus status, string type = "")
        {
            DocumentStatusRepository DSStatus = new DocumentStatusRepository(guidCompany);
            int result = DSStatus.Add<DocumentStatus>(status, type);

        }
        #endregion
    }

}
