using DSLCommon;
using DSLCommon.Interface;

namespace StorageBaseEntities
{
    /// <summary>
    /// The handler of a metadata type that DocumentFactory does not map: it keeps the metadata it is given and
    /// answers its document as stored (DSLCommon.Document), without a typed reading of it.
    /// </summary>
    public partial class EmptyDocument
    {
        private Metadata _metadata;

        public IDocumentBase GetDocument()
        {
            return _metadata == null || _metadata.Document == null ? null : Serializer.DeserializeObject<Document>(_metadata.Document.OuterXml);
        }

        public void SetDocument(Metadata document)
        {
            _metadata = document;
        }
    }
}
