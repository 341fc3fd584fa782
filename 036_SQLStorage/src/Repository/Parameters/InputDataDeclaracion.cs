/*
 * A plain holder of fifteen settable properties, thirteen strings and two ints, used as a
 * parameter object. It has no constructor or validation, so unset strings stay null and unset
 * numbers stay 0.
 */
namespace SQLStorage.Repository.Parameters
{
    public class InputDataDeclaracion
    {
        public string guidDocument { get; set; }
        public int mes { get; set; }
        public int anio { get; set; }
        public string EmisionDateDeclaracion { get; set; }
        public string operacionNum { get; set; }
        public string pdfAcknowledgmentGuid { get; set; }
        public string xmlAcknowledgmentGuid { get; set; }
        public string periodDesc { get; set; }
        public string fileName { get; set; }
        public string validationStatus { get; set; }
        public string RFC { get; set; }
        public string tipoEnvio { get; set; }
        public string tipoSolicitud { get; set; }
        public string numOrden { get; set; }
        public string numTramite { get; set; }
    }
}
