/*
 * Reads, writes and deletes a document's status row (status code, error id and description)
 * through stored procedures whose names come from the app settings keys spGetDocumentStatus,
 * spAddDocumentStatus and spDelDocumentStatus. Each get, add and delete call builds an
 * @GuidDocument parameter, runs the procedure on the company's DataContext, then reduces the
 * returned table to a mapped object or an int. The second Add overload first resolves a database
 * name from the document type and company guid and returns 0 without calling the procedure when
 * the name is empty. GetResults returns null.
 */
using DigitalStorageRepository.Parameters.Document;
using DigitalStorageRepository.Document;
using SQLStorage.Repository.SQLQM;
using SQLStorage.Repository.Parameters;
using StorageBaseEntities;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System;

namespace SQLStorage.Repository.Document
{
    public class DocumentStatusRepository : DigitalStorageRepository.Document.DocumentStatusRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public DocumentStatusRepository(string GuidCompany = "")
        {
            jsonConfig = string.Empty;

            _dataContext = new SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidCompany;
        }

        public override DocumentStatus GetResult<TParameter>(TParameter parametros)
        {
            DocumentStatus result = new DocumentStatus();

            // Any other parameter type makes this null and the GuidDoc access below throws.
            DocumentStatusDSParameter documentStatusParam = parametros as DocumentStatusDSParameter;


            List<IDataParameter> lstParams = new List<IDataParameter>();

            // Guid.Parse throws FormatException on a malformed value, so a bad guid fails before
            // the database is called; the procedure still receives the original string.
            Guid guidStatus = Guid.Parse(documentStatusParam.GuidDoc.ToString());
            // Calling ToString on a missing key's null value throws NullReferenceException.
            string SP = ConfigurationManager.AppSettings["spGetDocumentStatus"].ToString();
            lstParams.Add(new SqlParameter("@GuidDocument", documentStatusParam.GuidDoc.ToString()));
            DataTable dtStatus = _dataContext.ExecuteStoredProcWithResults(SP, lstParams);
            // Only the first row is mapped; Status and GuidDocument are parsed, so a NULL in
            // either throws, while IdError and ErrorDescription become "" when NULL.
            if (dtStatus.Rows.Count > 0)
            {
                result.Status = Convert.ToInt32(dtStatus.Rows[0]["Status"].ToString());
                result.DocumentGuid = Guid.Parse(dtStatus.Rows[0]["GuidDocument"].ToString());
                result.iError = dtStatus.Rows[0]["IdError"].ToString();
                result.ErrorMessage = dtStatus.Rows[0]["ErrorDescription"].ToString();
            }

            return result;
        }

        /// <summary>
        /// Returns null rather than an empty sequence, so callers must check before enumerating.
        /// </summary>
        public override IEnumerable<DocumentStatus> GetResults<TParameter>(TParameter parametros)
        {
            return null;
        }

        /// <summary>
        /// Reports 1 when the procedure returns at least one row and 0 when it returns none; the
        /// row contents are not read.
        /// </summary>
        public override int Add<TParameter>(TParameter parametros)
        {
            DocumentStatus docStatus = parametros as DocumentStatus;
            DocumentStatus result = new DocumentStatus();

            string SP = ConfigurationManager.AppSettings["spAddDocumentStatus"].ToString();

            List<IDataParameter> lstParams = new List<IDataParameter>();

            lstParams.Add(new SqlParameter("@GuidDocument", docStatus.DocumentGuid));
            lstParams.Add(new SqlParameter("@IdError", docStatus.iError));
            lstParams.Add(new SqlParameter("@ErrorDescription", docStatus.ErrorMessage));
            lstParams.Add(new SqlParameter("@Status", docStatus.Status));
            


            DataTable dtStatus = _dataContext.ExecuteStoredProcWithResults(SP, lstParams);
            if (dtStatus.Rows.Count > 0)
            {
                return 1;              
            }
            return 0;
        }

        /// <summary>
        /// Routes the insert to a database chosen from the document type: getBDDocumentType maps
        /// the type to a category, and getDBName looks up that category's database for the company
        /// guid set in the constructor.
        /// </summary>
        public int Add<TParameter>(TParameter parametros, string type)
        {
            string typeBD = DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(type);
            DocumentStatus docStatus = parametros as DocumentStatus;
            DocumentStatus result = new DocumentStatus();

            string SP = ConfigurationManager.AppSettings["spAddDocumentStatus"].ToString();

            List<IDataParameter> lstParams = new List<IDataParameter>();

            lstParams.Add(new SqlParameter("@GuidDocument", docStatus.DocumentGuid));
            lstParams.Add(new SqlParameter("@IdError", docStatus.iError));
            lstParams.Add(new SqlParameter("@ErrorDescription", docStatus.ErrorMessage));
            lstParams.Add(new SqlParameter("@Status", docStatus.Status));



            string typeDatabase = _dataContext.getDBName(_dataContext.GuidEmpresa, typeBD);

            // With an empty database name nothing is written and 0 is returned.
            if (typeDatabase.Equals(string.Empty))
                return 0;

            DataTable dtStatus = _dataContext.ExecuteStoredProcWithResults(SP, lstParams, typeDatabase);

            if (dtStatus.Rows.Count > 0)
            {
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// Returns the Result column of the first row, parsed with int.Parse, or 0 when no row
        /// comes back.
        /// </summary>
        public override int Delete<TParameter>(TParameter parametros)
        {
            int result = 0;

            DocumentStatus docStatus = parametros as DocumentStatus;
            

            string SP = ConfigurationManager.AppSettings["spDelDocumentStatus"].ToString();

            List<IDataParameter> lstParams = new List<IDataParameter>();

            lstParams.Add(new SqlParameter("@GuidDocument", docStatus.DocumentGuid));
            
            DataTable dtStatus = _dataContext.ExecuteStoredProcWithResults(SP, lstParams);
            if (dtStatus.Rows.Count > 0)
            {
                result = int.Parse(dtStatus.Rows[0]["Result"].ToString());
            }
            return result;
        }
    }
}
