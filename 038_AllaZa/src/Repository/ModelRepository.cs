/*
 * Repository bound to an empty company identifier, adding nothing to RepositoryBase.
 */
using DSLCommon;
using DigitalStorage.SQL.QM;

namespace AllaZa.Repository
{
    public class ModelRepository : RepositoryBase
    {
        public ModelRepository() : base("") { }
    }
}
