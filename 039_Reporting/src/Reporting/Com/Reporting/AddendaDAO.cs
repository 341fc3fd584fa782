/*
 * Builds an Addendas object for a document: it resolves the session, finds the document's storage
 * identifier (from the input itself, a database lookup or a remote service), fetches the stored
 * XML, runs it through SolverRDLXML.transformacion, deserializes the output and then adjusts it
 * with AddendaDAODummy. A session guid that is not a real GUID is read as a '■'-separated string
 * whose fixed positions carry the application type (0), storage parameters (1), company name (2)
 * and connection text (3). The session is registered in Globals, and its entry plus the global
 * fields ejecutaCodigoSinCOM and sistemaPAQ are set here for use by other code.
 */
using InterfazVelrilorFormatos;
using ReportingCloud.Viewer.Com.Reporting.Dummy;
using SaciEntities.Sessions;
using TorvoTo.DigitalStorageServices;
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Type = SaciEntities.Sessions.Type;

namespace Reporting.Com.Reporting
{
    internal class AddendaDAO
    {
        /// <summary>
        /// Deserializes the document's inner XML into Addendas; any failure, including a null
        /// document or a root that does not match, returns null instead of throwing, so callers
        /// must expect null.
        /// </summary>
        public static Addendas deserializeAddenda(XmlDocument xmlAddenda)
        {
            Addendas any = null;
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(Addendas));
                var xtr = new XmlTextReader(new StringReader(xmlAddenda.InnerXml));
                any = (Addendas)xmlSerializer.Deserialize(xtr);
            }
            catch
            {
                any = null;
            }

