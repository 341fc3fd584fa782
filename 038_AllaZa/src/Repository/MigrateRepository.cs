/*
 * Handles company-level migration tasks: reading a migration summary, dropping an index or company
 * data through stored procedures, restoring a Lucene index into SQL through Migrador, reporting
 * progress, and inserting single documents. Database server settings are read once in the static
 * constructor and shared by all instances for document extraction. The stored-procedure methods
 * share the instance fields _spName and spParams and rebuild the parameter list on each call, so
 * one instance should not run two of them at once. Progress comes from a process monitor plus a
 * ';'/'|' delimited status dictionary from ProviderDictionary.
 */
using Migrador;
using Migrador.Extractor;
using Migrador.Helper;
using DSLCommon;
using DSLCommon.Entities;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using DSLCommon.Entities;
using DSLCommon.semaphore;
using DigitalStorage.SQL.QM.ErrorHandling;
using DigitalStorage.SQL.QM.Parameters;
using AllaZa.Repository.Parameters;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.XPath;

namespace AllaZa.Repository
{
    public class MigrateRepository : RepositoryBase
    {
        private string _spName;
        private string _guidEmpresa;
        private static string _dbServerName;
        private static string _dbUsermane;
        private static string _dbPwd;

        /// <summary>
        /// Runs once before the type is first used, so later changes to these settings are not
        /// picked up by the running process.
        /// </summary>
        static MigrateRepository()
        {
            _dbServerName = ConfigurationManager.AppSettings["DBServerName"];
            _dbUsermane = ConfigurationManager.AppSettings["DBUserName"];
            _dbPwd = ConfigurationManager.AppSettings["DBPassword"];
        }

        public MigrateRepository(string guidCompany)
            : base(guidCompany)
        {
            this._spName = string.Empty;
            this._guidEmpresa = guidCompany;
        }

        /// <summary>
        /// Obtiene el reporte de migración de los documento.
        /// </summary>
        /// <param name="GuidProcess"></param>
        /// <returns></returns>
        public DataTable getMigrateSummary(string GuidProcess, string guidempresa)
        {
            // Returns an empty table without calling the procedure when the directory database is
            // unavailable, so callers cannot tell that case apart from an empty summary.
            if (!this.existDBDirectory())
                return new DataTable();

            this._spName = ConfigurationManager.AppSettings["spGetSummary"];
            this.spParams = new List<IDataParameter>();
            this.spParams.Add(new SqlParameter("@GuidProcess", GuidProcess));
            this.spParams.Add(new SqlParameter("@GuidEmpresa", guidempresa));

            // The procedure name comes from the spGetSummary setting and runs against the
            // DB_Directory connection.
            DataTable dtResults = this.gp.ExecuteStoredProcWithResults(this._spName, this.spParams, "DB_Directory");

            return dtResults;
        }

        public int removeIndexDB(string guidDSL)
        {
            this._spName = "spDeleteIndex";
            this.spParams = new List<IDataParameter>();

            this.spParams.Add(new SqlParameter("@GuidCompany", guidDSL));
            DataTable dtResults = this.gp.ExecuteStoredProcWithResults(this._spName, this.spParams, "Master");

            int resultDropP = 0;
            // Expects at least one row with a Result column. A non-integer Result gives 0, because
            // TryParse sets the out value to 0 on failure.
            int.TryParse(dtResults.Rows[0]["Result"].ToString(), out resultDropP);
            return resultDropP;
        }

        /// <summary>
        /// Elimina los datos de la empresa
        /// </summary>
        /// <param name="guidDSL"></param>
        public void removeCompany(string guidDSL)
        {
            this._spName = "spDelDD";
            this.spParams = new List<IDataParameter>();

            this.spParams.Add(new SqlParameter("@GuidCompany", guidDSL));
            this.gp.ExecuteStoredProc(this._spName, this.spParams, "DB_Directory");
        }

