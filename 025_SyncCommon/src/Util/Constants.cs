/*
 * Shared literal values used across the sync code.
 */
namespace SyncCommon.Util
{
    public static class Constants
    {
        /// <summary>
        /// The summary file name, with its extension written exactly as here.
        /// </summary>
        public const string SUMMARY_FILE_NAME = "RequestSummary.json1";
    }
}
