/*
 * Runs document searches and distinct-value lookups for a company and returns rows as
 * JSON-serialized lists of column name and value pairs. GetResult dispatches on the parameter's
 * full runtime type name. Keyword searches are turned into a query config string with ATTR and
 * COND parts, optionally extended with a sort part, then executed through the company-bound
 * DataContext and sliced by getQueryViewsRows. Distinct-value requests go to a stored procedure
 * instead. The jsonConfig field is shared by the calls and overwritten on each one.
 */
using DigitalStorageRepository.Index;
using DigitalStorageRepository.Parameters.Index;
using Newtonsoft.Json;
using SQLStorage.Repository.Parameters;
using SQLStorage.Repository.SQLQM;
using StorageBaseEntities;
using System;
using System.Collections.Generic;
using System.Data;
using SearchDocumentParameter = DigitalStorageRepository.Parameters.Index.SearchDocumentParameter;

namespace SQLStorage.Repository.Index
{
    /// <summary>
    /// clase que maneja acceso a datos de busqueda de metadatos del indice
    /// </summary>
    public class QueryViewerRowsRepository : DigitalStorageRepository.Index.QueryViewerRowsRepository
    {
        private string jsonConfig;
        #region "private properties"

        SQLStorage.Repository.SQLQM.DataContext _dataContext;
        #endregion


        public QueryViewerRowsRepository(string GuidEmpresa = "")
        {
            jsonConfig = String.Empty;
            _dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        public override QueryViewerRows GetResult<TParameter>(TParameter parametros)
        {
            var typeParam = parametros.GetType().ToString();
            // Parsers are created per call; the keyword parser's output becomes the COND content,
            // and the sort parser's output becomes the trailing sort part of the config.
            var parser = new ParamKeywordParser(); 
            var sortParser = new ParamSortKeywordParser();
            QueryViewerRows rows = new QueryViewerRows();
            // Reused across rows in the default branch and cleared after each row is serialized.
            List<IndexTerm> items = new List<IndexTerm>();

            string condition = String.Empty;
            string orderStatement = string.Empty;
            switch (typeParam)
            {
                case "DigitalStorageRepository.Parameters.Index.SearchDocumentRefParameter":
                    var doc = parametros as SearchDocumentRefParameter;

                    // For document references, the parsed keyword becomes the condition over a
                    // fixed set of four relation columns, then the result is paged.
                    condition = parser.Parse(doc.Keyword);

                    jsonConfig = @"{'ATTR':['Guid_Rel','ApplicationType_Exp', 'Comment_Exp', 'Type_Exp'],
                                  'COND':["+  condition + "]}";

                    rows = getQueryViewsRows(jsonConfig, doc.PagingParam.beginRange, doc.PagingParam.endRange);

                    break;
                case "DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter":

                    // The same object is read through three parameter types: one for the paging
                    // range, one for the keyword that builds the config, and one for the sort
                    // options. A cast that does not fit yields null, and the member access on it
                    // then throws.
                    var docs = parametros as SearchDocumentMultipleValuesParameter;
                    var param = parametros as SearchDocumentParameter;
                    var param1 = parametros as SearchDocumentMultiReturnParameter;
                    jsonConfig = getJsonConfig(param);

                    // Sorting is applied only when a sort keyword is given; otherwise the config
                    // runs exactly as getJsonConfig built it.
                    if (param1.SortKeyword != null)
                    {
                        // The fragment 'C':'FechaExpRet' is not in the ATTR list, so it can only
                        // come from the parsed condition. When it is present, sort names are
                        // mapped onto retention columns; for example, receptor rfc becomes
                        // RFCReceptorRet and total becomes MontoTotRetRetencion.
                        if (jsonConfig.Contains("'C':'FechaExpRet'"))
                        {

                            param1.SortKeyword = param1.SortKeyword.Replace("fecha", "FechaExpRet").Replace("folioStr", "FolioRetencion");
                            param1.SortKeyword = param1.SortKeyword.Replace("receptor rfc", "RFCReceptorRet").Replace("receptor nombre", "NomDenRazSocRRet");
                            param1.SortKeyword = param1.SortKeyword.Replace("uuid", "UUIDRetenciones").Replace("ClaveDescripcion", "CveRetDesc");
                            param1.SortKeyword = param1.SortKeyword.Replace("total", "MontoTotRetRetencion");
                        }

                        orderStatement = sortParser.Parse(param1.SortKeyword, param1.SortReverse);

                        // Dropping the final closing brace and adding it back after the sort text
                        // places the sort part inside the config object: {...'COND':[c]} becomes
                        // {...'COND':[c]<sort>}.
                        jsonConfig = jsonConfig.Remove(jsonConfig.Length - 1) + orderStatement + "}";
                    }


                    rows = getQueryViewsRows(jsonConfig, docs.PagingParam.beginRange, docs.PagingParam.endRange);

                    break;
                // A paged search without sorting builds the same config as the multi-value case
                // and is then sliced by the range.
                case "DigitalStorageRepository.Parameters.Index.SearchDocumentPagingParameter":

                    var docPaging = parametros as SearchDocumentPagingParameter;
                    var paramDoc = parametros as SearchDocumentParameter;
                    jsonConfig = getJsonConfig(paramDoc);
                    rows = getQueryViewsRows(jsonConfig, docPaging.PagingParam.beginRange, docPaging.PagingParam.endRange);

                    break;
                // Distinct-value requests skip the query config entirely and use a stored
                // procedure.
                case "DigitalStorageRepository.Parameters.Metadata.MetadataDistinctParameter":
                    var distinctData = parametros as DigitalStorageRepository.Parameters.Metadata.MetadataDistinctParameter;

                    rows = getMetadataDistinct(distinctData);

                    break;

                // Any other type is treated as a plain SearchDocumentParameter. Every matching row
                // is returned with no paging, and totalHits is not set here.
                default:

                    var prm = parametros as SearchDocumentParameter;
                    jsonConfig = getJsonConfig(prm);
                    var rows1 = _dataContext.GetDataQuery(jsonConfig, "");

                    if (rows1.Rows.Count > 0)
                    {

                        foreach (DataRow data in rows1.Rows)
                        {
                            foreach (DataColumn colum in data.Table.Columns)
                            {
                                string property = colum.ColumnName;
                                string value = data[colum].ToString();
                                items.Add(new IndexTerm(property, value));

                            }

                            // Each row becomes one JSON array of name and value terms. Clearing
                            // items afterwards keeps the next row from carrying over this row's
                            // terms.
                            var json = JsonConvert.SerializeObject(items);
                            rows.rows.Add(json);
                            items.Clear();

                        }

                    }

                    break;
            }
            return rows;
        }