            return any;
        }

        /// <summary>
        /// For a non-GUID session the company name is piece 2 of the '■' string, and fewer pieces
        /// throws. For a GUID session it takes ObSession.CompanyPath and keeps the last backslash
        /// segment, e.g. "C:\Empresas\ctDemo\" gives "ctDemo" because empty entries are dropped. A
        /// null CompanyPath leaves the empty string.
        /// </summary>
        string getCompanyName(Session session)
        { 
            string resultado = string.Empty;
            if (!isGuid(session.guid))
                return session.guid.Split('■')[2];
            else
            {
                SaciEntities.Sessions.Etc.ObSession objConn = new TorvoTo.SessionsServices.SessionServicesClient().GetValueObSession(session, "ObSession");
                if (objConn.CompanyPath != null)
                {
                    resultado = objConn.CompanyPath;
                    if (resultado.Contains("\\"))
                    {
                        Char[] delimitador2 = { '\\' };
                        string[] nombreArchivoExtension = resultado.Split(delimitador2, StringSplitOptions.RemoveEmptyEntries);
                        resultado = nombreArchivoExtension[nombreArchivoExtension.Length - 1];
                    }
                }
            }
            return resultado;
        }

        /// <summary>
        /// True only when the whole string parses as a GUID in a format Guid.TryParse accepts; null
        /// gives false.
        /// </summary>
        bool isGuid(string toTest)
        {
            System.Guid g = new System.Guid();
            bool res = System.Guid.TryParse(toTest, out g);
            return res;
        }

        /// <summary>
        /// Expects parametros to have at least two characters, since positions 0 and 1 are read
        /// later. documento is changed in place: Folio loses any decimal part and may be reset to
        /// "0".
        /// </summary>
        public Addendas GetAddendas(Session session, TorvoTo.RalvotorsdkServices.Documento documento, string FormatoReporte, string parametros)
        {
            string ejercicionomina = "";
            string nombretipoperiodonomina = "";
            string numeroperiodonomina = "";
            string codigoempledo = "";

            string fechainidometro = "";
            string fechafindometro = "";

            string tipodocumentoServReporte = "";

            string strIdSecudocBDD = "";
            string stridDocto = "";
            string strIDDocSQLKardex = "";
            string strLNGTRUE = "ctdummyx";
            // 0x25A0 is the same '■' character used to split non-GUID session strings; commas in
            // payroll values are replaced by it.
            Char cSeparator = (char)0x25A0;

            string otherParams = "";

            TorvoTo.SessionsServices.SessionServicesClient sessionServices = new TorvoTo.SessionsServices.SessionServicesClient();

            // A GUID session is replaced by the full session returned by the session service.
            if (isGuid(session.guid))
            {
                SaciEntities.Sessions.Etc.ObSession objConn = sessionServices.GetValueObSession(session, "ObSession");
                session = sessionServices.GetSession(session);
            }
            else
            {
                // A string session carries its own data: piece 0 is parsed as the application type
                // (the enum's default value if parsing fails) and piece 1 is kept for
                // GetXMLString.
                string[] pieces = session.guid.Split('■');
                session.aplication = new Aplication();
                Type tipoAplicacionConsola;
                Enum.TryParse(pieces[0], out tipoAplicacionConsola);
                session.aplication.type = tipoAplicacionConsola;
                otherParams = pieces[1];
            }
                
            
            // tipo is the numeric application type, or 0 with no application; types 0, 1, 2, 3 and
            // 7 select the non-COM path ("1"), all others "0".
            int tipo = session.aplication != null ? (int)session.aplication.type : 0;
            Globals.addSession(session.guid);
            var currentSession = Globals.dicSessions[session.guid];
            currentSession.ejecutaCodigoSinCOM = tipo == 0 || tipo == 1 || tipo == 2 || tipo == 3 || tipo == 7 ? "1" : "0";

            String rutaApp = (String)ConfigurationManager.AppSettings["ReportingPath"];
            strLNGTRUE = getCompanyName(session);

            //Contra SQL
            TorvoTo.RalvotorsdkServices.Documento doc = null;
            doc = new TorvoTo.RalvotorsdkServices.Documento();
            doc.Serie = documento.Serie;
            doc.Folio = documento.Folio;
            doc.DoctoModelo = documento.DoctoModelo;
            // A Serie longer than 11 characters marks a payroll request: it forces the non-COM
            // path and tipo 6. The text after '◄' (or the whole Serie when there is no '◄', as
            // IndexOf gives -1) has a fixed layout and needs at least 20 characters, e.g.
            // "20232023010120230131Semanal" gives year "2023", start "20230101", end "20230131"
            // and period type "Semanal".
            if (documento.Serie != null && documento.Serie != "" && documento.Serie.Length > 11)
            {
                Globals.ejecutaCodigoSinCOM = "1";
                currentSession.ejecutaCodigoSinCOM = "1";
                string valorserie = documento.Serie.Substring(documento.Serie.IndexOf("◄") + 1);
                if (documento.Serie.Contains("◄"))
                    tipodocumentoServReporte = documento.Serie.Substring(0, documento.Serie.IndexOf("◄")).Trim();
                ejercicionomina = valorserie.Substring(0, 4);
                fechainidometro = valorserie.Substring(4, 8);
                fechafindometro = valorserie.Substring(12, 8);
                nombretipoperiodonomina = valorserie.Substring(20).Replace(',', cSeparator);
                numeroperiodonomina = documento.DoctoModelo;
                codigoempledo = documento.Folio.Replace(',', cSeparator);
                tipo = 6;
            }

            //quitar los decimales a las encripciones
            try
            {
                // Keeps only the text before the first '.', e.g. Folio "125.0" becomes "125".
                if (documento.Folio != "" && documento.Folio != null)
                {
                    documento.Folio = documento.Folio.Split('.')[0];
                    doc.Folio = documento.Folio;
                }
            }
            catch { }
            // A DoctoModelo or Folio of 32 or more characters is used directly as the storage
            // identifier, Folio first when both qualify, and doc.Folio becomes "0". DoctoModelo
            // must not be null here.
            if(documento.DoctoModelo.Length >= 32 || (documento.Folio != null && documento.Folio.Length >= 32))
            { 
                if (documento.Folio != null && documento.Folio.Length >= 32)
                    doc.IdSecudoc = documento.Folio;
                else
                    doc.IdSecudoc = documento.DoctoModelo;
                doc.Folio = "0";
            }
            else if (tipo != 6)  //Si no es Nomina el IdSecudoc lo obtiene de SQL (COM)
            {
                // On the non-COM path the identifier comes from getXMLDocumentoBDD with a
                // serie/folio/model key, and any result that does not parse as a GUID becomes "0".
                // Otherwise the whole doc is replaced by the service's getDoctoAlmacenDigital
                // result.
                if (currentSession.ejecutaCodigoSinCOM == "1")
                {
                    strIDDocSQLKardex = "";
                    stridDocto = "cSerieDocumento=" + doc.Serie + ",cFolio=" + doc.Folio + ",ciddocumentode=" + doc.DoctoModelo;
                    strIdSecudocBDD = InterfazVelrilorFormatos.Com.getXMLDocumentoBDD(stridDocto, "", 1, strLNGTRUE, strIDDocSQLKardex, session.guid, "1", "");
                    Guid g;
                    if (Guid.TryParse(strIdSecudocBDD, out g))
                        doc.IdSecudoc = strIdSecudocBDD;
                    else
                        doc.IdSecudoc = "0";
                }                    
                else
                    doc = new TorvoTo.RalvotorsdkServices.RalvotorSDKServicesClient().getDoctoAlmacenDigital(session, documento);

                if (documento.Folio == "0" && documento.DoctoModelo.Length >= 32)
                    doc.IdSecudoc = documento.DoctoModelo;
                if (documento.Folio != null && documento.Folio.Length >= 32)
                {
                    doc.IdSecudoc = documento.Folio;
                    documento.Folio = "0";
                }
            }

            else if(currentSession.ejecutaCodigoSinCOM == "1")
            {
                    strIDDocSQLKardex = "";
                    if (isGuid(session.guid))
                    {
                        strIDDocSQLKardex = "servidor=" + sessionServices.GetValue(session, "servidor") + ",";
                        strIDDocSQLKardex += "instancia=" + sessionServices.GetValue(session, "instancia") + ",";
                        strIDDocSQLKardex += "usuario=" + sessionServices.GetValue(session, "usuario") + ",";
                        strIDDocSQLKardex += "password=" + sessionServices.GetValue(session, "password");
                    }
                    else
                    {
                        strIDDocSQLKardex = session.guid.Split('■')[3];
                    }
                    stridDocto = "ejercicio=" + ejercicionomina + ",nombretipoperiodo=" + nombretipoperiodonomina + ",numeroperiodo=" + numeroperiodonomina + ",codigoempleado=" + codigoempledo +
                        ",fechaini=" + fechainidometro + ",fechafin=" + fechafindometro + (tipodocumentoServReporte != "" ? ",DoctoType=" + tipodocumentoServReporte : "");
                    strIdSecudocBDD = InterfazVelrilorFormatos.Com.getXMLDocumentoBDD(stridDocto, "", 1, strLNGTRUE, strIDDocSQLKardex, session.guid, "1", "");
                    Guid g;
                    if (Guid.TryParse(strIdSecudocBDD, out g))
                        doc.IdSecudoc = strIdSecudocBDD;
                    else
                        doc.IdSecudoc = "0";
            }
            // sX holds the session guid and serves both for debug logging and for the final
            // transformation.
            SolverRDLXML sX = new SolverRDLXML();
            sX.setSession(session.guid);
            sX.m_Debug("llavcompuesta", documento.Serie + " " + documento.Folio + " " + documento.DoctoModelo + " " + documento.IdDocto + " " + documento.IdSecudoc);
            DigitalStorageClient dc = new DigitalStorageClient();
            XmlDocument xml = new XmlDocument();
            int idDocumento = 0;
            string nominaserie = "";
            try
            {
                // Stored XML is fetched only when IdSecudoc is longer than 32 characters (a
                // hyphenated GUID has 36), so the "0" placeholder leaves xml empty. GUID sessions
                // use GetXMLDocument and string sessions use GetXMLString with the piece-1
                // parameters; failures are logged under "getADDDoc" and also leave xml empty.
                if (doc.IdSecudoc != null && doc.IdSecudoc.Length > 32)
                {
                    if (isGuid(session.guid))
                        nominaserie = dc.GetXMLDocument(session.guid, doc.IdSecudoc);
                    else
                        nominaserie = dc.GetXMLString(otherParams, doc.IdSecudoc);
                    xml.LoadXml(nominaserie);
                }
                    
            }
            catch (Exception e) { sX.m_Debug("getADDDoc", e.Message); }
                

            AdditionalNominas addnomina = new AdditionalNominas();
            try
            {
                // Payroll metadata is requested only when the XML contains a closing nomina or
                // nomina12 Nomina element; an error keeps the empty AdditionalNominas.
                if (xml.InnerXml.Contains("</nomina:Nomina>") || xml.InnerXml.Contains("</nomina12:Nomina>"))
                    addnomina = dc.GetMetadataAppNominas(session.guid, doc.IdSecudoc);
            }
            catch { }

            // IdDocto is converted only when it is shorter than 32 characters; text that is not
            // numeric leaves idDocumento at 0.
            if (doc.IdDocto != null && doc.IdDocto.Length < 32)
            {
                try { idDocumento = Convert.ToInt32(doc.IdDocto); }
                catch { idDocumento = 0; }
            }

            // Maps the application type to a sistemaPAQ code stored both globally and on the
            // session entry: COMERCIAL080 to 6, BANCOS100 to 4, INVENTARIOS030 to 5, LORLERELi to
            // 1, CONTABILIDAD120 to 2, anything else to 3. With no application, sistemaPAQ is left
            // as it was and only the report path is resolved.
            if (session.aplication != null)
            {
                if (session.aplication.type == Type.COMERCIAL080)
                {
                    Globals.sistemaPAQ = 6;
                    currentSession.sistemaPAQ = 6;
                }
                else if (session.aplication.type == Type.BANCOS100)
                {
                    Globals.sistemaPAQ = 4;
                    currentSession.sistemaPAQ = 4;
                }
                else if (session.aplication.type == Type.INVENTARIOS030)
                {
                    Globals.sistemaPAQ = 5;
                    currentSession.sistemaPAQ = 5;
                }
                else if (session.aplication.type == Type.LORLERELi)
                {
                    Globals.sistemaPAQ = 1;
                    currentSession.sistemaPAQ = 1;
                }
                else if (session.aplication.type == Type.CONTABILIDAD120)
                {
                    Globals.sistemaPAQ = 2;
                    currentSession.sistemaPAQ = 2;
                }
                else
                {
                    Globals.sistemaPAQ = 3;
                    currentSession.sistemaPAQ = 3;
                }
            }
            else
            {
                rutaApp = sX.mRegresaRutaReporte(rutaApp, FormatoReporte);
            }

            Addendas addenda;

            // The transformation output goes through deserializeAddenda, so addenda is null when
            // that output is not valid Addendas XML.
            addenda = deserializeAddenda(sX.transformacion(xml, FormatoReporte, parametros, session, idDocumento, stridDocto, strLNGTRUE, strIDDocSQLKardex));
            AddendaDAODummy addendadummy = new AddendaDAODummy();
            // The CBB steps run only when neither of the first two characters of parametros is
            // '1'; the carta porte step also needs a closing cartaporte30 or cartaporte31
            // CartaPorte element.
            if (parametros[0] != '1' && parametros[1] != '1')
            {
                addenda = addendadummy.GetCBB(addenda, session, doc.IdSecudoc);
                if (xml.InnerXml.Contains("</cartaporte30:CartaPorte>") || xml.InnerXml.Contains("</cartaporte31:CartaPorte>"))
                {
                    addenda = addendadummy.GetCBBCPP30(addenda, xml);
                }
            }

            // formateaparametros runs on every path, after any CBB steps.
            addenda = addendadummy.formateaparametros(addenda, parametros);


            // Payroll metadata is merged under "NotesApp" only when the storage identifier is
            // longer than 32 characters.
            if (addnomina != null && doc.IdSecudoc != null && doc.IdSecudoc.Length > 32)
                addenda = addendadummy.MetadataNominas(addenda, addnomina, "NotesApp");

            return addenda;
        }
        private Addendas CfdiToAddendaV1(XmlDocument cfdi)
        {
            foreach (XmlNode nodo in cfdi)
            {
                if (nodo.Name == "Addenda")
                {
                    var addendaString = nodo.InnerText;
                }

            }
            return null;
        }
    }
}
