/*
 * Wraps SQL Server stored procedures and catalog queries for one company's repository: documents
 * and their metadata, references between documents, progress monitoring of a process, and
 * migration-log reports. Most public methods follow the same path. They read a procedure name from
 * appSettings, build a new SqlParameter list in the inherited spParams field, hand both to gp, and
 * turn the returned DataTable rows into an int, bool, dynamic object or report. The spName and
 * spParams fields are overwritten by every call, so their contents reflect only the latest call on
 * the instance. The static cache and lock are used only by GetProcessMonitorInt, while
 * getMigratorLog drives the private helpers that read the XML files named in log rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Configuration;
using AllaZa.SQLQM;
using DigitalStorage.SQL.QM;
using System.IO;
using ContentManager;
using DSLCommon;
using System.Reflection;
using AllaZa.Repository.Parameters;
using DSLCommon.ErrorHandling;
using System.Runtime.InteropServices;
using System.Dynamic;
using System.Linq;
using DigitalStorage.SQL.QM.ADD.Interface;

using DSLCommon.Parameters;
using System.Collections;
using DSLCommon.Base;
using DatabaseType = AllaZa.SQLQM.DatabaseType;
using MetadataParameter = DSLCommon.Parameters.MetadataParameter;
using AllaZa.Repository.Entities;
using DocumentType = ContentManager.DocumentType;
namespace AllaZa.Repository
{
    public class StoredProcOperations : RepositoryBase
    {
        /// <summary>
        /// Holds the procedure name of the latest call; every method sets it before use, and
        /// DeleteReference, NewDocument and UpdDocument declare a local spName that hides it.
        /// </summary>
        private string spName = String.Empty;
        /// <summary>
        /// Static, so one lock object serializes the database part of GetProcessMonitorInt across
        /// every instance of this class, not just per company.
        /// </summary>
        static object syncRoot = new object();
        /// <summary>
        /// Static cache keyed by the process guid and shared by all instances; only
        /// GetProcessMonitorInt reads or writes it, storing the ExpandoObject it builds.
        /// </summary>
        static LocalCache<object> cache = new LocalCache<object>(5);

        /// <summary>
        /// The company guid goes straight to the base constructor; nothing else is set here, so gp
        /// and spParams come from RepositoryBase.
        /// </summary>
        public StoredProcOperations(string GuidEmpresa)
            : base(GuidEmpresa)
        {

        }

        public void AddDocument(string tipoDocuemnto, string fileName)
        {
            // Reading an appSettings key that is missing returns null, and the following ToString
            // then throws NullReferenceException before any database call; the same holds for
            // every key read this way below.
            spName = ConfigurationManager.AppSettings["Document.InsUpd"].ToString();
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@pXmlFile", fileName));
            gp.ExecuteStoredProc(spName, spParams, "");

        }

        /// <summary>
        /// Returns the last Resultado value read, except that the scan stops at the first row equal
        /// to 2 or 4; for rows 1, 4, 3 it returns 4, for rows 1, 3 it returns 3, and for no rows it
        /// returns 0.
        /// </summary>
        public int UpdateDocumentMetadata(string guiddoc, string values)
        {
            var result = 0;
            spName = ConfigurationManager.AppSettings["Document.Update"].ToString();
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@GuidDocument", guiddoc));
            spParams.Add(new SqlParameter("@Values", values));

            var rsTable = gp.ExecuteStoredProcWithResults(spName, spParams);
            foreach (DataRow rs in rsTable.Rows)
            {
                // Convert.ToInt32 on the string form means a DBNull or non-numeric cell throws
                // FormatException instead of being skipped.
                result =Convert.ToInt32(rs["Resultado"].ToString());
                if (result == 2 || result == 4)
                {
                    break;
                }
            }
            return result;

        }

        public int UpdateDocumentMetadata(string guiddoc, InputArrayMetadata values)
        {
            var result = 0;
            spName = ConfigurationManager.AppSettings["Document.Update"].ToString();
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@GuidDocument", guiddoc));

            foreach (MetadataParameter item in values.data)
            {
                // The dictionary maps the caller's field name to an element whose CampoADD gives
                // the parameter name; a field mapped to CampoADD "Total" is sent as "@Total".
                IDiccionarioElement dicelem = DictionaryMapContext.Instance.GetDictionaryElement(item.Field);
                // Null or whitespace values are replaced with an empty string and written back
                // into the caller's item, so the input collection is changed by this call.
                item.Value = String.IsNullOrWhiteSpace(item.Value) ? String.Empty : item.Value;
                spParams.Add(new SqlParameter("@" + dicelem.CampoADD, item.Value));
            }

            var rsTable = gp.ExecuteStoredProcWithResults(spName, spParams);
            foreach (DataRow rs in rsTable.Rows)
            {
                result = Convert.ToInt32(rs["Resultado"].ToString());
                if (result == 2 || result == 4)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Identical to the InputArrayMetadata overload except that the items come directly from a
        /// List, so both must change together if the parameter mapping or result rules change.
        /// </summary>
        public int UpdateDocumentMetadata(string guiddoc, List<MetadataParameter> values)
        {
            var result = 0;
            spName = ConfigurationManager.AppSettings["Document.Update"].ToString();
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@GuidDocument", guiddoc));

            foreach (MetadataParameter item in values) 
            {                
                IDiccionarioElement dicelem = DictionaryMapContext.Instance.GetDictionaryElement(item.Field);
                item.Value = String.IsNullOrWhiteSpace(item.Value) ? String.Empty: item.Value;
                spParams.Add(new SqlParameter("@" + dicelem.CampoADD, item.Value));
            }
            
            var rsTable = gp.ExecuteStoredProcWithResults(spName, spParams);
            foreach (DataRow rs in rsTable.Rows)
            {
                result = Convert.ToInt32(rs["Resultado"].ToString());
                if (result == 2 || result == 4)
                {
                    break;
                }
            }
            return result;
        }

        public void DeleteDocument(string guiddoc)
        {

            spName = ConfigurationManager.AppSettings["DocumentoCFDI.Delete"].ToString();
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@puGuidDocument", guiddoc));
            spParams.Add(new SqlParameter("@pbDeleteDocument", 1));
            gp.ExecuteStoredProc(spName, spParams, "");

        }

        /// <summary>
        /// Sends the same Document.Update procedure and parameters as
        /// UpdateDocumentMetadata(string, string) but discards the result table.
        /// </summary>
        public void UpdateDocument(String guiddoc, String values)
        {

            spName = ConfigurationManager.AppSettings["Document.Update"].ToString();
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@GuidDocument", guiddoc));
            spParams.Add(new SqlParameter("@Values", values));
            gp.ExecuteStoredProc(spName, spParams, "");

        }
        /// <summary>
        /// Each of the five fields is looked up by exact, case-sensitive Field name; if one is
        /// absent, FirstOrDefault yields null and reading Value throws NullReferenceException, so
        /// callers must supply all five.
        /// </summary>
        public void UpdateReference(String guiddoc, List<InputParameter> datatoupdate)
        {
            spName = ConfigurationManager.AppSettings["Reference.InsUpd"].ToString();
            spParams = new List<IDataParameter>();
            
            // When a field name appears more than once, only the first matching entry is sent.
            spParams.Add(new SqlParameter("@Guid_Relacionado", ((InputParameter)((from d in datatoupdate where d.Field == "Guid_Relacionado" select d)).FirstOrDefault()).Value));
            spParams.Add(new SqlParameter("@Guid_Pertenece", ((InputParameter)((from d in datatoupdate where d.Field == "Guid_Pertenece" select d)).FirstOrDefault()).Value));
            spParams.Add(new SqlParameter("@ApplicationType", ((InputParameter)((from d in datatoupdate where d.Field == "ApplicationType" select d)).FirstOrDefault()).Value));
            spParams.Add(new SqlParameter("@Comment", ((InputParameter)((from d in datatoupdate where d.Field == "Comment" select d)).FirstOrDefault()).Value));
            spParams.Add(new SqlParameter("@TimeStamp", ((InputParameter)((from d in datatoupdate where d.Field == "TimeStamp" select d)).FirstOrDefault()).Value));
            gp.ExecuteStoredProc(spName, spParams, "");
        }
        /// <summary>
        /// Returns 0 without any database call when association is null; otherwise returns the
        /// result of the last batch sent.
        /// </summary>
        public int UpdateReference(string guidempresa,string guiddoc, InputDataReference datatoupdate)
        {
            int result = 0;
            // Solo crea la relación si tiene relacionados
            if (datatoupdate.association != null)
            {                
                // Realiza un split en la lista en caso de que sean demasiados guids a relacionar
                int i = 0;
                var lengthToSplit = 200;
                // Groups the guids into batches of 200 using a running counter captured by the
                // lambda: with 450 guids, indexes 0–199 get key 0, 200–399 key 1 and 400–449 key
                // 2, giving batches of 200, 200 and 50.
                var splittedList = datatoupdate.association.GroupBy(s => i++ / lengthToSplit)
                                                           .Select(g => g.ToList())
                                                           .ToList();
                foreach (var subList in splittedList)
                {
                    // Each batch goes as one comma-separated string, so the guids themselves must
                    // not contain commas.
                    var referenceOrigen = string.Join(",", subList);
                    spName = ConfigurationManager.AppSettings["Reference.Create"].ToString();
                    spParams = new List<IDataParameter>();
                    spParams.Add(new SqlParameter("@GuidRel", datatoupdate.guid));
                    spParams.Add(new SqlParameter("@RelatedGuidDocuments", referenceOrigen));
                    spParams.Add(new SqlParameter("@ApplicationType", datatoupdate.applicationtype));
                    spParams.Add(new SqlParameter("@TipoDoc", datatoupdate.tipodoc));
                    spParams.Add(new SqlParameter("@Fecha", datatoupdate.fecha));
                    spParams.Add(new SqlParameter("@Comment", datatoupdate.comment));

                    #region Validate if the reference have a Document App element
                    // The nine document-app parameters are added only when docapp exists, so the
                    // procedure receives either six or fifteen parameters.
                    if (datatoupdate.docapp != null)
                    {
                        spParams.Add(new SqlParameter("@Tipo", datatoupdate.docapp.tipo));
                        spParams.Add(new SqlParameter("@Subtipo", datatoupdate.docapp.subtipo));
                        spParams.Add(new SqlParameter("@Ejercicio", datatoupdate.docapp.ejercicio));
                        spParams.Add(new SqlParameter("@Periodo", datatoupdate.docapp.periodo));
                        spParams.Add(new SqlParameter("@Numero", datatoupdate.docapp.numero));
                        spParams.Add(new SqlParameter("@Subtiponumero", datatoupdate.docapp.subtiponumero));
                        spParams.Add(new SqlParameter("@Cuenta", datatoupdate.docapp.cuenta));
                        spParams.Add(new SqlParameter("@Folio", datatoupdate.docapp.folio));
                        spParams.Add(new SqlParameter("@Responsable", datatoupdate.docapp.responsable));
                    }
                    #endregion

                    // This call passes DatabaseType.OTHER to gp, unlike the document methods that
                    // pick the type through getDBType.
                    DataTable rsTable = gp.ExecuteStoredProcWithResults(spName, spParams, DatabaseType.OTHER);
                    foreach (DataRow rs in rsTable.Rows)
                    {
                        // If the table has several rows the last one's result wins; an empty table
                        // leaves result at its previous value, which stays 0 for the first batch.
                        result = Convert.ToInt32(rs["result"].ToString());
                    }
                    // A result of 0 stops the remaining batches, so earlier batches are kept while
                    // later ones are never sent.
                    if (result == 0)
                    {
                        break;
                    }
                }
                
            }
            return result;
        }
        /// <summary>
        /// Returns the integer in the result column of the last row, or 0 when the procedure
        /// returns no rows.
        /// </summary>
        public int DeleteReference(String guiddoc, String guiddocs)
        {
            int result = 0; 
            spParams = new List<IDataParameter>();
            // The indexer is read without ToString here, so a missing key passes a null procedure
            // name to gp instead of throwing at this line.
            string spName = ConfigurationManager.AppSettings["Reference.Delete"];
            spParams.Add(new SqlParameter("@pGuidDocument", guiddoc));
            spParams.Add(new SqlParameter("@RelatedGuidDocuments", guiddocs));
            DataTable rsTable = gp.ExecuteStoredProcWithResults(spName, spParams, DatabaseType.OTHER);
            foreach (DataRow rs in rsTable.Rows)
            {
                result = Convert.ToInt32(rs["result"].ToString());
            }
            return result;
        }
        #region process monitor

        /// <summary>
        /// Returns null unless both existence checks find a match, so callers must handle null as
        /// "monitor unavailable" rather than as an empty table.
        /// </summary>
        public DataTable GetProcessMonitor(string guidprocess)
        {
            int flag = 0;
            #region valida si existe la base de datos en sql
            // COUNT(1) always yields one row, so the loop sets flag to that count; the second
            // argument selects where gp runs the query.
            DataTable rsTable = gp.ExecuteQueryText("SELECT COUNT(1) Avance FROM sys.databases WHERE name = 'DB_Directory'", "Master");
            foreach (DataRow rs in rsTable.Rows)
            {
                flag = int.Parse(rs["Avance"].ToString());
            }
            if (flag == 0 )
            {
                return null;
            }
            #endregion
            #region valida si existe el procedimiento en la base de datos
            rsTable = gp.ExecuteQueryText("SELECT COUNT(1) Avance FROM sys.objects WHERE name = 'spGetProcessMonitorInt'", "DB_Directory");
            foreach (DataRow rs in rsTable.Rows)
            {
                flag = int.Parse(rs["Avance"].ToString());
            }
            if (flag == 0)            
            {
                return null;
            }
            #endregion

            // The name is hard-coded here and not read from appSettings.
            spName = "dbo.spGetProcessMonitor";
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@GuidControl", guidprocess));
            rsTable = gp.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");

            return rsTable;
        }

        /// <summary>
        /// Returns the cached object on a hit; on a miss it returns either an int 0 (database or
        /// procedure absent), an ExpandoObject with progress fields, an empty ExpandoObject, or one
        /// with zeroed fields after an unexpected error.
        /// </summary>
        public dynamic GetProcessMonitorInt(string guidprocess) 
        {
            dynamic response = new ExpandoObject();

            // TryGet overwrites response through the out argument, so on a miss it is reassigned
            // to a new ExpandoObject before any property is set.
            if (cache.TryGet(guidprocess, out response))
            {
                return response;
            }
            else
            {
                response = new ExpandoObject();
            }

            // The cache is checked before taking the lock, so two concurrent misses for one guid
            // both run the queries, one after the other.
            lock(syncRoot)
            {
                try
                {
                    #region valida si existe la base de datos en sql
                    string statusProcess = String.Format("{0} - {1}", MethodInfo.GetCurrentMethod().Name, "valida si existe DB_Directory en SQL");
                    SaciLog.Logger.Write(new SaciLog.LogEntry(statusProcess, "Trace", 3, 1, SaciLog.TraceEventType.Information, "StoredProcOperations", null));

                    int flag = 0;
                    DataTable rsTable = gp.ExecuteQueryText("SELECT COUNT(1) Avance FROM sys.databases WHERE name = 'DB_Directory'", "Master");
                    foreach (DataRow rs in rsTable.Rows)
                    {
                        flag = int.Parse(rs["Avance"].ToString());
                    }
                    // The early int 0 return skips the cache, so the existence checks repeat on
                    // every later call for that guid.
                    if (flag == 0)
                    {
                        return 0;
                    }
                    #endregion

                    #region valida si existe el procedimiento en la base de datos
                    statusProcess = String.Format("{0} - {1}", MethodInfo.GetCurrentMethod().Name, "valida si existe el procedimiento spGetProcessMonitorInt en  DB_Directory");
                    SaciLog.Logger.Write(new SaciLog.LogEntry(statusProcess, "Trace", 3, 1, SaciLog.TraceEventType.Information, "StoredProcOperations", null));

                    rsTable = gp.ExecuteQueryText("SELECT COUNT(1) Avance FROM sys.objects WHERE name = 'spGetProcessMonitorInt'", "DB_Directory");
                    foreach (DataRow rs in rsTable.Rows)
                    {
                        flag = int.Parse(rs["Avance"].ToString());
                    }
                    if (flag == 0)
                    {
                        return 0;
                    }
                    #endregion

                    LoggerMessage<StoredProcOperations>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "se ejecuta el procedimiento spGetProcessMonitorInt en  DB_Directory", this);
                    spName = "dbo.spGetProcessMonitorInt";
                    spParams = new List<IDataParameter>();
                    spParams.Add(new SqlParameter("@GuidControl", guidprocess));
                    rsTable = gp.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");

                    // All four columns are read from the first row only; long.Parse on an empty or
                    // non-numeric value throws and ends in the general catch with zeroed fields.
                    if (rsTable.Rows.Count > 0 && rsTable.Columns.Contains("Avance"))
                    {
                        response.progress = long.Parse(rsTable.Rows[0]["Avance"].ToString());
                        response.countFiles = long.Parse(rsTable.Rows[0]["TotalExtracted"].ToString());
                        response.processFiles = long.Parse(rsTable.Rows[0]["TotalDocs"].ToString());
                        response.status = rsTable.Rows[0]["StatusProcess"].ToString();
                    }
                    else if (rsTable.Columns.Contains("Description"))
                    {
                        // When the procedure returns a Description column instead of progress,
                        // only the message is logged and response stays an ExpandoObject without
                        // properties, which is then cached.
                        LoggerMessage<StoredProcOperations>.loggerInfo(MethodInfo.GetCurrentMethod().Name, rsTable.Rows[0]["Description"].ToString() + ". guidcontrol: " + guidprocess, this);
                    }

                    // Only successful paths reach here, so error results and the int 0 returns are
                    // never cached.
                    cache.AddOrUpdate(guidprocess, response);

                    return response;
                }
                catch (SqlException sqe)
                {
                    // SQL errors go back to the caller unchanged, while every other exception is
                    // logged and turned into a zeroed response.
                    throw sqe;
                }
                catch (Exception e)
                {
                    // The zeroed response has the same four properties as a normal result, so
                    // callers reading progress, countFiles, processFiles or status do not fail on
                    // an error.
                    LoggerMessage<StoredProcOperations>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "Error desconocido: " + e.Message, this);
                    response.progress = 0;
                    response.countFiles = 0;
                    response.processFiles = 0;
                    response.status = "";
                    return response;
                }
            }
        }
        #endregion

        /// <summary>
        /// ExpandoObject implements IDictionary&lt;string, object&gt;, so its members are checked
        /// as case-sensitive keys; other objects use reflection on public properties, and a null
        /// obj throws NullReferenceException at GetType.
        /// </summary>
        public bool isPropertyExist(object obj, string property)
        {
            if (obj is ExpandoObject)
                return ((IDictionary<string, object>)obj).ContainsKey(property);

            return obj.GetType().GetProperty(property) != null;
        }

        /// <summary>
        /// Returns null when the header procedure returns no rows; when the header already has a
        /// log name it returns right after the header, otherwise it also fills detail, validation
        /// count, totals and per-type counts.
        /// </summary>
        public OutputMigratorLog getMigratorLog(string processType, string guidCompany)
		{
			OutputMigratorLog migratorLog = new OutputMigratorLog();

            spName = ConfigurationManager.AppSettings["SPGETHEADERMIGRATIONLOG"].ToString();
            spParams = new List<IDataParameter>();
			// Enum.Parse ignores case and the enum is converted to its numeric value as text, so a
			// member whose value is 2 is sent as "2"; an unknown name throws ArgumentException.
			string ptype = ((int)Enum.Parse(typeof(ProcessType), processType.ToLower(), true)).ToString();
            spParams.Add(new SqlParameter("@ProcessType", ptype));
            spParams.Add(new SqlParameter("@GuidCompanyParam", guidCompany));

            DataTable resTable = gp.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
			if(resTable.Rows.Count == 0) 
			{
				return null;
			}

            // Each row overwrites the same fields, so with several header rows the last row's
            // values are kept.
            foreach (DataRow row in resTable.Rows)
            {
				migratorLog.fechaInicio = row["FechaHoraInicio"].ToString();
				migratorLog.fechaTermino = row["FechaHoraTermino"].ToString();
				migratorLog.aliasCompany = row["Alias"].ToString();
				migratorLog.idProcess = row["GuidControl"].ToString();
				migratorLog.rfc = row["RFC"].ToString();
				migratorLog.logName = row["LogName"].ToString();
			}

			// A non-blank log name ends the method here, so the detail lists and totals stay unset
			// in that case.
			if(!String.IsNullOrWhiteSpace(migratorLog.logName))
				return migratorLog;

			resTable.Clear();
			spParams.Clear();

            spName = ConfigurationManager.AppSettings["SPGETMIGRADORLOG"].ToString();
            spParams.Add(new SqlParameter("@GuidProcess", migratorLog.idProcess));
            // This uses the SqlParameter constructor that takes a SqlDbType, so @IsVr is declared
            // as BigInt without an explicit value, while the next call passes 1.
            spParams.Add(new SqlParameter("@IsVr", SqlDbType.BigInt));

            resTable = gp.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
            // Detail rows are parsed only when present; otherwise detailDocs and detailOthers stay
            // unset on the returned log.
            if (resTable.Rows.Count > 0)
                procesDetailMigratorLog(ref migratorLog, resTable);
            

			resTable.Clear();
			spParams.Clear();

			#region Lista de Inconsistencias
            spName = ConfigurationManager.AppSettings["SPGETMIGRADORLOG"].ToString();
            spParams.Add(new SqlParameter("@GuidProcess", migratorLog.idProcess));
            spParams.Add(new SqlParameter("@IsVr", 1));

            resTable = gp.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
			// Only the number of rows is kept, as text, not the rows themselves.
			migratorLog.totalValidationRes = resTable.Rows.Count.ToString();

			resTable.Clear();
			spParams.Clear();
			#endregion

			#region Totales
            spParams.Add(new SqlParameter("@GuidProcess", migratorLog.idProcess));
            spParams.Add(new SqlParameter("@GuidEmpresa", guidCompany));
            spName = ConfigurationManager.AppSettings["SPGETRESUMEN"].ToString();

            resTable = gp.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
						
			// The break keeps only the first row's totals; an empty result leaves all three totals
			// unset.
			foreach (DataRow row in resTable.Rows){
				migratorLog.totalConvDocs = row["Buenos"].ToString();
				migratorLog.totalDocs = row["Todos"].ToString();
				migratorLog.totalFailDocs = row["Errores"].ToString();
				break;
			}
			#endregion

			resTable.Clear();
			spParams.Clear();

			#region Conteo de Documentos
            spParams.Add(new SqlParameter("@GuidCompany", guidCompany));
            spName = ConfigurationManager.AppSettings["spCountDocByType"].ToString();
            resTable = gp.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
			// The list is always created, so callers get an empty list rather than null when no
			// counts come back.
			migratorLog.detailCountDocs = new List<CountDocs>();
			foreach (DataRow row in resTable.Rows){                
				CountDocs countDoc = new CountDocs();
				countDoc.TypeDoc = row["DocType"].ToString();
				countDoc.NumberDocs = row["NumDocs"].ToString();
				migratorLog.detailCountDocs.Add(countDoc);
				countDoc = null;
			}
			resTable.Clear();
			#endregion

			return migratorLog;
		}
		
		/// <summary>
		/// Returns false only when gp hands back the string "0"; any other value, including null,
		/// yields true. spParams is cleared and reused, not replaced.
		/// </summary>
		public bool setLogName(string LogName, string GuidControl)
        {
            spParams.Clear();
			// These parameter names have no "@" prefix, unlike the other calls in this file.
			spParams.Add(new SqlParameter("GuidControl", GuidControl));
            spParams.Add(new SqlParameter("LogName", LogName));
            spName = ConfigurationManager.AppSettings["SPSETLOGNAME"].ToString();
            string res = gp.ExecuteStoredProc(spName, spParams, "DB_Directory");
            return (res == "0" ? false : true);
		}
		
		/// <summary>
		/// Same return rule as setLogName: false only for the string "0".
		/// </summary>
		public bool clearProcessLog(string guidProcess)
		{
			spParams.Clear();
            spParams.Add(new SqlParameter("@GuidProcess", guidProcess));
			spName = ConfigurationManager.AppSettings["SPCLEARPROCESSLOG"].ToString();
            string res = gp.ExecuteStoredProc(spName, spParams, "DB_Directory");
            return (res == "0" ? false : true);
		}
        /// <summary>
        /// Switches on exact, case-sensitive keywords; "delete" or any unknown status is returned
        /// unchanged, and a null status falls to default and returns null.
        /// </summary>
        public string getActionPercentage(string status)
        {
            string action = String.Empty;
            switch (status)
            {
                case "Delete":
                    action = "Eliminando la base de datos";
                    break;
                case "Create":
                    action = "Creando bases de datos para la empresa";
                    break;
                case "Migrate":
                    action = "Migrando datos de la empresa";
                    break;

                case "Restore":
                    action = "Restaurando bases de datos para la empresa";
                    break;

                case "Backup":
                    action = "Respaldando bases de datos para la empresa";
                    break;
                default:
                    action = status;
                    break;
            }
            return action;
        }

        /// <summary>
        /// Removes pathIndex\respaldos\guidCompany with all its contents; for pathIndex "D:\idx"
        /// and guid "abc" that is "D:\idx\respaldos\abc". A missing folder is skipped quietly.
        /// </summary>
        public void deleteIndexBackup(string guidCompany, string pathIndex)
        {
            string path = Path.Combine(pathIndex, "respaldos");
            string pathFile = Path.Combine(path, guidCompany);
            if (Directory.Exists(pathFile))
            {
                Directory.Delete(pathFile, true);
            }
        }
        #region Stored Procedures

        /// <summary>
        /// Inserta un documento
        /// </summary>
        /// <param name="XMLFile">Ruta del archivo xml a ingresar</param>
        /// <param name="GuidCompany">Guid de la empresa</param>
        /// <param name="docType">Tipo de documento</param>
        /// <returns>
        /// 0 = existe
        /// 1 = Insertado correctamente
        /// si se elije la opcion de sobrescribir
        /// 2 = el documento no existe para la empresa
        /// 
        /// </returns>
        public int NewDocument(string XMLFile, string GuidCompany, DocumentType docType)
        {
            // Only document types listed in getDBType reach the database; any other type throws
            // before parameters are built.
            DatabaseType dbType = getDBType(docType);
            if (dbType == DatabaseType.UNDEFINED)
                throw new Exception("No se puede definir la base de datos");

            // Both flags are typed Bit and set to 0, unlike UpdDocument, which sends plain integer
            // 1 for the same parameters.
            SqlParameter delDoc = new SqlParameter("@pDeleteDocument", SqlDbType.Bit);
            delDoc.Value = 0;
            SqlParameter sobreEscribe = new SqlParameter("@pSobreEscribe", SqlDbType.Bit);
            sobreEscribe.Value = 0;
            string spName = ConfigurationManager.AppSettings["spAddDocumento"];
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@pXmlFile", XMLFile));
            spParams.Add(delDoc);
            spParams.Add(sobreEscribe);
            gp.GuidEmpresa = GuidCompany;
            DataTable data = gp.ExecuteStoredProcWithResults(spName, spParams, dbType);
            if (data.Rows.Count > 0)
            {
                int res;
                // Only the first cell of the first row matters; an empty table or a non-integer
                // value gives -1, which is outside the codes listed above.
                if (Int32.TryParse(data.Rows[0][0].ToString(), out res))
                    return res;
            }

            return -1;
        }

        /// <summary>
        /// Sobreescribe un documento
        /// </summary>
        /// <param name="XMLFile">Ruta del archivo xml a ingresar</param>
        /// <param name="GuidCompany">Guid de la empresa</param>
        /// <param name="docType">Tipo de documento</param>
        /// <returns>
        /// 0 = existe
        /// 1 = Insertado correctamente
        /// si se elije la opcion de sobrescribir
        /// 2 = el documento no existe para la empresa
        /// 
        /// </returns>
        public int UpdDocument(string XMLFile, string GuidCompany, DocumentType docType)
        {
            DatabaseType dbType = getDBType(docType);
            if (dbType == DatabaseType.UNDEFINED)
                throw new Exception("No se puede definir la base de datos");

            // Same procedure as NewDocument with both flags set to 1, which is the only difference
            // between inserting and overwriting here.
            string spName = ConfigurationManager.AppSettings["spAddDocumento"];
            spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@pXmlFile", XMLFile));
            spParams.Add(new SqlParameter("@pDeleteDocument", 1));
            spParams.Add(new SqlParameter("@pSobreEscribe", 1));
            gp.GuidEmpresa = GuidCompany;
            DataTable data = gp.ExecuteStoredProcWithResults(spName, spParams, dbType);
            if (data.Rows.Count > 0)
            {
                int res;
                if (Int32.TryParse(data.Rows[0][0].ToString(), out res))
                    return res;
            }

            return -1;
        }

        /// <summary>
        /// All five values come from the datas dictionary, so each key must be present; a missing
        /// key throws KeyNotFoundException before the try block and is not caught here.
        /// </summary>
        public int UpdDocumentToStamp(Dictionary<string, object> datas, string GuidCompany, string GuidDocument, DocumentType docType)
        {
            DatabaseType dbType = getDBType(docType);
            if (dbType == DatabaseType.UNDEFINED)
                throw new Exception("No se puede definir la base de datos");

            // This local list hides the inherited spParams field, so this call leaves the field
            // untouched.
            List<IDataParameter> spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@GuidDocument", datas["GuidDocument"].ToString()));
            spParams.Add(new SqlParameter("@UUID", datas["UUID"].ToString()));
            spParams.Add(new SqlParameter("@FechaTimbrado", datas["FechaTimbrado"].ToString()));
            spParams.Add(new SqlParameter("@noCertificadoSAT", datas["noCertificadoSAT"].ToString()));
            spParams.Add(new SqlParameter("@TipoDocumento", datas["TipoDocumento"].ToString()));

            gp.GuidEmpresa = GuidCompany;
            try
            {
                // The procedure name is fixed in code here, not taken from appSettings.
                DataTable data = gp.ExecuteStoredProcWithResults("spInsUpdDocumentToStamp", spParams, dbType);

                if (data.Rows.Count > 0)
                {
                    int res;
                    if (Int32.TryParse(data.Rows[0][0].ToString(), out res))
                        return res;

                }
            }
            catch (Exception err)
            {
                // Any failure inside the call is logged and reported as -1, the same value
                // returned for an empty or non-numeric result.
                LoggerMessage<StoredProcOperations>.loggerCritical(MethodInfo.GetCurrentMethod().Name, err.Message, this);
                return -1;
            }
            return -1;

        }
        #endregion

        #region Miscelaneos 
        /// <summary>
        /// Groups document types into the two targets gp accepts here; any type not listed keeps
        /// UNDEFINED, which makes NewDocument, UpdDocument and UpdDocumentToStamp throw.
        /// </summary>
        private DatabaseType getDBType(DocumentType docType)
        {

            DatabaseType dbType = DatabaseType.UNDEFINED;

            switch (docType)
            {
                case DocumentType.CFDI:                
                case DocumentType.CFD:
                case DocumentType.NOMINA:
                case DocumentType.NOMINA12:
                    dbType = DatabaseType.DOCUMENT;
                    break;
                case DocumentType.ANEXO20: 
                case DocumentType.DPIVA:
                case DocumentType.AUXILIARFOLIOS:
                case DocumentType.AUXILIARCTAS:
                
                case DocumentType.AUXFOLIOS13:
                case DocumentType.AUXILIARCTAS13:
                case DocumentType.ACREDITAMIENTOPRO:
                case DocumentType.BALANZA:
                case DocumentType.CATALOGOCUENTAS:
                case DocumentType.CATALOGOCUENTAS13:
                case DocumentType.DIOT:
                case DocumentType.OPINIONCUMPMES32:
                case DocumentType.OPINIONCUMPMES40:
                case DocumentType.OPINIONCUMPPRO:
                case DocumentType.PLZOPERACIONES:
                case DocumentType.PLZOPERACIONES13:
                case DocumentType.RETENCIONDIVIDENDOS:                
                    dbType = DatabaseType.OTHER;
                    break;
            }
            return dbType;

        }

        /// <summary>
        /// Splits each migration detail row into detailDocs or detailOthers; both lists are
        /// replaced at the start, so earlier entries on the log are discarded.
        /// </summary>
        private void procesDetailMigratorLog(ref OutputMigratorLog log, DataTable detail)
        {
            // Lower-case type names that get the full document detail; the type read from a file
            // is lower-cased before the Contains check, and any type not listed goes to
            // detailOthers.
            string[] docsType = new string[] { 
                "cfdi", 
                "dpiva",
                "retenciones",
                "balanza",
				"acusedpiva",
				"auxiliarfolios13",
				"auxiliarfolios",
				"auxiliarctas",
				"auxiliarctas13",
				"polizas13",
				"polizas",
				"catalogocuentas13",
				"catalogocuentas",
				"balanza",
				"balanza13"
            };
            log.detailDocs = new List<DetailDoc>();
			log.detailOthers = new List<DetailOther>();
            foreach (DataRow row in detail.Rows)
            {
                // Rows whose guid differs from the all-zero string are read from their XML file;
                // rows equal to it are built only from the row's own columns.
                if (row["GuidDocument"].ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // The type attribute of the file's Metadata node decides which list the row
                    // goes to and which branch getDetailDoc takes.
                    string type = DSLCommon.Util.getAttribute(row["FileName"].ToString(), "Metadata", "type");
                    if (((new List<string>(docsType)).Contains(type.ToLower())))
                        log.detailDocs.Add(getDetailDoc(row["FileName"].ToString(), row["ErrorMessage"].ToString(), type));
                    else
						log.detailOthers.Add(getDetaiOther(row["FileName"].ToString(), row["ErrorMessage"].ToString(), row["GuidDocument"].ToString(),type));
                }
                else
                {
					DetailOther detailOther = new DetailOther();
					// Keeps only the text after the last backslash, so "dir\sub\file.xml" becomes
					// "file.xml"; a path without backslashes is kept whole.
					string [] nombreArchivo = row["FileName"].ToString().Split(new char [] {'\\'});
					detailOther.nombreArchivo = nombreArchivo[nombreArchivo.Length-1];
					detailOther.descripcionError = row["ErrorMessage"].ToString();
                    detailOther.guidDocumento = "00000000-0000-0000-0000-000000000000";
                    detailOther.tipoArchivo = "XML";
                    // The load date for these rows is the current local date at the time of the
                    // report, not a value read from the row.
                    detailOther.fechaCarga = DateTime.Now.ToString("yyyy-MM-dd");
                    log.detailOthers.Add(detailOther);
					detailOther = null;
                }
            }
        }

        /// <summary>
        /// Fills a DetailDoc by reading attributes from the XML at filePath, with node names chosen
        /// by type; every missing attribute becomes an empty string, and the two common fields at
        /// the end are read for every type.
        /// </summary>
        private AllaZa.Repository.Parameters.DetailDoc getDetailDoc(string filePath, string errorDescription, string type)
        {
            DetailDoc detailDocs = new DetailDoc();
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            List<string> attributesToLook = new List<string>();
            string formatDate = String.Empty;
            // Each non-CFDI branch clears UUID, serie, folio and the receiver RFC and reads only
            // the issuer RFC and a date; retenciones and the default branch read all fields.
            switch (type.ToLower())
            {
                case "dpiva":
                    detailDocs.UUID = "";
                    detailDocs.serie = "";
                    detailDocs.folio = "";
                    detailDocs.rfcReceptor = "";
                    attributesToLook.Add("erfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "DD:Emisor", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("erfc") ? attributes["erfc"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("emisiondate");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "SelloD:SelloDigital", attributesToLook);
                    if (attributes.ContainsKey("emisiondate"))
                    {
                        DateTime tempDate;
                        // Dates are parsed with the exact pattern yyyy-MM-ddTHH:mm:ss and
                        // reformatted as dd/MM/yyyy; a value with fractional seconds or a zone
                        // suffix fails the pattern and is kept verbatim, and an absent attribute
                        // leaves the date empty.
                        if (DateTime.TryParseExact(attributes["emisiondate"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["emisiondate"].ToString();
                        }

                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                case "acusedpiva":
                    detailDocs.UUID = "";
                    detailDocs.serie = "";
                    detailDocs.folio = "";
                    detailDocs.rfcReceptor = "";
                    attributesToLook.Add("erfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "DoctoDigital", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("erfc") ? attributes["erfc"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("fechahorsellod");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "DoctoDigital", attributesToLook);
                    if (attributes.ContainsKey("fechahorsellod"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["fechahorsellod"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["fechahorsellod"].ToString();
                        }
                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                case "auxiliarfolios13":
                case "auxiliarfolios":
                    detailDocs.UUID = "";
                    detailDocs.serie = "";
                    detailDocs.folio = "";
                    detailDocs.rfcReceptor = "";
                    attributesToLook.Add("rfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "RepAux:RepAuxFol", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("rfc") ? attributes["rfc"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("emisiondate");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "AdditionalAccounting", attributesToLook);
                    if (attributes.ContainsKey("emisiondate"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["emisiondate"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["emisiondate"].ToString();
                        }

                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                case "auxiliarctas":
                case "auxiliarctas13":
                    detailDocs.UUID = "";
                    detailDocs.serie = "";
                    detailDocs.folio = "";
                    detailDocs.rfcReceptor = "";
                    attributesToLook.Add("rfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "AuxiliarCtas:AuxiliarCtas", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("rfc") ? attributes["rfc"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("emisiondate");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "AdditionalAccounting", attributesToLook);
                    if (attributes.ContainsKey("emisiondate"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["emisiondate"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["emisiondate"].ToString();
                        }

                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                case "polizas13":
                case "polizas":
                    detailDocs.UUID = "";
                    detailDocs.serie = "";
                    detailDocs.folio = "";
                    detailDocs.rfcReceptor = "";
                    attributesToLook.Add("rfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "PLZ:Polizas", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("rfc") ? attributes["rfc"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("emisiondate");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "AdditionalAccounting", attributesToLook);
                    if (attributes.ContainsKey("emisiondate"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["emisiondate"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["emisiondate"].ToString();
                        }

                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                case "catalogocuentas13":
                case "catalogocuentas":
                    detailDocs.UUID = "";
                    detailDocs.serie = "";
                    detailDocs.folio = "";
                    detailDocs.rfcReceptor = "";
                    attributesToLook.Add("rfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "catalogocuentas:Catalogo", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("rfc") ? attributes["rfc"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("emisiondate");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "AdditionalAccounting", attributesToLook);
                    if (attributes.ContainsKey("emisiondate"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["emisiondate"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["emisiondate"].ToString();
                        }

                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                case "balanza":
				case "balanza13":
                    detailDocs.UUID = "";
                    detailDocs.serie = "";
                    detailDocs.folio = "";
                    detailDocs.rfcReceptor = "";
                    attributesToLook.Add("rfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "BCE:Balanza", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("rfc") ? attributes["rfc"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("emisiondate");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "AdditionalAccounting", attributesToLook);
                    if (attributes.ContainsKey("emisiondate"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["emisiondate"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["emisiondate"].ToString();
                        }

                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                // Retenciones takes folio, issuer RFC, receiver RFC and UUID from four different
                // nodes, and the date comes from the stamp's fechatimbrado rather than an issue
                // date.
                case "retenciones":
                    detailDocs.serie = "";
                    attributesToLook.Add("folioint");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "retenciones:Retenciones", attributesToLook);
                    detailDocs.folio = attributes.ContainsKey("folioint") ? attributes["folioint"].ToString() : "";
                    attributesToLook.Clear();


                    attributesToLook.Add("rfcemisor");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "retenciones:Emisor", attributesToLook);
					detailDocs.rfcEmisor = attributes.ContainsKey("rfcemisor") ? attributes["rfcemisor"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("rfcrecep");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "retenciones:Nacional", attributesToLook);
					detailDocs.rfcReceptor = attributes.ContainsKey("rfcrecep") ? attributes["rfcrecep"].ToString() : "";
                    attributesToLook.Clear();

                    attributesToLook.Add("fechatimbrado");
                    attributesToLook.Add("uuid");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "tfd:TimbreFiscalDigital", attributesToLook);
                    detailDocs.UUID = attributes.ContainsKey("uuid") ? attributes["uuid"].ToString() : "";
                    if (attributes.ContainsKey("fechatimbrado"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["fechatimbrado"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["fechatimbrado"].ToString();
                        }
                    }
                    detailDocs.fechaEmision = formatDate;
                    break;
                case "cfd":
                case "cfdi":
                // Any type not handled above, including unknown ones, is read as a CFDI from
                // cfdi:Comprobante, the stamp node and the issuer and receiver nodes.
                default:
                    attributesToLook.Add("fecha");
                    attributesToLook.Add("serie");
                    attributesToLook.Add("folio");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "cfdi:Comprobante", attributesToLook);
                    if (attributes.ContainsKey("fecha"))
                    {
                        DateTime tempDate;
                        if (DateTime.TryParseExact(attributes["fecha"].ToString(), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
                        {
                            formatDate = tempDate.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            formatDate = attributes["fecha"].ToString();
                        }

                    }
                    detailDocs.fechaEmision = formatDate;
                    // Resetting the date here keeps later lookups in this branch from reusing it.
                    formatDate = String.Empty;
                    detailDocs.serie = attributes.ContainsKey("serie") ? attributes["serie"].ToString() : "";
                    detailDocs.folio = attributes.ContainsKey("folio") ? attributes["folio"].ToString() : "";
                    attributesToLook.Clear();
                    attributes.Clear();

                    attributesToLook.Add("uuid");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "tfd:TimbreFiscalDigital", attributesToLook);
                    detailDocs.UUID = attributes.ContainsKey("uuid") ? attributes["uuid"].ToString() : "";
                    attributesToLook.Clear();
                    attributes.Clear();

                    attributesToLook.Add("rfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "cfdi:Emisor", attributesToLook);
                    detailDocs.rfcEmisor = attributes.ContainsKey("rfc") ? attributes["rfc"].ToString() : "";
                    attributesToLook.Clear();
                    attributes.Clear();


                    attributesToLook.Add("rfc");
                    attributes = DSLCommon.Util.getNodeAttributes(filePath, "cfdi:Receptor", attributesToLook);
                    detailDocs.rfcReceptor = attributes.ContainsKey("rfc") ? attributes["rfc"].ToString() : "";
                    break;
            }
            // These two lookups run for every type, so tipoProceso and tipoDocumento are always
            // set, empty when the nodes are absent.
            attributesToLook.Clear();
            attributes.Clear();
            attributesToLook.Add("value");
            attributes = DSLCommon.Util.getNodeAttributes(filePath, "MetadataEstatusApp", attributesToLook);
            detailDocs.tipoProceso = attributes.ContainsKey("value") ? attributes["value"].ToString() : "";
            attributesToLook.Clear();
            attributes.Clear();

            attributesToLook.Add("type");
            attributes = DSLCommon.Util.getNodeAttributes(filePath, "Metadata", attributesToLook);
            detailDocs.tipoDocumento = attributes.ContainsKey("type") ? attributes["type"].ToString() : "";

            detailDocs.descripcionError = errorDescription;

            return detailDocs;
        }

		/// <summary>
		/// Builds a DetailOther for files whose type is not in the document list, reading load
		/// date, source file name and document type from the XML's metadata nodes.
		/// </summary>
		AllaZa.Repository.Parameters.DetailOther getDetaiOther(string filePath, string errorDescription, string guidDocto, string type)
        {
            DetailOther detailOther = new DetailOther();
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            List<string> attributesToLook = new List<string>();
            string formatDate = String.Empty;

            attributesToLook.Add("timestamp");
            attributes = DSLCommon.Util.getNodeAttributes(filePath, "Metadata", attributesToLook);
            if (attributes.ContainsKey("timestamp"))
            {
                // Only the first ten characters are parsed as yyyy-MM-dd, so any time part is
                // dropped; a timestamp shorter than ten characters or in another layout throws
                // instead of being kept as text.
                formatDate = DateTime.ParseExact(attributes["timestamp"].Substring(0, 10), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MM/yyyy");

            }
            detailOther.fechaCarga = formatDate;
            attributesToLook.Clear();
            attributes.Clear();
  
            attributesToLook.Add("value");
            // The file name comes from the SourceFile node's value, not from filePath, so it is
            // empty when that node or attribute is missing.
            attributes = DSLCommon.Util.getNodeAttributes(filePath, "SourceFile", attributesToLook);
            detailOther.nombreArchivo = attributes.ContainsKey("value") ? attributes["value"].ToString() : "";
            attributesToLook.Clear();
            attributes.Clear();
            

            attributesToLook.Add("type");
            attributes = DSLCommon.Util.getNodeAttributes(filePath, "Document", attributesToLook);
            detailOther.tipoArchivo = attributes.ContainsKey("type") ? attributes["type"].ToString() : "";                     
            attributesToLook.Clear();
            attributes.Clear();

            detailOther.guidDocumento = guidDocto;
            detailOther.descripcionError = errorDescription;

            return detailOther;
        }


        #endregion
    }
}
