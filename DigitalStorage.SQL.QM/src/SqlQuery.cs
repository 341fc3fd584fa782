using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DigitalStorage.SQL.QM
{
    /// <summary>
    /// A query the constructor built: its text, whose values are the parameters @p0, @p1, ...,
    /// and those parameters. SqlExecuter runs it with them. Callers that hand the text on to a
    /// stored procedure (the paging of the storage) take it as a string: that text carries the
    /// values as quoted literals, since the procedure gets no parameters.
    /// </summary>
    public class SqlQuery
    {
        public SqlQuery(string text, List<SqlParameter> parameters)
        {
            Text = text;
            Parameters = parameters;
        }

        public string Text { get; private set; }

        public List<SqlParameter> Parameters { get; private set; }

        public override string ToString()
        {
            return Regex.Replace(Text, @"@p(\d+)\b", m => Literal(Parameters[int.Parse(m.Groups[1].Value)].Value));
        }

        public static implicit operator string(SqlQuery query)
        {
            return query == null ? null : query.ToString();
        }

        private static string Literal(object value)
        {
            if (value is DateTime)
            {
                return "'" + ((DateTime)value).ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            }
            return "N'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }
    }
}
