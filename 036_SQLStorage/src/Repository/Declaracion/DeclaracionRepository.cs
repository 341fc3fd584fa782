/*
 * Writes, removes and reads declaration records for one company. The insert and delete methods
 * look up a stored procedure name in the app settings, pass parameters named after the input
 * fields, and run them through the _dataContext inherited from RepositoryBase, turning the reply
 * into an int. getDeclaracion instead builds a JSON query description, a list of attribute names
 * plus one equality condition on GuidDocument, and maps the returned columns back onto an
 * InputDataDeclaracion. Each method reassigns _spName before using it, so the field carries no
 * meaning between calls.
 */
using SQLStorage.Repository.SQLQM;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using SQLStorage.Repository.Base;
using System;
using SQLStorage.Repository.Parameters;

namespace SQLStorage.Repository.Declaracion
{
    public class DeclaracionRepository : RepositoryBase
    {
        /// <summary>
        /// Company guid this repository was built for; the same value is handed to the
        /// RepositoryBase constructor.
        /// </summary>
        string _guidEmpresa;
        string _spName;

        public DeclaracionRepository(string guidEmpresa) : base(guidEmpresa)
        {
            _spName = string.Empty;
            _guidEmpresa = guidEmpresa;
        }

        /// <summary>
        /// Returns the stored procedure's scalar reply as an int: a blank reply gives 0, "7" gives
        /// 7, and non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        public int createDeclaracion(InputDataDeclaracion data)
        {
            var result = 0;

            // AppSettings returns null when this key is absent from the configuration.
            _spName = ConfigurationManager.AppSettings["Declaracion.InsUp"];

            List<IDataParameter> lstParams = new List<IDataParameter>();
            lstParams.Add(new SqlParameter("@GuidDocument", data.guidDocument));
            // A blank date is sent as NULL. Non-blank text is
            // parsed with the current culture.
            lstParams.Add(new SqlParameter("@EmisionDateDeclaracion", string.IsNullOrWhiteSpace(data.EmisionDateDeclaracion)? (object)DBNull.Value: Convert.ToDateTime(data.EmisionDateDeclaracion)));
            lstParams.Add(new SqlParameter("@OperationNum", data.operacionNum));
            lstParams.Add(new SqlParameter("@PdfAcknowledgmentGuid", data.pdfAcknowledgmentGuid));
            lstParams.Add(new SqlParameter("@XmlAcknowledgmentGuid", data.xmlAcknowledgmentGuid));
            lstParams.Add(new SqlParameter("@PeriodDesc", data.periodDesc));
            lstParams.Add(new SqlParameter("@FileName", data.fileName));

            // Runs against the OTHER database category, the same one Documento.Add picks for types
            // other than CFD and CFDI.
            var context_result = _dataContext.ExecuteStoredProc(_spName, lstParams, SQLQM.DatabaseType.OTHER);

            result = string.IsNullOrWhiteSpace(context_result)? 0: Convert.ToInt32(context_result);

            return result;
        }

        public int deleteDeclaracion(string guidDocument)
        {
            var result = 0;

            _spName = ConfigurationManager.AppSettings["Declaracion.Del"];

            List<IDataParameter> lstParams = new List<IDataParameter>();
            lstParams.Add(new SqlParameter("@GuidDocument", guidDocument));

            DataTable dtResult = _dataContext.ExecuteStoredProcWithResults(_spName, lstParams);

            // Every row overwrites result, so the last row decides: rows with Result 1 then 0 give
            // 0. No rows, or no Result column, leave 0.
            foreach (DataRow drResult in dtResult.Rows){
                result = dtResult.Columns.Contains("Result")? Convert.ToInt32(drResult["Result"].ToString()):0;
            }

            return result;
        }

        /// <summary>
        /// Starts from an empty InputDataDeclaracion, so a guid with no rows comes back with
        /// default fields; with several rows the last one wins.
        /// </summary>
        public InputDataDeclaracion getDeclaracion(string guidDocument)
        {
            InputDataDeclaracion result = new InputDataDeclaracion();
            _spName = ConfigurationManager.AppSettings["IndexMetadata.Ins"];

            // JsonConvert.ToString with a single-quote delimiter escapes the guid into a quoted
            // literal, so quotes inside it cannot break the query text.
            string jsonConfig = "{'ATTR':['GuidDocument','PeriodoDec','AnioDec','EmisionDateDec','OperationNumDeclaracion','PdfAcknowledgementGuidDeclaracion',\r\n                                    'XmlAcknowledgemenGuidDeclaracion','PeriodDescDeclaracion','FileNameDeclaracion','ValidationStatusDeclaracion','RFCDec',\r\n                                    'TipoEnvioDeclaracion','TipoSolicitudDeclaracion','NoOrderDec','NoTramiteDec'],\r\n                                  'COND':[{'C':'GuidDocument','V':[" + JsonConvert.ToString(guidDocument, '\'') + "],'O':0}]}";
            DataTable dt = _dataContext.GetDataQuery(jsonConfig, "");

            foreach (DataRow dr in dt.Rows) {
                // GuidDocument is read without a Contains check, so the query result must include
                // that column.
                result.guidDocument= dr["GuidDocument"].ToString();
                // Missing columns fall back to 0 or "", but a present column holding NULL yields
                // "" from ToString, and Convert.ToInt32("") throws.
                result.mes = dt.Columns.Contains("PeriodoDec") ? Convert.ToInt32( dr["PeriodoDec"].ToString()) : 0;
                result.anio = dt.Columns.Contains("AnioDec") ? Convert.ToInt32(dr["AnioDec"].ToString()) : 0;
                result.EmisionDateDeclaracion = dt.Columns.Contains("EmisionDateDec") ? dr["EmisionDateDec"].ToString() : "";
                result.operacionNum= dt.Columns.Contains("OperationNumDeclaracion") ?  dr["OperationNumDeclaracion"].ToString() : "";
                result.pdfAcknowledgmentGuid = dt.Columns.Contains("PdfAcknowledgementGuidDeclaracion") ? dr["PdfAcknowledgementGuidDeclaracion"].ToString() : "";
                result.xmlAcknowledgmentGuid = dt.Columns.Contains("XmlAcknowledgemenGuidDeclaracion") ?  dr["XmlAcknowledgemenGuidDeclaracion"].ToString() : "";
                result.periodDesc= dt.Columns.Contains("PeriodDescDeclaracion") ? dr["PeriodDescDeclaracion"].ToString() : "";
                result.fileName = dt.Columns.Contains("FileNameDeclaracion") ? dr["FileNameDeclaracion"].ToString() : "";
                result.validationStatus = dt.Columns.Contains("ValidationStatusDeclaracion") ? dr["ValidationStatusDeclaracion"].ToString() : "";
                result.RFC =dt.Columns.Contains("RFCDec") ? dr["RFCDec"].ToString() : "";
                result.tipoEnvio=dt.Columns.Contains("TipoEnvioDeclaracion") ? dr["TipoEnvioDeclaracion"].ToString() : "";
                result.tipoSolicitud= dt.Columns.Contains("TipoSolicitudDeclaracion") ? dr["TipoSolicitudDeclaracion"].ToString() : "";
                result.numOrden= dt.Columns.Contains("NoOrderDec") ? dr["NoOrderDec"].ToString() : "";
                result.numTramite = dt.Columns.Contains("NoTramiteDec") ? dr["NoTramiteDec"].ToString() : "";
            }

            return result;
        }
    }
}
