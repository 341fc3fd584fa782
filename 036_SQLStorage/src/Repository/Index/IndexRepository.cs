/*
 * Builds a full Index entity for one company from several stored procedures on DB_Directory, whose
 * names are read from app settings. For an IndexInfoParameter it loads the company row, then that
 * company's owners, turning each owner into a security member tagged with the company's alias and
 * RFC. It then fills the metadata and, on request, a document count. For a bare string it only
 * looks up the company and fills the name with empty metadata. The DataContext is bound to the
 * company guid given to the constructor, and GetResults has no cases, so it always returns an
 * empty list.
 */
using DigitalStorageRepository.Index;
using DigitalStorageRepository.Parameters.Index;
using TorvoTo.DigitalStorageDocStyleService;
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Index
{
    /// <summary>
    /// clase que maneja acceso a datos del indice
    /// </summary>
    public class IndexRepository : DigitalStorageRepository.Index.IndexRepository
    {
        private string jsonConfig;
        #region "private properties"

        SQLStorage.Repository.SQLQM.DataContext _dataContext;
        #endregion


        public IndexRepository(string GuidEmpresa = "")
        {
            jsonConfig = String.Empty;
            _dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        public override StorageBaseEntities.Index GetResult<TParameter>(TParameter parametros)
        {
            // Returned with default fields when the type matches no case or no company row comes
            // back.
            StorageBaseEntities.Index indexInfo = new StorageBaseEntities.Index();

            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Index.IndexInfoParameter":

                    var rows = new DataTable();
                    var rows1 = new DataTable();
                    var list = new List<IDataParameter>();
                    var param = parametros as IndexInfoParameter;
                    // All three procedure names are read up front, even when the company lookup
                    // later returns no rows.
                    string consulta = ConfigurationManager.AppSettings["AllCompanyInfo"];
                    string consultaIndexInfoDocs = ConfigurationManager.AppSettings["IndexInfoDocuments"];
                    string consultaSecurityMembers = ConfigurationManager.AppSettings["GetOwnersByCompany"];

                    // An empty index string is sent as a null value rather than as an empty
                    // string.
                    list.Add(new SqlParameter("@pGuid", param.Index == "" ? (string)null : param.Index));
                    rows = _dataContext.ExecuteStoredProcWithResults(consulta, list, "DB_Directory");

                    // With no company row, the returned Index keeps its defaults: no name, no
                    // metadata and no members.
                    if (rows.Rows.Count > 0)
                    {
                        var data = rows.Rows[0];

                        indexInfo.metadata = new TorvoTo.DigitalStorageDocStyleService.IndexMetadata();
                        indexInfo.name = data["GuidCompany"].ToString();

                        var listParam = new List<IDataParameter>();
                        // The owner lookup uses the guid from the returned row, not the caller's
                        // value, so when @pGuid was null the owners belong to whichever company
                        // the procedure returned first.
                        listParam.Add(new SqlParameter("@GuidCompany", indexInfo.name));
                        rows1 = _dataContext.ExecuteStoredProcWithResults(consultaSecurityMembers, listParam, "DB_Directory");

                        indexInfo.securityMembers = new List<IndexSecurityMember>();


                        foreach (DataRow member in rows1.Rows)
                        {
                            var indexSecurityMember = new IndexSecurityMember();

                            indexSecurityMember.index = indexInfo.name;
                            // Enum.Parse accepts an enum member name or a numeric string and
                            // throws on anything else, so one unknown ApplicationType or
                            // MemberType aborts the whole call.
                            indexSecurityMember.application = (ApplicationType)Enum.Parse(typeof(ApplicationType), member["ApplicationType"].ToString());
                            indexSecurityMember.member = new Member();

                            indexSecurityMember.member.guid = member["GuidOwner"].ToString();
                            indexSecurityMember.member.type = (MemberType)Enum.Parse(typeof(MemberType), member["MemberType"].ToString());
                            // Both tags are filled from the company row, not the member row. Every
                            // member therefore gets the same alias text at index 0 and RFC text at
                            // index 1, although the tag objects are new for each member.
                            MemberTag aliasTag = new MemberTag();
                            MemberTag rfcTag = new MemberTag();
                            aliasTag.type = MemberTagType.@string;
                            aliasTag.text = data["Alias"].ToString();
                            rfcTag.type = MemberTagType.rfc;
                            rfcTag.text = data["RFC"].ToString();
                            indexSecurityMember.member.MemberTags = new MemberTag[2];
                            indexSecurityMember.member.MemberTags[0] = aliasTag;
                            indexSecurityMember.member.MemberTags[1] = rfcTag;

                            // Only the exact text 1 counts as granted; 0, True, and an empty
                            // DBNull all map to false.
                            indexSecurityMember.read = member["Read"].ToString() == "1" ? true : false;
                            indexSecurityMember.write = member["Write"].ToString() == "1" ? true : false;
                            indexInfo.securityMembers.Add(indexSecurityMember);
                        }

                        indexInfo.metadata.accessibility = (AccessibilityType)Enum.Parse(typeof(AccessibilityType), data["Accesibility"].ToString());
                        indexInfo.metadata.guid = data["GuidCompany"].ToString();
                        // When Syncronized or TimeStamp is empty, that metadata date is left at
                        // its default instead of being parsed.
                        if (data["Syncronized"].ToString() != string.Empty)
                            indexInfo.metadata.synchronized = new Nullable<DateTime>(DateTime.Parse(data["Syncronized"].ToString()));
                        indexInfo.metadata.version = data["Version"].ToString();
                        if (data["TimeStamp"].ToString() != string.Empty)
                            indexInfo.metadata.timeStamp = new Nullable<DateTime>(DateTime.Parse(data["TimeStamp"].ToString()));
                        indexInfo.metadata.alias = data["Alias"].ToString();

                        // The document count is fetched only when requested. int.Parse throws if
                        // DOCUMENT_CONTENT is not integer text, and numDocs keeps its default when
                        // no row comes back.
                        if (param.IncludeDocs)
                        {
                            var paramList = new List<IDataParameter>();
                            paramList.Add(new SqlParameter("@GuidCompany", indexInfo.metadata.guid));
                            var rowsContent = _dataContext.ExecuteStoredProcWithResults(consultaIndexInfoDocs, paramList, "DB_Directory");
                            if (rowsContent.Rows.Count > 0)
                            {
                                indexInfo.numDocs = int.Parse(rowsContent.Rows[0]["DOCUMENT_CONTENT"].ToString());
                            }

                        }
                    }
                    break;


                // A bare string is treated as the company guid and sent together with an
                // @ExistData value of 1. Only the name and an empty metadata object are filled;
                // members and dates stay unset.
                case "System.String":

                    var rows2 = new DataTable();
                    var listData = new List<IDataParameter>();
                    var oParam = parametros as string;
                    string storedProcedure = ConfigurationManager.AppSettings["AllCompanyInfo"];
                    listData.Add(new SqlParameter("@pGuid", oParam == "" ? (string)null : oParam));
                    listData.Add(new SqlParameter("@ExistData ", 1));

                    rows2 = _dataContext.ExecuteStoredProcWithResults(storedProcedure, listData, "DB_Directory");
                    if (rows2.Rows.Count > 0)
                    {
                        var data = rows2.Rows[0];

                        indexInfo.name = data["GuidCompany"].ToString();
                        indexInfo.metadata = new TorvoTo.DigitalStorageDocStyleService.IndexMetadata();
                    }

                    break;
            }
            return indexInfo;
        }


        public override IEnumerable<StorageBaseEntities.Index> GetResults<TParameter>(TParameter parametros)
        {
            List<StorageBaseEntities.Index> indexInfo = new List<StorageBaseEntities.Index>();


            switch (parametros.GetType().ToString())
            {
            }

            return indexInfo;
        }
    }
}
