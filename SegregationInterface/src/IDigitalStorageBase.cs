namespace SegregationInterface
{
    /// <summary>
    /// A storage provider of the digital storage (036 SQLStorage, 030 MongoStorage), as the storage
    /// factory (020) registers and hands it out by name. The digital storage service (007) calls the
    /// provider's operations late-bound (dynamic), so the contract names no member of its own: the
    /// operations are those of StorageInterface.DigitalStorageBase, which the providers extend.
    /// </summary>
    public interface IDigitalStorageBase
    {
    }
}
