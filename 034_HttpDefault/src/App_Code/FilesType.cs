namespace HttpDefault.App_Code
{
    /// <summary>
    /// The kind of files an upload hands to ProcessFileRequest.FileUpload (its isIssued argument): 0 received
    /// documents, 1 issued documents, or certificates.
    /// </summary>
    public static class FilesType
    {
        public const int CERTIFICATES = 2;
    }
}
