/*
 * Turns a LogEntry into one tab-separated line and appends its extended properties as key=value
 * pairs.
 */
using System.Linq;

namespace SaciLog.Formatters
{
    /// <summary>
    /// Writes an entry as one line of text.
    /// </summary>
    public class TextFormatter
    {
        public string Format(LogEntry entry)
        {
            // Writes seven fields in a fixed order. Severity prints as its enum name, such as
            // Error, and a null Title or Message prints as empty.
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}",
                entry.TimeStamp, entry.Severity, entry.Category, entry.Priority, entry.EventId, entry.Title, entry.Message);
            if (entry.ExtendedProperties != null && entry.ExtendedProperties.Count > 0)
            {
                // A dictionary holding EntryLogCategory with the value PROCESO adds a tab followed
                // by EntryLogCategory=PROCESO. A null or empty dictionary adds nothing, so the
                // line has no trailing tab.
                line += "\t" + string.Join(";", entry.ExtendedProperties.Select(p => p.Key + "=" + p.Value));
            }
            return line;
        }
    }
}
