using StorageInterface;

namespace MongoStorage
{
    public partial class Storage : StorageInterface.DigitalStorageBase
    {
    }
}
