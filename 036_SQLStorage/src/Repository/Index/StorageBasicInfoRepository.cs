/*
 * Reads company directory entries (alias, company guid and RFC) from the database named
 * DB_Directory. GetResult looks up one company by guid with the procedure named by the CompanyInfo
 * setting; GetResults lists all companies with the procedure named by ALLCompanyInfo. Unlike the
 * repositories above, the database is chosen by passing its name to each call, not by setting a
 * company guid on the DataContext.
 */
using DSLCommon;
using DSLCommon.Entities;
using SQLStorage.Repository.SQLQM;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Index
{
    public class StorageBasicInfoRepository
    {
        SQLQM.DataContext _dataContext;

        public StorageBasicInfoRepository()
        {
            _dataContext = new SQLQM.DataContext();
        }

        public StorageBasicInfo GetResult(string GuidEmpresa)
        {
            List<IDataParameter> lstParams = new List<IDataParameter>();
            string SP = string.Empty;
            StorageBasicInfo storageInfo = new StorageBasicInfo();

            SP = ConfigurationManager.AppSettings["CompanyInfo"].ToString();
            lstParams.Add(new SqlParameter("@pGuid", GuidEmpresa));

            DataTable dtCompanyInfo = _dataContext.ExecuteStoredProcWithResults(SP, lstParams, "DB_Directory");
            // Only the first row is read; an unknown guid leaves an empty StorageBasicInfo rather
            // than null.
            if (dtCompanyInfo.Rows.Count > 0)
            {
                storageInfo.aliasIndex = dtCompanyInfo.Rows[0]["Alias"].ToString();
                storageInfo.guidIndex = dtCompanyInfo.Rows[0]["GuidCompany"].ToString();
                storageInfo.RFC = dtCompanyInfo.Rows[0]["RFC"].ToString();
            }

            return storageInfo;
        }

        public List<StorageBasicInfo> GetResults()
        {
            List<IDataParameter> lstParams = new List<IDataParameter>();
            string SP = string.Empty;
            List<StorageBasicInfo> storageInfo = new List<StorageBasicInfo>();

            // A missing ALLCompanyInfo key makes ToString throw NullReferenceException.
            SP = ConfigurationManager.AppSettings["ALLCompanyInfo"].ToString();
            
            lstParams.Add(new SqlParameter("@pGuid", null));

            DataTable dtCompanyInfo = _dataContext.ExecuteStoredProcWithResults(SP, lstParams, "DB_Directory");
            // No rows gives an empty list, never null; each row becomes one StorageBasicInfo.
            if (dtCompanyInfo.Rows.Count > 0)
            {
                foreach (DataRow dr in dtCompanyInfo.Rows)
                {
                    StorageBasicInfo sbi = new StorageBasicInfo
                    {
                        aliasIndex = dr["Alias"].ToString(),
                        guidIndex = dr["GuidCompany"].ToString(),
                        RFC = dr["RFC"].ToString()
                    };

                    storageInfo.Add(sbi);
                }
            }

            return storageInfo;
        }
    }
}
