/*
 * Static helpers that build a trace message and write it through SaciLog.Logger, one helper per
 * event type. loggerInfo formats "method - msg". The rest prefix the runtime type name of value,
 * so loggerStart("writeContent", "x", aContentFSUtil) writes "ContentFSUtil: writeContent - x".
 * Every entry uses category "Trace", the same 1, and value's type name.
 */
namespace ContentManager.Common
{
    /// <summary>
    /// T only types the value argument; messages use value's runtime type, which can be a subclass
    /// of T.
    /// </summary>
    public class LoggerMessage<T>
    {
        public static void loggerInfo(string methodName, string msg, T value)
        {
            string _msg = string.Format("{0} - {1}", methodName, msg);
            // Passes 3 here, while Start and Stop pass 2, Error 1, Critical 0 and Verbose 4. value
            // must not be null, since GetType on null throws NullReferenceException.
            SaciLog.Logger.Write(new SaciLog.LogEntry(_msg, "Trace", 3, 1, SaciLog.TraceEventType.Information, value.GetType().Name, null));
        }
        public static void loggerStart(string methodName, string msg, T value)
        {
            string _msg = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            SaciLog.Logger.Write(new SaciLog.LogEntry(_msg, "Trace", 2, 1, SaciLog.TraceEventType.Start, value.GetType().Name, null));
        }
        public static void loggerStop(string methodName, string msg, T value)
        {
            string _msg = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            SaciLog.Logger.Write(new SaciLog.LogEntry(_msg, "Trace", 2, 1, SaciLog.TraceEventType.Stop, value.GetType().Name, null));
        }
        public static void loggerError(string methodName, string msg, T value)
        {
            string _msg = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            SaciLog.Logger.Write(new SaciLog.LogEntry(_msg, "Trace", 1, 1, SaciLog.TraceEventType.Error, value.GetType().Name, null));
        }
        public static void loggerCritical(string methodName, string msg, T value)
        {
            string _msg = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            SaciLog.Logger.Write(new SaciLog.LogEntry(_msg, "Trace", 0, 1, SaciLog.TraceEventType.Critical, value.GetType().Name, null));
        }
        public static void loggerVerbose(string methodName, string msg, T value)
        {
            string _msg = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            SaciLog.Logger.Write(new SaciLog.LogEntry(_msg, "Trace", 4, 1, SaciLog.TraceEventType.Verbose, value.GetType().Name, null));
        }
    }
}
