/*
 * Runs stored procedures for index merge processes on the DB_Directory connection and reduces each
 * call to one integer, read from the result column of the first returned row. Both public methods
 * choose their behavior by comparing the parameter's full runtime type name, so only the exact
 * types named in the cases are handled; any other type returns 0. GetResult accepts a merge
 * parameter object, a bare procedure name, or a string dictionary naming a procedure and a company
 * guid. Update sends a process's progress. One DataContext, created in the constructor, serves
 * every call.
 */
using DigitalStorageRepository.Index;
using DigitalStorageRepository.Parameters.Index;
using SQLStorage.Repository.SQLQM;
using StorageBaseEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Index
{
    /// <summary>
    /// clase que maneja acceso a datos para la fusion de indices
    /// </summary>
    public class IndexMergeRepository : DigitalStorageRepository.Index.IndexMergeRepository
    {
        /// <summary>
        /// Created once per repository and shared by both methods; every procedure here runs
        /// against DB_Directory through it.
        /// </summary>
        SQLStorage.Repository.SQLQM.DataContext _dataContext;

        public IndexMergeRepository() : base()
        {
            _dataContext = new SQLStorage.Repository.SQLQM.DataContext();
        }

        public override int GetResult<TParameter>(TParameter parametros)
        {
            // Stays 0 when the type matches no case, when the procedure returns no rows, or when
            // the text fails int.TryParse; for example, a value of abc yields 0.
            int result = 0;

            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Index.IndexMergeRepositoryParameter":
                    var list = new List<IDataParameter>();
                    string consulta = string.Empty;
                    var param = parametros as IndexMergeRepositoryParameter;
                    consulta = param.SPName;

                    // The process guid is always sent; the migration, source and destination guids
                    // are added only when the procedure name is exactly spMergeNew, compared
                    // case-sensitively.
                    list.Add(new SqlParameter("@GuidProcess_Merge", param.GuidProcess));
                    if (consulta == "spMergeNew")
                    {
                        list.Add(new SqlParameter("@GuidMigrateProcess", param.GuidMigration));
                        list.Add(new SqlParameter("@GuidCompanySource", param.GuidSource));
                        list.Add(new SqlParameter("@GuidCompanyDestination", param.GuidDestination));
                    }

                    var rows = _dataContext.ExecuteStoredProcWithResults(consulta, list, "DB_Directory");
                    if (rows.Rows.Count > 0)
                    {
                        int.TryParse(rows.Rows[0]["result"].ToString(), out result);
                    }
                    break;

                // A plain string is taken as the procedure name itself and run with an empty
                // parameter list.
                case "System.String":
                    consulta = parametros as string;
                    var listItems = new List<IDataParameter>();
                    var rows1 = _dataContext.ExecuteStoredProcWithResults(consulta, listItems, "DB_Directory");
                    if (rows1.Rows.Count > 0)
                    {
                        int.TryParse(rows1.Rows[0]["result"].ToString(), out result);
                    }
                    break;

                // Matches only a Dictionary<string,string>. The keys spName and indexName must
                // both exist, or the indexer throws KeyNotFoundException. The indexName value is
                // sent as @GuidCompany.
                case "System.Collections.Generic.Dictionary`2[System.String,System.String]":
                    var listParameters = new List<IDataParameter>();
                    var oParam = parametros as Dictionary<string, string>;
                    string spName = oParam["spName"];
                    listParameters.Add(new SqlParameter("@GuidCompany", oParam["indexName"]));
                    var rows11 = _dataContext.ExecuteStoredProcWithResults(spName, listParameters, "DB_Directory");
                    if (rows11.Rows.Count > 0)
                    {
                        int.TryParse(rows11.Rows[0]["Result"].ToString(), out result);
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Sends a process guid, its progress percentage and its status description to the
        /// procedure named in the parameter. Returns the integer from the first row's result
        /// column, or 0 when there is no row or no parsable value.
        /// </summary>
        public override int Update<TParameter>(TParameter parametros)
        {
            int result = 0;

            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Index.IndexMergeRepositoryParameter":
                    var list = new List<IDataParameter>();
                    string consulta = string.Empty;
                    var param = parametros as IndexMergeRepositoryParameter;
                    consulta = param.SPName;

                    list.Add(new SqlParameter("@GuidProcess", param.GuidProcess));
                    list.Add(new SqlParameter("@Progress", param.Percentage));
                    list.Add(new SqlParameter("@StatusProc", param.Description));

                    var rows = _dataContext.ExecuteStoredProcWithResults(consulta, list, "DB_Directory");
                    if (rows.Rows.Count > 0)
                    {
                        int.TryParse(rows.Rows[0]["result"].ToString(), out result);
                    }
                    break;
            }

            return result;
        }
    }
}
