/*
 * Wraps a Comercial instance and a TTInterfazTabla table interface behind methods that take a
 * Session. Login builds and validates the instance with the credentials given to the constructor,
 * attaches both objects to the session and registers it in GlobalSession. Each method that uses
 * them calls GlobalSession.GetSession first, which swaps the caller's session for the registered
 * one by guid, then casts the "instance" or "instanceIT" value; so Login must succeed first. The
 * company-list methods parse quoted comma lists through formateacomas and turn failures into
 * SoapException, while empresaAbrir, empresaLeerInfoSession, empresaCerrar and getXMLDocumento
 * swallow failures and return defaults.
 */
using Ralvotor.Entities;
using Microsoft.Win32;
using SaciEntities.Sessions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;

namespace Ralvotor.Com.Session
{
    using Session = SaciEntities.Sessions.Session;

    public class RalvotorDAO
    {
        /// <summary>
        /// Cleared and rebuilt by each GetSession call; after a failed validation it ends null.
        /// </summary>
        private LORLERELiComercial.Comercial lComercialCOM;

        /// <summary>
        /// Credentials sent to seguridadValidaUsuario in GetSession; both stay null when the
        /// parameterless constructor is used.
        /// </summary>
        private string user;

        private string password;

        public static SaciEntities.Sessions.Session comercialSession = new SaciEntities.Sessions.Session();

        /// <summary>
        /// Replaces each comma inside double quotes with the '■' placeholder so that a later
        /// Split(',') breaks only on separating commas; callers then turn '■' back into ',' and
        /// strip the quotes. Example: "A, SA",B becomes "A■ SA",B, splits into "A■ SA" and B, and
        /// ends as A, SA and B.
        /// </summary>
        public string formateacomas(string a )
        {
            string cadena = "";
            int fin=0;
            // Sign flips on every double quote: positive outside a quoted part, negative inside;
            // an unmatched quote leaves every later comma treated as quoted.
            int comillas=1;
            for (; fin < a.Length; fin++  )
            {
                if (a[fin] == '"')
                    comillas*=-1;
                if (a[fin] == ',' )
                {
                    if ( comillas>0)
                    cadena += a[fin];
                    else
                        cadena += '■';
                }
                else
                    cadena += a[fin];
            }
            return cadena;
        }


        public RalvotorDAO(string user, string password)
        {
            this.user = user;
            this.password = password;
        }

        public RalvotorDAO()
        {

        }

