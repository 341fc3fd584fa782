// Stand-in for the CTiReports RDL report engine (CTiReports.RDL), which is not to be had: the
// parameters a report is opened with. Only what 060_elrovo uses.
namespace CTiReports.RDL
{
    public class LORLERELiParams
    {
        public bool TieneParams { get; set; }
        public string Empresa { get; set; }
        public string Modulo { get; set; }

        public static string DB_Instancia { get; set; }
        public static string DB_Usuario { get; set; }
        public static string DB_Password { get; set; }
        public static string DB_InitialCatalog { get; set; }
        public static string SACI_Host { get; set; }
        public static string SACI_Port { get; set; }
    }
}
