using System;
using System.Data;
using System.Data.SqlClient;

namespace Utilidades
{
    /// <summary>
    /// One SQL Server connection and the rows of its last query, read one row at a time.
    /// </summary>
    public class Sql
    {
        private const string plantilla = @"Data Source=@ip\@instancia;Initial Catalog=@catalog;Persist Security Info=True;User ID=@usuario;Password=@psw";
        private readonly SqlConnection conexion;
        private DataTable resultado = new DataTable();
        private int fila;

        /// <summary>
        /// Opens the connection; a failure to connect is thrown here.
        /// </summary>
        public Sql(string ip, string instancia, string catalogo, string usuario, string contrasena)
        {
            CadenaConexion = plantilla.Replace("@ip", ip).Replace("@instancia", instancia).Replace("@catalog", catalogo).Replace("@usuario", usuario).Replace("@psw", contrasena);
            conexion = new SqlConnection(CadenaConexion);
            AbrirConexion();
        }

        public string CadenaConexion { get; private set; }

        /// <summary>
        /// The row the cursor stands on, or null when the last query gave none or all were read.
        /// </summary>
        public DataRow FilaActual
        {
            get { return fila < resultado.Rows.Count ? resultado.Rows[fila] : null; }
        }

        public void AbrirConexion()
        {
            if (conexion.State != ConnectionState.Open)
                conexion.Open();
        }

        /// <summary>
        /// Closes the connection; returns "" or the error met while closing.
        /// </summary>
        public string CerrarConexion()
        {
            try
            {
                conexion.Close();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public bool ExisteConexion()
        {
            return conexion.State != ConnectionState.Broken;
        }

        /// <summary>
        /// Runs the query and puts the cursor on its first row.
        /// </summary>
        public void EjecutaQuery(string query, params SqlParameter[] parametros)
        {
            AbrirConexion();
            using (var comando = new SqlCommand(query, conexion))
            using (var adaptador = new SqlDataAdapter(comando))
            {
                comando.Parameters.AddRange(parametros);
                resultado = new DataTable();
                adaptador.Fill(resultado);
            }
            fila = 0;
        }

        public bool hayRegistros()
        {
            return resultado.Rows.Count > 0;
        }

        public bool siguienteFila()
        {
            return ++fila < resultado.Rows.Count;
        }
    }
}
