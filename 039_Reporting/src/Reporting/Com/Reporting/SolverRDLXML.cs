using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using SaciEntities.Sessions;

namespace Reporting.Com.Reporting
{
    /// <summary>
    /// Turns the XML of a document into the report data (the Addendas XML): the stylesheet chosen by the kind of
    /// document (catalogos\DatosTipoDocumento.xml) transforms it, then the addresses are broken down. Without the
    /// document's CFDI, the data come from the accounting system's database (048) in the fields the report uses.
    /// </summary>
    internal partial class SolverRDLXML
    {
        private XmlDocument reporteXML_AT = new XmlDocument();

        private string session = "";

        public void setSession(string guid)
        {
            session = guid;
        }

        /// <summary>Writes the text to \cac\CAC_&lt;name&gt;.txt when that folder exists.</summary>
        public void m_Debug(string name, string text)
        {
            try
            {
                if (Directory.Exists("\\cac\\"))
                    File.WriteAllText("\\cac\\" + "CAC_" + name + ".txt", session + " " + text);
            }
            catch { }
        }

        /// <summary>The path of the report template in the store (ReportingPath\reportes).</summary>
        public string mRegresaRutaReporte(string rutaApp, string formatoReporte)
        {
            return Path.Combine(rutaApp ?? "", "reportes", Path.GetFileName(formatoReporte ?? ""));
        }

        public XmlDocument transformacion(XmlDocument documento, string formatoReporte, string parametros, Session session, int idDocumento, string llave, string empresa, string conexion)
        {
            reporteXML_AT = new XmlDocument();
            string rutaApp = ConfigurationManager.AppSettings["ReportingPath"];

            if (documento.DocumentElement == null && !string.IsNullOrEmpty(llave))
            {
                string datos = InterfazVelrilorFormatos.Com.getXMLDocumentoBDD(llave, "", (int)Utilidades.Modo.MASTER, empresa, conexion, session == null ? "" : session.guid, Globals.PrintValueZero, camposReporte(mRegresaRutaReporte(rutaApp, formatoReporte)));
                try
                {
                    documento = new XmlDocument();
                    documento.LoadXml(datos);
                }
                catch (Exception)
                {
                    m_Debug("getXMLDocumentoBDD", datos);
                    return reporteXML_AT;
                }
            }

            if (documento.DocumentElement != null)
            {
                string xslt = defineCatalogo(documento) + ".xslt";
                if (File.Exists(Path.Combine(rutaApp, "catalogos", "xslt", xslt)))
                    processDocument2(xslt, documento);
                else
                    processDocument(xslt, documento);
                if (reporteXML_AT.DocumentElement != null)
                    desglosarLE(reporteXML_AT);
            }
            return reporteXML_AT;
        }

        /// <summary>The fields (DataField) of the report template, separated by commas.</summary>
        private string camposReporte(string rutaReporte)
        {
            if (!File.Exists(rutaReporte))
                return "";
            return string.Join(",", XDocument.Load(rutaReporte).Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).Distinct());
        }

        /// <summary>A stylesheet embedded in this assembly (Reporting.&lt;name&gt;).</summary>
        private string GetResourceTextFile(string name)
        {
            using (Stream recurso = typeof(SolverRDLXML).Assembly.GetManifestResourceStream("Reporting." + name))
            using (StreamReader lector = new StreamReader(recurso))
                return lector.ReadToEnd();
        }

        /// <summary>A compound key value: each part, split by the separators, is added as name1, name2, ...</summary>
        private void proccessComplexKey(ref Dictionary<string, string> llaves, string separadores, string nombre, string valor)
        {
            string[] partes = valor.Split(separadores.ToCharArray());
            for (int i = 0; i < partes.Length; i++)
                llaves[nombre + (i + 1)] = partes[i];
        }
    }
}
