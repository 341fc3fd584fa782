// Stands in for the COM SDK of the LORLEREL I Comercial accounting system (its interop assembly LORLERELiComercial,
// class Comercial), which runs only where that system is installed. Only the members that 002_Dalriren calls.
// The companies are the folders of the data directory (the DIRECTORIODATOS of the system's registry key, else
// "Empresas" beside the program); the users are the lines "usuario=contraseña" of its Usuarios.txt; the documents
// of a company are the XML files Documentos\<id>.xml of its folder. Members not written out here (the batch
// processes, accounting, security catalogues, ...) answer the code NoDisponible (see sistemaDescripcionError).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace LORLERELiComercial
{
    public partial class Comercial
    {
        public const int Correcto = 0;
        public const int UsuarioInvalido = 1;
        public const int SinInicializar = 2;
        public const int EmpresaNoExiste = 3;
        public const int SinEmpresaAbierta = 4;
        public const int DocumentoNoExiste = 5;
        public const int NoDisponible = 99;

        private static readonly Dictionary<int, string> errores = new Dictionary<int, string>
        {
            { Correcto, "" },
            { UsuarioInvalido, "Usuario o contraseña incorrectos" },
            { SinInicializar, "El sistema no está inicializado" },
            { EmpresaNoExiste, "La empresa no existe" },
            { SinEmpresaAbierta, "No hay una empresa abierta" },
            { DocumentoNoExiste, "El documento no existe" },
            { NoDisponible, "Función no disponible en el sustituto del SDK" },
        };

        private string guid = "";
        private string sistema;
        private string usuario;
        private string empresa;

        /// <summary>The data directory: DIRECTORIODATOS of the system's registry key, else "Empresas" beside the program.</summary>
        public static string DirectorioDatos()
        {
            string ruta = null;
            try
            {
                ruta = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Computación en Acción, SA CV\LORLEREL I Comercial", "DIRECTORIODATOS", null);
            }
            catch { }
            return string.IsNullOrEmpty(ruta) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Empresas") : ruta;
        }

        private static string[] Empresas()
        {
            string datos = DirectorioDatos();
            return Directory.Exists(datos) ? Directory.GetDirectories(datos).OrderBy(d => d).ToArray() : new string[0];
        }

        /// <summary>A company given by its path or by its name.</summary>
        private static string RutaEmpresa(string empresa)
        {
            string nombre = (empresa ?? "").Replace('\\', '/').TrimEnd('/');
            nombre = nombre.Substring(nombre.LastIndexOf('/') + 1);
            return Empresas().FirstOrDefault(d => string.Equals(Path.GetFileName(d), nombre, StringComparison.OrdinalIgnoreCase));
        }

        private static string Lista(IEnumerable<string> valores)
        {
            return string.Join(",", valores.Select(v => "\"" + v + "\""));
        }

        public void setGuid(int aModo, string aGuid, out string aGuidActual)
        {
            if (aModo == 0)
                guid = aGuid;
            aGuidActual = guid;
        }

        public void sistemaInicializar(string aNombreSistema, int aEngine, out string aConfiguracion, out int aRetorno)
        {
            sistema = aNombreSistema;
            aConfiguracion = DirectorioDatos();
            aRetorno = Correcto;
        }

        public void sistemaFinalizar(out int aRetorno)
        {
            aRetorno = sistema == null ? SinInicializar : Correcto;
            sistema = null;
            usuario = null;
            empresa = null;
        }

        public void sistemaDescripcionError(int aError, out string aDescripcion, out int aRetorno)
        {
            aRetorno = errores.TryGetValue(aError, out aDescripcion) ? Correcto : NoDisponible;
            aDescripcion = aDescripcion ?? "";
        }

        public void seguridadValidaUsuario(int aModo, string aUsuario, string aPassword, out int aIdUsuario, out string aNombre, out int aPerfil, out string aListaPermisos, out string aListaEstados, out string aListaDescripciones, out int aRetorno)
        {
            aIdUsuario = 0;
            aNombre = "";
            aPerfil = 0;
            aListaPermisos = aListaEstados = aListaDescripciones = "";
            if (sistema == null)
            {
                aRetorno = SinInicializar;
                return;
            }
            string archivo = Path.Combine(DirectorioDatos(), "Usuarios.txt");
            string[] usuarios = File.Exists(archivo) ? File.ReadAllLines(archivo) : new string[0];
            aIdUsuario = Array.IndexOf(usuarios, aUsuario + "=" + aPassword) + 1;
            aRetorno = aIdUsuario > 0 ? Correcto : UsuarioInvalido;
            if (aRetorno == Correcto)
            {
                usuario = aNombre = aUsuario;
                aPerfil = 1;
            }
        }

        /// <summary>GetProcessId answers 0: the stand-in runs inside the caller and has no process of its own.</summary>
        public void ProcesarUnaFuncion(string aFuncion, string aParametro1, string aParametro2, out string aRetornoCadena, out int aRetorno)
        {
            aRetornoCadena = "";
            aRetorno = 0;
            if (aFuncion == "TerminarAplicacion")
                sistemaFinalizar(out aRetorno);
            else if (aFuncion != "GetProcessId")
                aRetorno = NoDisponible;
        }

        public void empresasGetListaEmpresas(out string aListaEmpresas, out string aListaRutasEmpresas, out string aListaNombresCortosEmpresas, out string aListaBackupEmpresas, out int aRetorno)
        {
            string[] empresas = Empresas();
            aListaEmpresas = Lista(empresas.Select(Path.GetFileName));
            aListaRutasEmpresas = Lista(empresas);
            aListaNombresCortosEmpresas = Lista(empresas.Select(Path.GetFileName));
            aListaBackupEmpresas = Lista(empresas.Select(e => ""));
            aRetorno = sistema == null ? SinInicializar : Correcto;
        }

        public void empresasExisteEmpresa(string aRutaEmpresa, out int aRetorno)
        {
            aRetorno = RutaEmpresa(aRutaEmpresa) != null ? Correcto : EmpresaNoExiste;
        }

        public void empresasPredeterminada(out int aIdEmpresa, out string aNombreEmpresa, out string aRutaEmpresa, out int aRetorno)
        {
            aRutaEmpresa = Empresas().FirstOrDefault() ?? "";
            aNombreEmpresa = Path.GetFileName(aRutaEmpresa);
            aIdEmpresa = aRutaEmpresa == "" ? 0 : 1;
            aRetorno = aRutaEmpresa == "" ? EmpresaNoExiste : Correcto;
        }

        public void empresaAbrir(string aRutaEmpresa, int aParametro1, int aParametro2, int aParametro3, int aParametro4, int aParametro5, out string aConfiguracion, out int aRetorno)
        {
            string ruta = RutaEmpresa(aRutaEmpresa);
            aConfiguracion = ruta ?? "";
            aRetorno = usuario == null ? SinInicializar : ruta == null ? EmpresaNoExiste : Correcto;
            if (aRetorno == Correcto)
                empresa = ruta;
        }

        public void empresaCerrar(out int aRetorno)
        {
            aRetorno = empresa == null ? SinEmpresaAbierta : Correcto;
            empresa = null;
        }

        public void empresaLeerInfoSession(out string aGuid, out string aRFC, out string aNombre, out string aID, out int aRetorno)
        {
            aGuid = guid;
            aRFC = "";
            aNombre = aID = empresa == null ? "" : Path.GetFileName(empresa);
            aRetorno = empresa == null ? SinEmpresaAbierta : Correcto;
        }

        /// <summary>The XML of the document Documentos\&lt;id&gt;.xml of the open company; the field list is not applied.</summary>
        public void empresaGetXMLDocumento(int aIdDocumento, string aCampos, out string aXML, out int aRetorno)
        {
            aXML = "";
            string archivo = empresa == null ? null : Path.Combine(empresa, "Documentos", aIdDocumento + ".xml");
            aRetorno = empresa == null ? SinEmpresaAbierta : !File.Exists(archivo) ? DocumentoNoExiste : Correcto;
            if (aRetorno == Correcto)
                aXML = File.ReadAllText(archivo);
        }

        /// <summary>
        /// Finds among the documents of the company the one of the given serie and folio (attributes Serie and Folio of
        /// its root) and answers the UUID of its stamp and its id (the file's name).
        /// </summary>
        public void temporalDoctoAlmacenDigitalLocal(string aRutaEmpresa, int aDoctoModelo, string aSerie, double aFolio, out string aGuidID, out int aIdAlmacenDigital, out int aIdDocumento, out int aRetorno)
        {
            aGuidID = "";
            aIdAlmacenDigital = aIdDocumento = 0;
            string ruta = RutaEmpresa(aRutaEmpresa) ?? empresa;
            string carpeta = ruta == null ? null : Path.Combine(ruta, "Documentos");
            aRetorno = DocumentoNoExiste;
            if (carpeta == null || !Directory.Exists(carpeta))
                return;
            foreach (string archivo in Directory.GetFiles(carpeta, "*.xml"))
            {
                XElement raiz = XDocument.Load(archivo).Root;
                if ((string)raiz.Attribute("Serie") == aSerie && (string)raiz.Attribute("Folio") == aFolio.ToString())
                {
                    aGuidID = raiz.Descendants().Select(e => (string)e.Attribute("UUID")).FirstOrDefault(u => u != null) ?? "";
                    int.TryParse(Path.GetFileNameWithoutExtension(archivo), out aIdDocumento);
                    aIdAlmacenDigital = aIdDocumento;
                    aRetorno = Correcto;
                    return;
                }
            }
        }
    }
}
