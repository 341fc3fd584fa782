/*
 * Lists the references recorded for a document. GetResults handles only
 * MetadataDocumentRefParameter, querying rows whose Guid_Exp equals the given document guid and
 * building one MetadataDocumentRef per row; any other parameter type, and GetResult, produce empty
 * values without a query. The filter runs opposite to DocumentRefRepository, which matches
 * Guid_Rel and returns Guid_Exp: here the match is on Guid_Exp and the result carries Guid_Rel.
 */
using DigitalStorageRepository.Document;
using Newtonsoft.Json;
using DigitalStorageRepository.Parameters.Document;
using DSLCommon;
using SQLStorage.Repository.SQLQM;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Document
{
    public class MetadataDocumentRefRepository : DigitalStorageRepository.Document.MetadataDocumentRefRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public MetadataDocumentRefRepository(string GuidEmpresa = "")
        {
            jsonConfig = string.Empty;

            _dataContext = new SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        public override MetadataDocumentRef GetResult<TParameter>(TParameter parametros)
        {
            MetadataDocumentRef doc = new MetadataDocumentRef();

            return doc;
        }

        public override IEnumerable<MetadataDocumentRef> GetResults<TParameter>(TParameter parametros)
        {
            List<MetadataDocumentRef> listDocuments = new List<MetadataDocumentRef>();

            switch (parametros.GetType().ToString())
            {
                // Exact full type name comparison, so subclasses of the parameter type are not
                // handled and get an empty list.
                case "DigitalStorageRepository.Parameters.Document.MetadataDocumentRefParameter":
                    MetadataDocumentRefParameter documentRefParam = parametros as MetadataDocumentRefParameter;

                    jsonConfig = "{'ATTR':['Guid_Rel','Guid_Exp','Type_Exp','ApplicationType_Exp', 'Comment_Exp'],\r\n                                  'COND':[{'C':'Guid_Exp','V':[" + JsonConvert.ToString(documentRefParam.GuidDocumento, '\'') + "],'O':0}]}";

                    DataTable dt = _dataContext.GetDataQuery(jsonConfig, "");

                    foreach (DataRow dr in dt.Rows)
                    {
                        // AggregationType is always General whatever the row holds;
                        // ApplicationType_Exp must parse as a MetadataDocumentRefApplicationType
                        // name or number or Enum.Parse throws and the whole call fails.
                        MetadataDocumentRef dRef = new MetadataDocumentRef
                        {
                            Guid = dr["Guid_Rel"].ToString(),
                            AggregationType = MetadataDocumentRefAggregationType.General,
                            ApplicationType = (MetadataDocumentRefApplicationType)System.Enum.Parse(typeof(MetadataDocumentRefApplicationType), dr["ApplicationType_Exp"].ToString()),
                            Comment = dr["Comment_Exp"].ToString()
                        };
                        listDocuments.Add(dRef);
                    }
                    break;
            }
            return listDocuments;
        }
    }
}
