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
        Platform = 2
    }
}
