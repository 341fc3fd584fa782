using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using AllaZa.SQLQM;
using MergeContentManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading.Tasks;
using DSLCommon.semaphore;

namespace AllaZa.Repository
{
    /// <summary>
    /// Runs the company merge as a chain of stored procedures in DB_Directory, plus a content move,
    /// on a background task.
    /// </summary>
    public class MergeRepository : RepositoryBase
    {
        private DataContext _dataContext;

        public MergeRepository() : base ("") {
            // One DataContext is shared by the setup check and the background task.
            _dataContext = new DataContext();
        }

        /// <summary>
        /// Ejecuta los stored procedures necesarios para mergear el contenido de las empresas.
        /// </summary>
        /// <param name="data">Empresa origen, empresa destino.</param>
        /// <returns>Guid del proceso de merge con el que se consulta su estatus.</returns>
        public string merge(InputMergeCompanies data)
        {
            // guidProcess is returned to the caller to query status; guidMigration is passed only
            // to spMergeNew.
            string guidProcess = Guid.NewGuid().ToString();
            string guidMigration = Guid.NewGuid().ToString();
            // spMergeCheckToContinue must return 1 to go on; any other value, including a failed
            // call, is treated as a merge already running.
            if (execMergeSP("spMergeCheckToContinue") != 1)
            {
                LoggerMessage<MergeRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se permite más de un proceso de merge a la vez. Existe uno en ejecución", this);
                // The status string uses the same "0|0|0|||message" format as every failure path
                // below, keyed by the source company and process GUID.
                ProviderDictionary.setValueDictionaryProcess(data.guidSource, "0|0|0|||No se permite más de un proceso de merge a la vez. Existe uno en ejecución", ProviderProcess.MERGE, guidProcess);
                DSLCommon.ErrorHandling.ADDERRORCODE lErrorAdd = DSLCommon.ErrorHandling.ADDERRORCODE.MERGEADD5003;
                DSLCommon.ErrorHandling.StorageExceptionMsg mergeException = new DSLCommon.ErrorHandling.StorageExceptionMsg
                {
                    code    = lErrorAdd,
                    message = "No se permite más de un proceso de merge a la vez",
                    cause   = "No se permite más de un proceso de merge a la vez",
                    clientMessage = "No se permite más de un proceso de merge a la vez. Existe uno en ejecución",
                    type = DSLCommon.ErrorHandling.StorageErrors.getDescription(DSLCommon.ErrorHandling.AddErrorType.PRODUCTION),
                    category = DSLCommon.ErrorHandling.StorageErrors.getDescription(DSLCommon.ErrorHandling.AddErrorCategory.PROCESS),
                };
                throw new StorageException("No se permite más de un proceso de merge a la vez", mergeException);
            }
            // saber si puedo procesar
            ProviderDictionary.canProcessProviderException(data.guidSource, ProviderProcess.MERGE, guidProcess, ProviderADD.PRODUCTION, null);

            // The task is started and not awaited, so merge returns at once and results are seen
            // only through the status dictionary and SPUpdProgress.
            Task mergeTask = new Task(
                    () =>
                    {
                        LoggerMessage<MergeRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia el merge entre el indice " + data.guidSource + " y " + data.guidDestiny, this);
                        int spResult = 0;
                        spResult = execMergeSP("spMergeNew", guidProcess, guidMigration, data.guidSource, data.guidDestiny);
                        // A result of 0 means failure, whether the procedure returned it, returned
                        // no rows or threw.
                        if (spResult == 0)
                        {
                            LoggerMessage<MergeRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Falló la ejecución del Stored Procedure spMergeNew", this);
                            ProviderDictionary.setValueDictionaryProcess(data.guidSource, "0|0|0|||Falló la ejecución del Stored Procedure spMergeNew", ProviderProcess.MERGE, guidProcess);
                            // Arguments are in the (guidProcess, spName, percentage, description)
                            // order of the four-argument overload; progress -1 marks the process
                            // as failed.
                            execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                            return;
                        }

                        // The steps run in this order and each one depends on the ones before it;
                        // the first failure stops the chain, with no rollback of earlier steps.
                        List<string> stepsSPList = new List<string>();
                        stepsSPList.Add("spMergeGetDocuments");
                        stepsSPList.Add("spMergeApplyBussinesRules");
                        stepsSPList.Add("spMergeAddNewDocs");
                        stepsSPList.Add("spMergeOverWriteDocs");
                        stepsSPList.Add("spMergeAppendExp");

                        foreach (var spItem in stepsSPList)
                        {
                            // Each step receives only @GuidProcess_Merge; the company GUID
                            // argument is ignored by this overload.
                            spResult = execMergeSP(spItem, guidProcess, data.guidSource);
                            if (spResult == 0)
                            {
                                LoggerMessage<MergeRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Falló la ejecución del Stored Procedure " + spItem, this);
                                ProviderDictionary.setValueDictionaryProcess(data.guidSource, "0|0|0|||Falló la ejecución del Stored Procedure " + spItem, ProviderProcess.MERGE, guidProcess);
                                execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                                return;
                            }
                        }

                        IMergeContent mergeContent = new MergeContentManager.MergeContent();
                        // The destination GUID comes first in this call, the reverse of the order
                        // used for the stored procedures.
                        bool moveResult = mergeContent.moveContentDoc(data.guidDestiny, data.guidSource, guidProcess, MergeContentManager.StorageType.WC);
                        if (!moveResult)
                        {
                            LoggerMessage<MergeRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al mover los documentos del fuente al destino", this);
                            ProviderDictionary.setValueDictionaryProcess(data.guidSource, "0|0|0|||Error al mover los documentos del fuente al destino", ProviderProcess.MERGE, guidProcess);
                            execMergeSP(guidProcess, "SPUpdProgress", -1, "Error");
                            return;
                        }

                        // The result of spMergeEnd is not checked; the process is reported as
                        // finished either way.
                        spResult = execMergeSPPercentage("spMergeEnd", guidProcess, data.guidSource);
                        // An empty message after the pipes is the success status.
                        ProviderDictionary.setValueDictionaryProcess(data.guidSource, "0|0|0|||", ProviderProcess.MERGE, guidProcess);
                        LoggerMessage<MergeRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el merge entre el indice " + data.guidSource + " y " + data.guidDestiny, this);
                    }
                );
            mergeTask.Start();

            return guidProcess;
        }
        /// <summary>
        /// Ejecuta un stored procedure previamente definido sin parámetros.
        /// </summary>
        /// <param name="spName">Nombre del stored procedure.</param>
        /// <returns>Codigo de error o éxito de la ejecución.</returns>
        private int execMergeSP(string spName)
        {
            int spResult = 0;
            try
            {
                spParams = new List<IDataParameter>();

                // A missing "result" column throws and ends in the catch; a value that does not
                // parse leaves 0.
                DataTable results = _dataContext.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");

                if (results.Rows.Count > 0)
                    int.TryParse(results.Rows[0]["result"].ToString(), out spResult);
            }
            catch (Exception e)
            {
                spResult = 0;
                LoggerMessage<MergeRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
            return spResult;
        }
        /// <summary>
        /// Ejecuta un stored procedure previamente definido con el guid del proceso y de la compañia como parámetros.
        /// </summary>
        /// <param name="spName">Nombre del stored procedure.</param>
        /// <param name="guidProcess">Guid del proceso.</param>
        /// <param name="guidCompany">Guid de la empresa.</param>
        /// <returns>Codigo de error o éxito de la ejecución.</returns>
        private int execMergeSP(string spName, string guidProcess, string guidCompany)
        {
            int spResult = 0;
            try
            {
                // The guidCompany argument is not sent to the procedure.
                spParams = new List<IDataParameter>();
                spParams.Add(new SqlParameter("@GuidProcess_Merge", guidProcess));

                DataTable results = _dataContext.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
                if (results.Rows.Count > 0)
                    int.TryParse(results.Rows[0]["result"].ToString(), out spResult);
            }
            catch (Exception e)
            {
                LoggerMessage<MergeRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
            return spResult;
        }
        /// <summary>
        /// Ejecuta un stored procedure previamente definido con los parámetros guidProcess, SPUpdProgress, percentage, description.
        /// </summary>
        /// <param name="guidProcess">Guid del proceso.</param>
        /// <param name="spName">Nombre del stored procedure.</param>
        /// <param name="percentage">Valor del avance del step.</param>
        /// <param name="description">Descripción del avance del step.</param>
        /// <returns>Codigo de error o éxito de la ejecución.</returns>
        private int execMergeSP(string guidProcess, string spName, int percentage, string description)
        {
            int spResult = 0;
            try
            {
                spParams = new List<IDataParameter>();
                spParams.Add(new SqlParameter("@GuidProcess", guidProcess));
                spParams.Add(new SqlParameter("@Progress", percentage));
                spParams.Add(new SqlParameter("@StatusProc", description));

                DataTable results = _dataContext.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
                if (results.Rows.Count > 0)
                    int.TryParse(results.Rows[0]["result"].ToString(), out spResult);
            }
            catch (Exception)
            {
                spResult = 0;
            }
            return spResult;
        }
        /// <summary>
        /// Ejecuta un stored procedure previamente definido con el guid del proceso de merge, guid del mergeo, guid de la compañia fuente y guid de la compañia destino, como parámetros.
        /// </summary>
        /// <param name="spName">Nombre del stored procedure.</param>
        /// <param name="guidProcess">Guid del proceso de merge.</param>
        /// <param name="guidMigration">Guid del proceso de merge.</param>
        /// <param name="guidSource">Guid de la empresa fuente.</param>
        /// <param name="guidDestiny">Guid de la empresa destino.</param>
        /// <returns>Codigo de error o éxito de la ejecución.</returns>
        private int execMergeSP(string spName, string guidProcess, string guidMigration, string guidSource, string guidDestiny)
        {
            int spResult = 0;
            try
            {
                spParams = new List<IDataParameter>();
                spParams.Add(new SqlParameter("@GuidProcess_Merge", guidProcess));
                spParams.Add(new SqlParameter("@GuidMigrateProcess", guidMigration));
                spParams.Add(new SqlParameter("@GuidCompanySource", guidSource));
                spParams.Add(new SqlParameter("@GuidCompanyDestination", guidDestiny));

                DataTable results = _dataContext.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
                if (results.Rows.Count > 0)
                    int.TryParse(results.Rows[0]["result"].ToString(), out spResult);
            }
            catch (Exception e)
            {
                LoggerMessage<MergeRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
            return spResult;
        }
        /// <summary>
        /// Ejecuta un stored procedure previamente definido con el guid del proceso de merge, guid de la empresa fuente.
        /// </summary>
        /// <param name="spName">Nombre del stored procedure.</param>
        /// <param name="guidProcess">Guid del proceso de merge.</param>
        /// <param name="guidCompany">Guid de la empresa fuente.</param>
        /// <returns>Codigo de error o éxito de la ejecución.</returns>
        private int execMergeSPPercentage(string spName, string guidProcess, string guidCompany)
        {
            int spResult = 0;
            try
            {
                spParams = new List<IDataParameter>();
                // Same parameters as the three-argument execMergeSP; guidCompany is not sent.
                spParams.Add(new SqlParameter("@GuidProcess_Merge", guidProcess));

                DataTable results = _dataContext.ExecuteStoredProcWithResults(spName, spParams, "DB_Directory");
                if (results.Rows.Count > 0)
                    int.TryParse(results.Rows[0]["result"].ToString(), out spResult);
            }
            catch (Exception e)
            {
                LoggerMessage<MergeRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
            return spResult;
        }

    }
}
