/*
 * Prepares storage for a company. GetResult branches on the runtime type name of its argument. A
 * CreateIndexParameter registers the company through a configured stored procedure on
 * DB_Directory. A plain string is taken as the company guid and checked through a validation
 * procedure; when the summed check is 0, four databases are built from named script templates.
 * tablesConstruction reads server credentials from app settings and hands each database name and
 * template to a script applier. GetResults returns an empty list for every argument.
 */
namespace SQLStorage.Repository.Index
{
    using DigitalStorageRepository.Index;
    using DigitalStorageRepository.Parameters.Index;
    using DSLCommon;
    using SQLStorage.Repository.SQLQM;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;

    public class CreateIndexRepository : DigitalStorageRepository.Index.CreateIndexRepository
    {
        #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;

        #endregion

        #region Constructor SQL

        public CreateIndexRepository(string GuidEmpresa = "")
        {
            this.jsonConfig = string.Empty;
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        #endregion

        #region Metodos CURD en SQL

        public override EmptyParameter GetResult<TParameter>(TParameter parametros)
        {
            EmptyParameter result = new EmptyParameter();

            string spn = String.Empty;
            // paramIndex is null unless the argument is a CreateIndexParameter, and it is read
            // only in that case.
            var paramIndex = parametros as CreateIndexParameter;
            List<IDataParameter> parameters = new List<IDataParameter>();

            // The switch compares full type names, so a subclass of CreateIndexParameter or any
            // other type matches no case and only the empty EmptyParameter comes back.
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Index.CreateIndexParameter":
                    spn = ConfigurationManager.AppSettings["IndexMetadata.Ins"];
                    parameters.Add(new SqlParameter("@GuidCompany", paramIndex.Guid));
                    var res = this._dataContext.ExecuteStoredProc(spn, parameters, "DB_Directory");
                    break;
                case "System.String":
                    int RealValue = 0;
                    try
                    {
                        spn = ConfigurationManager.AppSettings["ValidateDatabases"];
                        parameters.Add(new SqlParameter("@GuidCompany", parametros.ToString()));
                        parameters.Add(new SqlParameter("@ValidateDB", 1));
                        DataTable dt = this._dataContext.ExecuteStoredProcWithResults(spn, parameters, "DB_Directory");
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Column 1 of each row is unboxed as int, so a DBNull or a value of
                            // another numeric type there throws InvalidCastException. For example,
                            // rows holding 0, 0 and 0 sum to 0 and the databases are built; any
                            // nonzero row skips the build.
                            RealValue += (int)(dr.ItemArray[1]);
                        }
                    }
                    catch
                    {
                        throw;
                    }

                    if (RealValue == 0)
                    {
                        var guidEmpresa = parametros as string;

                        // For guid g the names are document_g_metadata, document_g_content,
                        // other_g_metadata and other_g_content. Metadata databases use the
                        // DocumentMetadata template and content databases use Content. The calls
                        // run in this order, so an exception in one stops those after it.
                        tablesConstruction(string.Format("document_{0}_metadata", guidEmpresa), "DocumentMetadata");
                        tablesConstruction(string.Format("document_{0}_content", guidEmpresa), "Content");
                        tablesConstruction(string.Format("other_{0}_metadata", guidEmpresa), "DocumentMetadata");
                        tablesConstruction(string.Format("other_{0}_content", guidEmpresa), "Content");
                    }
                    break;
            }
            return result;
        }


        public override IEnumerable<EmptyParameter> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<EmptyParameter> result = new List<EmptyParameter>();
            var parameter = parametros.GetType().ToString();
            switch (parameter)
            {
                default:
                    break;
            }
            return result;
        }

        #endregion

        #region Metodo para crear las tablas

        /// <summary>
        /// The server, user and password settings pass through Util.DecodeValue before use. The
        /// script applier gets the target database name both in its constructor and in
        /// ApplySqlScript, and its last constructor argument is empty.
        /// </summary>
        private void tablesConstruction(string dataBase, string Template)
        {
            var server = Util.DecodeValue(ConfigurationManager.AppSettings["DBServerName"]);
            var user = Util.DecodeValue(ConfigurationManager.AppSettings["DBUserName"]);
            var pass = Util.DecodeValue(ConfigurationManager.AppSettings["DBPassword"]);
            var sciptApply = new ScriptApplier.ScriptApplier(server, user, pass, dataBase, string.Empty);
            sciptApply.ApplySqlScript(Template, dataBase);
        }

        #endregion
    }
}
