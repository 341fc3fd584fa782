using System;
using System.IO;
using SaciLog.Formatters;

namespace SaciLog
{
    /// <summary>
    /// Writes the log entries of the program to the file Log\Saci&lt;LOG_DATE&gt;.log beside it.
    /// LOG_DATE is the process environment variable set at start (yyyyMMdd); without it, the day of the entry.
    /// </summary>
    public static class Logger
    {
        private static readonly object sync = new object();
        private static readonly TextFormatter formatter = new TextFormatter();

        public static string LogFile
        {
            get
            {
                string date = Environment.GetEnvironmentVariable("LOG_DATE");
                if (string.IsNullOrEmpty(date))
                {
                    date = DateTime.Now.ToString("yyyyMMdd");
                }
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Saci" + date + ".log");
            }
        }

        public static void Write(string message)
        {
            Write(new LogEntry(message));
        }

        public static void Write(string message, TraceEventType severity)
        {
            Write(new LogEntry(message) { Severity = severity });
        }

        public static void WriteError(string message)
        {
            Write(message, TraceEventType.Error);
        }

        public static void Write(LogEntry entry)
        {
            string line = formatter.Format(entry);
            try
            {
                lock (sync)
                {
                    string file = LogFile;
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // A log that can't be written never stops the caller.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
