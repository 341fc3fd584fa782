// Stand-in for the RdlViewer control of the CTiReports RDL report engine, which is not to be had.
// It renders nothing: Print writes the report it is given (the RDL file, its parameters and the text
// of its text boxes with the parameter values put in) to a print file, one job after another.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CTiReports.RDL;

namespace RdlViewer
{
    public class rdlViewer : IDisposable
    {
        private readonly LORLERELiParams parametrosConexion;
        private readonly List<KeyValuePair<string, string>> parametros = new List<KeyValuePair<string, string>>();

        public rdlViewer(LORLERELiParams parametros)
        {
            parametrosConexion = parametros;
        }

        public string SourceFile { get; set; }
        public bool DlgPrmAcceptShow { get; set; }
        public bool ShowWaitDialog { get; set; }

        public void PrmsGenerales(string modulo, string empresa)
        {
            AgregaParametro("Modulo", modulo);
            AgregaParametro("Empresa", empresa);
        }

        public void AgregaParametro(string nombre, string valor)
        {
            parametros.Add(new KeyValuePair<string, string>(nombre, valor));
        }

        /// <summary>
        /// Appends the report to the printer's print file: PrintFileName when printing to a file,
        /// else the RDL's name with ".prn".
        /// </summary>
        public void Print(PrintDocument documento)
        {
            var ajustes = documento.PrinterSettings;
            var archivo = ajustes.PrintToFile && !string.IsNullOrEmpty(ajustes.PrintFileName) ? ajustes.PrintFileName : Path.ChangeExtension(SourceFile, ".prn");
            var texto = new StringBuilder();
            texto.AppendLine("Reporte: " + SourceFile);
            texto.AppendLine("Impresora: " + ajustes.PrinterName + ", copias: " + ajustes.Copies);
            texto.AppendLine("Base de datos: " + LORLERELiParams.DB_Instancia + "/" + LORLERELiParams.DB_InitialCatalog + ", SACi: " + LORLERELiParams.SACI_Host + ":" + LORLERELiParams.SACI_Port);
            foreach (var parametro in parametros)
                texto.AppendLine(parametro.Key + "=" + parametro.Value);
            foreach (var valor in XDocument.Load(SourceFile).Descendants().Where(e => e.Name.LocalName == "Value" && e.Parent.Name.LocalName == "Textbox"))
            {
                var linea = valor.Value;
                foreach (var parametro in parametros)
                    linea = linea.Replace("Parameters!" + parametro.Key + ".Value", parametro.Value);
                texto.AppendLine(linea.TrimStart('='));
            }
            File.AppendAllText(archivo, texto.ToString() + "\f\n");
        }

        public void Dispose()
        {
            parametros.Clear();
        }
    }
}
