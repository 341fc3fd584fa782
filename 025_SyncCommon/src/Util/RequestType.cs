/*
 * Scheduling mode. Daily is 0, the enum's default value.
 */
using System.ComponentModel;

namespace SyncCommon.Util
{
    public enum RequestType : int
    {
        [Description("Daily")]
        Daily = 0,
        [Description("Every")]
        Every = 1
    }
}
