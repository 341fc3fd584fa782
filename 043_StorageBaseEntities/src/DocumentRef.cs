using DSLCommon;

namespace StorageBaseEntities
{
    /// <summary>
    /// Plain reference to another stored document by GUID and metadata type.
    /// </summary>
    public class DocumentRef
    {
        public string GuidDocument { get; set; }
        public MetadataType DocumentType { get; set; }

        public DocumentRef()
        {
        }
    }
}