        /// <summary>
        /// Recupera el rfc de la empresa a partir del directorio del indice.
        /// </summary>
        /// <param name="pathIndex"></param>
        /// <param name="guidDSL"></param>
        /// <returns></returns>
        public string getRFCFromIndex(string pathIndex, string guidDSL)
        {
            string rfc = string.Empty;

            try
            {
                // Index files are located at pathIndex/guidDSL/ism.bak.
                string directoryGuidDSL = Path.Combine(pathIndex, guidDSL);
                string pathBackup = Path.Combine(directoryGuidDSL, "ism.bak");
                ISMBakHelper ismHelper = new ISMBakHelper(pathBackup);

                Dictionary<string, string> members2 = ismHelper.getMemberTagsNode2();
                // Gives null when there is no RFC tag, and the empty initial value when reading
                // the backup throws, since every exception is swallowed.
                rfc = members2.Where(k => k.Key.Equals("RFC")).Select(j => j.Value).FirstOrDefault();
            }
            catch (Exception)
            {
            }

            return rfc;
        }

        /// <summary>
        /// Reads the index GUID from ism.bak, builds a Lucene-to-SQL migration request for this
        /// company and runs it. The fourth Migrador argument is the negation of usedFromMerge.
        /// Returns the GUID read from the backup, not guidProcess.
        /// </summary>
        public string startMigrateRestore(string pathIndex, string guidDSL, string guidProcess, bool usedFromMerge = false) 
        {
            string directoryGuidDSL = Path.Combine(pathIndex, guidDSL);
            string pathBackup = Path.Combine(directoryGuidDSL, "ism.bak");
            ISMBakHelper ismHelper = new ISMBakHelper(pathBackup);

            InputDataMigrate extIndex = new InputDataMigrate();
            string guid = ismHelper.getISMNode("guid");
            string rfc = this.getRFCFromIndex(pathIndex, guidDSL);

            extIndex.fuente = "Lucene";

            extIndex.destino = "SQL";
            extIndex.rfc = rfc;
            extIndex.guidempresa = this._guidEmpresa;

            Migrador.Migrador mi = new Migrador.Migrador(extIndex, pathIndex, guidProcess, !usedFromMerge);
            mi.Migrate(guidProcess, false);

            return guid;
        }

        public int getProgressMigrate(string guidProcess)
        {
            StoredProcOperations statusProcess;
            dynamic status;
            string sStatus;
            string stateDictionaryProcess;
            string[] parts;
            string result = string.Empty;
            string[] aProcess;

            statusProcess = new StoredProcOperations("");
            status = statusProcess.GetProcessMonitorInt(guidProcess);
            stateDictionaryProcess = ProviderDictionary.getStatusDictionaryProcess();

            if (!stateDictionaryProcess.Equals(";"))
                parts = stateDictionaryProcess.Split(new char[] { ';'});
            else
                parts = new[] { string.Empty };

            // Each entry is '|' separated. The first entry containing guidProcess is used, and
            // when none matches, an empty field array skips the error check.
            result = (from x in parts where x.Contains(guidProcess) select x).Select(j => j).FirstOrDefault();
            
            aProcess = result != null ? result.Split(new char[] {'|'}) : new string[] { };

            // Seven fields with a non-empty seventh marks a failed process. For example,
            // "a|b|c|d|e|f|timeout" logs "timeout" and returns -1.
            if (aProcess.Length == 7 && !aProcess[6].ToString().Equals(""))
            {
                LoggerMessage<MigrateRepository>.loggerError(MethodBase.GetCurrentMethod().Name, aProcess[6], this);
                return -1;
            }

            sStatus = (statusProcess.isPropertyExist(status, "status") ? status.status : "");
            statusProcess.getActionPercentage(sStatus);

            // Otherwise returns the monitor's progress as an integer, or 0 when the status object
            // has no progress property.
            return (statusProcess.isPropertyExist(status, "progress") ? Convert.ToInt32(status.progress) : 0);
        }

        public bool insertDocument(string pathFile)
        {
            // Uses the statically loaded server, user and password settings.
            DocumentExtractor docExt = new DocumentExtractor(this._guidEmpresa, MigrateRepository._dbServerName, 
                MigrateRepository._dbUsermane, MigrateRepository._dbPwd);

            return docExt.parseDocument(pathFile);
        }

    }
}
