/*
 * Turns command-line arguments into global connection and company settings plus one or more
 * parameter sets, each becoming a report to print. Arguments starting with ":" set settings, and
 * the rest are name=value report parameters. A name that repeats within the current set starts a
 * new report. The user picks a printer once, and every set is then printed through an RDL viewer
 * with the same report path. A shared static XML document gets one "docto" entry per report with
 * status 0 and is saved before printing; after each successful print that entry is set to 1, and
 * the file is saved again.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using elrovo;

using CTiReports.RDL;

namespace massiveprint{
	class prImprime{
        static XmlDocument xDoc = new XmlDocument();
        /// <summary>
        /// Builds the path to config\bancos_msprfp.xml under the startup folder, adding a backslash
        /// only when the startup path lacks a trailing one.
        /// </summary>
        static string filePath = (Application.StartupPath.Substring(Application.StartupPath.Length - 1) == "\\" ? Application.StartupPath : Application.StartupPath + "\\") + "config\\bancos_msprfp.xml";
        public static void Main(string[] args){
            string StrFormaPath = "";
            LORLERELiParams cp = new LORLERELiParams();
            cp.TieneParams = true;

            List<ReportToPrint> lstReportes = new List<ReportToPrint>();
            // The "resultado" root must exist before EscribeResultado runs, because it appends
            // entries to xDoc.FirstChild.
            XmlNode rootNode = xDoc.CreateNode(XmlNodeType.Element, "resultado", null);
            xDoc.AppendChild(rootNode);
            int intNroReporte = 0;
            // Report 0 is created up front, so even an empty argument list yields one report and
            // one result entry.
            lstReportes.Add(new ReportToPrint(intNroReporte));
            EscribeResultado("Reporte Numero: " + lstReportes[lstReportes.Count - 1].NoReport, false);
            foreach (string strArg in args){
                string key, value;
                // Every argument must be non-empty and contain "="; otherwise these Substring
                // calls throw. For ":Empresa=X", the key is the text between the colon and the
                // first "=".
                if (strArg.Substring(0, 1) == ":"){
                    key = strArg.Substring(1, strArg.IndexOf("=")-1).Trim();
                    value = strArg.Substring(strArg.IndexOf("=") + 1).Trim();
                    switch (key){
                        case "Modulo":
                            break;
                        case "Empresa":
                            cp.Empresa = value;
                            break;
                        case "Path":
                            StrFormaPath = value;
                            break;
                        case "Instancia":
                            LORLERELiParams.DB_Instancia = value;
                            break;
                        case "Usuario":
                            LORLERELiParams.DB_Usuario = value;
                            break;
                        case "Contra":
                            LORLERELiParams.DB_Password = value;
                            break;
                        case "Initial":
                            LORLERELiParams.DB_InitialCatalog = value;
                            break;
                        case "SaciPort":
                            LORLERELiParams.SACI_Port = value;
                            break;
                        case "SaciIp":
                            LORLERELiParams.SACI_Host = value;
                            break;

                    }
                    // Skips the parameter handling below, so settings never become report
                    // parameters.
                    continue;
                }
                key = strArg.Substring(0, strArg.IndexOf('=')).Trim();
                value = strArg.Substring(strArg.IndexOf('=') + 1).Trim();
                ParamsReport prmParametro = new ParamsReport(key, value);
                // Contains relies on ParamsReport.Equals, which compares names only. For example,
                // "a=1 b=2 a=3 b=4" gives report 0 {a=1, b=2} and report 1 {a=3, b=4}.
                if (lstReportes[lstReportes.Count - 1].Parametros.Contains(prmParametro) == false)
                    lstReportes[lstReportes.Count - 1].addParametro(prmParametro);
                else{
                    ReportToPrint rpNuevo = new ReportToPrint(++intNroReporte);
                    rpNuevo.addParametro(prmParametro);
                    lstReportes.Add(rpNuevo);
                    EscribeResultado("Reporte Numero: " + lstReportes[lstReportes.Count - 1].NoReport, false);
                }
            }
            // Saving here writes every entry with status 0 before any printing, so the file exists
            // even if the dialog is cancelled.
            TerminaDocumento();
            // The constructor does all the printing work.
            prImprime app = new prImprime(cp, lstReportes, StrFormaPath);
        }
        private LORLERELiParams _ciParams = new LORLERELiParams();
        private List<ReportToPrint> _lstRTP = new List<ReportToPrint>();
        public prImprime(LORLERELiParams ciParams, List<ReportToPrint> lstArgs, string PathForma){
            RdlViewer.rdlViewer objReporte = null;

            PrintDocument prtDoc = null;
            PrintDialog prtDlg = new PrintDialog();
            prtDlg.Document = prtDoc;
            prtDlg.AllowSelection = true;
            prtDlg.AllowSomePages = true;
            // Cancelling returns without printing, which leaves every saved status at 0.
            if (prtDlg.ShowDialog() != DialogResult.OK)
                return;
            foreach (ReportToPrint rp in lstArgs){
                prtDoc = new PrintDocument();
                // Each report gets a fresh PrintDocument that shares the printer settings chosen
                // in the dialog.
                prtDoc.PrinterSettings = prtDlg.PrinterSettings;
                prtDoc.DocumentName = PathForma;
                objReporte = new RdlViewer.rdlViewer(ciParams);
                objReporte.SourceFile = PathForma;

                //Params Generales
                objReporte.PrmsGenerales(ciParams.Modulo, ciParams.Empresa);
                // The report's own parameters are added after the general module and company
                // parameters.
                foreach (ParamsReport pr in rp.Parametros)
                    objReporte.AgregaParametro(pr.Nombre, pr.Valor);
                objReporte.DlgPrmAcceptShow = true;
                objReporte.ShowWaitDialog = false;

                try{
                    objReporte.Print(prtDoc);

                    // Finds the result entry whose text matches this report's number and swaps it
                    // for a clone with estatus 1. Any exception from Print skips this step, so a
                    // failed report keeps 0 and the loop moves on.
                    foreach (XmlNode xn in xDoc.FirstChild.ChildNodes){
                        if (xn.SelectSingleNode("valor").InnerText == "Reporte Numero: " + rp.NoReport){
                            XmlNode newNode = xn.CloneNode(true);
                            newNode.SelectSingleNode("estatus").InnerText = "1";
                            xDoc.FirstChild.ReplaceChild(newNode, xn);
                            break;
                        }
                    }
                    objReporte.Dispose();
                    objReporte = null;
                }
                catch {
                }
            }
            // A second save persists the updated statuses.
            TerminaDocumento();
        }

        private static void EscribeResultado(string Valor, bool Estatus){
            XmlNode node = xDoc.CreateNode(XmlNodeType.Element, "docto", null);
            XmlNode xValor = xDoc.CreateNode(XmlNodeType.Element, "valor", null);
            xValor.InnerText = Valor;
            XmlNode xEstatus = xDoc.CreateNode(XmlNodeType.Element, "estatus", null);
            xEstatus.InnerText = Estatus == false ? "0" : "1";
            node.AppendChild(xValor);
            node.AppendChild(xEstatus);
            xDoc.FirstChild.AppendChild(node);
        }
        private static void TerminaDocumento(){
            xDoc.Save(filePath);
        }
   
	}
	/// <summary>
	/// Holds a report parameter whose equality depends on its name alone, ignoring the value.
	/// </summary>
	class ParamsReport{
		string _Nombre;
		string _Valor;
		public ParamsReport(string nombre, string value){
			_Nombre = nombre;
			_Valor = value;
		}

		public string Nombre{ get{return _Nombre;} }
		public string Valor{ get{return _Valor;} }

		public override string ToString(){
			return _Nombre;
		}
		public override bool Equals(object obj){
			return _Nombre == ((ParamsReport)obj).ToString();
		}
	}

    /// <summary>
    /// Holds a report number with its parameters in argument order.
    /// </summary>
    class ReportToPrint {
		int _noReporte;
		List<ParamsReport> _Parametros = new List<ParamsReport>();
		public ReportToPrint(int NumeroReporte){
			_noReporte = NumeroReporte;
		}
		public void addParametro(ParamsReport item){
			_Parametros.Add(item);
		}
		public List<ParamsReport> Parametros{ get { return _Parametros; } }
		public int NoReport{ get { return _noReporte; } set { _noReporte = value;} }
    }
}
