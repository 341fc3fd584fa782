/*
 * Finds the digital document id of one employee's payroll receipt. The comma-separated key is
 * parsed into name and value pairs, ignoring case. Four of these values are bound as SQL
 * parameters in a join of the receipt, employee, period and period-type tables. The id is then
 * read from the connection's current row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Utilidades;

namespace Nominas
{
    /// <summary>
    /// Payroll queries. The key names one employee's receipt of one period:
    /// "ejercicio=,nombretipoperiodo=,numeroperiodo=,codigoempleado=,fechaini=,fechafin=[,DoctoType=]".
    /// </summary>
    public class NominasQuerys : Aplicativo
    {
        private string _Empresa;

        public NominasQuerys(Sql conexion) : base(conexion) { }

        public override void SetEmpresa(string aEmpresa) { _Empresa = aEmpresa; }

        /// <summary>
        /// GUID mode returns the id of the receipt's digital document, or "0" when there is none.
        /// </summary>
        public override string QueryGenerico(string llave, string campos, int modo, string printvaluecero, string camposRDL = "")
        {
            var valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // For "ejercicio=3,codigoempleado=E7" the map holds ejercicio→"3" and
            // codigoempleado→"E7", with spaces trimmed.
            foreach (var par in llave.Split(','))
            {
                var partes = par.Split('=');
                // A pair with no '=' or with more than one is dropped, so "a=b=c" adds nothing.
                if (partes.Length == 2)
                    valores[partes[0].Trim()] = partes[1].Trim();
            }

            // The key is parsed before this check, but no other mode runs a query.
            if (modo != (int)Modo.GUID)
                return "Modo incorrecto";

            var query = new QueryBuilder("c.guiddocumentodsl", "nom10043 c");
            query.agregaJoin("nom10001 e", "e.idempleado = c.idempleado", TipoJoin.INNER);
            query.agregaJoin("nom10002 p", "p.idperiodo = c.idperiodo", TipoJoin.INNER);
            query.agregaJoin("nom10023 t", "t.idtipoperiodo = p.idtipoperiodo", TipoJoin.INNER);
            query.setWhere("p.ejercicio = @ejercicio and t.nombretipoperiodo = @nombretipoperiodo and p.numeroperiodo = @numeroperiodo and e.codigoempleado = @codigoempleado");
            var parametros = new List<SqlParameter>();
            foreach (var nombre in new[] { "ejercicio", "nombretipoperiodo", "numeroperiodo", "codigoempleado" })
                parametros.Add(new SqlParameter("@" + nombre, valores.ContainsKey(nombre) ? valores[nombre] : ""));
            conexion.EjecutaQuery(query.ToString(), parametros.ToArray());
            var guid = conexion.hayRegistros() ? getValorAtributo("guiddocumentodsl") : "";
            // Both no row and an empty id give "0".
            return guid == "" ? "0" : guid;
        }
    }
}
