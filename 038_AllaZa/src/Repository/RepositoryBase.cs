/*
 * Base for repositories: it gives each instance its own DataContext bound to a company GUID and a
 * shared spParams list that subclasses fill before each procedure call.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using DSLCommon;
using AllaZa.SQLQM;

namespace AllaZa.Repository
{
    public class RepositoryBase
    {
        protected DataContext gp;
        protected List<IDataParameter> spParams;

        public RepositoryBase(string GuidEmpresa = "")
        {
            this.gp = new DataContext();
            this.gp.GuidEmpresa = GuidEmpresa;
        }

        public bool existDBDirectory()
        {
            string query = string.Format("select count(1) as Existe from sys.databases where Name = '{0}'", "DB_Directory");
            DataTable table = gp.ExecuteQueryText(query, "MASTER");
            // count(1) always yields one row, so a value above zero means a database named
            // DB_Directory exists.
            return table.Rows.Count > 0 && !table.Rows[0].IsNull("Existe") && Convert.ToInt32(table.Rows[0]["Existe"]) > 0;
        }
    }
}
