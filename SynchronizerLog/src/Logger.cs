/*
 * Formats a log entry and appends it to a per-day file. Every public overload forwards a fixed
 * level, an optional source, the message and an optional exception to Write. Write builds the full
 * line first, then resolves the path, creates the folder and appends the line under one shared
 * lock.
 */
using System;
using System.IO;
using System.Reflection;

namespace SynchronizerLog
{
    /// <summary>
    /// Log of the synchronizer (SSCi) libraries: one line per entry, with date, level, source and
    /// message, in Log/Synchronizer_yyyyMMdd.log beside this assembly (the program's folder). An
    /// exception is written after its line. Logging never throws.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// This one static lock orders appends from all threads of the process, so two entries
        /// written at once do not interleave in the file.
        /// </summary>
        private static readonly object syncLog = new object();

        public static void LogInfo(string message) { Write("INFO", null, message, null); }
        public static void LogInfo(string source, string message) { Write("INFO", source, message, null); }
        public static void LogInfo(string message, Exception ex) { Write("INFO", null, message, ex); }
        public static void LogInfo(string source, string message, Exception ex) { Write("INFO", source, message, ex); }

        public static void LogWarn(string message) { Write("WARN", null, message, null); }
        public static void LogWarn(string source, string message) { Write("WARN", source, message, null); }
        public static void LogWarn(string message, Exception ex) { Write("WARN", null, message, ex); }
        public static void LogWarn(string source, string message, Exception ex) { Write("WARN", source, message, ex); }

        public static void LogError(string message) { Write("ERROR", null, message, null); }
        public static void LogError(string source, string message) { Write("ERROR", source, message, null); }
        public static void LogError(string message, Exception ex) { Write("ERROR", null, message, ex); }
        public static void LogError(string source, string message, Exception ex) { Write("ERROR", source, message, ex); }

        public static void LogFatal(string message) { Write("FATAL", null, message, null); }
        public static void LogFatal(string source, string message) { Write("FATAL", source, message, null); }
        public static void LogFatal(string message, Exception ex) { Write("FATAL", null, message, ex); }
        public static void LogFatal(string source, string message, Exception ex) { Write("FATAL", source, message, ex); }

        /// <summary>
        /// The file of today's log.
        /// </summary>
        private static string LogFilePath
        {
            get
            {
                // The path is rebuilt on every write, so entries move to a new file when the local
                // date changes.
                string folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Log");
                return Path.Combine(folder, "Synchronizer_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            }
        }

        private static void Write(string level, string source, string message, Exception ex)
        {
            // Building the line outside the lock keeps the locked section short. For example,
            // level INFO, source "Sync" and message "done" give "<time> [INFO] Sync - done". A
            // null or empty source drops the " - " separator, and an exception adds its text on
            // the next line.
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] "
                + (string.IsNullOrEmpty(source) ? "" : source + " - ") + message
                + (ex == null ? "" : Environment.NewLine + ex) + Environment.NewLine;
            try
            {
                lock (syncLog)
                {
                    // The time in the line is taken before the lock, so an entry made just before
                    // midnight can land in the next day's file.
                    string path = LogFilePath;
                    // The folder may be missing on the first write or after deletion; creating a
                    // folder that already exists does nothing.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.AppendAllText(path, line);
                }
            }
            catch (Exception)
            {
                // When the file cannot be written, the entry goes to standard error instead and is
                // not retried.
                Console.Error.Write(line);
            }
        }
    }
}
