// Stands in for the RDL report engine ReportingCloud (ReportingCloud.Reader.Reader), which renders a report
// template with the data its caller provides. Not a renderer: it asks the caller for the report data of the
// document (the GetDataReport of the caller's IReportingServices, as the engine calls back into the service) and
// writes a PDF page that lists the template's name and the values of those data.
// Arguments: reportingArgs "Serie=A,Folio=15,DoctoModelo=4"; prev, copia and cancel are "1" or "0"; the PDF
// goes to the file named by the output argument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ReportingCloud.Reader
{
    public class Reader : IDisposable
    {
        private readonly Dictionary<string, string> args;
        private readonly string rdlName, flags, output, session;

        public Reader(bool bMono, string reportingArgs, string reportingRDLName, string reportingRDLMode, string reportingRDLPrev, string reportingRDLCopia, string reportingRDLCancel, string user, string password, string empresa, string reportingRDLOut, string reportingRDLSession, string version)
        {
            args = (reportingArgs ?? "").Split(',').Where(a => a.Contains("=")).ToDictionary(a => a.Split('=')[0].Trim(), a => a.Substring(a.IndexOf('=') + 1).Trim(), StringComparer.OrdinalIgnoreCase);
            rdlName = reportingRDLName;
            flags = Flag(reportingRDLPrev) + Flag(reportingRDLCopia) + Flag(reportingRDLCancel);
            output = reportingRDLOut;
            session = reportingRDLSession;
        }

        private static string Flag(string value)
        {
            return value == "1" ? "1" : "0";
        }

        private string Arg(string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>Gets the report data from the data provider (the reporting service) and writes the PDF.</summary>
        public void CreateReport(object dataProvider, object options)
        {
            var contract = dataProvider.GetType().GetInterfaces().First(i => i.Name == "IReportingServices");
            object data = contract.GetMethod("GetDataReport").Invoke(dataProvider, new object[] { session + "<" + flags + rdlName, Arg("Serie"), Arg("Folio"), Arg("DoctoModelo") });
            List<string> lines = new List<string> { "Reporte: " + rdlName, "Serie: " + Arg("Serie") + "  Folio: " + Arg("Folio") };
            if (data == null)
                lines.Add("Sin datos del documento");
            else
            {
                StringWriter xml = new StringWriter();
                new XmlSerializer(data.GetType()).Serialize(xml, data);
                foreach (XElement element in XDocument.Parse(xml.ToString()).Descendants())
                    foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Value != ""))
                        lines.Add(element.Name.LocalName + "." + attribute.Name.LocalName + ": " + attribute.Value);
            }
            File.WriteAllBytes(output, Pdf(lines));
        }

        /// <summary>A one-page PDF with the lines in Helvetica.</summary>
        private static byte[] Pdf(List<string> lines)
        {
            StringBuilder text = new StringBuilder("BT /F1 10 Tf 40 800 Td 12 TL\n");
            foreach (string line in lines.Take(64))
                text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            text.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + Encoding.GetEncoding(1252).GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
            };
            Encoding latin = Encoding.GetEncoding(1252);
            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = s => { byte[] b = latin.GetBytes(s); pdf.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Position);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = pdf.Position;
            write("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
            write("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }

        public void Dispose()
        {
        }
    }
}

namespace ReportingCloud.Viewer.Com.Reporting.Dummy
{
    // Named by a using directive of 039's AddendaDAO; the engine's viewer helpers are not used.
    internal class Dummy
    {
    }
}
