using DSLCommon;
using DSLCommon.Interface;

namespace StorageBaseEntities
{
    public partial class EmptyDocument : IDocument
    {
    }
}
