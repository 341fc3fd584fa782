/*
 * Exposes reporting operations as a WCF service: it loads addenda data for a document, forwards
 * report template, report list and dictionary requests to data-access objects, and renders PDF
 * documents. GetDataReport splits an optional parameter code and template name out of the session
 * string, sets shared Globals values, then queries, and logs failures to a file instead of
 * throwing. PDF rendering runs one document at a time, gated by a static lock and an in-use flag
 * in Globals, with a matching per-session flag. Each call creates its own DAO, so the class keeps
 * no instance state.
 */
using System;
using Reporting.Com.Reporting;
using SaciEntities.Sessions;
using System.IO;


namespace Reporting
{
    /// <summary>
    /// With UseSynchronizationContext off, WCF does not marshal calls onto the host's
    /// synchronization context, such as a UI thread.
    /// </summary>
    [System.ServiceModel.ServiceBehaviorAttribute(UseSynchronizationContext = false)]
    public class ReportingServices : IReportingServices
    {
        /// <summary>
        /// Static, so one lock is shared by every service instance; it guards the check-and-set of
        /// Globals.EnUSO in GetDocumentPDF.
        /// </summary>
        private static readonly object pdfLock = new object();
        Addendas IReportingServices.GetDataReport(string session,string serie, string folio, string doctoModelo)
        {
            Addendas any = null;
            if (any == null)
            {
                // Defaults used when the session string carries neither marker.
                String nameReportRDL = "Plantilla_Generica_CFDI.rdl";
                String strParameters = "0001";
                try
                {
                    // A '<' marker carries a 3-character parameter code and then the template
                    // name; e.g. "abc<001Rep.rdl" gives strParameters "001", nameReportRDL
                    // "Rep.rdl" and session "abc". The marker is ignored unless at least one
                    // character of name follows the code.
                    int pos = session.IndexOf("<");
                    if (pos != -1)
                        if (session.Length > pos + 4)
                        {
                            strParameters = session.Substring(pos + 1, 3);
                            nameReportRDL = session.Substring(pos + 4);
                            session = session.Substring(0, pos);
                        }
                    // Checked on the already trimmed session, so a '◄' form overrides a '<' form;
                    // it carries a 4-character code, e.g. "abc◄0002R.rdl" gives "0002", "R.rdl"
                    // and "abc".
                    pos = session.IndexOf("◄");
                    if (pos != -1)
                        if (session.Length > pos + 5)
                        {
                            strParameters = session.Substring(pos + 1, 4);
                            nameReportRDL = session.Substring(pos + 5);
                            session = session.Substring(0,pos);
                        }
                    Session ssn = new Session() { guid = session };
                    
                    AddendaDAO addendaDao = new AddendaDAO();
                    TorvoTo.RalvotorsdkServices.Documento documento = new TorvoTo.RalvotorsdkServices.Documento();
                    documento.Serie = serie;
                    documento.Folio = folio;
                    documento.DoctoModelo = doctoModelo;
                    // These shared Globals are set before every query and are visible to any other
                    // request running at the same time.
                    Globals.sistemaPAQ = 0;
                    Globals.RenglonesDetalle = "13";
                    Globals.PrintValueZero = "1";

                    any = addendaDao.GetAddendas(ssn, documento, nameReportRDL, strParameters);
                }
                catch (Exception ex)
                {
                    // Pauses twice for 100 ms, pumping Windows Forms messages each time, before
                    // the failure is logged.
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                    
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();

                    string wsM = "E_reportingservicesGetDataReport";
                    // Only the session text before the first '■' is logged, alongside the document
                    // keys and the chosen template and code.
                    string wsMsg = (session == null ? "" : session.Split('■')[0]) + " s=" + serie + " f=" + folio + " td=" + doctoModelo + " p=" + strParameters + " r=" + nameReportRDL;
                    wsMsg += " - " + ex.Message + " Inner: " + (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " StackTrace: " + ex.StackTrace;
                    try
                    {
                        // The log is written only if a \cac\ directory exists; each failure
                        // overwrites the same file, and '⌂' splits the message into lines. Logging
                        // errors are swallowed, so the method returns null rather than throwing.
                        if (Directory.Exists("\\cac\\"))
                            File.WriteAllLines("\\cac\\" + "CAC_" + wsM + ".txt", wsMsg.Split('⌂'));
                    }
                    catch { }
                }
            }


            return any;
        }

        String  IReportingServices.GetReporte(string session, string name, int aplicacion)
        {
            ReportsDAO reporteDao = new ReportsDAO();
            // The session argument is not forwarded here, unlike SetReporte.
            return reporteDao.GetReport(name, aplicacion);
        }

        bool    IReportingServices.SetReporte(string session, string name, String report, int aplicacion)
        {
            ReportsDAO reporteDao = new ReportsDAO();
            return reporteDao.SetReport(session, name, report, aplicacion);

        }

        System.Collections.Generic.List<Reporting.Com.Reporting.util.FileExtInfo> IReportingServices.GetReportes(int aplicacion)
        {
            ReportsDAO reporteDao = new ReportsDAO();
            return reporteDao.GetReports(aplicacion);
        }








        String IReportingServices.GetReport(string session, string name)
        {
            ReportsDAO reporteDao = new ReportsDAO();
            return reporteDao.GetReport(name);
        }

        bool IReportingServices.SetReport(string session, string name, String report)
        {
            ReportsDAO reporteDao = new ReportsDAO();
            return reporteDao.SetReport(session, name, report);

        }

        System.Collections.Generic.List<Reporting.Com.Reporting.util.FileExtInfo> IReportingServices.GetReports()
        {
            ReportsDAO reporteDao = new ReportsDAO();
            return reporteDao.GetReports();
        }

        /// <summary>
        /// Always answers "1.0", whatever version the caller sends.
        /// </summary>
        String IReportingServices.Ping(string version)
        {
            return "1.0";


        }

        String IReportingServices.GetDictionary(string session, string dictionary)
        {
            DictionaryDAO dictionaryDao = new DictionaryDAO();
            return dictionaryDao.GetDictionary(dictionary);
        }

        String IReportingServices.Login(string user, string password)
        {
            throw new NotSupportedException();
        }

        String IReportingServices.GetDocumentPDF(bool bMono, string reportingArgs, string reportingRDLName, string reportingRDLMode, string reportingRDLPrev, string reportingRDLCopia, string reportingRDLCancel, string ReportingRDLUser, string ReportingRDLPsw, string ReportingRDLEmpresa, string ReportingRDLOut, string ReportingRDLSession)
        {
            // Runs the rendering on a task and blocks until it finishes; an exception rethrown
            // inside surfaces from Wait wrapped in an AggregateException. The caller always gets
            // an empty string on success.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.GetDocumentPDF(bMono, reportingArgs, reportingRDLName, reportingRDLMode, reportingRDLPrev, reportingRDLCopia, reportingRDLCancel, ReportingRDLUser, ReportingRDLPsw, ReportingRDLEmpresa, ReportingRDLOut, ReportingRDLSession);
            }).Wait();
            return "";
        }

