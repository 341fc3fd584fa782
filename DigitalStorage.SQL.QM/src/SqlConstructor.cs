/*
 * Turns parsed query parameters into parameterized SQL, once per configured data source. Create
 * gives an empty builder, and ConfigDataSource and ConfigQuery each replace one part of its state
 * and return it for chaining. Build resolves each source's dictionary through DictionaryMapContext
 * and builds against it. It gathers the named elements' tables into FROM and joins, and appends
 * condition values to one SqlParameter list whose positions name them.
 */
using DigitalStorage.SQL.QM.ADD.Interface;
using DigitalStorage.SQL.QM.ADD.MapsConfig;
using DigitalStorage.SQL.QM.Config;
using DigitalStorage.SQL.QM.Config.DataSources;
using DigitalStorage.SQL.QM.Config.Sphinx;
using DigitalStorage.SQL.QM.ErrorHandling;
using DigitalStorage.SQL.QM.Parameters;
using DigitalStorage.SQL.QM.SqlParamConfig;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace DigitalStorage.SQL.QM
{
    /// <summary>
    /// Builds the SELECT of a JSON query (SqlQueryParameters) over the tables that the dictionary
    /// of each data source maps its tags to:
    /// SELECT Tabla.Campo Etiqueta, ... FROM Tabla LEFT JOIN Otra ON Tabla.Rel = Otra.Rel WHERE ... ORDER BY ...
    /// The first table named is the main one; the others join it by their CampoRelacion. Values
    /// only go in as parameters. Attributes and order tags unknown to the dictionary are left out;
    /// an unknown condition tag is refused.
    /// </summary>
    public class SqlConstructor
    {
        /// <summary>
        /// Null from ConfigDataSource becomes empty, so Build then returns an empty list.
        /// </summary>
        private List<ConfigQueryDataSource> _dataSources = new List<ConfigQueryDataSource>();
        private SqlQueryParameters _parameters = new SqlQueryParameters();

        private SqlConstructor() { }

        public static SqlConstructor Create()
        {
            return new SqlConstructor();
        }

        public SqlConstructor ConfigDataSource(List<ConfigQueryDataSource> dataSources)
        {
            _dataSources = dataSources ?? new List<ConfigQueryDataSource>();
            return this;
        }

        public SqlConstructor ConfigQuery(string jsonQuery)
        {
            // Reads the typed property names directly; the short ATTR/COND/SORT form goes through
            // SqlQueryParameterAdapter instead. A JSON null gives the empty default.
            _parameters = JsonConvert.DeserializeObject<SqlQueryParameters>(jsonQuery) ?? new SqlQueryParameters();
            return this;
        }

        /// <summary>One query per data source.</summary>
        public List<SqlQuery> Build()
        {
            // Each inner Build starts its own SqlParameter list, so numbering restarts at @p0 for
            // every query.
            return _dataSources.Select(ds => Build(DictionaryMapContext.Instance.GetDictionary(ds.Diccionario))).ToList();
        }

        private SqlQuery Build(DictionaryMap map)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Unknown attribute tags drop out, and tags resolving to the same Etiqueta keep only
            // the first, e.g. ['A','B','A'] yields A, B.
            List<IDiccionarioElement> attributes = _parameters.Atributos.Select(a => map.Find(a)).Where(e => e != null)
                                                              .GroupBy(e => e.Etiqueta).Select(g => g.First()).ToList();
            // ToList runs the lookups now, so an unknown condition tag throws before any SQL is
            // produced.
            List<KeyValuePair<IDiccionarioElement, SqlQueryCondition>> conditions = _parameters.Conditions.Select(c =>
            {
                IDiccionarioElement element = map.Find(c.Field);
                if (element == null)
                {
                    throw new QueryManagerException(string.Format("La etiqueta '{0}' de la condicion no existe en el diccionario", c.Field));
                }
                return new KeyValuePair<IDiccionarioElement, SqlQueryCondition>(element, c);
            }).ToList();
            var order = _parameters.Order.Select(o => new { Element = map.Find(o.Field), o.Descending }).Where(o => o.Element != null).ToList();

            // This order decides the main table: the first attribute's table, else the first
            // condition's, else the first order tag's.
            List<IDiccionarioElement> named = attributes.Concat(conditions.Select(c => c.Key)).Concat(order.Select(o => o.Element)).ToList();
            List<string> tables = named.Select(e => e.TablaADD).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (tables.Count == 0)
            {
                throw new QueryManagerException("La consulta no nombra ninguna etiqueta del diccionario");
            }
            string main = tables[0];
            string mainRelation = named.First(e => e.TablaADD.Equals(main, StringComparison.OrdinalIgnoreCase)).CampoRelacion;

            string select = string.Join(", ", attributes.Select(e => Column(e) + " " + e.Etiqueta));
            // Each further table t joins on the main relation field = the CampoRelacion of t's
            // first element, e.g. tables [A, B] with relations X and Y give 'A LEFT JOIN B ON A.X
            // = B.Y'.
            string from = main + string.Concat(tables.Skip(1).Select(t => string.Format(" LEFT JOIN {0} ON {1}.{2} = {0}.{3}",
                                  t, main, mainRelation, named.First(e => e.TablaADD.Equals(t, StringComparison.OrdinalIgnoreCase)).CampoRelacion)));
            // Conditions fill the shared list in order, so earlier conditions get lower @p
            // numbers.
            List<string> where = conditions.Select(c => Condition(c.Key, c.Value, parameters)).ToList();

            // With no conditions '1 = 1' keeps the WHERE clause valid.
            string text = "SELECT " + (select.Length > 0 ? select + " " : string.Empty) + "FROM " + from
                        + " WHERE " + (where.Count > 0 ? string.Join(" AND ", where) : "1 = 1");
            if (order.Count > 0)
            {
                text += " ORDER BY " + string.Join(", ", order.Select(o => Column(o.Element) + (o.Descending ? " DESC" : string.Empty)));
            }
            return new SqlQuery(text, parameters);
        }

        private static string Column(IDiccionarioElement element)
        {
            return element.TablaADD + "." + element.CampoADD;
        }

        private static string Condition(IDiccionarioElement element, SqlQueryCondition condition, List<SqlParameter> parameters)
        {
            string column = Column(element);
            // Checked for every operator, so Rango always has a Values[0] to read.
            if (condition.Values.Count == 0)
            {
                throw new QueryManagerException(string.Format("La condicion sobre '{0}' no tiene valores", condition.Field));
            }
            string sql;
            switch (condition.Operator)
            {
                case QueryOperator.Contiene:
                    // Each value becomes its own LIKE parameter, ORed, e.g. two values give '(T.C
                    // LIKE @p0 OR T.C LIKE @p1)' on an empty list.
                    sql = "(" + string.Join(" OR ", condition.Values.Select(v => column + " LIKE " + Add(parameters, MatchPattern.Contains(v)))) + ")";
                    break;
                case QueryOperator.Rango:
                    DateTime desde = Date(condition, condition.Values[0]);
                    // Only the first and last values count, and one value gives a one-day range;
                    // adding a day and comparing with < takes in every time on the last day.
                    DateTime hasta = Date(condition, condition.Values[condition.Values.Count - 1]).AddDays(1);
                    sql = "(" + column + " >= " + Add(parameters, desde) + " AND " + column + " < " + Add(parameters, hasta) + ")";
                    break;
                default:
                    // Only a lone value spelled exactly 'NULL' becomes IS NULL; among several
                    // values it goes into IN as a string.
                    if (condition.Values.Count == 1 && condition.Values[0] == "NULL")
                        sql = column + " IS NULL";
                    else if (condition.Values.Count == 1)
                        sql = column + " = " + Add(parameters, condition.Values[0]);
                    else
                        sql = column + " IN (" + string.Join(", ", condition.Values.Select(v => Add(parameters, v))) + ")";
                    break;
            }
            return condition.Inverse ? "NOT (" + sql + ")" : sql;
        }

        private static DateTime Date(SqlQueryCondition condition, string value)
        {
            DateTime date;
            // Exact invariant dd/MM/yyyy: a day or month without its leading zero, or a time part,
            // is refused.
            if (!DateTime.TryParseExact(value, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                throw new QueryManagerException(string.Format("La fecha '{0}' de la condicion sobre '{1}' no es dd/MM/yyyy", value, condition.Field));
            }
            return date;
        }

        private static string Add(List<SqlParameter> parameters, object value)
        {
            // Named from the count before adding, so @pN is always at index N; SqlQuery.ToString
            // relies on that to put literals back.
            string name = "@p" + parameters.Count;
            // DateTime values are typed DateTime; everything else, LIKE patterns included, goes as
            // NVarChar.
            SqlParameter parameter = new SqlParameter(name, value is DateTime ? SqlDbType.DateTime : SqlDbType.NVarChar) { Value = value };
            parameters.Add(parameter);
            return name;
        }
    }
}
