/*
 * Finds a document's GuidDocument from its UUID. GetResult handles only
 * DeleteDocumentCFDIParameter, querying GuidDocument and UUID where UUID equals the given value
 * and returning the first match; any other parameter or no match yields an empty string.
 * GetResults returns an empty list for every input.
 */
using DigitalStorageRepository.Index;
using Newtonsoft.Json;
using DigitalStorageRepository.Parameters;
using DigitalStorageRepository.Parameters.StoredProc;
using SQLStorage.Repository.SQLQM;
using SQLStorage.Repository.Parameters;
using System.Collections.Generic;
using System.Data;

namespace SQLStorage.Repository.Index
{
    public  class TextDocumentRepository : DigitalStorageRepository.Index.TextDocumentRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public TextDocumentRepository()
        {
            jsonConfig = string.Empty;
            _dataContext = new SQLQM.DataContext();
        }

        public override string GetResult<TParameter>(TParameter parametros)
        {
            string result = ""; //GuidDocument 

            // Matching is on the exact full type name, so subclasses fall through to the empty
            // result.
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.StoredProc.DeleteDocumentCFDIParameter":
                    DeleteDocumentCFDIParameter param = parametros as DeleteDocumentCFDIParameter;

                    // JsonConvert.ToString with a single-quote delimiter escapes the UUID into a
                    // quoted literal so it cannot break out of the V array.
                    jsonConfig = "{'ATTR':['GuidDocument', 'UUID'],\r\n                                'COND':[{'C':'UUID','V':[" + JsonConvert.ToString(param.UUID, '\'') + "],'O':0}]}";
                    
                    DataTable dt = _dataContext.GetDataQuery(jsonConfig,"");
                    // When several rows share the UUID, only the first row's guid is returned.
                    if (dt.Rows.Count > 0)
                    {
                        result = dt.Rows[0]["GuidDocument"].ToString();
                    }
                    break;
            }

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
