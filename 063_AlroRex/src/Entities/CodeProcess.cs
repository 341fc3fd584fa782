namespace AlroRex.Entities
{
    /// <summary>
    /// The stages of a download request (the Synchronizer table's CurrentProcess), as 023's DBManager.Constants numbers them.
    /// </summary>
    public enum CodeProcess
    {
        DOWNLOADING = 1,
        UNZIPPING = 2,
        VALIDATING = 3,
        UPLOADING = 4,
        UPDATING_METADATA = 5,
        FINALIZED = 6
    }

    /// <summary>
    /// A request's ErrorCode: EXIT (0, an empty cell) is a request without error.
    /// </summary>
    public enum CodeStatus
    {
        EXIT = 0
    }
}
