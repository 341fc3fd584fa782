namespace RALTENOR.Client
{
    /// <summary>
    /// This should be a configuration file in the client dll
    /// </summary>
    public enum ServiceURL
    {
        /// <summary>
        /// Member order fixes each underlying value, so adding one here shifts those after it.
        /// </summary>
        PDFFILESHARING_UPLOAD,
        PDFFILESHARING_DOWNLOAD,
        FILESHARINGINTERNAL_DOWNLOAD,
        FILESHARINGINTERNAL_UPLOAD,
        FILESHARING,
        BROKER,
    }
}
