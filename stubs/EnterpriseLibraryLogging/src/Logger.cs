// Stands in for Enterprise Library Logging (Microsoft.Practices.EnterpriseLibrary.Logging), which no package
// registry serves: the Logger.Write(LogEntry) and LogEntry members that 043 and 007 call. The entries go to the
// program's SACi log (SaciLog), with the same message, category, priority, event id, severity and title.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; }
        public int Priority { get; set; }
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; }
        public string Title { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; set; }
        public ICollection<string> Categories { get; set; }
        /// <summary>The activity the entry belongs to, as the callers number it.</summary>
        public int ActivityId { get; set; }

        /// <summary>The category of the entry: the first of Categories.</summary>
        public string Category
        {
            get { return Categories != null && Categories.Count > 0 ? System.Linq.Enumerable.First(Categories) : null; }
            set { Categories = new List<string> { value }; }
        }

        public LogEntry()
        {
            Categories = new List<string>();
            Message = string.Empty;
            Priority = -1;
            Severity = TraceEventType.Information;
        }

        public LogEntry(object message) : this()
        {
            Message = message == null ? string.Empty : message.ToString();
        }

        public LogEntry(object message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties = null)
        {
            Categories = new List<string>();
            Message = message == null ? string.Empty : message.ToString();
            Category = category;
            Priority = priority;
            EventId = eventId;
            Severity = severity;
            Title = title;
            ExtendedProperties = properties;
        }
    }

    public static class Logger
    {
        public static void Write(object message)
        {
            Write(new LogEntry(message, "General", -1, 0, TraceEventType.Information, string.Empty));
        }

        public static void Write(object message, string category, int priority, int eventId, TraceEventType severity, string title)
        {
            Write(new LogEntry(message, category, priority, eventId, severity, title));
        }

        public static void Write(LogEntry entry)
        {
            // Only the first category, the one Category returns, is passed on; Enterprise
            // Library's Logger routes an entry to the listeners of each of its categories.
            SaciLog.Logger.Write(new SaciLog.LogEntry(entry.Message, entry.Category, entry.Priority, entry.EventId, toSaci(entry.Severity), entry.Title, entry.ExtendedProperties));
        }

        private static SaciLog.TraceEventType toSaci(TraceEventType severity)
        {
            switch (severity)
            {
                case TraceEventType.Critical: return SaciLog.TraceEventType.Critical;
                case TraceEventType.Error: return SaciLog.TraceEventType.Error;
                case TraceEventType.Verbose: return SaciLog.TraceEventType.Verbose;
                case TraceEventType.Start: return SaciLog.TraceEventType.Start;
                case TraceEventType.Stop: return SaciLog.TraceEventType.Stop;
                // Warning and any other severity not listed here become Information, whereas
                // Enterprise Library keeps an entry's severity as given.
                default: return SaciLog.TraceEventType.Information;
            }
        }
    }
}
