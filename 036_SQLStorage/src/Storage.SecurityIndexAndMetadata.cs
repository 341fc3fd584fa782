/*
 * Implements the security-index, index-info and metadata operations of the SQL-backed storage as
 * overrides of DigitalStorageBase. Most methods first resolve the company's DSL guid, either from
 * a session loaded through SessionLoad or straight from a caller-supplied guidDSL for the
 * WOSession variants. They then build a parameter object and hand it to a repository or to a fresh
 * StoredProcOperations instance stored in the shared _storedProcOps field. Writes that go through
 * ProviderDictionary are bracketed by a check call and a result record under one process guid.
 * Read methods mostly return an empty default when the catch block handles an error.
 */
using DSLCommon;
using DSLCommon.semaphore;
using DSLCommon.Utilities;
using AllaZa.Repository;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using SaciLog;
using TorvoTo.ConfigurationServices;
using SQLStorage.Repository.Index;
using SQLStorage.Repository.Metadata;
using SQLStorage.Repository.Parameters;
using SQLStorage.Repository.StoredProc;
using SQLStorage.Repository.Declaracion;
using StorageBaseEntities;
using StorageInterface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DigitalStorageRepository.Parameters.Index; //Referencia agregada a DigitalStorage.SQL.QM.Paramerters
using DigitalStorageRepository.Parameters.Metadata; 
using Newtonsoft.Json;
using System.Data.Common;
using StoredProcOperations = SQLStorage.Repository.StoredProc.StoredProcOperations;
using DigitalStorageRepository.StoredProc; //Referencia agregada a DigitalStorage.SQL.QM

