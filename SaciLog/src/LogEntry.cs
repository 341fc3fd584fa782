/*
 * Holds the fields of one log entry. Every constructor ends in the parameterless one, which sets
 * the defaults before the others overwrite them. The enum-typed constructors store enum numbers in
 * Priority and EventId, so level, timing, type and code reach the text only as numbers. The
 * exception is EventCode, whose name also becomes the Title.
 */
using System;
using System.Collections.Generic;

namespace SaciLog
{
    /// <summary>
    /// One entry of the log: a message with its category, priority, event id, kind and title.
    /// </summary>
    public class LogEntry
    {
        public string Message { get; set; }
        public string Category { get; set; }
        public int Priority { get; set; }
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; }
        public string Title { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; set; }
        public DateTime TimeStamp { get; set; }

        public LogEntry()
        {
            Category = "General";
            // Priority -1 and the int default EventId 0 mark an entry built without them, which is
            // what Logger.Write(string) produces.
            Priority = -1;
            Severity = TraceEventType.Information;
            Title = string.Empty;
            TimeStamp = DateTime.Now;
        }

        public LogEntry(string message) : this()
        {
            Message = message;
        }

        public LogEntry(string message, string category, int priority, int eventId, TraceEventType severity, string title)
            : this(message, category, priority, eventId, severity, title, null)
        {
        }

        public LogEntry(string message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this(message)
        {
            Category = category;
            Priority = priority;
            EventId = eventId;
            Severity = severity;
            Title = title;
            ExtendedProperties = properties;
        }

        public LogEntry(string message, string category, LogLevel level, TimingLevel timing, TraceEventType severity, string title)
            : this(message, category, (int)level, (int)timing, severity, title, null)
        {
        }

        /// <summary>
        /// With EntryLogType.METODO and EventCode.ADD, Priority becomes 2, EventId 1 and Title
        /// "ADD". The chained constructor takes no logCategory, so that value is stored only in the
        /// body below.
        /// </summary>
        public LogEntry(string message, string category, EntryLogType type, EntryLogCategory logCategory, TraceEventType severity, EventCode code, IDictionary<string, object> properties)
            : this(message, category, (int)type, (int)code, severity, code.ToString(), properties)
        {
            // Copies the caller's dictionary, or starts an empty one when it is null, so adding
            // EntryLogCategory never changes the caller's object. A key already named
            // EntryLogCategory is overwritten.
            ExtendedProperties = new Dictionary<string, object>(properties ?? new Dictionary<string, object>());
            ExtendedProperties["EntryLogCategory"] = logCategory;
        }
    }
}
