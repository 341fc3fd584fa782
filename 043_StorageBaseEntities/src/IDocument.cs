using DSLCommon;
using DSLCommon.Interface;

namespace StorageBaseEntities
{
    /// <summary>
    /// This interface define the set of methods that must be contained by any new Storage class.  
    /// </summary>
    public interface IDocument
    {

        IDocumentBase GetDocument();

        void SetDocument(Metadata document);
    }

}
