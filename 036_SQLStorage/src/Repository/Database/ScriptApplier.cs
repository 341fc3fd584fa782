/*
 * One SQLQM.DataContext is shared by the whole static class; the static constructor builds it
 * once, before any static member runs.
 */
using System.Data.SqlClient;
using SQLStorage.Repository.SQLQM;

namespace SQLStorage.Repository.Database
{
    public static class ScriptApplier
    {
        private static SQLQM.DataContext _dataContext;

        static ScriptApplier()
        {
            _dataContext = new SQLQM.DataContext();
        }

        public static void CreateDBDirectory(string serverName, string userName, string Password)
        {
        }
    }
}
