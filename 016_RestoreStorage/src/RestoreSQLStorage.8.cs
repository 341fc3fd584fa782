using Ionic.Zip;
using Newtonsoft.Json;
using RestoreStorage.Entities;
using SaciLog.Common;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Sql;

namespace RestoreStorage
{
    public partial class RestoreSQLStorage
    {
    }
}
