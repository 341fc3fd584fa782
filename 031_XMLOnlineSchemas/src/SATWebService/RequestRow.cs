/*
 * Flat record for one request with an integer Id. All other fields, including every date and time,
 * are kept as strings, so parsing and formatting fall to the code that fills or reads the record.
 */
namespace XMLOnline.Schemas.SATWebService
{
    public class RequestRow
    {
		public int		Id				{ get; set; }
		public string	Rfc				{ get; set; }
		public string	DownloadGUID	{ get; set; }
		public string	Fecha			{ get; set; }
		public string	Hora			{ get; set; }
		public string	FechaInicial	{ get; set; }
		public string	FechaFinal		{ get; set; }
		public string	Estado			{ get; set; }
		public string	TipoDocumento	{ get; set; }
		public string	Error			{ get; set; }
		public string	RfcReceptor		{ get; set; }
		public string	EstadoComprobante { get; set; }
		public string	TipoComprobante	{ get; set; }
		public string	Directorio		{ get; set; }
        /// <summary>
        /// Also a string, like the other date fields.
        /// </summary>
        public string ModificationDate { get; set; }
    }
}
