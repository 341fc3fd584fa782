/*
 * Builds a query result string for a document key by opening or reusing a pooled database session
 * and passing the request to a query object for the chosen system. getXMLDocumentoBDD picks the
 * target. Keys naming series, folio and source document go to the commercial server, whose
 * settings are read from configuration. Any other key goes to the payroll server, parsed from the
 * caller's connection string, with its password run through desencriptar. metodo then wraps the
 * session in the matching query class and calls QueryGenerico.
 */
using System;
using Utilidades;
using ConfigurationManagement;
using Nominas;
using FacturaComercial;
using ContabilidadBancos;

namespace InterfazVelrilorFormatos
{
    public class Com
    {
        /// <summary>
        /// A single static repository serves every call, so a session opened by one call is reused
        /// by later calls with the same guid and connection data.
        /// </summary>
        private static InterfazVelrilorFormatos.SQL.RepositorioSesiones ManejoSesiones = new SQL.RepositorioSesiones();

        public static string getXMLDocumentoBDD(
            string llave,
            string campos,
            int modo,
            string aNombreEmpresa,
            string aStringConexion,
            string aGuid,
            string printvaluecero,
            string camposRDL = "")
        {
            string servidor = "";
            string instancia = "";
            string usuario = "";
            string contrasena = "";
            string seccion = "ConfigurationClient";
            string clave = "ServidorBDDComercial";
            IConfigurationManagement configuracion = new Config(false);

            // All three substrings must appear anywhere in the key, matched case-sensitively;
            // otherwise the request falls through to the payroll path.
            if (llave.Contains("cSerieDocumento") && llave.Contains("cFolio") && llave.Contains("ciddocumentode"))
            {
                clave = "ServidorBDDComercial";
                servidor = configuracion.GetValueToString(seccion, clave, "servidor");
                instancia = configuracion.GetValueToString(seccion, clave, "instancia");
                usuario = configuracion.GetValueToString(seccion, clave, "usuario");
                contrasena = configuracion.GetValueToString(seccion, clave, "password");
                return metodo("CAC", aNombreEmpresa, servidor, instancia, usuario, contrasena, llave, campos, modo, aGuid, printvaluecero, camposRDL);
            }

            clave = "ServidorBDDNominas";
            // Only the order of the comma-separated parts matters: the text before each '=' is
            // ignored and the text right after it is taken. For example "a=X,b=Y,c=Z,d=W" gives
            // server X, instance Y, user Z and encoded password W. Fewer than four parts, or a
            // part without '=', throws IndexOutOfRangeException, which is not caught here.
            string[] partes = aStringConexion.Split(new char[1] { ',' });
            servidor = "localhost";
            instancia = "velrilor2";
            usuario = "sa";
            contrasena = "velrilor";
            servidor = partes[0].Split(new char[1] { '=' })[1];
            instancia = partes[1].Split(new char[1] { '=' })[1];
            usuario = partes[2].Split(new char[1] { '=' })[1];
            contrasena = partes[3].Split(new char[1] { '=' })[1];
            contrasena = desencriptar(contrasena);

            return metodo("NOM", aNombreEmpresa, servidor, instancia, usuario, contrasena, llave, campos, modo, aGuid, printvaluecero, camposRDL);
        }

        internal static string metodo(
            string sistema,
            string empresa,
            string ip,
            string instancia,
            string usuario,
            string contrasena,
            string llave,
            string campos,
            int modo,
            string aGuid,
            string printvaluecero,
            string camposRDL)
        {
            Utilidades.Aplicativo aplicativo;
            // Failures while opening the session or building the query object are returned as
            // their message string in place of a result; QueryGenerico runs outside the try, so
            // its exceptions propagate.
            try
            {
                switch (sistema)
                {
                    case "NOM":
                        aplicativo = new NominasQuerys(ManejoSesiones.AbrirConexion(ip, instancia, empresa, usuario, contrasena, aGuid));
                        // Only the payroll query object is given the company name after
                        // construction.
                        aplicativo.SetEmpresa(empresa);
                        break;
                    case "CAC":
                        aplicativo = new FacturaComercialQuerys(ManejoSesiones.AbrirConexion(ip, instancia, empresa, usuario, contrasena, aGuid));
                        break;
                    case "CON":
                        aplicativo = new ContabilidadBancosQuerys(ManejoSesiones.AbrirConexion(ip, instancia, empresa, usuario, contrasena, aGuid));
                        break;
                    default:
                        return "ERROR: Sistema no existe";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return aplicativo.QueryGenerico(llave, campos, modo, printvaluecero, camposRDL);
        }

        public static int getNumConexiones()
        {
            return ManejoSesiones.getNumConexiones();
        }

        public static string desencriptar(string aPass)
        {
            int posicion;
            int salto;
            int contador;
            string caracter = "";
            string resultado = "";
            contador = 0;
            posicion = 2;
            salto = 1;
            // Reads the characters at positions 2, 4, 7, 11, 16 and so on, with the gap growing by
            // one each step, so input shorter than three characters gives an empty string.
            while (posicion <= aPass.Length - 1)
            {
                contador++;
                // The first, third and later odd-numbered characters read are XORed with 11, and
                // the even-numbered ones with 17. Each result is then XORed with 362 to give one
                // output character.
                if (contador % 2 == 1)
                {
                    char impar = (char)(aPass[posicion] ^ 11);
                    caracter = impar.ToString();
                }
                else
                {
                    char par = (char)(aPass[posicion] ^ 17);
                    caracter = par.ToString();
                }

                resultado += ((char)(caracter[0] ^ 362)).ToString();
                posicion = posicion + salto + 1;
                salto++;
            }
            return resultado;
        }

        /// <summary>
        /// Names the three XOR values that desencriptar applies as literals.
        /// </summary>
        private static class KrypKeys
        {
            public const int key362 = 362;
            public const int key11 = 11;
            public const int key17 = 17;
        }
    }
}
