/*
 * Exception thrown by field validation; every message gets a fixed "DBManager Exception:" prefix.
 */
using System;

namespace DBManager.Exception
{
    [Serializable()]
    public class DBManagerException : System.SystemException
    {
        public DBManagerException(string message = "Exception no specified") : base("DBManager Exception:" + message) { }
    }
}
