/*
 * Output format, with the Description texts "xml" and "json".
 */
using System.ComponentModel;

namespace SyncCommon.Util
{
    public enum DocType : int
    {
        [Description("xml")]
        XML = 0,
        [Description("json")]
        JSON = 1
    }
}