        /// <summary>
        /// The switch has only an empty default case, so this always returns an empty list.
        /// </summary>
        public override IEnumerable<QueryViewerRows> GetResults<TParameter>(TParameter parametros)
        {
            var rows = new List<QueryViewerRows>();
            switch (parametros.GetType().ToString())
            {
                default:
                    break;
            }
            return rows;
        }

        /// <summary>
        /// Builds the query config text. A Keyword containing type:Other selects a short list of
        /// generic file columns; otherwise the long list of invoice, payroll, payment, declaration
        /// and retention columns is requested. In both cases the parsed condition is placed inside
        /// the COND brackets. Keyword must not be null for the Contains check.
        /// </summary>
        private string getJsonConfig(DigitalStorageRepository.Parameters.Index.SearchDocumentParameter param)
        {
            var parser = new ParamKeywordParser();
            string condition = parser.Parse(param.Keyword);
            string jsonConfig = string.Empty;

            if (!param.Keyword.Contains("type:Other"))
            {
                jsonConfig = @"{'ATTR':['GuidDocument','Fecha','Serie','Folio','RFCEmisor','NombreEmisor','RFCReceptor','NombreReceptor',
                                      'Total','MetadataEstatusApp','Status','ReferenceApp','NotesApp',
                                      'Type_Ext','UserResponsibleApp','UUID','ProcessApp','Type_Otro', 'TipoComprobante',
								      'NominaEmisorRegistroPatronal','NominaReceptorPeriodicidadPago',
                                      'NominaReceptorNumSeguridadSocial','ComplementoNominaFechaPago',
								      'NominaReceptorDepartamento','ComplementoNominaFechaInicialPago',
                                      'ComplementoNominaFechaFinalPago',
                                      'ComplementoNominaNumSeguridadSocial', 'TotalPayrRoll', 'ClaveDescripcion','Period','Year',
                                      'SubTotal','Descuento','TotalImpuestosRetenidos', 'NumOperacionPago', 'MonedaPago',
                                      'ComplementoPagoFormaDePago', 'TipoCambioPago', 'MontoPago', 'RfcEmisorCtaOrdPago', 'CtaOrdenantePago',
                                      'RfcEmisorCtaBenPago', 'CtaBeneficiarioPago','NominaReceptorNumEmpleado',
                                      'ComplementoPagoFechaPago','TotalPayRoll','SalaryType', 'PeriodoDec', 'AnioDec','EmisionDateDec',
                                      'OperationNumDeclaracion','PeriodDescDeclaracion', 'FileNameDeclaracion', 'ValidationStatusDeclaracion',
                                      'IsAsoContabilidad', 'IsAsoComercial', 'IsAsoBancos', 'Version', 'UUIDRetenciones', 'PdfAcknowledgementGuidDeclaracion',
                                      'XmlAcknowledgementGuidDeclaracion', 'Validez', 'FechaExpRet', 'FolioRetencion', 'RFCReceptorRet',
                                      'NomDenRazSocRRet', 'UUIDRetenciones', 'MontoTotRetRetencion','CveRetDesc', 'StartPeriodDate', 'EndPeriodDate'],
                                      'COND':["+ condition + "]}";
            }
            else
            {
                jsonConfig = @"{'ATTR':['GuidDocument','TimeStamp','SourceFile','ReferenceApp','NotesApp',
                                      'Type_Ext','UserResponsibleApp','ProcessApp','Type_Otro'],
                                      'COND':[" + condition + "]}";
            }

            return jsonConfig;
        }

        /// <summary>
        /// Runs the full query, then returns only the slice from beginRange inclusive to endRange
        /// exclusive, while totalHits reports the full count. For example, 15 matches with a range
        /// of 10 to 20 give totalHits 15 and five rows, indexes 10 to 14.
        /// </summary>
        private QueryViewerRows getQueryViewsRows(string config, int beginRange, int endRange)
        {
            QueryViewerRows rows = new QueryViewerRows();
            List<IndexTerm> items = new List<IndexTerm>();

            var rows1 = _dataContext.GetDataQuery(config, "");

            rows.totalHits = rows1.Rows.Count;

            // With no matches, the result has totalHits 0 and no rows.
            if (rows1.Rows.Count == 0)
                return rows;

            // beginRange must be zero or more, because a negative index makes the row indexer
            // throw. An endRange past the row count is cut off by the check below.
            for (int i = beginRange; i < endRange; i++)
            {
                if (i >= rows1.Rows.Count) break;

                var data = rows1.Rows[i];

                // Every column of the row is emitted, in table order, as one term.
                foreach (DataColumn colum in data.Table.Columns)
                {
                    string property = colum.ColumnName;
                    string value = data[colum].ToString();
                    items.Add(new IndexTerm(property, value));

                }

                var json = JsonConvert.SerializeObject(items);
                rows.rows.Add(json);
                items.Clear();

            }
            return rows;
        }

        /// <summary>
        /// Calls spGetDistinctValues on the DOCUMENT database with the column name, condition
        /// value, condition type and distinct flag. It returns each row's value of that same column
        /// as plain text, not JSON, and totalHits is the row count. The start and stop of the call
        /// are logged around it.
        /// </summary>
        private QueryViewerRows getMetadataDistinct(DigitalStorageRepository.Parameters.Metadata.MetadataDistinctParameter data)
        {
            DSLCommon.ErrorHandling.LoggerMessage<QueryViewerRowsRepository>.loggerStart(System.Reflection.MethodBase.GetCurrentMethod().Name, "Incia recuperacion de los responsables", this);
            QueryViewerRows rows = new QueryViewerRows();
            DataTable table = new DataTable();
            var list = new List<IDataParameter>();

            list.Add(new System.Data.SqlClient.SqlParameter("@columName", data.columName));
            list.Add(new System.Data.SqlClient.SqlParameter("@conditionValue", data.conditionValue));
            list.Add(new System.Data.SqlClient.SqlParameter("@typeCondition", data.typeCondition));
            list.Add(new System.Data.SqlClient.SqlParameter("@useDistinct", data.useDistinct));

            DataTable dm = _dataContext.ExecuteStoredProcWithResByDBType("spGetDistinctValues", list, DatabaseType.DOCUMENT);
            rows.totalHits = dm.Rows.Count;

            if (dm.Rows.Count > 0)
            {
                foreach (var item in dm.Rows)
                {
                    // The result set must contain a column named exactly as columName; otherwise
                    // the DataRow indexer throws.
                    rows.rows.Add( (item as DataRow)[data.columName].ToString());
                }
            }

            DSLCommon.ErrorHandling.LoggerMessage<QueryViewerRowsRepository>.loggerStop(System.Reflection.MethodBase.GetCurrentMethod().Name, "Termina recuperacion de los responsables", this);

            return rows;
        }



    }
}