        /// <summary>
        /// Creates a fresh Comercial instance, picks the parent application name from the session's
        /// application type, initializes the system and validates the stored user and password.
        /// When validation reports a nonzero licencia it finalizes the system, asks the instance
        /// for its process ID and to terminate, kills that process and returns null; otherwise it
        /// returns the ready instance.
        /// </summary>
        public LORLERELiComercial.Comercial GetSession(SaciEntities.Sessions.Session session)
        {
            lComercialCOM = null;
            int lparam;
            int licencia;
            string nombreConexion;
            int numeroDeUsuario;
            string usuario;
            string rol;
            string idSesion;
            // Name of the registry value looked up in the FactElec case; only whether a value
            // comes back matters, its content is not used.
            string rutaArchivoIDSesion = "DIRECTORIOBASE";

            lComercialCOM = new LORLERELiComercial.Comercial();
            string nombreAplicacionPadre = "LORLEREL I Comercial";
            // Comercial and any unlisted type keep the default parent name; Inventory always
            // switches to the alternate one; FactElec switches only when the registry lookup below
            // finds the value.
            switch (session.aplication.type)
            {
                case SaciEntities.Sessions.Type.FactElec:
                    try
                    {
                        string rutaFE = null;
                        rutaFE = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Computación en Acción, SA CV\\LORLEREL I Factura electronica\\", rutaArchivoIDSesion, null);
                        // Registry.GetValue returns null when the key is missing, so the
                        // Wow6432Node path is tried next, where 32-bit applications' keys are kept
                        // on 64-bit Windows.
                        if (rutaFE == null)
                            rutaFE = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Computación en Acción, SA CV\\LORLEREL I Factura electronica\\", rutaArchivoIDSesion, null);
                        // Any registry exception falls to the empty catch below and keeps the
                        // default name.
                        if (rutaFE != null)
                            nombreAplicacionPadre = "LORLEREL I FACTURA ELECTRONICA";
                    }
                    catch { }
                    break;
                case SaciEntities.Sessions.Type.Comercial:
                    break;
                case SaciEntities.Sessions.Type.Inventory:
                    nombreAplicacionPadre = "LORLEREL I FACTURA ELECTRONICA";
                    break;
            }

            // Initialization must precede validation; the idSesion and licencia it outputs are
            // overwritten by seguridadValidaUsuario.
            lComercialCOM.sistemaInicializar(nombreAplicacionPadre, 2, out idSesion, out licencia);
            lComercialCOM.seguridadValidaUsuario(2, user, password, out numeroDeUsuario, out usuario, out lparam, out rol, out idSesion, out nombreConexion, out licencia);

            // Nonzero licencia from validation is handled as failure; zero returns the instance as
            // is.
            if (licencia != 0)
            {
                // The process ID is requested only after finalizing, and termination is requested
                // before the forced kill below.
                lComercialCOM.sistemaFinalizar(out licencia);

                int lPIDProceso, lNoMatar;
                string lRetorno;

                //Obtenemos el ID del proceso de la aplicación
                lComercialCOM.ProcesarUnaFuncion("GetProcessId", "", "", out lRetorno, out lPIDProceso);

                //Matamos el proceso de la aplicación
                lComercialCOM.ProcesarUnaFuncion("TerminarAplicacion", "", "", out lRetorno, out lNoMatar);

                try
                {
                    //Obtenemos el proceso de la aplicación...
                    Process lProcesoCOM = System.Diagnostics.Process.GetProcessById(lPIDProceso);
                    // Kill forces termination of the process with the obtained PID, and
                    // WaitForExit then blocks for at most 1000 ms.
                    lProcesoCOM.Kill();
                    lProcesoCOM.WaitForExit(1000);

                }
                catch (Win32Exception)
                {
                    /*No se hace nada en caso de excepción, el proceso de la aplicación
                     * ya cerró y no fue necesario matarlo*/
                }
                catch (InvalidOperationException)
                {
                    /*No se hace nada en caso de excepción, el proceso de la aplicación
                     * ya cerró y no fue necesario matarlo*/
                }

                // A null return is how Login learns that validation failed.
                lComercialCOM = null;
            }
            return lComercialCOM;
        }

        /// <summary>
        /// Only when GetSession yields an instance are it and a new TTInterfazTabla attached under
        /// "instance" and "instanceIT" and the session registered in GlobalSession; on failure the
        /// same session comes back unregistered, so later calls with its guid fail in
        /// GlobalSession.GetSession.
        /// </summary>
        public Session Login(Session session)
        {
            LORLERELiComercial.Comercial comercial = GetSession(session);
            if (comercial != null)
            {
                session.SetValue("instance", comercial);
                session.SetValue("instanceIT", new LORLERELiComercial.TTInterfazTabla());
                // Registration comes after the values are attached, because
                // GlobalSession.GetSession later hands out this stored object and the other
                // methods read both values from it.
                GlobalSession.SetSession(session);
            }
            return session;
        }

