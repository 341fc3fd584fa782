/*
 * Builds SELECT text: the constructor fixes the select list and table, agregaJoin appends joins in
 * call order, setWhere replaces the condition, and ToString concatenates them.
 */
using System.Text;

namespace Utilidades
{
    /// <summary>
    /// Builds a SELECT from its select list, main table, joins and condition.
    /// </summary>
    public class QueryBuilder
    {
        private readonly string select;
        private readonly string from;
        private readonly StringBuilder joins = new StringBuilder();
        private string where = "";

        public QueryBuilder(string select, string from)
        {
            this.select = select;
            this.from = from;
        }

        public void agregaJoin(string tabla, string condicion, TipoJoin tipo)
        {
            // The enum prints its name, so TipoJoin.LEFT with "t" and "c" appends " LEFT JOIN t ON
            // c".
            joins.Append(" ").Append(tipo).Append(" JOIN ").Append(tabla).Append(" ON ").Append(condicion);
        }

        public void setWhere(string condicion)
        {
            where = condicion;
        }

        public override string ToString()
        {
            // An empty condition drops WHERE: ("a", "t") with no join gives "SELECT a FROM t".
            return "SELECT " + select + " FROM " + from + joins + (where != "" ? " WHERE " + where : "");
        }
    }
}
