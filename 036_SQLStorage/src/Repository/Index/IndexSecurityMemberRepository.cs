/*
 * Lists the owners of the company given to the constructor as IndexSecurityMember entries. Only a
 * string parameter is handled, and its content is not read: the company guid stored at
 * construction drives both stored procedure calls. The first call lists the owners, and the second
 * reads company details for the RFC and alias tags. Any other parameter type returns an empty
 * list.
 */
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using StorageBaseEntities;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using DigitalStorageRepository.Parameters;

namespace SQLStorage.Repository.Index
{
    public class IndexSecurityMemberRepository : DigitalStorageRepository.Index.IndexSecurityMemberRepository
    {
        SQLStorage.Repository.SQLQM.DataContext _dataContext;
        /// <summary>
        /// Kept next to the DataContext so that each member can be stamped with the company guid as
        /// its index.
        /// </summary>
        private string _guidCompany = string.Empty;

        public IndexSecurityMemberRepository(string guidCompany) : base()
        {
            _dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = guidCompany;
            _guidCompany = guidCompany;
        }

        public override IEnumerable<IndexSecurityMember> GetResults<TParameter>(TParameter parametros)
        {
            List<IndexSecurityMember> indexSecurityList = new List<IndexSecurityMember>();
            var list = new List<IDataParameter>();
            string consulta = string.Empty;

            switch (parametros.GetType().ToString())
            {
                case "System.String":
                    // Both procedure names come from app settings and run on DB_Directory.
                    consulta = ConfigurationManager.AppSettings["GetOwnersByCompany"];
                    list.Add(new SqlParameter("@GuidCompany", _guidCompany));
                    var rows = _dataContext.ExecuteStoredProcWithResults(consulta, list, "DB_Directory");

                    // The same parameter list, holding @GuidCompany, is passed to the second
                    // procedure as well.
                    consulta = ConfigurationManager.AppSettings["CompanyInfo"];
                    var rows1 = _dataContext.ExecuteStoredProcWithResults(consulta, list, "DB_Directory");
                    var memberTags = new List<MemberTag>();
                    // A missing RFC or Alias column yields empty text. When the column exists, the
                    // first row is read, so the company procedure must return at least one row.
                    string rfc = rows1.Columns.Contains("RFC") ? rows1.Rows[0]["RFC"].ToString() : string.Empty;
                    string alias = rows1.Columns.Contains("Alias") ? rows1.Rows[0]["Alias"].ToString() : string.Empty;
                    // The RFC tag is always added, even when its text is empty, while the alias
                    // tag is added only when its text is non-empty, so the list holds one or two
                    // tags with RFC first.
                    MemberTag rfcTag = new MemberTag { type = MemberTagType.rfc, text = rfc };
                    memberTags.Add(rfcTag);
                    MemberTag aliasTag = new MemberTag { type = MemberTagType.@string, text = alias };
                    if (!alias.Equals(string.Empty))
                    {
                        memberTags.Add(aliasTag);
                    }


                    foreach (DataRow row in rows.Rows)
                    {
                        // Read and Write go through Convert.ToBoolean, which accepts only the text
                        // True or False in any case. Every member shares the same memberTags list
                        // instance, so a change made through one member shows in all of them.
                        IndexSecurityMember indexSecurityMember = new IndexSecurityMember()
                        {
                            index = _guidCompany,
                            application = (ApplicationType)Enum.Parse(typeof(ApplicationType), row["ApplicationType"].ToString()),
                            read = Convert.ToBoolean(row["Read"].ToString()),
                            write = Convert.ToBoolean(row["Write"].ToString()),
                            member = new Member()
                            {
                                guid = row["GuidOwner"].ToString(),
                                type = (MemberType)Enum.Parse(typeof(MemberType), row["MemberType"].ToString()),
                                MemberTags = memberTags
                            }
                        };

                        indexSecurityList.Add(indexSecurityMember);
                    }




                    break;



            }

            return indexSecurityList;
        }
    }
}
