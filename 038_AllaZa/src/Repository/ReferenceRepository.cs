/*
 * Finds the duplicate-document report for one company's migration process and returns it as a list
 * of groups keyed by UUID. The first call builds it from database rows via stored procedures,
 * writes it as a JSON file under a "DuplicadosADD" folder, records the path and then deletes the
 * rows; later calls whose process-control row has a non-empty JSONName read that file back
 * instead. Each call writes the shared _spName and spParams just before using them.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.Reflection;
using DSLCommon;
using DSLCommon.ErrorHandling;
using AllaZa.SQLQM;
using AllaZa.Repository.Entities;
using Newtonsoft.Json;

namespace AllaZa.Repository
{
    public class ReferenceRepository : RepositoryBase
    {
        /// <summary>
        /// Holds the name of the stored procedure about to run; each method overwrites it right
        /// before its call.
        /// </summary>
        string _spName = string.Empty;
        string _guidCompany = string.Empty;

        public ReferenceRepository(string guidCompany)
            : base(guidCompany)
        {
            _guidCompany = guidCompany;
        }

        /// <summary>
        /// Returns null when no process-control record exists or the JSON file cannot be read or
        /// parsed, and an empty list when the table holds no duplicates.
        /// </summary>
        public List<OutputDuplicateEntity> getJsonDuplicate(ProcessType process, string pathIndex)
        {
            List<OutputDuplicateEntity> lstDuplicate = null;
            DuplicateDataEntity duplicateData = getDuplicateData(process, pathIndex);
            if (duplicateData == null)
            {
                LoggerMessage<ReferenceRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("El indice {0} no ha a realizado el proceso de {1}", _guidCompany, Util.getDescription(process)), this);
                return null;
            }
            // The file read here is the path rebuilt from RFC, company and start date, not the
            // JSONName value stored in the database.
            lstDuplicate = duplicateData.existsJson
                               ? createJsonFromFile(duplicateData.pathJson)
                               : getListDuplicate(duplicateData.guidProcess, process, duplicateData.pathJson);
            return lstDuplicate;
        }

        /// <summary>
        /// Reports whether any duplicates exist; it runs the full fetch, so it may also write the
        /// file and delete the table rows.
        /// </summary>
        public bool createJsonDuplicate(ProcessType process, string pathIndex)
        {
            List<OutputDuplicateEntity> lstDuplicate = getJsonDuplicate(process, pathIndex);
            return lstDuplicate != null && lstDuplicate.Count > 0;
        }

        /// <summary>
        /// Order matters: rows are deleted only after the file is written and its path recorded. An
        /// empty result skips all three, leaving nothing behind. The results of the save and delete
        /// steps are not checked.
        /// </summary>
        private List<OutputDuplicateEntity> getListDuplicate(string guidProcess, ProcessType process, string pathJson)
        {
            List<OutputDuplicateEntity> lstDuplicate = createJsonFromTable(guidProcess, process);
            if (lstDuplicate.Count == 0)
            {
                LoggerMessage<ReferenceRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("El indice {0} no tuvo duplicados en el proceso de {1}", _guidCompany, Util.getDescription(process)), this);
                return lstDuplicate;
            }
            string contentJson = JsonConvert.SerializeObject(lstDuplicate);
            saveJson(contentJson, pathJson);
            savePathJson(guidProcess, process, pathJson);
            deleteDuplicate(guidProcess, process);
            return lstDuplicate;
        }

        private DuplicateDataEntity getDuplicateData(ProcessType process, string pathIndex)
        {
            DuplicateDataEntity duplicateData = new DuplicateDataEntity();
            // The folder is created even when no process turns up below.
            string pathDuplicate = Path.Combine(pathIndex, "DuplicadosADD");
            createDirectory(pathDuplicate);
            ProcessControlEntity processControl = getProcessControl(process);
            // getProcessControl returns an empty entity when its query throws, so the guid check
            // catches that case as well as a missing row.
            if (processControl == null || processControl.guidProcess == null || processControl.guidProcess.Equals(string.Empty))
            {
                LoggerMessage<ReferenceRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("El indice {0} no ha realizado el proceso de {1}", _guidCompany, Util.getDescription(process)), this);
                return null;
            }
            // With RFC "R1" and company "C1" the name is "R1_C1_<start>.json", where start has the
            // form yyyyMMddTHH-mm-ss.
            string nameJson = createJsonName(processControl.rfc, processControl.startDate);
            duplicateData.pathJson = Path.Combine(pathDuplicate, nameJson);
            duplicateData.guidProcess = processControl.guidProcess;
            duplicateData.existsJson = processControl.pathJson != null && !processControl.pathJson.Equals(string.Empty);
            return duplicateData;
        }

        /// <summary>
        /// Read or parse errors are logged and give null rather than an exception.
        /// </summary>
        private List<OutputDuplicateEntity> createJsonFromFile(string pathJson)
        {
            List<OutputDuplicateEntity> lstDuplicate = null;
            try
            {
                string content = getContentFile(pathJson);
                lstDuplicate = JsonConvert.DeserializeObject<List<OutputDuplicateEntity>>(content);
            }
            catch (Exception ex)
            {
                LoggerMessage<ReferenceRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return lstDuplicate;
        }

        /// <summary>
        /// Never returns null. Rows sharing a UUID become one entry whose guidsOld holds every
        /// GuidDocumentDuplicado, in row order.
        /// </summary>
        private List<OutputDuplicateEntity> createJsonFromTable(string guidProcess, ProcessType process)
        {
            List<OutputDuplicateEntity> lstDuplicate = new List<OutputDuplicateEntity>();
            List<DuplicateDocumentEntity> lstDuplicateDocs = getDuplicateDocuments(guidProcess, process);
            if (lstDuplicateDocs == null || lstDuplicateDocs.Count == 0)
            {
                LoggerMessage<ReferenceRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se encontraron documentos duplicados", this);
                return lstDuplicate;
            }
            var groupDuplicted = from ld in lstDuplicateDocs
                                 group ld by ld.uuid into xx
                                 select xx;
            OutputDuplicateEntity outItem = null;
            foreach (var itemGroup in groupDuplicted)
            {
                outItem = new OutputDuplicateEntity();
                List<string> guidsOld = new List<string>();
                string originalDoc = string.Empty;
                outItem.uuid = itemGroup.Key;
                // guidDocument ends up as the last row's value. For rows (U, dup D1, doc A) and
                // (U, dup D2, doc A), the output is uuid U, guidDocument A, guidsOld [D1, D2].
                foreach (DuplicateDocumentEntity ddoc in itemGroup)
                {
                    originalDoc = ddoc.guidDocument;
                    guidsOld.Add(ddoc.guidDuplicateDoc);
                }
                outItem.guidDocument = originalDoc;
                outItem.guidsOld = guidsOld;
                lstDuplicate.Add(outItem);
            }
            return lstDuplicate;
        }

        private ProcessControlEntity getProcessControl(ProcessType process)
        {
            ProcessControlEntity processControl = new ProcessControlEntity();
            try
            {
                // The procedure name comes from app settings; a missing key throws inside the try,
                // so the method returns an empty entity instead of null.
                _spName = ConfigurationManager.AppSettings["SPGETHEADERMIGRATIONLOG"].ToString();
                spParams = new List<IDataParameter> {
					new SqlParameter("@ProcessType", process), 
					new SqlParameter("@GuidCompanyParam", _guidCompany)
				};
                DataTable tProcessControl = gp.ExecuteStoredProcWithResults(_spName, spParams, "DB_Directory");
                if (tProcessControl.Rows.Count == 0)
                {
                    LoggerMessage<ReferenceRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("El indice {0} no tiene registros del proceso {1}", _guidCompany, Util.getDescription(process)), this);
                    return null;
                }
                // Only the first row is read; any further rows are ignored.
                processControl.rfc = fieldOrDefault<string>(tProcessControl.Rows[0], "RFC");
                processControl.guidProcess = fieldOrDefault<Guid>(tProcessControl.Rows[0], "GuidControl").ToString();
                // The hyphens in place of colons keep the value usable in the JSON file name.
                processControl.startDate = fieldOrDefault<DateTime>(tProcessControl.Rows[0], "FechaHoraInicio").ToString("yyyyMMddTHH-mm-ss");
                // JSONName is optional in the result set; when the column is absent, the report
                // counts as not yet saved.
                processControl.pathJson = (tProcessControl.Columns.Contains("JSONName")) ? fieldOrDefault<string>(tProcessControl.Rows[0], "JSONName") : string.Empty;
            }
            catch (Exception ex)
            {
                LoggerMessage<ReferenceRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return processControl;
        }

        /// <summary>
        /// Returns null, not an empty list, when there are no rows. There is no try block, so
        /// database errors reach the caller.
        /// </summary>
        private List<DuplicateDocumentEntity> getDuplicateDocuments(string guidProcess, ProcessType process)
        {
            List<DuplicateDocumentEntity> lstDuplicateDocumentEntities = new List<DuplicateDocumentEntity>();
            _spName = "spGetDuplicateDocuments";
            spParams = new List<IDataParameter>
			{
				new SqlParameter("@GuidProcess", guidProcess),
				new SqlParameter("@Process", (int)process)
			};
            DataTable duplicateDocs = gp.ExecuteStoredProcWithResults(_spName, spParams, "DB_Directory");
            if (duplicateDocs.Rows.Count == 0)
            {
                LoggerMessage<ReferenceRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se encontraron registros en la tabla de MigradorLog", this);
                return null;
            }
            DuplicateDocumentEntity docDup = null;
            foreach (DataRow item in duplicateDocs.Rows)
            {
                docDup = new DuplicateDocumentEntity();
                docDup.guidDuplicateDoc = fieldOrDefault<Guid>(item, "GuidDocumentDuplicado").ToString();
                docDup.guidDocument = fieldOrDefault<Guid>(item, "GuidDocumentInDB").ToString(); ;
                docDup.uuid = fieldOrDefault<Guid>(item, "UUID").ToString();
                lstDuplicateDocumentEntities.Add(docDup);
            }
            return lstDuplicateDocumentEntities;
        }

        /// <summary>
        /// Returns true only when the first result row has Result equal to 1; no rows or an
        /// exception give false.
        /// </summary>
        private bool deleteDuplicate(string guidProcess, ProcessType process)
        {
            try
            {
                _spName = "spDelDuplicateDocuments";
                spParams = new List<IDataParameter> {
					new SqlParameter("@GuidProcess", guidProcess),
					new SqlParameter("@Process", (int)process)
				};
                DataTable resultDatatable = gp.ExecuteStoredProcWithResults(_spName, spParams, "DB_Directory");
                if (resultDatatable.Rows.Count > 0)
                {
                    int result = fieldOrDefault<int>(resultDatatable.Rows[0], "Result");
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<ReferenceRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }

        /// <summary>
        /// Stores the JSON path for this company and process; it succeeds only when the procedure
        /// returns Result 1.
        /// </summary>
        private bool savePathJson(string guidProcess, ProcessType process, string pathJson)
        {
            try
            {
                _spName = "spUdpProcessControl";
                spParams = new List<IDataParameter> {
					new SqlParameter("@GuidCompany", _guidCompany),
					new SqlParameter("@GuidProcess", guidProcess),
					new SqlParameter("@Process", (int)process),
					new SqlParameter("@PathJson", pathJson)
				};
                DataTable resultDatatable = gp.ExecuteStoredProcWithResults(_spName, spParams, "DB_Directory");
                if (resultDatatable.Rows.Count > 0)
                {
                    int result = fieldOrDefault<int>(resultDatatable.Rows[0], "Result");
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<ReferenceRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }

        /// <summary>
        /// A database NULL becomes default(T): null for string, and the zero value for Guid,
        /// DateTime and int.
        /// </summary>
        private T fieldOrDefault<T>(DataRow row, string columnName)
        {
            return !row.IsNull(columnName) ? row.Field<T>(columnName) : default(T);
        }

        /// <summary>
        /// Exceptions from opening or reading propagate; createJsonFromFile catches them.
        /// </summary>
        private string getContentFile(string pathFile)
        {
            string content = string.Empty;
            using (StreamReader readFile = new StreamReader(pathFile))
            {
                content = readFile.ReadToEnd();
            }
            return content;
        }

        private void saveJson(string content, string pathJson)
        {
            try
            {
                // The old file is deleted first, so the append-mode writer below starts from an
                // empty file and never adds to stale content.
                if (File.Exists(pathJson))
                {
                    File.Delete(pathJson);
                }
                using (StreamWriter sw = new StreamWriter(pathJson, true, Encoding.UTF8))
                {
                    // WriteLine leaves a trailing newline after the JSON text.
                    sw.WriteLine(content);
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<ReferenceRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
        }

        private void createDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        private string createJsonName(string rfc, string startDate)
        {
            return string.Format("{0}_{1}_{2}.json", rfc, _guidCompany, startDate);
        }
    }
}
