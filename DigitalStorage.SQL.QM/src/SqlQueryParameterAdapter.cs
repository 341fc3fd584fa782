/*
 * Converts the services' short-keyed query into SqlQueryParameters. Null lists are read as empty,
 * and attribute tags are trimmed with blanks dropped. Each condition is checked and copied, and
 * each sort entry becomes one or more order items. A null parameter yields an empty query, which
 * SqlConstructor refuses when building.
 */
using DigitalStorage.SQL.QM.Config;
using DigitalStorage.SQL.QM.ErrorHandling;
using DigitalStorage.SQL.QM.Paramerters;
using DigitalStorage.SQL.QM.Parameters;
using DigitalStorage.SQL.QM.SqlParamConfig;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DigitalStorage.SQL.QM
{
    /// <summary>Reads a query from the form the services write into the form the constructor takes.</summary>
    public static class SqlQueryParameterAdapter
    {
        public static SqlQueryParameters ConvertParameter(SqlQueryStringArrayParameter parameter)
        {
            SqlQueryParameters result = new SqlQueryParameters();
            if (parameter == null)
            {
                return result;
            }
            result.Atributos = (parameter.Atributos ?? new List<string>())
                .Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim()).ToList();

            foreach (var cond in parameter.Condiciones ?? new List<SqlQueryArrayCondition>())
            {
                // IsDefined checks the raw number, so any value outside QueryOperator throws
                // instead of being cast.
                if (!Enum.IsDefined(typeof(QueryOperator), cond.Operador))
                {
                    throw new QueryManagerException(string.Format("El operador {0} de la condicion sobre '{1}' no existe", cond.Operador, cond.Campo));
                }
                SqlQueryCondition condition = new SqlQueryCondition()
                {
                    Field = (cond.Campo ?? string.Empty).Trim(),
                    Operator = (QueryOperator)cond.Operador,
                    Inverse = cond.Inverso == 1
                };
                foreach (string value in cond.Valores ?? new List<string>())
                {
                    // A range comes as one value "desde|hasta".
                    if (condition.Operator == QueryOperator.Rango)
                        condition.Values.AddRange((value ?? string.Empty).Split('|').Select(v => v.Trim()));
                    else
                        condition.Values.Add(value ?? string.Empty);
                }
                result.Conditions.Add(condition);
            }

            if (parameter.Sort != null && parameter.Sort.Atributos != null)
            {
                foreach (string item in parameter.Sort.Atributos.Where(a => !string.IsNullOrWhiteSpace(a)))
                {
                    // Any colon makes every tag in the item descending; an item of only ':' adds
                    // nothing, since empty pieces are dropped.
                    bool descending = item.Contains(":");
                    foreach (string field in item.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        result.Order.Add(new SqlQueryOrder() { Field = field.Trim(), Descending = descending });
                    }
                }
            }
            return result;
        }
    }
}
