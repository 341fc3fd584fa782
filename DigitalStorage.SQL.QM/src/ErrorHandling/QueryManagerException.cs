using System;

namespace DigitalStorage.SQL.QM.ErrorHandling
{
    /// <summary>A JSON query that can't be turned into SQL: an unknown tag or operator, a bad date, no dictionary.</summary>
    public class QueryManagerException : Exception
    {
        public QueryManagerException(string message) : base(message) { }
    }
}
