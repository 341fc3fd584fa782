using System;
using System.Collections.Generic;
using System.Linq;

namespace DSLCommon.semaphore
{
    /// <summary>
    /// Progress of the long processes (backup, restore, migration, merge, ...). Each process
    /// publishes its status ("done|total|percent|||error") under its guid; the monitors read the
    /// entries as "guid|status" joined with ';'.
    /// </summary>
    public static class ProviderDictionary
    {
        private class Entry
        {
            public string Company;
            public ProviderProcess Process;
            public string Value;
            public string Description;
        }

        private static readonly Dictionary<string, Entry> processes = new Dictionary<string, Entry>();
        private static readonly object sync = new object();

        public static void setValueDictionaryProcess(string company, string value, ProviderProcess process, string guidProcess)
        {
            lock (sync)
            {
                processes[guidProcess ?? string.Empty] = new Entry { Company = company, Process = process, Value = value };
            }
        }

        /// <summary>Every process as "guid|status;"; a lone ";" when there is none.</summary>
        public static string getStatusDictionaryProcess()
        {
            lock (sync)
            {
                if (processes.Count == 0)
                {
                    return ";";
                }
                return string.Concat(processes.Select(p => p.Key + "|" + p.Value.Value + ";"));
            }
        }

        /// <summary>A process that runs for a company: its guid, kind (number and name) and description.</summary>
        public class ExclusiveProcess
        {
            public string guidProcess { get; set; }
            public int processId { get; set; }
            public string process { get; set; }
            public string description { get; set; }
        }

        /// <summary>The process that runs for the company (the last one started), or null when none runs.</summary>
        public static ExclusiveProcess getExclusiveProcess(string company)
        {
            lock (sync)
            {
                KeyValuePair<string, Entry> running = processes.LastOrDefault(p => string.Equals(p.Value.Company, company, StringComparison.OrdinalIgnoreCase) && IsRunning(p.Value.Value));
                if (running.Value == null)
                {
                    return null;
                }
                return new ExclusiveProcess { guidProcess = running.Key, processId = (int)running.Value.Process, process = running.Value.Process.ToString(), description = running.Value.Description ?? running.Value.Value };
            }
        }

        /// <summary>
        /// Throws ExceptionDSL 12499 while a process of this kind runs for the company: one whose
        /// status has not reached 100 percent and carries no error.
        /// </summary>
        public static void canProcessProviderException(string company, ProviderProcess process)
        {
            lock (sync)
            {
                if (processes.Values.Any(e => e.Process == process && string.Equals(e.Company, company, StringComparison.OrdinalIgnoreCase) && IsRunning(e.Value)))
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12499").SaciMessage, "12499");
                }
            }
        }

        /// <summary>Refuses as the two-argument form does (the kind of storage is not looked at).</summary>
        public static void canProcessProviderException(string company, ProviderProcess process, ProviderADD add)
        {
            canProcessProviderException(company, process);
        }

        /// <summary>
        /// Refuses as the two-argument form does, then marks the process guidProcess as running
        /// for the company until its owner publishes its end with setValueDictionaryProcess.
        /// </summary>
        public static void canProcessProviderException(string company, ProviderProcess process, string guidProcess, ProviderADD add = ProviderADD.NORMAL, string description = null)
        {
            lock (sync)
            {
                canProcessProviderException(company, process);
                processes[guidProcess ?? string.Empty] = new Entry { Company = company, Process = process, Value = "0|0|0|||", Description = description };
            }
        }

        /// <summary>1 when no process of the company is running, 0 when one is.</summary>
        public static int validateStatusProcesses(string company)
        {
            lock (sync)
            {
                return processes.Values.Any(e => string.Equals(e.Company, company, StringComparison.OrdinalIgnoreCase) && IsRunning(e.Value)) ? 0 : 1;
            }
        }

        private static bool IsRunning(string value)
        {
            string[] parts = (value ?? string.Empty).Split('|');
            bool failed = parts.Length > 5 && parts[5].Length > 0;
            return !failed && !(parts.Length > 2 && parts[2] == "100");
        }
    }
}
