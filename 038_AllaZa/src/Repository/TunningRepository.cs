/*
 * Runs stored procedures on the "DB_Directory" connection for one company's database maintenance,
 * keyed by the company GUID given to the constructor. GetCompanyStorageState returns the
 * storage-state table. ApplyTunningActions first runs the same state query as a gate and registers
 * a process in ProviderDictionary. It then starts the maintenance procedure on a background task
 * and returns the new process GUID at once, so callers read the outcome from the dictionary later.
 * getStorageState and getStorageStateDescription turn a status code into a label and a
 * description. Both throw on any code other than "1", "2" or "3".
 */
using ContentManager.Common;
using DSLCommon.ErrorHandling;
using DSLCommon.semaphore;
using AllaZa.SQLQM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading.Tasks;

namespace AllaZa.Repository
{
    class TunningRepository
    {
        private string _spName;
        private string _guidEmpresa;
        /// <summary>
        /// Stays empty until ApplyTunningActions assigns a new GUID, and is overwritten on each
        /// later call; the background task reads it from the instance when it runs.
        /// </summary>
        private string _guidProcess;


        public string SpName
        {
            get
            {
                return _spName;
            }

            set
            {
                _spName = value;
            }
        }

        public string GuidEmpresa
        {
            get
            {
                return _guidEmpresa;
            }

            set
            {
                _guidEmpresa = value;
            }
        }

        public string GuidProcess
        {
            get
            {
                return _guidProcess;
            }

            set
            {
                _guidProcess = value;
            }
        }
        
        /// <summary>
        /// GuidProcess and SpName start as empty strings, not null.
        /// </summary>
        public TunningRepository(string guidempresa)
        {
            GuidEmpresa = guidempresa;
            GuidProcess = string.Empty;
            SpName = string.Empty;
        }

        /// <summary>
        /// The table comes back exactly as the procedure returns it, with no check of its columns
        /// or rows.
        /// </summary>
        public DataTable GetCompanyStorageState()
        {
            LoggerMessage<TunningRepository>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia proceso para obtener estado de base de datos: " + GuidEmpresa, this);
            List<IDataParameter> spParams = new List<IDataParameter>();
            DataContext dataContext = new DataContext();
            dataContext.GuidEmpresa = _guidEmpresa;
            spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));
            DataTable dt = dataContext.ExecuteStoredProcWithResults("spTunningGetCompanyStorageState", spParams, "DB_Directory");
            LoggerMessage<TunningRepository>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza proceso para obtener estado de base de datos: " + GuidEmpresa, this);
            return dt;
        }

        /// <summary>
        /// The returned string is only the process GUID, not the result of the maintenance; that
        /// result is written to ProviderDictionary under this GUID when the task ends.
        /// </summary>
        public string ApplyTunningActions()
        {
            LoggerMessage<TunningRepository>.loggerStart(MethodBase.GetCurrentMethod().Name, "Incia el proceso para dar mantenimiento a la base de datos: " + GuidEmpresa, this);
            // Pipe-delimited default stored as the process value; on failure the exception message
            // is appended after the last pipe, for example "0|0|0|||Timeout".
            string result = "0|0|0|||";

            /* Genera un nuevo proceso con su Guid */
            _guidProcess = Guid.NewGuid().ToString();
            DataContext dataContext = new DataContext();
            dataContext.GuidEmpresa = _guidEmpresa;
            /* Se agrega el proceso en diccionario y se valida que el proceso pueda realizarce */
            ProviderDictionary.canProcessProviderException(_guidEmpresa, ProviderProcess.TunningActions, _guidProcess, ProviderADD.Database);

            /* Obtiene el estado de las BD para aceptar la operación */
            List<IDataParameter> spParams = new List<IDataParameter>();
            spParams.Add(new SqlParameter("@GuidCompany", _guidEmpresa));
            DataTable dt = dataContext.ExecuteStoredProcWithResults("spTunningGetCompanyStorageState", spParams, "DB_Directory");
            // When the table has no "Result" column, op stays empty, the "0" check below does not
            // fire, and the maintenance goes ahead.
            String op = (dt.Columns.Contains("Result")) ? dt.Rows[0]["Result"].ToString() : string.Empty;
            // A "0" result first stores the default value for the process, so the entry registered
            // above gets a value before the exception is thrown.
            if (op.ToString() == "0")
            {
                dt = null;
                ProviderDictionary.setValueDictionaryProcess(_guidEmpresa, result, ProviderProcess.TunningActions, _guidProcess);
                throw new Exception("Error: No se puede validar el estado de las bases de datos de la empresa.");
            }

            // Added only after the state query, so that procedure received just @GuidCompany,
            // while spTunningApplyActions receives both parameters from the same list.
            spParams.Add(new SqlParameter("@GuidProcess", _guidProcess));
            // The task is not awaited, so this method returns while the procedure may still be
            // running. Any exception is caught inside and stored in the dictionary instead of
            // reaching the caller.
            Task.Factory.StartNew(() =>
            {
                LoggerMessage<TunningRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Incia el hilo para dar mantenimiento a la base de datos: " + GuidEmpresa, this);
                try
                {
                    dataContext.ExecuteStoredProc("spTunningApplyActions", spParams, "DB_Directory");
                    ProviderDictionary.setValueDictionaryProcess(_guidEmpresa, result, ProviderProcess.TunningActions, _guidProcess);
                }
                catch (Exception ex)
                {
                    LoggerMessage<TunningRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                    // Keeps the default prefix so readers of the entry see the same format on
                    // success and on failure.
                    ProviderDictionary.setValueDictionaryProcess(_guidEmpresa, result + ex.Message, ProviderProcess.TunningActions, _guidProcess);
                }
                LoggerMessage<TunningRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el hilo para dar mantenimiento a la base de datos: " + GuidEmpresa, this);
            });

            LoggerMessage<TunningRepository>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso para dar mantenimiento a la base de datos: " + GuidEmpresa, this);
            return _guidProcess;
        }

        /// <summary>
        /// Maps "1", "2" and "3" to "Normal", "Warning" and "Critical", for example "2" gives
        /// "Warning". Null or any other code reaches the default case and throws.
        /// </summary>
        public string getStorageState(string status)
        {
            string strStatus = String.Empty;
            switch (status)
            {
                case "1":
                    strStatus = "Normal";
                    break;
                case "2":
                    strStatus = "Warning";
                    break;
                case "3":
                    strStatus = "Critical";
                    break;
                default:
                    throw new Exception("Error: No se puede validar el estado de las bases de datos de la empresa.");
            }
            return strStatus;
        }

        /// <summary>
        /// Uses the same three codes as getStorageState with the same exception, so a code accepted
        /// by one is accepted by the other.
        /// </summary>
        public string getStorageStateDescription(string status)
        {
            string strDescription = String.Empty;
            switch(status)
            {
                case "1":
                    strDescription = "No es necesario realizar el mantenimiento de la base de datos del ADD";
                    break;
                case "2":
                    strDescription = "Se recomienda realizar el mantenimiento de la base de datos del ADD para optimización";
                    break;
                case "3":
                    strDescription = "Es necesario realizar el mantenimiento a la base de datos del ADD para optimización";
                    break;
                default:
                    throw new Exception("Error: No se puede validar el estado de las bases de datos de la empresa.");
            }
            return strDescription;
        }
    }
}
