/*
 * Computes a net money amount over a search index by running three searches that share the
 * caller's keyword, sort and paging. The first search leaves out TipoComprobante values "egreso"
 * and "E" and adds each row's amount. The other two searches ask for exactly those two types and
 * subtract each row's amount. Each row is a JSON string whose properties are matched by name,
 * ignoring case: when Type_Otro equals "Retenciones" the amount comes from MontoTotRetRetencion,
 * otherwise from Total. The shared _queryViewRowsRepository field is rebuilt before each search,
 * and the running total is kept in monto.
 */
namespace SQLStorage
{
    using DigitalStorageRepository.Parameters.Index;
    using Newtonsoft.Json;
    using StorageBaseEntities;
    using StorageInterface;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using DSLCommon;
    using System.Reflection;
    using SaciEntities.Security;

    public partial class Storage : DigitalStorageBase
    {
        #region Search methods

        /// <summary>
        /// The same Paging object goes to all three searches, so each search sums only the rows of
        /// its own page, not every match in the index.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public decimal SearchTotalFieldGetSum(string indexName, string keyword, string sortKeyword, bool SortReverse, Paging paging, SortFieldType sortFieldType, bool multipleValuesReturn)
        {
            // Declared outside the try; a failure in any search ends in HandleError, which
            // throws, so no partial amount is returned.
            decimal monto = 0;
            try
            {
                List<PVResult> PVResultList = new List<PVResult>();
                // The two quoted NOT clauses keep egreso and E documents out of this adding pass.
                // The later searches select exactly those types, so each such document is
                // subtracted and never also added.
                var searchDocumentParameter = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = indexName,
                    Keyword = keyword + " \"TipoComprobante:NOT egreso\" \"TipoComprobante:NOT E\"",
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse,
                    MultipleValuesReturn = multipleValuesReturn,
                    PagingParam = paging
                };

                // This is a class-level field, not a local, so after this method runs it holds the
                // repository for the last search made, built for indexName.
                _queryViewRowsRepository = new SQLStorage.Repository.Index.QueryViewerRowsRepository(indexName);
                var scope = _queryViewRowsRepository.GetResult(searchDocumentParameter);
                // Each row is one matching document serialized as a JSON object string.
                foreach (string row in scope.rows)
                {
                    // Without a target type, Newtonsoft returns a JObject for a JSON object.
                    // Enumerating it yields JProperty items, which is what gives the lambdas below
                    // their Name and Value members.
                    dynamic rowObj = JsonConvert.DeserializeObject(row);
                    dynamic pvResult;

                    // If no Type_Otro property exists, FirstOrDefault yields null and the
                    // comparison fails, so the row falls through to the Total branch.
                    if ((((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("Type_Otro".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault() == "Retenciones")
                    {
                        // Retention rows carry their amount in MontoTotRetRetencion instead of
                        // Total.
                        pvResult = (((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("MontoTotRetRetencion".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault();             
                    }
                    else
                        pvResult = (((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("Total".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault();            

                    // A missing amount property leaves pvResult null, and Convert.ToDecimal of a
                    // null string gives 0, so that row adds nothing. Text that is not a number
                    // throws and ends in the catch. Parsing follows the current culture. For
                    // example, with "." as the decimal separator, rows with Total "100.50" and
                    // "20" give monto 120.50.
                    monto = monto + Convert.ToDecimal((string)pvResult);
                }

                //Facturas de egreso restan
                var searchDocumentParameterFacturasEgreso = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = indexName,
                    Keyword = keyword + " \"TipoComprobante:egreso\"",
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse,
                    MultipleValuesReturn = multipleValuesReturn,
                    PagingParam = paging
                };

                // This search reuses the same base keyword and filters for TipoComprobante:egreso
                // only.
                _queryViewRowsRepository = new SQLStorage.Repository.Index.QueryViewerRowsRepository(indexName);
                var scopeEgreso = _queryViewRowsRepository.GetResult(searchDocumentParameterFacturasEgreso);
                // The rows are read exactly as in the first loop: the Retenciones check, then
                // MontoTotRetRetencion or Total.
                foreach (string row in scopeEgreso.rows)
                {
                    dynamic rowObj = JsonConvert.DeserializeObject(row);
                    dynamic pvResult;

                    if ((((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("Type_Otro".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault() == "Retenciones")
                    {
                        pvResult = (((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("MontoTotRetRetencion".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault();
                    }
                    else
                        pvResult = (((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("Total".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault();
                    // The amount is subtracted, not added. For example, continuing from 120.50, an
                    // egreso row with Total "30" leaves monto at 90.50.
                    monto = monto - Convert.ToDecimal((string)pvResult);
                }

                //Nota crédito E restan
                var searchDocumentParameterFacturasNotaCreditoE = new SearchDocumentMultipleValuesParameter()
                {
                    IndexName = indexName,
                    Keyword = keyword + " \"TipoComprobante:E\"",
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse,
                    MultipleValuesReturn = multipleValuesReturn,
                    PagingParam = paging
                };

                // This is the third search on the same index, filtering for TipoComprobante:E.
                _queryViewRowsRepository = new SQLStorage.Repository.Index.QueryViewerRowsRepository(indexName);
                var scopeNCE = _queryViewRowsRepository.GetResult(searchDocumentParameterFacturasNotaCreditoE);
                // Rows are read the same way as in the two passes above.
                foreach (string row in scopeNCE.rows)
                {
                    dynamic rowObj = JsonConvert.DeserializeObject(row);
                    dynamic pvResult;

                    if ((((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("Type_Otro".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault() == "Retenciones")
                    {
                        pvResult = (((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("MontoTotRetRetencion".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault();
                    }
                    else
                        pvResult = (((IEnumerable)rowObj).Cast<dynamic>()      //Records Objects
                        .Where(p =>                                                         //Where
                        {
                            string fieldname = (string)(p.Name); //Record.Name
                            return fieldname.ToLower().Equals("Total".ToLower());
                        }).Select(x =>
                        {
                            return x.Value;
                        })).FirstOrDefault();
                    // The amount is subtracted again, so the result can drop below zero when the
                    // subtracted types outweigh the added ones.
                    monto = monto - Convert.ToDecimal((string)pvResult);
                }
            }            
            catch (Exception ex)
            {
                // Any failure in the three searches or the parsing is reported here and thrown
                // to the caller as a fault.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            // The result is the added amounts minus both subtracted groups. It is 0 when all three
            // searches return no rows.
            return monto;
        }        
        #endregion
    }
}
