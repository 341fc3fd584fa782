/*
 * Stores a document's XML text through a configured stored procedure and returns the new record's
 * id. Create sends the content with delete and overwrite flags both set to 1. It picks the
 * document or other database from the Type attribute of the Metadata element. It then reads the
 * first result row: a Result of 3 throws, a numeric first column is returned, and anything else
 * gives -1.
 */
namespace SQLStorage.Repository.Index
{
    using DSLCommon;
    using SQLStorage.Repository.SQLQM;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;

    public class CRUDIndexRepository
    {
        #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;
        private string spName;

        #endregion

        #region Constructor SQL

        /// <summary>
        /// Each repository builds its own data context and sets GuidEmpresa on it before any call
        /// is made; the empty default is passed on as is.
        /// </summary>
        public CRUDIndexRepository(string GuidEmpresa = "")
        {
            this.jsonConfig = string.Empty;
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
            this.spName = String.Empty;
        }

        #endregion
        #region Metodos CRUD en SQL
        public int Create(string fileName, string streamContent)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            this.spName = ConfigurationManager.AppSettings["Document.InsUpd"].ToString();
            parameters.Add(new SqlParameter("@pXmlFile", streamContent));
            parameters.Add(new SqlParameter("@pDeleteDocument", 1));
            parameters.Add(new SqlParameter("@pSobreEscribe", 1));
            // The match is case-insensitive through ToUpper: "cfdi", "CFDI" or "Cfd" go to
            // DatabaseType.DOCUMENT, and any other value, including an empty one, goes to OTHER.
            string editionType = Util.getAttributeValueRegex(streamContent, "Metadata", "Type");
            DatabaseType dbType;
            if (editionType.ToUpper() == "CFDI" || editionType.ToUpper() =="CFD") {
                dbType = DatabaseType.DOCUMENT;
            }
            else
            {
                dbType = DatabaseType.OTHER;
            }
            var dt = this._dataContext.ExecuteStoredProcWithResByDBType(this.spName, parameters, dbType);

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["Result"].ToString().Equals("3"))
                {
                    throw new ExceptionDSL("Error al Asignar el documento Metadata", "12202");
                }

                int idRecord;
                // fileName is not sent. The id comes from column 0 of row 0, so a row whose first
                // column is not integer text, or an empty table, ends at -1.
                if (int.TryParse(dt.Rows[0][0].ToString(), out idRecord))
                    return idRecord;
            }

            return -1;
        }


        #endregion
    }
}
