using System;
using Utilidades;

namespace ContabilidadBancos
{
    public class ContabilidadBancosQuerys : Aplicativo
    {
        /// <summary>
        /// Default company until SetEmpresa replaces it; no null or empty check is made on the new
        /// value.
        /// </summary>
        private string _Empresa = "ctDemo";
        public ContabilidadBancosQuerys(Sql conexion) : base(conexion) { }
        public override void SetEmpresa(string aEmpresa) { _Empresa = aEmpresa; }

        public override string QueryGenerico(string llave, string campos, int modo, string printvaluecero, string camposRDL = "")
        {
            // Splitting on '=' too means "C_REFEREN=" and "C_REFEREN" both yield the key name,
            // with an empty trailing entry for the first form.
            string[] _llave = llave.Split(new char[] { ',', '=' });     // Puede venir una condicion de este tipo ... "C_REFEREN=" ó "C_REFEREN"
            string[] _campos = campos.Split(new char[] { ',', '.' });   // Los campos solicitados, puede venir condicionados "Tabla1.C_REFEREN" que puede servir para conectar la tabla a otra
            int ii = 0;
            foreach (string sq in _llave) { _llave[ii] = sq.Trim(); ++ii; }
            // Splitting on '.' separates a table prefix from its field, e.g. "Tabla1.C_REFEREN"
            // becomes "Tabla1" and "C_REFEREN".
            agruparCampos(_campos);  // Aqui se hace el llenado de los arreglos agrupados por tablas

            getCamposTabla("Nom10001");

            getCamposTabla("Nom10002");

            // existe Empresa ??
            if (modo == 1)
            {
                conexion.EjecutaQuery("SELECT TOP 1 * FROM Empresas");
                return documento.ToString();
            }

            conexion.EjecutaQuery("SELECT TOP 1 * FROM Etiquetas");
            return documento.ToString();
        }
    }
}
