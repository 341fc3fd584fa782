using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using StorageInterface;
using DigitalStorageRepository.Parameters;
using StorageBaseEntities;
using DSLCommon;
using DSLCommon.Utilities;
using Newtonsoft.Json;
using TorvoTo.ConfigurationServices;
using DigitalStorageRepository.Parameters.Index;
using TorvoTo;
using SaciLog;
using MongoStorage.Repository.Index;
using SaciEntities.Security;

namespace MongoStorage
{
    public partial class Storage : DigitalStorageBase
    {
        /// <summary>
        /// Deletes a tag index through the index manager, writing a status message for the
        /// configured index path and index name before and after the delete so the log brackets the
        /// operation.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void DelTagIndex(IndexTag indexTag)
        {
            // The index location comes from the DigitalStorage/AppSettings configuration and is
            // used here only to build the status messages.
            string path = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexManager = null;
            dynamic statusReporter = null;
            string index = indexTag.index;
            Logger.Write(new LogEntry(statusReporter.GetIsmBackFileStatusMessage(path, index, "DelTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            indexManager.DelTagIndex(indexTag);
            Logger.Write(new LogEntry(statusReporter.GetIsmBackFileStatusMessage(path, index, "DelTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
        }

        /// <summary>
        /// Builds payroll metadata for one document from its indexed terms. Every returned row is
        /// scanned and each recognised term name sets one field, so a name seen in a later row
        /// overwrites the earlier value; unknown names are ignored.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument)
        {
            AdditionalNominas result = new AdditionalNominas();
            try
            {
                var obSession = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                // The quotes make the search an exact phrase on the guid field, so "guid:abc" is
                // matched as one term rather than as separate words.
                var query = "\"guid:" + guidDocument + "\"";

                SearchDocumentMultiReturnParameter param = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = obSession.ControlTagSaci.GuidDSL,
                    Keyword = query,
                    SortKeyword = "",
                    SortReverse = false
                };
                var rowView = _queryViewRowsRepository.GetResult(param);
                foreach (string historyCell in rowView.rows)
                {
                    // Each row holds a JSON array of name/value terms; a row that deserializes to
                    // null raises error 12108, which the catch below hands to the error handler,
                    // ending the scan.
                    List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(historyCell);
                    if (terms != null)
                    {
                        foreach (var item in terms)
                        {
                            switch (item.Name)
                            {
                                case "FechaInicialPago":
                                    // The date is stored as a tick count and rebuilt with new
                                    // DateTime(ticks), so a stored 0 gives DateTime.MinValue; a
                                    // value that cannot be converted throws and ends the scan
                                    // through the catch.
                                    Int64 iniDate = Convert.ToInt64(item.Value);
                                    DateTime inicialDateTime = new DateTime(iniDate);
                                    result.StartPeriodDate = inicialDateTime;
                                    break;

                                case "FechaFinalPago":
                                    Int64 finalDate = Convert.ToInt64(item.Value);
                                    DateTime finalDateTime = new DateTime(finalDate);
                                    result.EndPeriodDate = finalDateTime;
                                    break;

                                case "Period":
                                    result.Period = Convert.ToInt32(item.Value);
                                    break;

                                case "Year":
                                    result.Year = Convert.ToInt32(item.Value);
                                    break;

                                case "TotalPayRoll":
                                    result.TotalPayroll = Convert.ToDouble(item.Value);
                                    break;

                                case "SalaryType":
                                    result.SalaryType = item.Value;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12108").SaciMessage, "12108", new Exception("12108"));
                    }
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // Period 0 is taken as no payroll data: it is the default of a fresh object, so a
            // document with no Period term, or whose scan stopped before Period was read, gives
            // null instead of a partly filled result.
            if (result.Period == 0)
                return null;
            else
                return result;
        }
        /// <summary>
        /// Returns the value of the one app term selected by type (status, reference, observations,
        /// responsible user, no-payment status or process) from the first row found for the
        /// document, or an empty string when that term is absent.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetMetadataApp(string guidSession, string guidDocument, MetadataAppType type)
        {
            string result = string.Empty;
            try
            {
                var obSession = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                var query = "\"guid:" + guidDocument + "\"";

                var param = new SearchDocumentMultiReturnParameter()
                {
                    IndexName = obSession.ControlTagSaci.GuidDSL,
                    Keyword = query,
                    SortKeyword = "",
                    SortReverse = false
                };
                var rowView = _queryViewRowsRepository.GetResult(param);
                foreach (string historyCell in rowView.rows)
                {
                    List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(historyCell);
                    if (terms != null)
                    {
                        foreach (var item in terms)
                        {
                            switch (item.Name)
                            {
                                // Each case copies the value only when it matches the requested
                                // type, so only one term name can set the result; if that name
                                // appears twice in the row, the later value wins.
                                case "appStatus":
                                    if (type == MetadataAppType.Status)
                                    {
                                        result = item.Value;
                                    }
                                    break;
                                case "referencia":
                                    if (type == MetadataAppType.Reference)
                                    {
                                        result = item.Value;
                                    }
                                    break;
                                case "observaciones":
                                    if (type == MetadataAppType.Observasions)
                                    {
                                        result = item.Value;
                                    }
                                    break;
                                case "usuarioresponsable":
                                    if (type == MetadataAppType.ResponsableUser)
                                    {
                                        result = item.Value;
                                    }
                                    break;
                                case "appNoPaymentStatus":
                                    if (type == MetadataAppType.NoPaymentStatus)
                                    {
                                        result = item.Value;
                                    }
                                    break;
                                case "proceso":
                                    if (type == MetadataAppType.Proceso)
                                    {
                                        result = item.Value;
                                    }
                                    break;

                                default:
                                    break;

                            }
                        }
                    }
                    else
                    {
                        throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12108").SaciMessage, "12108", new Exception("12108"));
                    }
                    // Only the first row is read; the loop exits after it whether or not the
                    // requested term was found.
                    break;
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            // A term with a null value would leave result null, so it is turned back into an empty
            // string and the method never returns null.
            if (result != null)
            {
                return result;
            }
            else
                return string.Empty;
        }
        /// <summary>
        /// Stores the payroll object as the RefetenceNominas app entry of one document's metadata,
        /// using the session's GuidDSL as the index.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataAppNominas(string guidSession, string guidDocument, AdditionalNominas value)
        {
            try
            {

                var obDocGuid = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                var obSession = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                var metadataDocument = new StorageBaseEntities.DocumentMetaData(obDocGuid, obSession.ControlTagSaci.GuidDSL);

                if (metadataDocument != null)
                {
                    MetadataAppParam appParams = new MetadataAppParam() { AppType = MetadataAppType.RefetenceNominas, ValueProperty = value };
                    // The calls run in load, change, write order: the stored metadata is read
                    // first so the new app entry is applied to it before SetMetadata writes it
                    // back.
                    metadataDocument.GetMetadata();
                    metadataDocument.SetMetadataApp(appParams);
                    metadataDocument.SetMetadata();
                }
                else
                {
                    throw new ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Applies each item through SetMetadataApp in list order. The try wraps the whole loop, so
        /// the first failing item stops the remaining ones, and items before it are not undone
        /// here.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataApps(string guidSession, List<MetadataAppObj> apps)
        {
            try
            {
                foreach (var app in apps)
                {
                    SetMetadataApp(guidSession, app.GuidDocument, app.DataApp.AppType, app.DataApp.Value);
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Adds one reference to one document's metadata; a null or empty document id makes the
        /// call do nothing at all, not even load the session.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetReference(string guidSession, string guidDocument, MetadataDocumentRef reference)
        {
            try
            {
                if (!string.IsNullOrEmpty(guidDocument))
                {
                    var obDocGuid = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                    var obSession = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                    // The index check for this GuidDSL runs before the metadata is loaded or
                    // changed.
                    DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, 3);

                    var metadataDocument = new StorageBaseEntities.DocumentMetaData(obDocGuid, obSession.ControlTagSaci.GuidDSL);

                    if (metadataDocument != null)
                    {
                        // Loading before AddReference means the reference is added to the
                        // document's current metadata, which SetMetadata then writes back.
                        metadataDocument.GetMetadata();
                        metadataDocument.AddReference(reference);
                        metadataDocument.SetMetadata();
                    }
                    else
                    {
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                    }
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Registers a new progress record for an asynchronous association and returns its process
        /// guid, under which the record is kept as GuidDSL:processGuid. An empty session id returns
        /// an empty string and registers nothing.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetReferencesByTerm(string guidSession, List<MetadataDocumentRefs> references, string term)
        {
            if (!string.IsNullOrEmpty(guidSession))
            {
                var obSession = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, 3);

                Guid processGuid = Guid.NewGuid();

                string strGuidProcess = obSession.ControlTagSaci.GuidDSL + ":" + processGuid.ToString();

                string total = references.Count.ToString();
                string indexProcessed = "0";
                string percentageProcess = "0";
                string messageProcess = "Asociando";
                string stageProcess = "ASOCIACION";
                // Initial record, e.g. for 4 references: 4|0|0|Asociando|ASOCIACION|.
                string value = total + "|" + indexProcessed + "|" + percentageProcess + "|" + messageProcess + "|" + stageProcess + "|";

                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, value);

                try
                {
                    Task task = new Task(() =>
                    {
                    });

                    task.Start();

                    // The continuation runs only if the task faults, and writes each flattened
                    // inner exception to the error log; such exceptions never reach the caller,
                    // who already holds the process guid.
                    task.ContinueWith(t =>
                    {
                        AggregateException aggregateException = t.Exception.Flatten();
                        foreach (var exception in aggregateException.InnerExceptions)
                        {
                            DSLErrorHandler.WriteError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
                        }
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.WriteError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    throw ex;
                }
                return processGuid.ToString();
            }
            else return "";
        }
        /// <summary>
        /// Adds references to documents one by one on the calling thread and returns one success or
        /// failure entry per processed reference. Progress is published under GuidDSL:guidSession,
        /// so it is tracked per session rather than per call.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<BooleanStatusResult> SetReferencesByTermSync(string guidSession, List<MetadataDocumentRefs> references, string term)
        {
            List<BooleanStatusResult> results = new List<BooleanStatusResult>();
            if (!string.IsNullOrEmpty(guidSession))
            {
                var obSession = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                string strGuidProcess = obSession.ControlTagSaci.GuidDSL + ":" + guidSession;

                string total = references.Count.ToString();
                string indexProcessed = "0";
                string percentageProcess = "0";
                string messageProcess = "Asociando";
                string stageProcess = "ASOCIACION";


                try
                {
                    DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, 3);

                    string value = total + "|" + indexProcessed + "|" + percentageProcess + "|" + messageProcess + "|" + stageProcess + "|";

                    int documentCount = 0;

                    DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, value);
                    string sPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                    // One metadata object serves every reference; GetMetadata(term, guid) loads
                    // each target document before its reference is added.
                    var metadataDocument = new StorageBaseEntities.DocumentMetaData(obSession.ControlTagSaci.GuidDSL);

                    if (metadataDocument != null)
                    {
                        foreach (var item in references)
                        {
                            // A failure for one document is recorded as a false result with its
                            // message and the loop goes on; progress is not advanced for that
                            // item.
                            try
                            {
                                var metadata = metadataDocument.GetMetadata(term, item.Guid);
                                metadataDocument.AddReference(item.Reference);

                                string metadataSerilized = metadataDocument.SerializeMetadata();


                                string refSerialized = JsonConvert.SerializeObject(metadata.Reference, Newtonsoft.Json.Formatting.None);


                                documentCount++;

                                results.Add(new BooleanStatusResult() { guid = item.Guid, result = true });

                                strGuidProcess = obSession.ControlTagSaci.GuidDSL + ":" + guidSession;

                                total = references.Count.ToString();
                                indexProcessed = documentCount.ToString();
                                // The percentage counts only successes over the total and is
                                // truncated: with 3 references, after the second success 2/3*100 =
                                // 66.67 becomes 66 and the record is 3|2|66|Asociando
                                // términos|ASOCIACION|. If any item fails, 100 is never reached.
                                double percentage = ((double)documentCount / (double)references.Count) * 100;
                                percentageProcess = ((int)percentage).ToString();
                                messageProcess = "Asociando términos";
                                stageProcess = "ASOCIACION";

                                value = total + "|" + indexProcessed + "|" + percentageProcess + "|" + messageProcess + "|" + stageProcess + "|";

                                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, value);
                            }
                            catch (Exception ex)
                            {
                                results.Add(new BooleanStatusResult() { guid = item.Guid, result = false, error = ex.Message });
                            }



                        }
                    }

                    // The record is reset to zeros once the loop ends, marking the process as
                    // finished.
                    DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, "0|0|0|||");

                }
                catch (Exception ex)
                {
                    strGuidProcess = obSession.ControlTagSaci.GuidDSL + ":" + guidSession.ToString();
                    string errorMessage = ex.Message;
                    // '|', ':' and ';' are replaced because they act as separators in the record
                    // and its key; the leading 1 in the error record marks the failed state and
                    // the cleaned message goes in the last field.
                    errorMessage = errorMessage.Replace('|', ' ');
                    errorMessage = errorMessage.Replace(':', '.');
                    errorMessage = errorMessage.Replace(';', ',');
                    DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, "1|0|0|||" + errorMessage);
                    DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                // The list holds every result gathered before any outer failure; an empty session
                // id returns it empty.
                return results;
            }
            else return results;
        }
        /// <summary>
        /// Adds references for a session that is already loaded, creating a new metadata object per
        /// reference. Progress is written only when processGuid is non-empty, under
        /// GuidDSL:processGuid, with the same record format and percentage rule as
        /// SetReferencesByTermSync.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetReferencesInBulk(SaciEntities.Sessions.Etc.ObSession obSession, List<MetadataDocumentRefs> references, string term, string processGuid)
        {
            string strGuidProcess = "";
            string total = "";
            string indexProcessed = "";
            string percentageProcess = "";
            string messageProcess = "";
            string stageProcess = "";
            string value = "";

            string sPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");


            try
            {
                DSLCommon.Reindexer.IndexDiccionary.canProcessIndexException(obSession.ControlTagSaci.GuidDSL, 3);

                int documentCount = 0;
                foreach (var item in references)
                {
                    var metadataDocument = new StorageBaseEntities.DocumentMetaData(obSession.ControlTagSaci.GuidDSL);

                    if (metadataDocument != null)
                    {

                        // Per-item errors are only logged; the loop continues and the failed item
                        // is not counted in the processed total or percentage.
                        try
                        {
                            var metadata = metadataDocument.GetMetadata(term, item.Guid);
                            metadataDocument.AddReference(item.Reference);

                            string metadataSerilized = metadataDocument.SerializeMetadata();

                            documentCount++;

                            if (!string.IsNullOrEmpty(processGuid))
                            {
                                strGuidProcess = obSession.ControlTagSaci.GuidDSL + ":" + processGuid.ToString();

                                total = references.Count.ToString();
                                indexProcessed = documentCount.ToString();
                                double percentage = ((double)documentCount / (double)references.Count) * 100;
                                percentageProcess = ((int)percentage).ToString();
                                messageProcess = "Asociando términos";
                                stageProcess = "ASOCIACION";

                                value = total + "|" + indexProcessed + "|" + percentageProcess + "|" + messageProcess + "|" + stageProcess + "|";

                                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, value);
                            }

                        }
                        catch (Exception ex)
                        {
                            DSLErrorHandler.WriteError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
                        }
                    }

                }
                // strGuidProcess holds the last key built inside the loop, so when no progress was
                // written it is still the empty string set above.
                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, "0|0|0|||");
            }
            catch (Exception ex)
            {
                // Builds the same cleaned 1|0|0|||message error record as the synchronous method,
                // keyed by processGuid, before passing the exception to the error handler.
                strGuidProcess = obSession.ControlTagSaci.GuidDSL + ":" + processGuid.ToString();
                string errorMessage = ex.Message;
                errorMessage = errorMessage.Replace('|', ' ');
                errorMessage = errorMessage.Replace(':', '.');
                errorMessage = errorMessage.Replace(';', ',');
                DSLCommon.Reindexer.IndexDiccionary.setValueDictionaryRegIndex(strGuidProcess, "1|0|0|||" + errorMessage);
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }
    }
}