        /// <summary>
        /// Fills IdSecudoc, IdDocto and Folio of the given document from the session's Comercial
        /// instance and returns the same object. The database name comes from the remote session
        /// service, and the document lookup runs only for DoctoModelo shorter than 32 characters.
        /// </summary>
        public Documento getDoctoAlmacenDigital(Session session, Documento documento)
        {
            // Replaces the passed session with the registered one so its attached instance can be
            // read; an unknown guid throws InvalidOperationException from here.
            GlobalSession.GetSession(ref session);
            int licencia;
            int DoctoElectronico = 0;
            int NumSerie = 0;
            string UUID = "";
            string BaseDeDatos = "";
            string RutaParcial = "";
            LORLERELiComercial.Comercial lComercialCOM;
            lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
            TorvoTo.SessionsServices.SessionServicesClient soap = new TorvoTo.SessionsServices.SessionServicesClient();
            try
            {
                BaseDeDatos = "";
                // Only the guid is sent, in a new Session, to the remote service.
                RutaParcial = soap.GetValueObSession(new Session() { guid = session.guid }, "ObSession").CompanyPath;
                // Copies characters from the end back to the last backslash, i.e. the final path
                // segment: C:\Empresas\demo gives demo; a path ending in a backslash gives an
                // empty name.
                for (int i = RutaParcial.Length - 1; i >= 0 && RutaParcial[i] != '\\'; i--)
                    BaseDeDatos = RutaParcial[i] + BaseDeDatos;
                // An empty segment falls back to the service's "BaseDeDatos" value.
                if (BaseDeDatos == "")
                {
                    BaseDeDatos = soap.GetValue(new Session() { guid = session.guid }, "BaseDeDatos"); ;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the remote lookups, including a null CompanyPath, falls back to
                // this fixed name.
                BaseDeDatos = "ctcompac";
            }
            // A null DoctoModelo throws NullReferenceException here, outside any try; documents
            // with 32 or more characters are returned unchanged.
            if (documento.DoctoModelo.Length < 32)
            {
                try {
                    // int.Parse and double.Parse failures are caught along with the call's own,
                    // leaving UUID empty and NumSerie 0.
                    lComercialCOM.temporalDoctoAlmacenDigitalLocal(BaseDeDatos, int.Parse(documento.DoctoModelo), documento.Serie, double.Parse(documento.Folio), out UUID, out DoctoElectronico, out NumSerie, out licencia);
                }
                catch
                {

                }
                // A non-empty UUID marks a found document: it becomes IdSecudoc and Folio is reset
                // to "0".
                if (UUID.ToString() != "")
                {
                    documento.IdSecudoc = UUID.ToString();
                    documento.Folio = "0";
                }

                // NumSerie is an int, so IdDocto always receives its text, "0" when the call above
                // threw before assigning it.
                if (NumSerie.ToString() != "")
                {
                    documento.IdDocto = NumSerie.ToString();
                }
            }
            return documento;
        }

        /// <summary>
        /// Returns the text that empresaGetXMLDocumento yields for document id and field list
        /// campos, as bytes; any failure, including an unknown session, is swallowed and yields an
        /// empty array.
        /// </summary>
        public byte[] getXMLDocumento(SaciEntities.Sessions.Session session, int id, string campos, ref string xml)
        {
            string field_values_out = "";
            string field_names_in = campos;
            int field_flags_in = 0;
            int idDocumento = id;
            try {
                GlobalSession.GetSession(ref session);
                LORLERELiComercial.Comercial lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
                lComercialCOM.empresaGetXMLDocumento(idDocumento, field_names_in, out field_values_out, out field_flags_in);
            } catch
            {

            }
            // Encoding.Unicode is UTF-16 little-endian with two bytes per character here, so "ab"
            // becomes 4 bytes and "" an empty array.
            return System.Text.Encoding.Unicode.GetBytes(field_values_out);
        }

        /// <summary>
        /// Opens the company at aDireccionEmpresa on the session's instance; errors are swallowed
        /// and nothing is returned.
        /// </summary>
        public void empresaAbrir(Session session, string aDireccionEmpresa, string aConfiguracion)
        {
            int numeroLicencia = 0;
            try
            {
                GlobalSession.GetSession(ref session);
                LORLERELiComercial.Comercial lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
                lComercialCOM.empresaAbrir(aDireccionEmpresa, 0, 0, 0, 0, 0, out aConfiguracion, out numeroLicencia);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Returns null when the session lookup or cast fails before the Company is created; once
        /// created, a failure in the call returns it with all fields null.
        /// </summary>
        public Company empresaLeerInfoSession(Session session)
        {
            int aNumeroLicencia = 0;
            Company comp = null;
            try
            {
                GlobalSession.GetSession(ref session);
                LORLERELiComercial.Comercial lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
                comp = new Company();
                string aGUIDCOMERCIAL = "";
                string aRFC = "";
                string aNombre = "";
                string aID = "";
                lComercialCOM.empresaLeerInfoSession(out aGUIDCOMERCIAL, out aRFC, out aNombre, out aID, out aNumeroLicencia);
                comp.GuidDSL = aGUIDCOMERCIAL;
                comp.RFC = aRFC;
                comp.Name = aNombre;
                comp.ID = aID;
            } catch
            {
            }
                return comp;
        }

        /// <summary>
        /// Closes the open company on the session's instance, swallowing any error.
        /// </summary>
        public void empresaCerrar(Session session)
        {
            int nLicencia = 0;
            try {
                GlobalSession.GetSession(ref session);
                LORLERELiComercial.Comercial lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
                lComercialCOM.empresaCerrar(out nLicencia);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns only the company names from the instance's list, each unquoted and with quoted
        /// commas restored; failures, including an unknown session, become a SoapException.
        /// </summary>
        public List<string> getEmpresas(Session session)
        {
            try
            {
                GlobalSession.GetSession(ref session);

                string aListaEmpresas;
                string aListaRutasEmpresas;
                string aListaNombresCortosEMpresas;
                string aListaBackupEmpresas;
                int aNumeroLicencia;
                LORLERELiComercial.Comercial lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
                lComercialCOM.empresasGetListaEmpresas(out aListaEmpresas, out aListaRutasEmpresas, out aListaNombresCortosEMpresas, out aListaBackupEmpresas, out aNumeroLicencia);
                List<String> nombreEmpresas = new List<string>();
                List<String> nombreBasesdeDatos = new List<String>();
                // An empty list string still splits into one empty element, so the result then
                // holds a single empty name.
                String[] cient = formateacomas(aListaEmpresas).Split(',');
                foreach (var c in cient)
                {
                    nombreEmpresas.Add(c.Replace('■',',').Replace("\"", ""));
                }
                return nombreEmpresas;
            } catch ( Exception ex )
            {
                // The fault detail is an XML document holding just a declaration and an empty
                // ErrorSession root; the message is the original exception's and the code is the
                // SOAP 1.2 receiver fault.
                XmlDocument soapResult = new XmlDocument();
                System.Xml.XmlDeclaration decl = soapResult.CreateXmlDeclaration("1.0", null, null);
                soapResult.AppendChild(decl);
                System.Xml.XmlElement root = soapResult.CreateElement("ErrorSession");
                soapResult.AppendChild(root);
                throw new System.Web.Services.Protocols.SoapException(ex.Message, System.Web.Services.Protocols.Soap12FaultCodes.ReceiverFaultCode, "SACi", soapResult);

            }
        }

        /// <summary>
        /// Builds one Company per name by index from four parallel lists: names to Name, routes to
        /// Path, short names to ID and backups to BackupPath. The other lists need at least as many
        /// entries as the names; a shorter one throws ArgumentOutOfRangeException, which is caught
        /// and becomes a SoapException like any other failure.
        /// </summary>
        public List<Company> GetCompanies(Session session)
        {
            List<Company> Resp = new List<Company>();
            try
            {

                GlobalSession.GetSession(ref session);

                string aListaEmpresas;
                string aListaRutasEmpresas;
                string aListaNombresCortosEMpresas;
                string aListaBackupEmpresas;
                int aNumeroLicencia;
                LORLERELiComercial.Comercial lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
                lComercialCOM.empresasGetListaEmpresas(out aListaEmpresas, out aListaRutasEmpresas, out aListaNombresCortosEMpresas, out aListaBackupEmpresas, out aNumeroLicencia);
                List<String> nombreEmpresas = new List<string>();
                List<String> nombreBasesdeDatos = new List<String>();
                List<String> nombreBaseDatos = new List<String>();
                List<String> nombreBasesdeBackup = new List<String>();
                // Each list goes through formateacomas and the same unquoting, so a quoted comma
                // inside a name or path survives the split.
                String[] cient = formateacomas(aListaEmpresas).Split(',');
                foreach (var c in cient)
                {
                    nombreEmpresas.Add(c.Replace('■', ',').Replace("\"",""));
                }
                String[] res = formateacomas(aListaNombresCortosEMpresas).Split(',');
                foreach (var c in res)
                {
                    nombreBasesdeDatos.Add(c.Replace('■', ',').Replace("\"", ""));
                }
                String[] algo = formateacomas(aListaRutasEmpresas).Split(',');
                foreach (var c in algo )
                {
                    nombreBaseDatos.Add(c.Replace('■', ',').Replace("\"", ""));
                }

                String[] Backups = formateacomas(aListaBackupEmpresas).Split(',');
                foreach (var c in Backups)
                {
                    nombreBasesdeBackup.Add(c.Replace('■', ',').Replace("\"", ""));
                }
                // The iteration count comes from the names list only; surplus entries in the other
                // lists are ignored.
                for (int i = 0; i < nombreEmpresas.Count;i++ )
                {
                    Company comp = new Company();
                    comp.Name = nombreEmpresas[i];
                    comp.Path = nombreBaseDatos[i];
                    comp.ID = nombreBasesdeDatos[i];
                    comp.BackupPath = nombreBasesdeBackup[i];
                    Resp.Add(comp);
                }
                return Resp;
            }
            catch (Exception ex)
            {
                XmlDocument soapResult = new XmlDocument();
                System.Xml.XmlDeclaration decl = soapResult.CreateXmlDeclaration("1.0", null, null);
                soapResult.AppendChild(decl);
                System.Xml.XmlElement root = soapResult.CreateElement("ErrorSession");
                soapResult.AppendChild(root);
                throw new System.Web.Services.Protocols.SoapException(ex.Message, System.Web.Services.Protocols.Soap12FaultCodes.ReceiverFaultCode, "SACi", soapResult);

            }
        }

        /// <summary>
        /// Returns the route paired by index with the company name matching aEmpresa, compared
        /// case-insensitively through ToUpper, or an empty string when none matches. With names
        /// Alfa, Beta and routes C:\a, C:\b, aEmpresa "beta" gives C:\b.
        /// </summary>
        public string getRuta(Session session, string aEmpresa)
        {
            try
            {
                GlobalSession.GetSession(ref session);

                string aListaEmpresas;
                string aListaRutasEmpresas;
                string aListaNombresCortosEMpresas;
                string aListaBackupEmpresas;
                string rutaCompleta = "";
                string Linea;
                int aNumeroLicencia;
                int peticion = 0;
                LORLERELiComercial.Comercial lComercialCOM = (LORLERELiComercial.Comercial)session.GetValue("instance");
                lComercialCOM.empresasGetListaEmpresas(out aListaEmpresas, out aListaRutasEmpresas, out aListaNombresCortosEMpresas, out aListaBackupEmpresas, out aNumeroLicencia);
                List<String> nombreEmpresas = new List<string>();
                List<String> nombreEmpresa = new List<String>();
                String[] cient = formateacomas(aListaEmpresas).Split(',');
                foreach (var c in cient)
                {
                    nombreEmpresas.Add(c.Replace('■', ',').Replace("\"", ""));

                }
                String[] algo = formateacomas(aListaRutasEmpresas).Split(',');
                foreach (var c in algo)
                {
                    Linea = c.Replace('■', ',').Replace("\"", "");
                    nombreEmpresa.Add(Linea);
                }
                peticion = 0;
                rutaCompleta = "";
                // The loop does not stop at a match, so with duplicate names the last one's route
                // wins; a null aEmpresa throws and becomes a SoapException.
                while (peticion < nombreEmpresas.Count)
                {
                    if (nombreEmpresas[peticion].ToUpper() == aEmpresa.ToUpper())
                    {
                        rutaCompleta = nombreEmpresa[peticion];
                    }
                    peticion++;
                }
                return rutaCompleta;
            }
            catch (Exception ex)
            {
                XmlDocument soapResult = new XmlDocument();
                System.Xml.XmlDeclaration decl = soapResult.CreateXmlDeclaration("1.0", null, null);
                soapResult.AppendChild(decl);
                System.Xml.XmlElement root = soapResult.CreateElement("ErrorSession");
                soapResult.AppendChild(root);
                throw new System.Web.Services.Protocols.SoapException(ex.Message, System.Web.Services.Protocols.Soap12FaultCodes.ReceiverFaultCode, "SACi", soapResult);

            }
        }

        public bool SetValue(ComercialSession session, string name, string value)
        {
            return false;
        }

        public string GetValue(ComercialSession session, string name)
        {
            return "";
        }

        /// <summary>
        /// Removes the session from GlobalSession; true whenever no exception occurs, including for
        /// a guid that was not registered, while exceptions are rethrown.
        /// </summary>
        public bool Release(Session session)
        {
            bool result = false;
            try
            {
                GlobalSession.release(session);
                result = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        public string GetBasicValue(string session, string name)
        {
            return null;
        }

        public Int32 SetBasicValue(string session, string name, string value)
        {
            return 0;
        }

        public bool Authorize(Session session, string idProces, string descripcion, Int32 typeProces)
        {
            return true;
        }

        /// <summary>
        /// Runs a SQL statement through the session's TTInterfazTabla and returns every output in
        /// one response. The parameters that receive outputs are only locals here: their incoming
        /// values are overwritten before use.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseAbrirITabla EjecutarSentencia(SaciEntities.Sessions.Session aSession, String aInstancia, String aSentenciaSQL, String aAlias, String aIndiceBase, int aSentidoIndice, int aNumMaxRegistros, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, Int32 aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {
            // Every table method starts this way: the stored session, not the caller's copy, holds
            // the "instanceIT" object attached at Login.
            GlobalSession.GetSession(ref aSession);
            LORLERELiComercial.TTInterfazTabla tt = (LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT");
            // Reset to -1 and passed by ref; whatever value the table object leaves is returned as
            // aIndiceIT, the argument the other table methods here forward unchanged.
            aIndiceIT = -1;
            aRetorno = tt.EjecutarSentencia(aSentenciaSQL, aAlias, aIndiceBase, aSentidoIndice, aNumMaxRegistros, out aConfiguracion, out aBufferRegistro, out aBufferNombreLargoCampos, out aBufferTipoCampos, out aBufferTamanoCampos, out aBufferNombreCortoCampos, out aIndicePrimario, out aNumCampos, aUsarBuffer, ref aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseAbrirITabla
            {
                aNumeroCampos = aNumCampos,
                aIndicePrimario = aIndicePrimario,
                aConfiguracion = aConfiguracion,
                aBufferRegistro = aBufferRegistro,
                aBufferNombreLargoCampos = aBufferNombreLargoCampos,
                aBufferTipoCampos = aBufferTipoCampos,
                aBufferTamanoCampos = aBufferTamanoCampos,
                aBufferNombreCortoCampos = aBufferNombreCortoCampos,
                aIndiceIT = aIndiceIT,
                aRetorno = aRetorno,
            };
        }

        /// <summary>
        /// Opens a table by alias, driver and name through the session's TTInterfazTabla, with
        /// aIndiceIT reset to -1 and sent by ref as in EjecutarSentencia; incoming output
        /// parameters are overwritten.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseAbrirITabla Abrir(SaciEntities.Sessions.Session aSession, String aInstancia, String aAlias, String aTipoDriver, Int32 aNumMaxRegistros, String aListaCampos, String aNombreTabla, int aModoCompartido, int aPermitirRefrescar, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, Int32 aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {

            aIndiceIT = -1;
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).Abrir(aAlias, aTipoDriver, aNumMaxRegistros, aListaCampos, aNombreTabla, aModoCompartido, aPermitirRefrescar, out aConfiguracion, out aBufferRegistro, out aBufferNombreLargoCampos, out aBufferTipoCampos, out aBufferTamanoCampos, out aBufferNombreCortoCampos, out aIndicePrimario, out aNumCampos, aUsarBuffer, ref aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseAbrirITabla
            {
                aNumeroCampos = aNumCampos,
                aIndicePrimario = aIndicePrimario,
                aConfiguracion = aConfiguracion,
                aBufferRegistro = aBufferRegistro,
                aBufferNombreLargoCampos = aBufferNombreLargoCampos,
                aBufferTipoCampos = aBufferTipoCampos,
                aBufferTamanoCampos = aBufferTamanoCampos,
                aBufferNombreCortoCampos = aBufferNombreCortoCampos,
                aIndiceIT = aIndiceIT,
                aRetorno = aRetorno,
            };

        }

        /// <summary>
        /// Searches by key on the table given by aIndiceIT; the record buffer comes back as aCadena
        /// together with the BOF and EOF flags.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseBufITabla BuscarPorLlave(SaciEntities.Sessions.Session aSession, String aInstancia, String aListaCampos, String aListaValores, Int16 aNumCampos, Int16 aCondicion, String aNombreIndice, string aBufferRegistro, Int32 aBOF, Int32 aEOF, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).BuscarPorLlave(aListaCampos, aListaValores, aNumCampos, aCondicion, aNombreIndice, out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseBufITabla
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = aRetorno,
            };
        }

        /// <summary>
        /// Sets a string field on the table at aIndiceIT and returns the table object's result code
        /// unchanged.
        /// </summary>
        public Int32 SetCampoCadena(SaciEntities.Sessions.Session aSession, String aInstancia, String aNombreDeCampo, String aValor, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).SetCampoCadena(aNombreDeCampo, aValor, aIndiceIT);
            return aRetorno;
        }

        /// <summary>
        /// Returns the read string in aCadena with the call's result code; the incoming aValor is
        /// replaced by the out value.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla LeerCampoCadena(SaciEntities.Sessions.Session aSession, String aInstancia, String aNombreDeCampo, String aValor, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).LeerCampoCadena(aNombreDeCampo, out aValor, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla
            {
                aCadena = aValor,
                aRetorno = aRetorno,
            };
        }

        /// <summary>
        /// The integer read is returned as decimal text, e.g. 42 becomes "42", in the same response
        /// type as LeerCampoCadena.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla LeerCampoEntero(SaciEntities.Sessions.Session aSession, String aInstancia, String aNombreDeCampo, int aValor, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).LeerCampoEntero(aNombreDeCampo, out aValor, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla
            {
                aCadena = aValor.ToString(),
                aRetorno = aRetorno,
            };
        }

        /// <summary>
        /// Starts editing on the table at aIndiceIT; the return value is the table object's code.
        /// </summary>
        public Int32 InicializarEdicion(SaciEntities.Sessions.Session aSession, String aInstancia, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).InicializarEdicion(aIndiceIT);
            return aRetorno;
        }

        /// <summary>
        /// The record buffer produced by ModificarRegistro returns in aCadena; the incoming
        /// aBufferRegistro is not sent.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla ModificarRegistro(SaciEntities.Sessions.Session aSession, String aInstancia, string aBufferRegistro, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).ModificarRegistro(out aBufferRegistro, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla
            {
                aCadena = aBufferRegistro,
                aRetorno = aRetorno,
            };
        }

