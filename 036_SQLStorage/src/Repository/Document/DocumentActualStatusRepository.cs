/*
 * Reports a document's current status and, for one parameter type, its last error. GetResult picks
 * a path from the parameter's runtime type name: both paths read TimeStamp and MetadataEstatusApp
 * through a JSON query, and the DocumentStatusDS path then adds IdError and ErrorDescription from
 * the spGetDocumentStatus stored procedure. Any other type gives an empty ActualStatus, and
 * GetResults gives an empty list for every input.
 */
using DigitalStorageRepository.Document;
using Newtonsoft.Json;
using DigitalStorageRepository.Parameters.Document;
using DSLCommon;
using DSLCommon.Entities;
using StorageBaseEntities;
using SQLStorage.Repository.Parameters;
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Document
{
    public class DocumentActualStatusRepository : DigitalStorageRepository.Document.DocumentActualStatusRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        /// <summary>
        /// The company guid is set on this instance's own DataContext; the empty default is passed
        /// on as is.
        /// </summary>
        public DocumentActualStatusRepository(string GuidEmpresa="")
        {
            jsonConfig = string.Empty;

            _dataContext = new SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        /// <summary>
        /// Only the first row is used; no rows leaves the defaults. DateTime.Parse follows the
        /// current culture, and Enum.Parse accepts a member name or a numeric string and throws on
        /// anything else.
        /// </summary>
        private ActualStatus getStatusFromDocument(string guidDoccument)
        {
            ActualStatus result = new ActualStatus();

            jsonConfig = "{'ATTR':['TimeStamp','MetadataEstatusApp'],\r\n                                  'COND':[{'C':'GuidDocument','V':[" + JsonConvert.ToString(guidDoccument, '\'') + "],'O':0}]}";

            DataTable dt = _dataContext.GetDataQuery(jsonConfig, "");

            if (dt.Rows.Count > 0)
            {
                result.TimeStamp = DateTime.Parse(dt.Rows[0]["TimeStamp"].ToString());
                result.Status = (MetadataEstatus)Enum.Parse(typeof(MetadataEstatus), dt.Rows[0]["MetadataEstatusApp"].ToString());
            }

            return result;
        }

        /// <summary>
        /// Fills only the error fields of the caller's variable, and only when the procedure
        /// returns a row.
        /// </summary>
        private void setErrorFromDocumentStatus(ref ActualStatus result, string guidDoccument)
        {
            List<IDataParameter> lstParams = new List<IDataParameter>();
            lstParams.Add(new SqlParameter("@GuidDocument", guidDoccument));

            DataTable dtStatus = _dataContext.ExecuteStoredProcWithResults("spGetDocumentStatus", lstParams);
            if (dtStatus.Rows.Count > 0)
            {
                result.CodeError = dtStatus.Rows[0]["IdError"].ToString();
                result.Error = dtStatus.Rows[0]["ErrorDescription"].ToString();
            }
        }

        public override ActualStatus GetResult<TParameter>(TParameter parametros)
        {
            ActualStatus result = new ActualStatus();

            // Matching is on the exact full type name, so a subclass of either parameter type
            // falls through and gets an empty result.
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Document.DocumentStatusDSParameter":
                    DocumentStatusDSParameter documentStatusParam = parametros as DocumentStatusDSParameter;

                    result = getStatusFromDocument(documentStatusParam.GuidDoc.ToString());
                    break;
                case "StorageBaseEntities.DocumentStatusDS":
                    DocumentStatusDS documentStatus = parametros as DocumentStatusDS;

                    result = getStatusFromDocument(documentStatus.guidDocto.ToString());
                    // Must follow the line above, since getStatusFromDocument assigns a newly
                    // built ActualStatus to result and would drop any error set earlier.
                    setErrorFromDocumentStatus(ref result, documentStatus.guidDocto.ToString());
                    break;
            }

            return result;
        }

        public override IEnumerable<ActualStatus> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<ActualStatus> result = new List<ActualStatus>();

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
