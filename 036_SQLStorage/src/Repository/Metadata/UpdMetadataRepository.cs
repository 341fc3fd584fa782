/*
 * Writes one metadata field of a document through the configured Document.Update stored procedure.
 * GetResult maps the metadata type of the MetadataAppParameter to a field name. That name, with an
 * @ prefix, becomes the parameter name, and it is sent with the document guid. GetResult returns
 * an empty string in every case. GetResults is not supported and throws.
 */
namespace SQLStorage.Repository.Metadata
{
    using DigitalStorageRepository.Metadata;
    using DigitalStorageRepository.Parameters.Metadata;
    using DSLCommon;
    using SQLStorage.Repository.SQLQM;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;

    public class UpdMetadataRepository : DigitalStorageRepository.Metadata.MetadaRepository
    {
        #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;

        #endregion

        #region Constructor SQL

        public UpdMetadataRepository(string GuidEmpresa = "")
        {
            // jsonConfig is not assigned here and stays null; this class uses only stored
            // procedure calls.
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        #endregion

        #region Metodos CURD en SQL

        public override string GetResult<TParameter>(TParameter parametros)
        {
            string result = string.Empty;
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Metadata.MetadataAppParameter":
                    var parametrosApp = parametros as MetadataAppParameter;
                    string campo = string.Empty;
                    // Some names differ from those MetadaRepository reads: MetadataEstatusApp maps
                    // to MetadataEstatusApp here but to Status there. MetadataEstatus, the types
                    // mapped to "", and unlisted values leave campo empty, so the value goes out
                    // under a parameter named just "@".
                    switch (parametrosApp.MetadataType)
                    {
                        case MetadataAppType.MetadataEstatus:
                            break;
                        case MetadataAppType.MetadataEstatusApp:
                            campo = "MetadataEstatusApp";
                            break;
                        case MetadataAppType.ReferenceApp:
                            campo = "ReferenceApp";
                            break;
                        case MetadataAppType.NotesApp:
                            campo = "NotesApp";
                            break;
                        case MetadataAppType.UserResponsibleApp:
                            campo = "UserResponsibleApp";
                            break;
                        case MetadataAppType.NoPaymentStatusApp:
                            campo = "NoPaymentStatusapp";
                            break;
                        case MetadataAppType.ExpirationAppDate:
                            campo = "";
                            break;
                        case MetadataAppType.OriginFilePath:
                            campo = "SourceFile";
                            break;
                        case MetadataAppType.DescriptionFilePath:
                            campo = "";
                            break;
                        case MetadataAppType.InformationFilePath:
                            campo = "";
                            break;
                        case MetadataAppType.DispersionStatus:
                            campo = "ProcessApp";
                            break;
                        case MetadataAppType.NoTulipa:
                            campo = "";
                            break;
                        case MetadataAppType.ForDeclarationData:
                            campo = "";
                            break;
                    };

                    var spn = ConfigurationManager.AppSettings["Document.Update"];
                    List<IDataParameter> parameters = new List<IDataParameter>();
                    parameters.Add(new SqlParameter("@GuidDocument", parametrosApp.GuidDocument));

                    // A null or empty Value becomes a single space, so the procedure always gets a
                    // non-empty string. The change is written back into the caller's parameter
                    // object.
                    if (string.IsNullOrEmpty(parametrosApp.Value))
                        parametrosApp.Value = " ";

                    // For example, NotesApp with Value "abc" sends @GuidDocument with the guid and
                    // @NotesApp with "abc"; string.Format always passes the value as text.
                    parameters.Add(new SqlParameter(string.Concat("@", campo), string.Format("{0}", parametrosApp.Value)));
                    var res = this._dataContext.ExecuteStoredProc(spn, parameters);
                    break;
            }


            return result;
        }

        /// <summary>
        /// Throws NotSupportedException for every argument, so only GetResult is usable on this
        /// repository.
        /// </summary>
        public override IEnumerable<string> GetResults<TParameter>(TParameter parametros)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
