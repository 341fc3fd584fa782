/*
 * Runs elrovo.exe under Mono on a private Xvfb display with a report definition and two sets of
 * report parameters. While it runs, Return is pressed on its print dialog until it exits. The test
 * then reads the .prn file written beside the report and the result XML in
 * config/bancos_msprfp.xml, which holds a value and a status for each report.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace BackEnd.Tests.ElrovoTests
{
    public class prImprimeTests
    {
        /// <summary>
        /// Starts a program in the test's base directory with standard output redirected. pantalla,
        /// when not null, becomes DISPLAY. MONO_IOMAP=all makes Mono ignore path case and separator
        /// differences.
        /// </summary>
        private static Process Iniciar(string programa, string argumentos, string pantalla)
        {
            var inicio = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            if (pantalla != null)
                inicio.EnvironmentVariables["DISPLAY"] = pantalla;
            inicio.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(inicio);
        }

        // The program runs as started from the command line, on a private Xvfb; xdotool accepts
        // its print dialog.
        [Fact]
        public void Main_prints_each_report_of_the_arguments_through_the_engine()
        {
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            string forma = Path.Combine(Path.GetTempPath(), "elrovo-" + Guid.NewGuid().ToString("N") + ".rdl");
            File.WriteAllText(forma, "<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\"><Body><ReportItems>" +
                "<Textbox Name=\"t1\"><Value>Cheque</Value></Textbox><Textbox Name=\"t2\"><Value>=Parameters!beneficiario.Value</Value></Textbox>" +
                "</ReportItems></Body></Report>");
            Directory.CreateDirectory(Path.Combine(carpeta, "config"));
            // With -displayfd 1, Xvfb picks a free display number and writes it to its standard
            // output, which the next line reads.
            var xvfb = Iniciar("Xvfb", "-displayfd 1 -nolisten tcp", null);
            try
            {
                string pantalla = ":" + xvfb.StandardOutput.ReadLine().Trim();
                var programa = Iniciar("mono", "elrovo.exe \":Empresa=ctDemo\" \":Path=" + forma + "\" folio=1 beneficiario=Ana folio=2 beneficiario=Luis", pantalla);
                var limite = DateTime.Now.AddSeconds(60);
                // Every 300 ms that the program is still running, xdotool focuses a window titled
                // exactly Print and sends Return. This repeats for at most 60 seconds.
                while (!programa.WaitForExit(300) && DateTime.Now < limite)
                    Iniciar("xdotool", "search --name \"^Print$\" windowfocus key Return", pantalla).WaitForExit();
                Assert.True(programa.HasExited);
            }
            finally
            {
                xvfb.Kill();
            }

            // Splitting on form feeds must give three pieces, that is, two form feeds for the two
            // reports.
            string[] trabajos = File.ReadAllText(Path.ChangeExtension(forma, ".prn")).Split('\f');
            Assert.Equal(3, trabajos.Length);
            Assert.Contains("Empresa=ctDemo", trabajos[0]);
            Assert.Contains("\nAna", trabajos[0]);
            Assert.Contains("\nLuis", trabajos[1]);
            var resultado = new XmlDocument();
            resultado.Load(Path.Combine(carpeta, "config", "bancos_msprfp.xml"));
            Assert.Equal(new[] { "Reporte Numero: 0", "Reporte Numero: 1" }, resultado.SelectNodes("/resultado/docto/valor").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.All(resultado.SelectNodes("/resultado/docto/estatus").Cast<XmlNode>(), n => Assert.Equal("1", n.InnerText));
        }
    }
}
