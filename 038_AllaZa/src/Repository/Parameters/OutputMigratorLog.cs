/*
 * Data shapes for a migration log. OutputMigratorLog holds run-level totals, dates and identifiers
 * as strings, plus three lists of per-item rows. DetailDoc describes a document with its error
 * text, DetailOther a non-document file with its error text, and CountDocs a count per document
 * type. OutPutParameter is a generic field/value pair, and none of the types contain logic.
 */
using System.Collections.Generic;

namespace AllaZa.Repository.Parameters
{
    public class OutputMigratorLog
    {
        public string applicative { get; set; }
        public string logName { get; set; }
        public string rfc { get; set; }
        public string aliasCompany { get; set; }
        public string applicativeVersion { get; set; }
        public string fechaInicio { get; set; }
        public string fechaTermino { get; set; }
        /// <summary>
        /// Totals are kept as strings, so any arithmetic needs parsing first.
        /// </summary>
        public string totalDocs { get; set; }
        public string totalFailDocs { get; set; }
        public string totalConvDocs { get; set; }
        public string indice { get; set; }
        public string idProcess { get; set; }
        public string totalValidationRes { get; set; }
        /// <summary>
        /// The list properties start null; callers must assign them before adding rows.
        /// </summary>
        public List<DetailDoc> detailDocs { get; set; }
        public List<DetailOther> detailOthers { get; set; }
        public List<CountDocs> detailCountDocs { get; set; }
    }
    public class DetailDoc
    {
        public string tipoProceso { get; set; }
        public string tipoDocumento { get; set; }
        public string fechaEmision { get; set; }
        public string UUID { get; set; }
        public string serie { get; set; }
        public string folio { get; set; }
        public string rfcEmisor { get; set; }
        public string rfcReceptor { get; set; }
        public string descripcionError { get; set; }
    }
    public class DetailOther
    {
        public string fechaCarga { get; set; }
        public string nombreArchivo { get; set; }
        public string tipoArchivo { get; set; }
        public string guidDocumento { get; set; }
        public string descripcionError { get; set; }
    }
    public class CountDocs
    {
        public string TypeDoc { get; set; }
        /// <summary>
        /// The count is stored as text, like the totals on OutputMigratorLog.
        /// </summary>
        public string NumberDocs { get; set; }
    }

    public class OutPutParameter
    {
        public string Field { get; set; }
        public object Value { get; set; }
    }
}
