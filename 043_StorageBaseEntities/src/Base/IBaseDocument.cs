/*
 * Contract to return a document and to accept a metadata document.
 */
using DSLCommon;
using DSLCommon.Interface;

namespace StorageBaseEntities.Base
{
    public interface IBaseDocument
    {
        IDocumentBase GetDocument();
        void SetDocument(Metadata document);
    }

}
