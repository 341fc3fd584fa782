/*
 * Builds per-document metadata update results. For each requested document it looks up the issuer
 * RFC, date and UUID through a query configuration sent to the inherited gp helper. It then
 * validates the requested metadata tags, calls a stored-procedure update and maps the return code
 * to a status message. InitUpdateMetadata drives this flow, and MetadatOutValues turns the first
 * matching row into field/value pairs. getData builds the query and returns an empty table for
 * input that is not a GUID, which callers treat the same as "not found".
 */
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using DigitalStorage.SQL.QM.Parameters;
using AllaZa.CommonDC;
using AllaZa.Repository.Entities;
using AllaZa.Repository.Parameters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AllaZa.Repository
{
    public class MetadataRepository : RepositoryBase
    {
        private string _jsonConfig;
        public MetadataRepository(string GuidEmpresa) : base(GuidEmpresa) { }
        /// <summary>
        /// Produces exactly one OutputMetadataEntity per input item, in input order, because every
        /// branch adds its entry before the loop moves on. Rejected items are reported in the
        /// result rather than thrown.
        /// </summary>
        public List<OutputMetadataEntity> InitUpdateMetadata(string guidCompany, InputListMetadata datatoupdate)
        {
            List<OutputMetadataEntity> lstReturn = new List<OutputMetadataEntity>();
            OutputMetadataEntity iRegisterStatus = null;

            for (int x = 0; x < datatoupdate.data.Count; x++)
            {
                iRegisterStatus = new OutputMetadataEntity();

                iRegisterStatus.guidDocument = datatoupdate.data[x].guiddocument;
                // Uses the Normal document type. An empty list means either the GUID did not parse
                // or no row matched.
                List<OutPutParameter> lPartesUpdated = this.MetadatOutValues(datatoupdate.data[x].guiddocument);

                if (lPartesUpdated.Any())
                {
                    // These lookups cannot return null here, because MetadatOutValues adds
                    // RFCEmisor and Fecha together whenever it adds anything.
                    iRegisterStatus.rfc = lPartesUpdated.Where(f => f.Field == "RFCEmisor").FirstOrDefault().Value.ToString();
                    iRegisterStatus.date = lPartesUpdated.Where(f => f.Field == "Fecha").FirstOrDefault().Value.ToString();
                    DictionaryItem dic = new DictionaryItem();
                    // Validation runs before any database write, so a document with an
                    // unrecognized tag is reported by that tag name and left unchanged.
                    ValidationItemResult ValidationResult = dic.IsMetadataItem(datatoupdate.data[x].metadata);
                    if (!ValidationResult.isValid)
                    {
                        iRegisterStatus.msg = String.Format("No es posible actualizar la etiqueta {0}", ValidationResult.Item);
                        iRegisterStatus.isUpdate = false;
                        lstReturn.Add(iRegisterStatus);
                    }
                    else
                    {
                        StoredProcOperations operations = new StoredProcOperations(guidCompany);

                        int nRetCode = operations.UpdateDocumentMetadata(datatoupdate.data[x].guiddocument, datatoupdate.data[x].metadata);

                        // Codes 0 and 4 mean invalid parameters, 1 means no matching rows and 3
                        // means the update failed. Any other value, for example 2, counts as
                        // success and sets isUpdate to true.
                        switch (nRetCode)
                        {
                            case 0:
                            case 4:
                                iRegisterStatus.msg = "Algunos de los parámetros son inválidos";
                                iRegisterStatus.isUpdate = false;
                                break;
                            case 1:
                                iRegisterStatus.msg = "No se encontraron registros para actualizar";
                                iRegisterStatus.isUpdate = false;
                                break;
                            case 3:
                                iRegisterStatus.msg = "No se pudieron actualizar los registros";
                                iRegisterStatus.isUpdate = false;
                                break;
                            default:
                                iRegisterStatus.msg = "Se actualizaron correctamente los datos";
                                iRegisterStatus.isUpdate = true;
                                break;
                        }

                        lstReturn.Add(iRegisterStatus);
                    }
                    

                }
                else
                {
                    iRegisterStatus.rfc = "";
                    iRegisterStatus.date = "";
                    iRegisterStatus.msg = "No se encontro el registro para ser actualizado";
                    iRegisterStatus.isUpdate = false;
                    lstReturn.Add(iRegisterStatus);
                }
            }

            return lstReturn;
        }

        /// <summary>
        /// Reads only the first row. The UUID column is optional and becomes an empty string when
        /// missing, while RFCEmisor and Fecha are passed through as raw column objects.
        /// </summary>
        public List<OutPutParameter> MetadatOutValues(string guidDoc)
        {
            List<OutPutParameter> lPartesUpdated = new List<OutPutParameter>();

            DataTable dtResults = this.getData(guidDoc, MetadataType.Normal);
            if (dtResults.Rows.Count > 0)
            {
                string value = dtResults.Columns.Contains("UUID") ? dtResults.Rows[0]["UUID"].ToString() : "";
                lPartesUpdated.Add(new OutPutParameter() { Field = "RFCEmisor", Value = dtResults.Rows[0]["RFCEmisor"] });
                lPartesUpdated.Add(new OutPutParameter() { Field = "Fecha", Value = dtResults.Rows[0]["Fecha"] });
                lPartesUpdated.Add(new OutPutParameter() { Field = "UUID", Value = value });
            }

            return lPartesUpdated;
        }

        public List<OutPutParameter> MetadatOutValues(string guidDoc, MetadataType docType)
        {
            List<OutPutParameter> lPartesUpdated = new List<OutPutParameter>();

            DataTable dtResults = this.getData(guidDoc, docType);
            // Retention documents keep their UUID in UUIDRetenciones, but the value is still
            // returned under the field name "UUID", so callers read both document types the same
            // way.
            string tipoUUID = docType == MetadataType.Retenciones ? "UUIDRetenciones" : "UUID";

            if (dtResults.Rows.Count > 0)
            {
                string value = dtResults.Columns.Contains(tipoUUID) ? dtResults.Rows[0][tipoUUID].ToString() : "";
                lPartesUpdated.Add(new OutPutParameter() { Field = "RFCEmisor", Value = dtResults.Rows[0]["RFCEmisor"] });
                lPartesUpdated.Add(new OutPutParameter() { Field = "Fecha", Value = dtResults.Rows[0]["Fecha"] });
                lPartesUpdated.Add(new OutPutParameter() { Field = "UUID", Value = value });
            }

            return lPartesUpdated;
        }

        /// <summary>
        /// The configuration lists the columns to return under ATTR and a single condition on
        /// GuidDocument under COND. The GUID text is embedded only after it parses; otherwise an
        /// empty table comes back.
        /// </summary>
        private DataTable getData(string guidDoc, MetadataType docType)
        {
            string sqlConfig = string.Empty;
            Guid parsedGuid;

            if (!Guid.TryParse(guidDoc, out parsedGuid))
                return new DataTable();

            switch (docType)
            {
                case MetadataType.Retenciones:
                    sqlConfig = @"{'ATTR':['GuidDocument','RFCEmisor','Fecha','UUIDRetenciones'],
                                'COND':[{'C':'GuidDocument','V':['" + guidDoc + "'],'O':0}]}";
                    break;
                default:
                    sqlConfig = @"{'ATTR':['GuidDocument','RFCEmisor','Fecha','UUID'],
                                'COND':[{'C':'GuidDocument','V':['" + guidDoc + "'],'O':0}]}";
                    break;
            }

            return !sqlConfig.Equals(string.Empty) ? this.gp.GetDataQuery(sqlConfig, "") : new DataTable();
        }
    }
}
