/*
 * Public WCF contract with one operation, which takes a document as a raw Stream and returns an
 * UploadFileSharingResult.
 */
using RALTENOR.FileSharing.Schema;
using System.IO;
using System.ServiceModel;

namespace RALTENOR.FileSharing.Service
{    
    [ServiceContract]
    public interface IFileSharingService
    {
        [OperationContract]
        UploadFileSharingResult UploadFileSharing(Stream Document);
    }
    
}
