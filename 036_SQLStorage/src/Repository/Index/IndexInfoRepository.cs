/*
 * Builds the directory listing of company indexes, each with its security members, metadata and,
 * on request, a document count. GetResult switches on the runtime type name of its argument. An
 * IndexInfoParameter fetches companies through a configured procedure, filtered by its Index guid
 * when one is given. A bool fetches companies through the fixed procedure spGetDD_semaphore, and
 * its value says whether to count documents. Both branches map each company row the same way, with
 * one extra call for owners and one more for the count. GetResults returns an empty list for every
 * argument.
 */
using System;

namespace SQLStorage.Repository.Index
{
    using DigitalStorageRepository.Index;
    using DigitalStorageRepository.Parameters.Index;
    using SQLStorage.Repository.SQLQM;
    using StorageBaseEntities;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using DigitalStorageDocStyleService = TorvoTo.DigitalStorageDocStyleService;

    /// <summary>
    /// Every query goes to DB_Directory through the data context that the constructor set up with
    /// GuidEmpresa.
    /// </summary>
    public class IndexInfoRepository : DigitalStorageRepository.Index.IndexInfoRepository
    {
        #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;

        #endregion

        #region Constructor SQL

        public IndexInfoRepository(string GuidEmpresa = "")
        {
            this.jsonConfig = string.Empty;
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        #endregion

        #region Metodos CURD en SQL

        /// <summary>
        /// The returned IndexInfo always has a non-null ListIndexDirectory. That list is empty when
        /// no case matches or no company row maps. The argument must not be null, because its type
        /// name is read first.
        /// </summary>
        public override IndexInfo GetResult<TParameter>(TParameter parametros)
        {
            IndexInfo result = new IndexInfo();
            result.ListIndexDirectory = new List<StorageBaseEntities.Index>();
            DataTable dtIndex = new DataTable();
            DataTable dtMember = new DataTable();
            List<IDataParameter> parameters = new List<IDataParameter>();
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Index.IndexInfoParameter":
                    var parametrosIndex = parametros as IndexInfoParameter;
                    var spname = ConfigurationManager.AppSettings["AllCompanyInfo"];

                    var spnameCount = ConfigurationManager.AppSettings["IndexInfoDocuments"];
                    var spnameGetOwners = ConfigurationManager.AppSettings["GetOwnersByCompany"];

                    // An empty Index is sent as a null value instead of an empty string, so the
                    // procedure never receives an empty guid. Any other Index text is sent as is.
                    parameters.Add(new System.Data.SqlClient.SqlParameter("@pGuid", parametrosIndex.Index == "" ? null : parametrosIndex.Index));
                    dtIndex = this._dataContext.ExecuteStoredProcWithResults(spname, parameters, "DB_Directory");

                    if (dtIndex.Rows.Count > 0)
                    {
                        foreach (DataRow drIndex in dtIndex.Rows)
                        {
                            // A row that fails to map, such as an unknown enum name or bad date,
                            // is skipped, so the result can hold fewer indexes than rows; a failed
                            // database call is thrown to the caller.
                            try
                            {
                                StorageBaseEntities.Index indx = new StorageBaseEntities.Index();
                                indx.metadata = new DigitalStorageDocStyleService.IndexMetadata();
                                // name first holds GuidCompany so the owner lookup can use it.
                                // After mapping it is set again from metadata.guid, which comes
                                // from the same column.
                                indx.name = drIndex["GuidCompany"].ToString();
                                List<IDataParameter> memberParams = new List<IDataParameter>();
                                memberParams.Add(new SqlParameter("@GuidCompany", indx.name));
                                // There is one owner call per company row, so N companies cost N+1
                                // procedure calls, and N more when document counts are requested.
                                dtMember = this._dataContext.ExecuteStoredProcWithResults(spnameGetOwners, memberParams, "DB_Directory");
                                indx.securityMembers = new List<DigitalStorageDocStyleService.IndexSecurityMember>();
                                string typeAcceso;
                                // Each owner becomes a user member tagged with the company row's
                                // RFC and NombreEmpresa rather than any owner column. read and
                                // write are true only when the column text is exactly "1", so
                                // "True" gives false. ApplicationType must be an enum member name
                                // or number; otherwise Enum.Parse throws and the whole company is
                                // left out.
                                foreach (DataRow dtrMember in dtMember.Rows)
                                {
                                    DigitalStorageDocStyleService.IndexSecurityMember securityMember = new DigitalStorageDocStyleService.IndexSecurityMember()
                                    {
                                        index = indx.name,
                                        application = (DigitalStorageDocStyleService.ApplicationType)Enum.Parse(typeof(DigitalStorageDocStyleService.ApplicationType), dtrMember["ApplicationType"].ToString()),
                                        read = (dtrMember["Read"].ToString() == "1" ? true : false),
                                        write = (dtrMember["Write"].ToString() == "1" ? true : false),
                                        member = new DigitalStorageDocStyleService.Member()
                                        {
                                            type = DigitalStorageDocStyleService.MemberType.user,
                                            MemberTags = new DigitalStorageDocStyleService.MemberTag[]
                                            {
                                                new DigitalStorageDocStyleService.MemberTag { type = DigitalStorageDocStyleService.MemberTagType.username, text = drIndex["RFC"].ToString() },
                                                new DigitalStorageDocStyleService.MemberTag { type = DigitalStorageDocStyleService.MemberTagType.name, text = drIndex["NombreEmpresa"].ToString() }
                                            },
                                            guid = dtrMember["GuidOwner"].ToString()
                                        }
                                    };

                                    indx.securityMembers.Add(securityMember);
                                }
                                typeAcceso = (drIndex["Accesibility"].ToString());
                                // Accesibility is parsed the same way as ApplicationType: a value
                                // that is neither a member name nor a number drops the company.
                                indx.metadata.accessibility = (DigitalStorageDocStyleService.AccessibilityType)Enum.Parse(typeof(DigitalStorageDocStyleService.AccessibilityType), drIndex["Accesibility"].ToString());
                                indx.metadata.guid = drIndex["GuidCompany"].ToString();

                                // Empty Syncronized text, which includes DBNull because its
                                // ToString is empty, leaves the date unset. Other text goes
                                // through DateTime.Parse under the current culture, and text it
                                // cannot read drops the company. TimeStamp below follows the same
                                // rule.
                                if (drIndex["Syncronized"].ToString() != String.Empty)
                                    indx.metadata.synchronized = (DateTime?)DateTime.Parse(drIndex["Syncronized"].ToString());

                                indx.metadata.version = drIndex["Version"].ToString();

                                if (drIndex["TimeStamp"].ToString() != String.Empty)
                                    indx.metadata.timeStamp = (DateTime?)DateTime.Parse(drIndex["TimeStamp"].ToString());

                                indx.metadata.alias = drIndex["Alias"].ToString();
                                // The count call runs only when IncludeDocs is set. With no rows
                                // numDocs stays as constructed. A DOCUMENT_CONTENT that is not
                                // integer text, DBNull included, makes int.Parse throw and drops
                                // the company.
                                if (parametrosIndex.IncludeDocs)
                                {
                                    List<IDataParameter> countParams = new List<IDataParameter>();
                                    countParams.Add(new SqlParameter("@GuidCompany", indx.metadata.guid));
                                    DataTable dtCount = this._dataContext.ExecuteStoredProcWithResults(spnameCount, countParams, "DB_Directory");
                                    if (dtCount.Rows.Count > 0)
                                    {
                                        indx.numDocs = int.Parse(dtCount.Rows[0]["DOCUMENT_CONTENT"].ToString());
                                    }
                                }
                                // The top-level accessibility, alias and name are copied from
                                // metadata so both views carry the same values; accessibility
                                // becomes the enum's text form.
                                indx.accessibility = indx.metadata.accessibility.ToString();
                                indx.alias = indx.metadata.alias;
                                indx.name = indx.metadata.guid;
                                result.ListIndexDirectory.Add(indx);
                            }
                            catch (SqlException)
                            {
                                // A general catch clause must come last in C#, so this order lets
                                // database errors escape while the bare catch below takes only
                                // mapping errors.
                                throw;
                            }
                            catch
                            {
                            }
                        }
                    }



                    break;
                // A boxed bool reaches this branch through the System.Boolean label. Its value
                // decides whether document counts are fetched, as IncludeDocs does in the branch
                // above.
                case "bool":
                case "System.Boolean":

                    DataTable dtIndex2 = new DataTable();
                    DataTable dtMember2 = new DataTable();
                    List<IDataParameter> parameters2 = new List<IDataParameter>();
                    // The cast goes through object first, because C# does not allow a generic
                    // TParameter to be cast straight to bool.
                    var boolCount = (bool)(object)parametros;

                    // Unlike the configured names, this procedure name is fixed in code and is
                    // called with an empty parameter list, so there is no guid filter.
                    var spname2 = "spGetDD_semaphore";
                    var spnameCount2 = ConfigurationManager.AppSettings["IndexInfoDocuments"];
                    var spnameGetOwners2 = ConfigurationManager.AppSettings["GetOwnersByCompany"];

                    dtIndex2 = this._dataContext.ExecuteStoredProcWithResults(spname2, parameters2, "DB_Directory");
                    if (dtIndex2.Rows.Count > 0)
                    {
                        // Rows are mapped exactly as in the IndexInfoParameter branch, with the
                        // same rule that a mapping error skips the row and a SqlException is
                        // rethrown. A change to one mapping generally needs the same change here
                        // to keep the two listings alike.
                        foreach (DataRow drIndex2 in dtIndex2.Rows)
                        {
                            try
                            {
                                StorageBaseEntities.Index indx = new StorageBaseEntities.Index();
                                indx.metadata = new DigitalStorageDocStyleService.IndexMetadata();
                                indx.name = drIndex2["GuidCompany"].ToString();
                                List<IDataParameter> memberParams = new List<IDataParameter>();
                                memberParams.Add(new SqlParameter("@GuidCompany", indx.name));
                                dtMember2 = this._dataContext.ExecuteStoredProcWithResults(spnameGetOwners2, memberParams, "DB_Directory");
                                indx.securityMembers = new List<DigitalStorageDocStyleService.IndexSecurityMember>();
                                string typeAcceso;
                                foreach (DataRow dtrMember in dtMember2.Rows)
                                {
                                    DigitalStorageDocStyleService.IndexSecurityMember securityMember = new DigitalStorageDocStyleService.IndexSecurityMember()
                                    {
                                        index = indx.name,
                                        application = (DigitalStorageDocStyleService.ApplicationType)Enum.Parse(typeof(DigitalStorageDocStyleService.ApplicationType), dtrMember["ApplicationType"].ToString()),
                                        read = (dtrMember["Read"].ToString() == "1" ? true : false),
                                        write = (dtrMember["Write"].ToString() == "1" ? true : false),
                                        member = new DigitalStorageDocStyleService.Member()
                                        {
                                            type = DigitalStorageDocStyleService.MemberType.user,
                                            MemberTags = new DigitalStorageDocStyleService.MemberTag[]
                                            {
                                                new DigitalStorageDocStyleService.MemberTag { type = DigitalStorageDocStyleService.MemberTagType.username, text = drIndex2["RFC"].ToString() },
                                                new DigitalStorageDocStyleService.MemberTag { type = DigitalStorageDocStyleService.MemberTagType.name, text = drIndex2["NombreEmpresa"].ToString()}
                                            },
                                            guid = dtrMember["GuidOwner"].ToString()
                                        }
                                    };

                                    indx.securityMembers.Add(securityMember);
                                }
                                typeAcceso = (drIndex2["Accesibility"].ToString());
                                indx.metadata.accessibility = (DigitalStorageDocStyleService.AccessibilityType)Enum.Parse(typeof(DigitalStorageDocStyleService.AccessibilityType), drIndex2["Accesibility"].ToString());
                                indx.metadata.guid = drIndex2["GuidCompany"].ToString();

                                if (drIndex2["Syncronized"].ToString() != String.Empty)
                                    indx.metadata.synchronized = (DateTime?)DateTime.Parse(drIndex2["Syncronized"].ToString());

                                indx.metadata.version = drIndex2["Version"].ToString();

                                if (drIndex2["TimeStamp"].ToString() != String.Empty)
                                    indx.metadata.timeStamp = (DateTime?)DateTime.Parse(drIndex2["TimeStamp"].ToString());

                                indx.metadata.alias = drIndex2["Alias"].ToString();
                                if (boolCount)
                                {
                                    List<IDataParameter> countParams = new List<IDataParameter>();
                                    countParams.Add(new SqlParameter("@GuidCompany", indx.metadata.guid));
                                    DataTable dtCount = this._dataContext.ExecuteStoredProcWithResults(spnameCount2, countParams, "DB_Directory");
                                    if (dtCount.Rows.Count > 0)
                                    {
                                        indx.numDocs = int.Parse(dtCount.Rows[0]["DOCUMENT_CONTENT"].ToString());
                                    }
                                }
                                indx.accessibility = indx.metadata.accessibility.ToString();
                                indx.alias = indx.metadata.alias;
                                indx.name = indx.metadata.guid;
                                result.ListIndexDirectory.Add(indx);
                            }
                            catch (SqlException)
                            {
                                throw;
                            }
                            catch
                            {
                            }
                        }
                    }
                    break;
            }

            return result;
        }
        /// <summary>
        /// No case is defined, so every non-null argument gives an empty list and a null one throws
        /// at GetType.
        /// </summary>
        public override IEnumerable<IndexInfo> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<IndexInfo> result = new List<IndexInfo>();
            var parameter = parametros.GetType().ToString();
            switch (parameter)
            {
                default:
                    break;
            }
            return result;
        }

        #endregion
    }
}
