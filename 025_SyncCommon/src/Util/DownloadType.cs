using System.ComponentModel;

namespace SyncCommon.Util
{
    public enum DownloadType : int
    {
        /// <summary>
        /// None is 0 and is the default of an unset field.
        /// </summary>
        [Description("None")]
        None = 0,
        [Description("Datalake")]
        Datalake = 1,
        [Description("Platform")]
        Platform = 2,
        /// <summary>
        /// Null chooses no download provider; Scheduler is the automatic (scheduled) downloads.
        /// </summary>
        [Description("Null")]
        Null = 3,
        [Description("Scheduler")]
        Scheduler = 4
    }
}
