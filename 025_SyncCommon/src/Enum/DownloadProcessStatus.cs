using System.ComponentModel;

namespace SyncCommon.Enum
{
    /// <summary>
    /// Stages of a download request (the CurrentProcess column of the Synchronizer table).
    /// </summary>
    public enum DownloadProcessStatus : int
    {
        [Description("Downloading")]
        Downloading = 1,
        [Description("Unzipping")]
        Unzipping = 2,
        [Description("Validating")]
        Validating = 3,
        [Description("Uploading")]
        Uploading = 4,
        [Description("UpdateMetadata")]
        UpdateMetadata = 5,
        [Description("Finalized")]
        Finalized = 6
    }
}
