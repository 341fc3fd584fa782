/*
 * Sums the Total attribute over every document that matches a keyword search. GetResult turns the
 * keyword into JSON condition text with ParamKeywordParser, wraps it with the GuidDocument and
 * Total attributes into a query description, adds up the returned totals as decimals and returns
 * the sum as a string. GetResults returns an empty list for any input.
 */
using DSLCommon;
using SQLStorage.Repository.SQLQM;
using DigitalStorageRepository.Parameters.Document;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SQLStorage.Repository.Parameters;
using DigitalStorageRepository.Parameters.Index;

namespace SQLStorage.Repository.Document
{
    public class DocumentStringRepository : DigitalStorageRepository.Document.DocumentStringRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public DocumentStringRepository(string GuidEmpresa = "")
        {
            jsonConfig = string.Empty;

            _dataContext = new SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        public override string GetResult<TParameter>(TParameter parametros)
        {
            string result = string.Empty;

            decimal totalSum = 0;
            // Any parameter other than SearchDocumentMultipleValuesParameter gives null here and
            // the Keyword access throws.
            SearchDocumentMultipleValuesParameter searchDocumentsParams = parametros as SearchDocumentMultipleValuesParameter;

            SQLStorage.Repository.Parameters.ParamKeywordParser parser = new SQLStorage.Repository.Parameters.ParamKeywordParser();
            string ConditionsKeyword = parser.Parse(searchDocumentsParams.Keyword);
            
            // The parser's output is placed between the COND brackets as is, so it must already be
            // a comma-separated list of condition objects.
            jsonConfig = "{'ATTR':['GuidDocument','Total'],\r\n                                  'COND':[" + ConditionsKeyword + "]}";

            DataTable dt = _dataContext.GetDataQuery(jsonConfig, "");

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // decimal.Parse uses the current culture, and a NULL Total reads as "" and
                    // throws. Example: totals 10.50 and 4.25 give 14.75, written with the current
                    // culture's decimal separator; no rows give "0".
                    totalSum += decimal.Parse(dr["Total"].ToString());
                }
            }

            result = totalSum.ToString();

            return result;
        }

        public override IEnumerable<string> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<string> result = new List<string>();

            switch (parametros.GetType().ToString())
            {
                default:
                    string typeName = parametros.GetType().ToString();
                    break;
            }
            return result;

        }  

    }
}
