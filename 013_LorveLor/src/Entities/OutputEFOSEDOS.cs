namespace LorveLor.Entities
{
    /// <summary>
    /// A company's document RFC found in the EFOS/EDOS list (a row of spEFOSMatchRFC).
    /// </summary>
    public class OutputEFOSEDOS
    {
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
