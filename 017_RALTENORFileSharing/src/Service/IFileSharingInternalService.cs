/*
 * Internal WCF contract that finds a stored record by its hash, streams a document back by GUID
 * together with RFC and serial number, and deletes a document by GUID.
 */
using System.ServiceModel;
using RALTENOR.FileSharing.Schema;

namespace RALTENOR.FileSharing.Service
{
    [ServiceContract]
    public interface IFileSharingInternalService
    {
        [OperationContract]
        GetFileSharingResult GetIDByHash(GetHashParams getHashParams);

        [OperationContract]
        System.IO.Stream GetDocument(GetDocumentParams getDocumentParams);

        [OperationContract]
        void DeleteFileSharing(DeleteDocumentParams deleteDocumentParams);
    }

    
}
