namespace LorveLor.Entities
{
    /// <summary>
    /// One taxpayer of the SAT EFOS/EDOS list (columns of spEFOSGetAll / spEFOSByRFC, fields of the SAT's JSON).
    /// </summary>
    public class EFOSEDOSEntity
    {
        public int id { get; set; }
        public string rfc { get; set; }
        public string nombre { get; set; }
        public string situacion { get; set; }
        public string nopublica { get; set; }
        public string pubsatpresuntos { get; set; }
        public string numglobpres { get; set; }
        public string pubdofpresuntos { get; set; }
        public string pubsatdesvir { get; set; }
        public string numglobcontdesv { get; set; }
        public string pubdofdesvir { get; set; }
        public string numglobdef { get; set; }
        public string pubsatdef { get; set; }
        public string pubdofdef { get; set; }
    }
}