        string GetDocumentPDF(bool bMono, string reportingArgs, string reportingRDLName, string reportingRDLMode, string reportingRDLPrev, string reportingRDLCopia, string reportingRDLCancel, string ReportingRDLUser, string ReportingRDLPsw, string ReportingRDLEmpresa, string ReportingRDLOut, string ReportingRDLSession)
        {
            try
            {
                // Registers the session before the lookup below, which indexes dicSessions by this
                // key.
                Globals.addSession(ReportingRDLSession);
                // Callers queue on the lock while the holder sleeps in 200 ms steps until EnUSO is
                // cleared, so only one document renders at a time.
                lock (pdfLock)
                {
                    while (Globals.EnUSO != "")
                        System.Threading.Thread.Sleep(200);

                    Globals.EnUSO = "x";
                }
                Globals.dicSessions[ReportingRDLSession].EnUSO = "x";

                // The Reader gets every argument plus a trailing "1" and is disposed when the
                // report is done.
                using (ReportingCloud.Reader.Reader r = new ReportingCloud.Reader.Reader(bMono, reportingArgs, reportingRDLName, reportingRDLMode, reportingRDLPrev, reportingRDLCopia, reportingRDLCancel, ReportingRDLUser, ReportingRDLPsw, ReportingRDLEmpresa, ReportingRDLOut, ReportingRDLSession, "1"))
                {
                    r.CreateReport(this, null);
                }

                // Clears both flags so the next waiting caller can proceed; the catch block clears
                // them too before rethrowing.
                Globals.EnUSO = "";
                Globals.dicSessions[ReportingRDLSession].EnUSO = "";
            }
            catch (Exception ex)
            {
                string wsM = "E_reportingservicesGetDocumentPDF";
                // Logs the session, arguments and output target in the same \cac\ file format as
                // GetDataReport.
                string wsMsg = "s=" + ReportingRDLSession + " arg=" + reportingArgs + " o=" + ReportingRDLOut;
                wsMsg += " - " + ex.Message + " Inner: " + (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " StackTrace: " + ex.StackTrace;
                try
                {
                    if (Directory.Exists("\\cac\\"))
                        File.WriteAllLines("\\cac\\" + "CAC_" + wsM + ".txt", wsMsg.Split('⌂'));
                }
                catch { }
                Globals.EnUSO = "";
                Globals.dicSessions[ReportingRDLSession].EnUSO = "";
                throw;
            }

            return "";
        }
    }
}
