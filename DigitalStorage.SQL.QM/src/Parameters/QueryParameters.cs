/*
 * Typed form of a query condition and an order item, filled by SqlQueryParameterAdapter and read
 * by SqlConstructor.
 */
using DigitalStorage.SQL.QM.Config;
using System.Collections.Generic;

namespace DigitalStorage.SQL.QM.Parameters
{
    /// <summary>A condition on one tag.</summary>
    public class SqlQueryCondition
    {
        public string Field { get; set; }
        /// <summary>
        /// Starts empty so values can be appended; SqlConstructor refuses a condition left with
        /// none.
        /// </summary>
        public List<string> Values { get; set; } = new List<string>();
        public QueryOperator Operator { get; set; }
        public bool Inverse { get; set; }
    }

    /// <summary>One tag of the order.</summary>
    public class SqlQueryOrder
    {
        public string Field { get; set; }
        public bool Descending { get; set; }
    }
}
