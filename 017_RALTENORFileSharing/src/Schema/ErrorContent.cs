/*
 * Error code and message returned inside UploadFileSharingResult, declared without data contract
 * attributes.
 */
namespace RALTENOR.FileSharing.Schema
{
    public class ErrorContent
    {
        public int Code
        { get; set; }

        public string Message
        { get; set; }
    }
}
