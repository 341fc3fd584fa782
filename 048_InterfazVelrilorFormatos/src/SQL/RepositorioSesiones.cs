/*
 * Keeps open database sessions in a dictionary keyed by caller guid plus the full connection
 * string, so repeated requests with the same guid and credentials share one Sql object.
 * AbrirConexion reuses a live entry, replaces a dead one or creates a new one, and the
 * CerrarConexion overloads close a session and drop its entry.
 */
using System;
using System.Collections.Generic;
using Utilidades;

namespace InterfazVelrilorFormatos.SQL
{
    class RepositorioSesiones
    {

        //Identificador de una conexion a la base de datos
        private const string sconexion = @"Data Source=@ip\@instancia;Initial Catalog=@catalog;Persist Security Info=True;User ID=@usuario;Password=@psw";

        /// <summary>
        /// The key is aGuid + "|" + the filled-in connection string, so the same server data under
        /// another guid gets its own session.
        /// </summary>
        private Dictionary<string, Sql> Sesiones;

        //Constructor
        internal RepositorioSesiones()
        {
            Sesiones = new Dictionary<string, Sql>();
        }

        /// <summary>
        /// True only when the key is present and the stored Sql reports its connection as existing.
        /// </summary>
        private bool ExisteConexion(string ip,string instancia,string catalogo,string usuario,string contrasena, string aGuid)
        {
            string aux = sconexion.Replace("@ip", ip).Replace("@instancia", instancia).Replace("@catalog", catalogo).Replace("@usuario", usuario).Replace("@psw", contrasena);
            return Sesiones.ContainsKey(aGuid + "|" + aux) && Sesiones[aGuid + "|" + aux].ExisteConexion();
        }

        internal Utilidades.Sql AbrirConexion(string ip,string instancia, string catalogo, string usuario, string contrasena, string aGuid)
        {
            string aux = sconexion.Replace("@ip", ip).Replace("@instancia",instancia).Replace("@catalog",catalogo).Replace("@usuario",usuario).Replace("@psw",contrasena);
            Utilidades.Sql nuevaSql;

            if (ExisteConexion(ip,instancia,catalogo, usuario, contrasena, aGuid))
            {
                // La conexión existe pero puede estar cerrada - abrirla
                Sesiones[aGuid + "|" + aux].AbrirConexion();
                return Sesiones[aGuid + "|" + aux];
            } 
            else if (Sesiones.ContainsKey(aGuid + "|" + aux))
            {
                // La conexión existe pero está muerta - cerrarla y crear nueva
                CerrarConexion(Sesiones[aGuid + "|" + aux], aGuid);
            }

            // Crear nueva conexión
            nuevaSql = new Utilidades.Sql(ip, instancia, catalogo, usuario, contrasena);
            // If the dead entry was not removed above under conexion.CadenaConexion,
            // Dictionary.Add throws ArgumentException for the duplicate key.
            Sesiones.Add(aGuid + "|" + aux, nuevaSql);
            
            return nuevaSql;
        }

    internal string CerrarConexion(string ip, string instancia, string catalogo, string usuario, string contrasena, string aGuid)
    {
        string aux = sconexion.Replace("@ip", ip).Replace("@instancia",instancia).Replace("@catalog", catalogo).Replace("@usuario", usuario).Replace("@psw", contrasena);

        // A present but dead entry is neither closed nor removed here, and the result is an empty
        // string.
        if (ExisteConexion(ip,instancia, catalogo, usuario, contrasena, aGuid))
        {
            string proceso = Sesiones[aGuid + "|" + aux].CerrarConexion();
            Sesiones.Remove(aGuid + "|" + aux);
            return proceso;
        } 
        else 
        {
            return "";
        }
    }

    internal string CerrarConexion(Sql conexion, string aGuid)
    {
        try
        {
            // Removing an absent key does not throw, so the close below still runs when the entry
            // is already gone.
            Sesiones.Remove(aGuid + "|" + conexion.CadenaConexion);
        }
        catch (ArgumentNullException)
        {
        }
        
        return conexion.CerrarConexion();
    }

        internal int getNumConexiones ()
        {
            // Counts every stored entry, including dead ones not yet replaced or closed.
            return Sesiones.Count;
        }
    }
}
