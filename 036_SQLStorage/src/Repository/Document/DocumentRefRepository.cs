/*
 * Lists the documents linked to a given document. GetResults queries Guid_Exp and Type_Exp for
 * rows whose Guid_Rel equals the requested guid and turns each row into a DocumentRef; GetResult
 * returns an empty DocumentRef without querying.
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
    public class DocumentRefRepository : DigitalStorageRepository.Document.DocumentRefRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public DocumentRefRepository(string GuidEmpresa = "")
        {
            jsonConfig = string.Empty;

            _dataContext = new SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        public override DocumentRef GetResult<TParameter>(TParameter parametros)
        {
            DocumentRef doc = new DocumentRef();

            return doc;
        }

        public override IEnumerable<DocumentRef> GetResults<TParameter>(TParameter parametros)
        {
            List<DocumentRef> listDocuments = new List<DocumentRef>();
            
            // The as cast gives null for any other parameter type, and reading GuidRelacionado
            // then throws NullReferenceException.
            DocumentRefParameter documentRefParam = parametros as DocumentRefParameter;

            jsonConfig = "{'ATTR':['Guid_Exp','Type_Exp'],\r\n                                  'COND':[{'C':'Guid_Rel','V':[" + JsonConvert.ToString(documentRefParam.GuidRelacionado, '\'') + "],'O':0}]}";

            DataTable dt = _dataContext.GetDataQuery(jsonConfig, "");

            // No rows gives an empty list, not null.
            foreach (DataRow dr in dt.Rows)
            {
                // Type_Exp must hold a MetadataType name or number; Enum.Parse throws otherwise,
                // so one bad row fails the whole call.
                DocumentRef dRef = new DocumentRef
                {
                    DocumentType = (MetadataType)System.Enum.Parse(typeof(MetadataType), dr["Type_Exp"].ToString()),
                    GuidDocument = dr["Guid_Exp"].ToString()
                };
                listDocuments.Add(dRef);
            }
            
            return listDocuments;
        }
    }
}
