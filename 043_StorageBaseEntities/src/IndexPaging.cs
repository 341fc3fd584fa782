using TorvoTo.DigitalStorageServices;
using DSLCommon.Interface;
using System.Transactions;
using System.Data.SqlClient;

namespace StorageBaseEntities
{
    /// <summary>
    /// Constantes base para operación de paging entre un Document References y N Document References
    /// </summary>
    public class IndexPaging
    {
        public const int DEFAULT_PAGING = 25;
        public const int MAX_HITS_DOCUMENT_REF = 510;
    }
}
