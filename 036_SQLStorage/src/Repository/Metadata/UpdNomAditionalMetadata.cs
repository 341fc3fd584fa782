/*
 * Writes payroll period fields for a document through the configured Document.Update stored
 * procedure. GetResult acts only on a DSLCommon.AdditionalNominasWDocGuid argument. It sends the
 * guid, period dates, period, year, payroll total and salary type as named parameters. It returns
 * an empty string in every case. GetResults throws NotSupportedException.
 */
using DigitalStorageRepository.Metadata;
using DigitalStorageRepository.Parameters.Metadata;
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Metadata
{
    public class UpdNomAditionalMetadata : DigitalStorageRepository.Metadata.MetadaRepository
    {

         #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;

        #endregion

        #region Constructor SQL

        public UpdNomAditionalMetadata(string GuidEmpresa = "")
        {
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        #endregion

        #region Metodos CURD en SQL

        public override string GetResult<TParameter>(TParameter parametros)
        {
            var result = string.Empty;

            // Matching on the full type name means other types, subclasses included, are ignored
            // and give the empty result; a null argument throws at GetType.
            switch (parametros.GetType().ToString() )
            {
                case "DSLCommon.AdditionalNominasWDocGuid":

                    var parametrosUpd = parametros as DSLCommon.AdditionalNominasWDocGuid;
                    var spnUpd = ConfigurationManager.AppSettings["Document.Update"];
                    List<IDataParameter> parametersUpd = new List<IDataParameter>();
                    // Each property is passed as it is. Parameter names must match those the
                    // configured procedure declares; note that TotalPayroll goes out as
                    // @TotalPayRoll.
                    parametersUpd.Add(new SqlParameter("@GuidDocument", parametrosUpd.GuidDocument));
                    parametersUpd.Add(new SqlParameter("@StartPeriodDate", parametrosUpd.StartPeriodDate));
                    parametersUpd.Add(new SqlParameter("@EndPeriodDate", parametrosUpd.EndPeriodDate));
                    parametersUpd.Add(new SqlParameter("@Period", parametrosUpd.Period));
                    parametersUpd.Add(new SqlParameter("@Year", parametrosUpd.Year));
                    parametersUpd.Add(new SqlParameter("@TotalPayRoll", parametrosUpd.TotalPayroll));
                    parametersUpd.Add(new SqlParameter("@SalaryType", parametrosUpd.SalaryType));
                    var resUpd = this._dataContext.ExecuteStoredProc(spnUpd, parametersUpd);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Throws NotSupportedException for every argument, so only GetResult is usable here.
        /// </summary>
        public override IEnumerable<string> GetResults<TParameter>(TParameter parametros)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
