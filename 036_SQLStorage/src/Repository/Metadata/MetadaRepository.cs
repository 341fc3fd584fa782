/*
 * Reads a document's application metadata by building JSON-like query text for the data context.
 * Both methods act only on a MetadataAppParameter whose GuidDocument parses as a Guid; any other
 * input gives an empty string or an empty list. GetResult maps the metadata type to one column and
 * returns the first cell of the first row. For declaration data it reads five columns instead and
 * returns them as serialized XML. GetResults asks for the declaration columns and returns every
 * column of the first row.
 */
namespace SQLStorage.Repository.Metadata
{
    using DigitalStorageRepository.Parameters.Metadata;
    using SQLStorage.Repository.SQLQM;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using DSLCommon;

    public class MetadaRepository : DigitalStorageRepository.Metadata.MetadaRepository
    {
        #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;

        #endregion

        #region Constructor SQL

        public MetadaRepository(string GuidEmpresa = "")
        {
            this.jsonConfig = string.Empty;
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        #endregion

        #region Metodos CURD en SQL

        public override string GetResult<TParameter>(TParameter parametros)
        {
            string result = String.Empty;

            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Metadata.MetadataAppParameter":
                    var parametrosApp = parametros as MetadataAppParameter;
                    // A missing, null or malformed GuidDocument stops here with an empty result,
                    // before any query is built.
                    if (!IsGuid(parametrosApp.GuidDocument))
                        break;
                    string campo = string.Empty;
                    // MetadataEstatus, the types mapped to "", and any unlisted value leave campo
                    // empty. The query below is then still sent with ATTR [''].
                    switch (parametrosApp.MetadataType)
                    {
                        case MetadataAppType.MetadataEstatus:
                            break;
                        case MetadataAppType.MetadataEstatusApp:
                            campo = "Status";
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
                            // campo already carries its inner quotes, so it goes between the
                            // brackets with no added quotes, unlike the single-field query below.
                            // For guid g the text becomes
                            // {'ATTR':['FileNameDeclaracion',...,'PeriodDescDeclaracion'],'COND':[{'C':'GuidDocument','V':['g'],'O':0}]}.
                            campo = "'FileNameDeclaracion','EmisionDateDec','PdfAcknowledgementGuidDeclaracion','XmlAcknowledgementGuidDeclaracion','PeriodDescDeclaracion'";

                            this.jsonConfig   = "{'ATTR':[" + campo +
                            "],'COND':[{'C':'GuidDocument','V':['" + parametrosApp.GuidDocument + "'],'O':0}]}";

                            DataTable dt = this._dataContext.GetDataQuery(this.jsonConfig);
                            if (dt.Rows.Count > 0)
                            {
                                // Only the first row is read, and each named column must exist in
                                // the returned table or the indexer throws. The object is
                                // serialized, and the OuterXml of its element is returned
                                // directly, so the generic query below is skipped.
                                var addDecl = new AdditionalDoctoDigital()
                                {
                                    EmisionDate = dt.Rows[0]["EmisionDateDec"].ToString(),
                                    PeriodDesc = dt.Rows[0]["PeriodDescDeclaracion"].ToString(),
                                    PdfAcknowledgmentGuid = dt.Rows[0]["PdfAcknowledgementGuidDeclaracion"].ToString(),
                                    XmlAcknowledgmentGuid = dt.Rows[0]["XmlAcknowledgementGuidDeclaracion"].ToString(),
                                    FileName = dt.Rows[0]["FileNameDeclaracion"].ToString()
                                };
                                var jsonDecl = Serializer.SerializeObject(addDecl, typeof(AdditionalDoctoDigital));
                                var resAddDecl = Serializer.GetXMLElement(jsonDecl);
                                return resAddDecl.OuterXml;
                            }
                            else
                            {
                                // With no declaration rows, campo is cleared and control drops to
                                // the generic query, which then asks for attribute ''.
                                campo = "";
                            }
                            break;
                    };

                    string mensaje = parametros as string;
                    // For example, ReferenceApp with guid g gives
                    // {'ATTR':['ReferenceApp'],'COND':[{'C':'GuidDocument','V':['g'],'O':0}]}. The
                    // first cell of the first row is returned, or String.Empty when there are no
                    // rows.
                    this.jsonConfig = "{'ATTR':['" + campo +
                    "'],'COND':[{'C':'GuidDocument','V':['" + parametrosApp.GuidDocument + "'],'O':0}]}";
                    DataTable dtg = this._dataContext.GetDataQuery(this.jsonConfig);
                    if (dtg.Rows.Count > 0)
                    {
                        result = dtg.Rows[0][0].ToString();
                    }
                    break;
            }

            return result;
        }

        public override IEnumerable<string> GetResults<TParameter>(TParameter parametros)
        {
            List<string> result = new List<string>();
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Metadata.MetadataAppParameter":
                    var parametrosApp = parametros as MetadataAppParameter;
                    if (!IsGuid(parametrosApp.GuidDocument))
                        break;
                    string campo = string.Empty;
                    // Only ForDeclarationData sets campo. Any other type leaves it empty, and the
                    // query asks for attribute ''.
                    switch (parametrosApp.MetadataType)
                    {
                        case MetadataAppType.ForDeclarationData:
                    // The query text supplies the outer quotes, so the five names are joined with
                    // quote-comma-quote to arrive as separate attributes.
                    campo = "FileNameDeclaracion','EmisionDateDec','PdfAcknowledgementGuidDeclaracion','XmlAcknowledgementGuidDeclaracion','PeriodDescDeclaracion";
                            break;
                    };

                    string mensaje = parametros as string;
                    this.jsonConfig = "{'ATTR':['" + campo +
                                    "'],'COND':[{'C':'GuidDocument','V':['" + parametrosApp.GuidDocument + "'],'O':0}]}";
                    var getFoldio = this._dataContext.GetDataQuery(this.jsonConfig);
                    if (getFoldio.Rows.Count > 0)
                    {
                        // Values follow the returned table's column order, one string per column
                        // of the first row; DBNull cells become empty strings.
                        foreach (DataColumn dc in getFoldio.Columns)
                        {
                            result.Add(getFoldio.Rows[0][dc.ColumnName].ToString());
                        }
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Accepts any object whose ToString text Guid.TryParse can read, such as a Guid value or
        /// its text form; null gives false.
        /// </summary>
        private static bool IsGuid(object value)
        {
            Guid parsed;
            return value != null && Guid.TryParse(value.ToString(), out parsed);
        }

        #endregion
    }
}
