/*
 * Writes entries through SaciLog's Logger with the message formatted as "TypeName: method - msg"
 * and the title set to the runtime type name of value, so value must not be null. Priority falls
 * as severity rises: 3 for information, 1 for error, 0 for critical. ValidationDBLog hides the
 * info and error writers to use its own category, but loggerCritital is not hidden and still logs
 * under "ScriptApplier" when called through ValidationDBLog.
 */
using SaciLog;

namespace ScriptApplier.Common
{
    /// <summary>
    /// Log of the script runs, category "ScriptApplier"; the title is the runtime type of value.
    /// </summary>
    public class ScriptApplierLog<T>
    {
        protected static void write(string category, string methodName, string msg, T value, int priority, TraceEventType severity)
        {
            // The event id is always 1. For example, a value of type Runner with method "Apply"
            // and msg "done" gives "Runner: Apply - done".
            Logger.Write(new LogEntry(string.Format("{0}: {1} - {2}", value.GetType().Name, methodName, msg), category, priority, 1, severity, value.GetType().Name, null));
        }

        public static void loggerInfo(string methodName, string msg, T value)
        {
            write("ScriptApplier", methodName, msg, value, 3, TraceEventType.Information);
        }

        public static void loggerError(string methodName, string msg, T value)
        {
            write("ScriptApplier", methodName, msg, value, 1, TraceEventType.Error);
        }

        public static void loggerCritital(string methodName, string msg, T value)
        {
            write("ScriptApplier", methodName, msg, value, 0, TraceEventType.Critical);
        }
    }

    /// <summary>
    /// Log of the schema validations (BDValidationsLog), category "ValidationDB".
    /// </summary>
    public class ValidationDBLog<T> : ScriptApplierLog<T>
    {
        public static new void loggerInfo(string methodName, string msg, T value)
        {
            write("ValidationDB", methodName, msg, value, 3, TraceEventType.Information);
        }

        public static new void loggerError(string methodName, string msg, T value)
        {
            write("ValidationDB", methodName, msg, value, 1, TraceEventType.Error);
        }
    }
}