        /// <summary>
        /// aLaBDD is forwarded as given along with the table index, and the table object's code is
        /// returned.
        /// </summary>
        public Int32 HacerFlush(SaciEntities.Sessions.Session aSession, String aInstancia, Int32 aLaBDD, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).HacerFlush(aLaBDD, aIndiceIT);
            return aRetorno;
        }

        /// <summary>
        /// Closes the table at aIndiceIT through the shared TTInterfazTabla; the index is passed as
        /// given.
        /// </summary>
        public Int32 Cerrar(SaciEntities.Sessions.Session aSession, String aInstancia, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).Cerrar(aIndiceIT);
            return aRetorno;
        }


        /// <summary>
        /// Moves to the first record and returns its buffer in aCadena with BOF and EOF; the
        /// incoming buffer and flag arguments are overwritten.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseBufITabla MoverPrimerRegistro(SaciEntities.Sessions.Session aSession, String aInstancia, string aBufferRegistro, Int32 aBOF, Int32 aEOF, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).MoverPrimerRegistro(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseBufITabla
            {
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = aRetorno,
                aCadena = aBufferRegistro,
            };
        }

        /// <summary>
        /// Same as MoverPrimerRegistro but moving to the last record.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseBufITabla MoverUltimoRegistro(SaciEntities.Sessions.Session aSession, String aInstancia, string aBufferRegistro, Int32 aBOF, Int32 aEOF, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).MoverUltimoRegistro(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseBufITabla
            {
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = aRetorno,
                aCadena = aBufferRegistro,
            };
        }

        /// <summary>
        /// Moves to the next record, returning the buffer, BOF and EOF as MoverPrimerRegistro does.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseBufITabla RegistroSiguiente(SaciEntities.Sessions.Session aSession, String aInstancia, String aBufferRegistro, Int32 aBOF, Int32 aEOF, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).RegistroSiguiente(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseBufITabla
            {
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = aRetorno,
                aCadena = aBufferRegistro,
            };
        }

        /// <summary>
        /// Moves to the previous record, returning the same three outputs.
        /// </summary>
        public Dalriren.Com.Loader.Ralvotor.ResponseBufITabla RegistroAnterior(SaciEntities.Sessions.Session aSession, String aInstancia, String aBufferRegistro, Int32 aBOF, Int32 aEOF, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).RegistroAnterior(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            return new Dalriren.Com.Loader.Ralvotor.ResponseBufITabla
            {
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = aRetorno,
                aCadena = aBufferRegistro,
            };
        }

        /// <summary>
        /// Destroys the table at aIndiceIT in the shared TTInterfazTabla and returns its code.
        /// </summary>
        public Int32 Destruir(SaciEntities.Sessions.Session aSession, String aInstancia, Int32 aIndiceIT, Int32 aRetorno)
        {
            GlobalSession.GetSession(ref aSession);
            aRetorno = ((LORLERELiComercial.TTInterfazTabla)aSession.GetValue("instanceIT")).Destruir(aIndiceIT);
            return aRetorno;
        }
    }
}
