/*
 * Outcome of an upload, reported in UploadFileSharingResult as SUCCESS, WARNING or FAIL.
 */
namespace RALTENOR.FileSharing.Schema
{
    public enum ResultType
    {
        SUCCESS,WARNING,FAIL
    }

    
}
