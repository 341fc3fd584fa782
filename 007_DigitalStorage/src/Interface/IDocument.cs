/*
 * Gets a document as IDocumentBase and sets one from Metadata.
 */
using DSLCommon;
using DSLCommon.Interface;

namespace DigitalStorage.Interface
{
    public interface IDocument
    {
        IDocumentBase GetDocument();
        void SetDocument(Metadata document);
    }
}
