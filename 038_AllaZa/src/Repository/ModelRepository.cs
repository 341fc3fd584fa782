using DSLCommon;
using DSLCommon.DataAccess;
using DSLCommon.DataAccess.SQL;
using DSLCommon.DataAccess.SQLProvider;
using DigitalStorage.SQL.QM;
using TorvoTo.Samples.ServiceModel;

namespace AllaZa.Repository
{
    /// <summary>
    /// Repository bound to no company, built with an empty company guid.
    /// </summary>
    public class ModelRepository : RepositoryBase
    {
        public ModelRepository() : base("") { }
    }
}
