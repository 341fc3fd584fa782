/*
 * Checks whether a company exists by running a stored procedure against DB_Directory with the guid
 * as @GuidCompany. The procedure's name comes from the ValidateDatabases app setting. Any returned
 * row counts as existing, and spParams and _dataContext are inherited members.
 */
using LorveLor.SQLQM;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace LorveLor.Repository
{
    public class CompanyRepository : RepositoryBase
    {
        private string _spName;

        public CompanyRepository()
        {
            this._spName = string.Empty;
        }

        /// <summary>
        /// Metodo para validar la existencia de una empresa por medio del guid
        /// </summary>
        /// <param name="guidCompany">Guid identificador de la empresa</param>
        /// <returns>bool (true,false)</returns>
        public bool existsCompany(string guidCompany)
        {

            try
            {
                //set parameters
                this.spParams = new List<IDataParameter>()
                {
                    new SqlParameter("@GuidCompany", guidCompany)
                };

                this._spName = ConfigurationManager.AppSettings["ValidateDatabases"];

                return this._dataContext.ExecuteStoredProcWithResults("DB_Directory",this._spName, spParams).Rows.Count > 0;
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so false means either no row or an error.
                DSLCommon.ErrorHandling.LoggerMessage<CompanyRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
    }
}