namespace SQLStorage
{
    public partial class Storage : DigitalStorageBase
    {
        #region owner
        /// <summary>
        /// Lists the distinct UserResponsibleApp values found in rows whose TimeStamp lies in a
        /// window of whole days ending today. The window length comes from the
        /// DiasBusquedaResponsable setting and defaults to 90. On an error the list stays empty, or
        /// as far as it got.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> GetUsuariosResponsables(string guidSession, int limite)
        {
            List<string> listUsers = new List<string>();
            string diasBusquedaConfig = (string)_config.GetValue("DigitalStorage", "AppSettings", "DiasBusquedaResponsable");
            // int.TryParse writes 0 into diasBusqueda when it fails, so the value is set back to
            // 90 inside the if. Without that, an unreadable setting would shrink the window to
            // today only.
            int diasBusqueda = 90;
            if (!int.TryParse(diasBusquedaConfig, out diasBusqueda))
            {
                diasBusqueda = 90;
            }
            try 
	        {
                SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
                // The condition text is built by hand. With 90 days it reads TimeStamp BETWEEN
                // '<today minus 90> 00:00:00' AND '<today> 23:59:59', so both end days are covered
                // in full.
                string format = "TimeStamp BETWEEN '{0}' AND '{1}'";
                string sDateIniti = "{0} 00:00:00";
                string sDateEnd = "{0} 23:59:59";
                string date0, date1, indexIntervalDate;

                // DateTime.Today carries no time part, so the yyyy-MM-dd formatting drops nothing.
                // The start date is today minus diasBusqueda days.
                DateTime dateTime = DateTime.Today;
                dateTime = dateTime.AddDays(-diasBusqueda);
                date0 = string.Format(sDateIniti, dateTime.ToString("yyyy-MM-dd"));

                dateTime = DateTime.Today;
                date1 = string.Format(sDateEnd, dateTime.ToString("yyyy-MM-dd"));
                
                indexIntervalDate = string.Format(format, date0, date1);
                // Replaces the shared _queryViewRowsRepository field with one bound to the session
                // company's GuidDSL. Later users of that field see this instance.
                _queryViewRowsRepository = new QueryViewerRowsRepository(ssObj.ControlTagSaci.GuidDSL);

                // typeCondition 1 goes with the BETWEEN text in conditionValue, and useDistinct
                // asks for each responsible user once.
                var spSecurityParameters = new MetadataDistinctParameter
                {
                    columName = "UserResponsibleApp",
                    conditionValue = indexIntervalDate,
                    typeCondition = 1,//BETWEEN
                    useDistinct = true
                };

                var queryResult = _queryViewRowsRepository.GetResult<MetadataDistinctParameter>(spSecurityParameters);
                // The rows are taken only when totalHits is positive; otherwise the empty list
                // made at the top is returned.
                if (queryResult.totalHits > 0)
                    listUsers = queryResult.rows;
		    }
	        catch (Exception ex)
	        {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
	        }
            return listUsers;
        }


        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void UnLockedBySession(string guidSession)
        {
            try
            {
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Ocurrió un error al desbloquear el índice");
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            
        }

        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void LockedBySession(string guidSession)
        {
            try
            {
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Ocurrió un error al bloquear el índice");
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Writes an owner entry for an index by running Create and then Update on the same
        /// IndexSecurityMember. It logs which owner was assigned. Errors are written and rethrown,
        /// so callers such as SetSecurityIndexMetadata-style wrappers must catch them.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetSecurityIndex(IndexSecurityMember indexSecurity)
        {
            string Owner = "";
            try
            {
                string fullIndexName = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                Logger.Write(new LogEntry(""
                    ,"General"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));

                // A new StoredProcOperations per call means the failure handler attached below is
                // the only one on the instance. Handlers from earlier calls stay on the old
                // objects.
                _storedProcOps = new StoredProcOperations("");
                // A failure reported through the event becomes a plain Exception carrying only the
                // stored procedure's message. It ends in this method's catch, where it is written
                // and rethrown.
                _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) => { throw new Exception(args.StoredProcException.Message); };

                // Create runs before Update on the same object. The order decides what the stored
                // procedures see when Update runs.
                _storedProcOps.Create(indexSecurity);

                Logger.Write(new LogEntry(""
                    ,"General"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));

                _storedProcOps.Update(indexSecurity);

                // The owner is the text of the first tag of type guid; if no such tag exists the
                // log records an empty owner. A null MemberTags is treated as an empty list, as in
                // SetSecurityIndexMetadata.
                foreach (MemberTag tag in indexSecurity.member.MemberTags ?? Enumerable.Empty<MemberTag>())
                {
                    if (tag.type == MemberTagType.guid)
                    {
                        Owner = tag.text;
                        break;
                    }
                }

                Logger.Write(new LogEntry("Se asignó el owner \"" + Owner + "\" al index " + indexSecurity.index
                    ,"General"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetSecurityIndexMetadata(string guidSession, IndexSecurityMember indexSecurity)
        {
            // The session variant of SetSecurityIndex. It performs the same Create, Update and
            // owner logging, tagged with the method name. Its catch does not rethrow, so what
            // reaches the caller rests on HandleError.
            string Owner = "";
            try
            {

                // SessionLoad runs before any stored procedure call and receives this method's
                // MethodInfo.
                SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());

                string fullIndexName = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                Logger.Write(new LogEntry(""
                    ,"General"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));

                _storedProcOps = new StoredProcOperations("");
                _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) => { throw new Exception(args.StoredProcException.Message); };

                _storedProcOps.Create(indexSecurity);

                Logger.Write(new LogEntry(""
                    ,"General"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));

                _storedProcOps.Update(indexSecurity);

                // Only the first tag of type guid sets the owner; later guid tags are ignored by
                // the break. A null tag list leaves the owner empty in the log.
                if (indexSecurity.member.MemberTags != null)
                {
                    foreach (MemberTag tag in indexSecurity.member.MemberTags)
                    {
                        if (tag.type == MemberTagType.guid)
                        {
                            Owner = tag.text;
                            break;
                        }
                    }
                }

                Logger.Write(new LogEntry("Se asignó el owner \"" + Owner + "\" al index " + indexSecurity.index + " (SetSecurityIndexMetadata)"
                    ,"Exception"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Ocurrió un error al asignar información del índice");
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Reads all security members of an index through a repository created for that index on
        /// each call. It has no try block, so repository errors propagate to the caller.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<IndexSecurityMember> GetSecurityIndex(string index)
        {
            string fullIndexName = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            IndexSecurityMemberRepository _indexSecurityMemberRepository = new IndexSecurityMemberRepository(index);
            return _indexSecurityMemberRepository.GetResults(index).ToList();
        }

        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<IndexSecurityMember> GetSecurityIndexSession(string guidSession, string index)
        {
            // This variant loads the session with SessionLoaded, not SessionLoad, and then returns
            // the same result as GetSecurityIndex for the given index.
            SaciEntities.Sessions.Session sesion = SessionLoaded(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
            string fullIndexName = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            IndexSecurityMemberRepository _indexSecurityMemberRepository = new IndexSecurityMemberRepository(index);
            return _indexSecurityMemberRepository.GetResults(index).ToList();
        }

        /// <summary>
        /// Deletes an owner entry through a fresh StoredProcOperations and logs the member guid
        /// that was removed. Errors are written and rethrown.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void DelSecurityIndex(IndexSecurityMember indexSecurity)
        {
            try
            {

                _storedProcOps = new StoredProcOperations("");
                // Unlike the other handlers here, this one rethrows the stored procedure's own
                // exception object, so its type and details reach the catch unchanged.
                _storedProcOps.OnStoredProcFailEvenHandler += (s, a) => { throw a.StoredProcException; };

                Logger.Write(new LogEntry("DelSecurityIndex"
                    ,"General"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));

                _storedProcOps.Delete(indexSecurity);

                Logger.Write(new LogEntry("DelSecurityIndex"
                    ,"General"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));

                // This log line is reached only when Delete returned without an exception from the
                // failure handler.
                Logger.Write(new LogEntry("Se eliminó el owner \"" + indexSecurity.member.guid + "\" del index " + indexSecurity.index
                    ,"Exception"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// Session wrapper around DelSecurityIndex. Because DelSecurityIndex rethrows, the second
        /// log line below is written only after a successful delete; any failure lands in this
        /// catch instead.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void DelSecurityIndexMetadata(string guidSession, IndexSecurityMember indexSecurity)
        {
            try
            {

                SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());

                DelSecurityIndex(indexSecurity);

                Logger.Write(new LogEntry("Se eliminó el owner \"" + indexSecurity.member.guid + "\" del index " + indexSecurity.index + " (DelSecurityIndexMetadata)"
                    ,"Exception"
                    ,1
                    ,1
                    ,TraceEventType.Information
                    ,"DigitalStorage"
                    ,null));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Ocurrió un error al eliminar la metadata del índice");
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion owner

        #region index

        /// <summary>
        /// Same as GetIndexInfosNumber(false), that is, without asking for document counts.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexInfo GetIndexInfos()
        {
            return GetIndexInfosNumber(false);
        }

        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber)
        {
            // The empty IndexInfo made here is what the caller gets if the repository call throws
            // and HandleError returns.
            StorageBaseEntities.IndexInfo indexInfo = new StorageBaseEntities.IndexInfo();
            try
            {
                // A bool lists every company of the directory, with its count of documents when asked.
                indexInfo = _indexInfoRepository.GetResult(getDocumentsNumber);
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            return indexInfo;
        }

        /// <summary>
        /// Builds an IndexRepository for the given index, stores it in the shared _indexRepository
        /// field and asks for that index with IncludeDocs set. On an error an empty Index is
        /// returned.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.Index GetIndexInfo(string index)
        {
            StorageBaseEntities.Index indexInfo = new StorageBaseEntities.Index();
            try
            {
                _indexRepository = new IndexRepository(index);
                // With its count of documents, as the file index gives it.
                indexInfo = _indexRepository.GetResult(new IndexInfoParameter { Index = index, IncludeDocs = true });
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            return indexInfo;
        }

        /// <summary>
        /// The guid argument is passed as the Index of the parameter. A fresh
        /// IndexMetadataRepository is stored in the shared field each call, and an empty
        /// IndexMetadata is returned on an error.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexMetadata GetMetadataIndex(string guid)
        {
            StorageBaseEntities.IndexMetadata indexMetadata = new StorageBaseEntities.IndexMetadata();
            try
            {
                _indexMetadataRepository = new IndexMetadataRepository();
                indexMetadata = _indexMetadataRepository.GetResult(new MetadataIndexParameter { Index = guid });
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            return indexMetadata;
        }

        /// <summary>
        /// Loads the session, then delegates to GetMetadataIndex with the same guid.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexMetadata GetMetadataIndexSession(string guidSession, string guid)
        {
            SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
            return GetMetadataIndex(guid);
        }

        /// <summary>
        /// Writes index metadata with Update only, with no Create step, through a fresh
        /// StoredProcOperations whose failures become plain exceptions.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataIndex(StorageBaseEntities.IndexMetadata indexMetadata)
        {
            try
            {
                _storedProcOps = new StoredProcOperations("");
                _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) => { throw new Exception(args.StoredProcException.Message); };

                // The company's row of the directory (and its schema), as IndexUpdateVersion writes it.
                _storedProcOps.Update(indexMetadata);

                Logger.Write(new LogEntry("Se incluyó metadata para el index " + indexMetadata.guid, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Unlike SetMetadataIndex, this calls Create with a two-item list, so the stored procedure
        /// layer receives both the metadata and the loaded session object.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataIndexSession(string guidSession, StorageBaseEntities.IndexMetadata indexMetadata)
        {
            try
            {
                SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());

                _storedProcOps = new StoredProcOperations("");
                _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) => { throw new Exception(args.StoredProcException.Message); };

                // The metadata first and the session last: the company's row of the directory with
                // the session's company, path and owner.
                _storedProcOps.Create(new List<object> { indexMetadata, ssObj });

                Logger.Write(new LogEntry("Se incluyó metadata para el index " + indexMetadata.guid + " (SetMetadataIndexSession)", "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Uses the shared _indexTagRepository field as already set on this instance and has no try
        /// block, so errors reach the caller.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<IndexTag> GetTagsIndex(string index)
        {
            return _indexTagRepository.GetResults(new IndexParameter { Index = index }).ToList();
        }
        #endregion index

        #region metadata
        
        /// <summary>
        /// Collects payroll metadata for one document from a keyword search on the company's index.
        /// It returns null when no Period other than 0 was read, which covers no rows, an error and
        /// an empty Period alike.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument)
        {
            AdditionalNominas additionalMetadata = new AdditionalNominas();
            try
            {
                // guidSession is either a real session guid or a string split on the ■ character
                // whose second part is the DSL guid. For "a■b■c" the DSL guid is "b". A string
                // with no separator throws on parts[1] and ends in the catch.
                string guidDSL = string.Empty;
                if (isGuid(guidSession))
                {
                    SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
                    guidDSL = ssObj.ControlTagSaci.GuidDSL;
                }
                else
                {
                    string[] parts = guidSession.Split(new char[] { '■' });
                    guidDSL = parts[1];
                }
                var parameterGuid = "\"guid:" + guidDocument.ToString() + "\"";

                // Paging starts at 0 with size 50. Rows beyond that page are not read, and every
                // row read overwrites the fields set by earlier rows.
                SearchDocumentMultiReturnParameter queryParameters = new SearchDocumentMultipleValuesParameter
                {
                    IndexName = guidDSL,
                    Keyword = parameterGuid,
                    SortKeyword = "",
                    SortReverse = false,
                    PagingParam = new Paging(0, 50)
                };

                var queryViewer = new QueryViewerRowsRepository(guidDSL);
                var dataQuery = queryViewer.GetResult<SearchDocumentMultiReturnParameter>(queryParameters);

                foreach (string item in dataQuery.rows)
                {
                    // Each row is a JSON array of IndexTerm name/value pairs. A row that
                    // deserializes to null raises code 12108, which this method's own catch then
                    // handles.
                    var indexTermsList = JsonConvert.DeserializeObject<List<IndexTerm>>(item);
                    if (indexTermsList != null)
                    {
                        foreach (IndexTerm objTerms in indexTermsList)
                        {
                            switch (objTerms.Name)
                            {
                                // The dates are stored as tick counts and rebuilt with new
                                // DateTime(long). A value of "0" gives DateTime.MinValue, and a
                                // non-numeric value throws into the catch.
                                case "FechaInicialPago":
                                    Int64 fecha = Convert.ToInt64(objTerms.Value);
                                    DateTime dtUIL = new DateTime(fecha);

                                    additionalMetadata.StartPeriodDate = dtUIL;
                                    break;
                                case "FechaFinalPago":
                                    Int64 fechaF = Convert.ToInt64(objTerms.Value);
                                    DateTime dtUILFinal = new DateTime(fechaF);

                                    additionalMetadata.EndPeriodDate = dtUILFinal;
                                    break;
                                case "Period":
                                    // An empty Value is turned into "0" before conversion, so an
                                    // empty Period gives 0 and the method returns null at the end.
                                    additionalMetadata.Period = Convert.ToInt32(objTerms.Value == "" ? "0" : objTerms.Value);
                                    break;
                                case "Year":
                                    additionalMetadata.Year = Convert.ToInt32(objTerms.Value == "" ? "0" : objTerms.Value);
                                    break;
                                case "TotalPayRoll":
                                    additionalMetadata.TotalPayroll = Convert.ToDouble(objTerms.Value == "" ? "0" : objTerms.Value);
                                    break;
                                case "SalaryType":
                                    additionalMetadata.SalaryType = objTerms.Value;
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
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            // Period 0 signals no usable payroll data, so other fields read from the rows are
            // discarded in that case.
            if (additionalMetadata.Period == 0)
            {
                return null;
            }
            return additionalMetadata;
        }


        /// <summary>
        /// Loads the session, sets its CompanyGuid to the control tag's GuidDSL, prepares the
        /// company connection string and reads the document's metadata through MetadataDocument. On
        /// an error it logs a critical entry and returns an empty Metadata.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override Metadata GetMetadata(string guidSession, string guidDocument)
        {
            Metadata Metadata = new Metadata();
            try
            {
                SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
                // This changes the loaded session object itself, and the next lines rely on
                // CompanyGuid holding the DSL guid.
                ssObj.CompanyGuid = ssObj.ControlTagSaci.GuidDSL;
                ConnectionRepository connObj = new ConnectionRepository();
                // initConnStrCompany runs before MetadataDocument is created for the same company
                // guid.
                connObj.initConnStrCompany(ssObj.CompanyGuid);
                SQLStorage.Entities.MetadataDocument metadataStrg = new SQLStorage.Entities.MetadataDocument(ssObj.CompanyGuid);
                var metadataRetrived = metadataStrg.GetMetadata(guidDocument);
                return metadataRetrived;
            }
            catch(Exception ex) {
                // The critical log entry puts the method name and the exception message together,
                // separated by a pipe.
                SaciLog.Logger.Write(new LogEntry(MethodInfo.GetCurrentMethod().Name + "|" + ex.Message
                    , "Exception"
                    , 0
                    , 1
                    , TraceEventType.Critical
                    , "Storage"
                    , null));
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                return Metadata;
            }
        }

        /// <summary>
        /// Reads a document's metadata for a company given directly by guidDSL, with no session. It
        /// returns an empty Metadata on an error.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override Metadata GetMetadataWOSession(string guidDSL, string guidDocument)
        {
            Metadata Metadata = new Metadata();
            try
            {
                SQLStorage.Entities.MetadataDocument metadataStrg = new SQLStorage.Entities.MetadataDocument(guidDSL);
                var metadataRetrived = metadataStrg.GetMetadata(guidDocument);
                return metadataRetrived;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                return Metadata;
            }
        }


        /// <summary>
        /// Prepares the company connection and reads one application metadata value of the given
        /// type for a document. The result is returned as the repository gives it, so a null result
        /// comes back as null, while GetMetadataApp maps null to an empty string. Errors give
        /// string.Empty.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetMetadataAppWOSession(string guidDSL, string guidDocument, MetadataAppType type)
        {
            try
            {
                ConnectionRepository connObj = new ConnectionRepository();
                connObj.initConnStrCompany(guidDSL);
                var spSecurityParameters = new MetadataAppParameter
                {
                    MetadataType = type,
                    GuidDocument = guidDocument
                };
                string resultMetadata;
                _metadataRepository = new MetadaRepository(guidDSL);
                resultMetadata = _metadataRepository.GetResult<MetadataAppParameter>(spSecurityParameters);
                return resultMetadata;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                return string.Empty;
            }
        }

        /// <summary>
        /// Stores the declaration details of a document for the company DSLGuid. It has no try
        /// block, so repository errors reach the caller.
        /// </summary>
        public override void setDoctoDigitalAditional(string DSLGuid, string GUIDDocuent, AdditionalDoctoDigital additionalMetadata)
        {
            _declaracionRepository = new DeclaracionRepository(DSLGuid);
            InputDataDeclaracion inputData = new InputDataDeclaracion();
            inputData.guidDocument = GUIDDocuent;
            inputData.EmisionDateDeclaracion = additionalMetadata.EmisionDate;            
            // An empty acknowledgment guid is stored as null. A null one stays null, and any other
            // text is passed unchanged.
            inputData.pdfAcknowledgmentGuid = additionalMetadata.PdfAcknowledgmentGuid == string.Empty ? null : additionalMetadata.PdfAcknowledgmentGuid;
            inputData.xmlAcknowledgmentGuid = additionalMetadata.XmlAcknowledgmentGuid == string.Empty ? null : additionalMetadata.XmlAcknowledgmentGuid;
            inputData.operacionNum = additionalMetadata.OperationNum;
            inputData.periodDesc = additionalMetadata.PeriodDesc;
            inputData.fileName = additionalMetadata.FileName;
            _declaracionRepository.createDeclaracion(inputData);
        }

        /// <summary>
        /// Session form of GetMetadataAppWOSession. Both a null result and an error give
        /// string.Empty.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string GetMetadataApp(string guidSession, string guidDocument, MetadataAppType type)
        {
            string resultMetadata = string.Empty;
            try
            {
                SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
                ConnectionRepository connObj = new ConnectionRepository();
                connObj.initConnStrCompany(ssObj.ControlTagSaci.GuidDSL);

                _metadataRepository = new MetadaRepository(ssObj.ControlTagSaci.GuidDSL);
                
                var spSecurityParameters = new MetadataAppParameter
                {
                    MetadataType = type,
                    GuidDocument = guidDocument
                };             
                resultMetadata = _metadataRepository.GetResult<MetadataAppParameter>(spSecurityParameters);
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            if (resultMetadata != null)
            {
                return resultMetadata;
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes payroll metadata for a document by copying the AdditionalNominas fields into a
        /// parameter that also carries the document guid. A null value does nothing, and no session
        /// is loaded in that case.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataAppNominas(string guidSession, string guidDocument, AdditionalNominas value)
        {
            try
            {
                if (value != null)
                {
                    SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
                    var updNomRepository = new UpdNomAditionalMetadata(ssObj.ControlTagSaci.GuidDSL);
                                        
                    var spSecurityParameters = new AdditionalNominasWDocGuid
                    {
                        GuidDocument = guidDocument,
                        EndPeriodDate = value.EndPeriodDate,
                        StartPeriodDate = value.StartPeriodDate,
                        Period = value.Period,
                        TotalPayroll = value.TotalPayroll,
                        SalaryType = value.SalaryType,
                        Year = value.Year
                    };
                    // The update runs through GetResult and its return value is not used.
                    updNomRepository.GetResult<AdditionalNominasWDocGuid>(spSecurityParameters);
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Calls SetMetadataApp once per item, so the session is loaded again for each one. A null
        /// list throws in the foreach and lands in this catch.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataApps(string guidSession, List<MetadataAppObj> apps)
        {
            try
            {
                
                foreach (MetadataAppObj item in apps)
                {
                    SetMetadataApp(guidSession, item.GuidDocument, item.DataApp.AppType, item.DataApp.Value);                    
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Writes one application metadata value for a document through UpdMetadataRepository. A
        /// null or empty value returns without any provider bookkeeping.
        /// </summary>
        [SaciEntities.Security.Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataApp(string guidSession, string guidDocument, MetadataAppType type, string value)
        {
            Guid proccessGuide = Guid.NewGuid();
            string guidDSL = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    Guid docGuid = GuidHandler.GetGuid(guidDocument);
                    SaciEntities.Sessions.Etc.ObSession ssObj = SessionLoad(guidSession, System.Reflection.MethodInfo.GetCurrentMethod());
                    guidDSL = ssObj.ControlTagSaci.GuidDSL;
                    // Registers this run under a new process guid before the write, and the same
                    // guid ties the later result record to this check.
                    ProviderDictionary.canProcessProviderException(guidDSL, ProviderProcess.SetMetadataApp, proccessGuide.ToString(), ProviderADD.Sum, null);
                    
                    var updMetadataRepository = new UpdMetadataRepository(ssObj.ControlTagSaci.GuidDSL);

                    var spSecurityParameters = new MetadataAppParameter
                    {
                        GuidDocument = guidDocument,
                        MetadataType = type,
                        Value = value
                    };
                    updMetadataRepository.GetResult<MetadataAppParameter>(spSecurityParameters);

                    // The success record is "0|0|0|||". On failure the catch appends the exception
                    // message after the last pipe, so an error "X" gives "0|0|0|||X".
                    ProviderDictionary.setValueDictionaryProcess(guidDSL, "0|0|0|||", ProviderProcess.SetMetadataApp, proccessGuide.ToString());
                }
            }
            catch (Exception ex)
            {
                // If the failure happens before the session is loaded, guidDSL is still empty and
                // the record is written under an empty company guid.
                ProviderDictionary.setValueDictionaryProcess(guidDSL, "0|0|0|||" + ex.Message, ProviderProcess.SetMetadataApp, proccessGuide.ToString());
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// The same as SetMetadataApp, except the company comes from guidDSL instead of a session.
        /// A null or empty value writes nothing and records nothing.
        /// </summary>
        public override void SetMetadataAppWOSession(string guidDSL, string guidDocument, MetadataAppType type, string value)
        {
            Guid proccessGuide = Guid.NewGuid();
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    Guid docGuid = GuidHandler.GetGuid(guidDocument);
                    ProviderDictionary.canProcessProviderException(guidDSL, ProviderProcess.SetMetadataApp, proccessGuide.ToString(), ProviderADD.Sum, null);
                    var updMetadataRepository = new UpdMetadataRepository(guidDSL);

                    var spSecurityParameters = new MetadataAppParameter
                    {
                        GuidDocument = guidDocument,
                        MetadataType = type,
                        Value = value
                    };
                    updMetadataRepository.GetResult<MetadataAppParameter>(spSecurityParameters);

                    ProviderDictionary.setValueDictionaryProcess(guidDSL, "0|0|0|||", ProviderProcess.SetMetadataApp, proccessGuide.ToString());
                }
            }
            catch (Exception ex)
            {
                ProviderDictionary.setValueDictionaryProcess(guidDSL, "0|0|0|||" + ex.Message, ProviderProcess.SetMetadataApp, proccessGuide.ToString());
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Links a document to a reference document by creating a DocumentRefGeneric through stored
        /// procedures bound to guidDSL. It wraps the work in the same provider check and result
        /// records as SetMetadataApp. An empty or null guidDocument returns without doing anything.
        /// </summary>
        public override void SetReferenceWOSession(string guidDSL, string guidDocument, MetadataDocumentRef reference, int forceSetReference=0)
        {
            string proccessGuide = Guid.NewGuid().ToString();
            string _guidDSL = string.Empty;
            try 
	        {
                // _guidDSL is set only after this check. A failure in GuidHandler.GetGuid is
                // therefore recorded in the catch under an empty company guid.
                if (!string.IsNullOrEmpty(guidDocument))
                {                    
                    Guid docGuid = GuidHandler.GetGuid(guidDocument);
                    _guidDSL = guidDSL;
                    ProviderDictionary.canProcessProviderException(_guidDSL, ProviderProcess.SetReference, proccessGuide, ProviderADD.Sum, null);

                    StorageBaseEntities.DocumentMetaData ObjDocMetadata = new StorageBaseEntities.DocumentMetaData(docGuid, guidDSL);

                    if (ObjDocMetadata != null)
                    {
                        DSLCommon.Entities.DocumentRefGeneric parameterDocumentRef = null;
                        // Only the value 1 takes the forced branch; 0, the default, and any other
                        // value build the plain reference. The forced branch sets forceTypeExp to
                        // ValidationResult when the comment contains the validation-acknowledgment
                        // phrase and to Other otherwise. A null Comment throws there and ends in
                        // the catch.
                        if (forceSetReference == 1)
                        {
                            parameterDocumentRef = new DSLCommon.Entities.DocumentRefGeneric()
                            {
                                guidRelacionado = reference.Guid,
                                guidPertence = guidDocument,
                                applicationType = reference.ApplicationType.ToString(),
                                comment = reference.Comment,
                                forceSetReference = forceSetReference,
                                forceTypeExp = reference.Comment.Contains("Acuse Validación Comprobante") ? "ValidationResult" : "Other"
                            };
                        }
                        else
                        {
                            parameterDocumentRef = new DSLCommon.Entities.DocumentRefGeneric()
                            {
                                guidRelacionado = reference.Guid,
                                guidPertence = guidDocument,
                                applicationType = reference.ApplicationType.ToString(),
                                comment = reference.Comment,
                                forceSetReference = forceSetReference
                            };
                        }
                        // This instance is bound to guidDSL, unlike the empty string used by the
                        // security and index methods above.
                        _storedProcOps = new StoredProcOperations(guidDSL);
                        // Any stored procedure failure is replaced by code 12109, so the original
                        // cause does not reach the catch's provider record; only the 12109 message
                        // does.
                        _storedProcOps.OnStoredProcFailEvenHandler += (sender, args) => { throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109")); };
                        _storedProcOps.Create(parameterDocumentRef);

                        ProviderDictionary.setValueDictionaryProcess(_guidDSL, "0|0|0|||", ProviderProcess.SetReference, proccessGuide);
                    }
                    else
                    {
                        string errorData = String.Format("0|0|0|||Error - {0}", "12109");
                        ProviderDictionary.setValueDictionaryProcess(_guidDSL, errorData, ProviderProcess.SetReference, proccessGuide);
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                    }
                }
		    }
	        catch (Exception ex)
	        {
                // Every failure, including the 12109 raised by the handler, is recorded as
                // "0|0|0|||" followed by the exception message under this call's process guid.
                ProviderDictionary.setValueDictionaryProcess(_guidDSL, "0|0|0|||" + ex.Message, ProviderProcess.SetReference, proccessGuide);
                DSLErrorHandler.HandleError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
	        }
        }
        #endregion metadata
    }
}
