/*
 * Six static helpers each build one message string and pass it to Logger.Write as a new LogEntry.
 * Every entry carries the fixed "Trace" string, the number 1, a severity-specific level and
 * TraceEventType, and the runtime type name of value. The methods share no state, so they can be
 * called in any order.
 */
using SaciLog;

namespace DSLCommon.ErrorHandling
{
    /// <summary>
    /// T is used only to type the value parameter; the category comes from value's runtime type, so
    /// value must not be null.
    /// </summary>
    public class LoggerMessage<T>
    {
        /// <summary>
        /// The name comes from value's runtime type, not from T. For example, with T as object and
        /// a string passed in, the entry gets "String".
        /// </summary>
        public static void loggerInfo(string methodName, string msg, T value)
        {
            // Unlike the other levels, info text omits the type name prefix.
            string text = string.Format("{0} - {1}", methodName, msg);
            // The argument after "Trace" rises with lower severity: 0 critical, 1 error, 2
            // start/stop, 3 info, 4 verbose.
            Logger.Write(
             new LogEntry(text,
             "Trace",
             3,
             1,
             TraceEventType.Information,
             value.GetType().Name,
             null));
        }

        public static void loggerStart(string methodName, string msg, T value)
        {
            // For a value of type OrderService, methodName "Save" and msg "begin", text becomes
            // "OrderService: Save - begin".
            string text = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            Logger.Write(
             new LogEntry(text,
                     "Trace",
                     2,
                     1,
                     TraceEventType.Start,
                     value.GetType().Name,
                     null));
        }

        /// <summary>
        /// Uses the same level, 2, and the same text layout as loggerStart, so start and stop
        /// entries differ only in TraceEventType.
        /// </summary>
        public static void loggerStop(string methodName, string msg, T value)
        {
            string text = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            Logger.Write(
             new LogEntry(text,
                "Trace",
                2,
                1,
                TraceEventType.Stop,
                value.GetType().Name,
                 null));
        }

        /// <summary>
        /// A null value throws NullReferenceException here, before anything is written.
        /// </summary>
        public static void loggerError(string methodName, string msg, T value)
        {
            string text = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            Logger.Write(
             new LogEntry(text,
                 "Trace",
                 1,
                 1,
                 TraceEventType.Error,
                 value.GetType().Name,
                 null));
        }

        /// <summary>
        /// Level 0 marks the most severe entries.
        /// </summary>
        public static void loggerCritical(string methodName, string msg, T value)
        {
            string text = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            Logger.Write(
             new LogEntry(text,
                 "Trace",
                 0,
                 1,
                 TraceEventType.Critical,
                 value.GetType().Name,
                 null));
        }

        /// <summary>
        /// Level 4 marks the least severe entries.
        /// </summary>
        public static void loggerVerbose(string methodName, string msg, T value)
        {
            string text = string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg);
            Logger.Write(
             new LogEntry(text,
                 "Trace",
                 4,
                 1,
                 TraceEventType.Verbose,
                 value.GetType().Name,
                 null));
        }
    }
}
