using System;
using System.Collections.Generic;

namespace DSLCommon.semaphore
{
    /// <summary>
    /// Exclusive processes per company storage (index). canProcessExclusive takes the storage for
    /// a process and refuses while another process holds it; setExclusiveProcess (or
    /// setAsyncProcess, for a lock taken under an id) gives it back.
    /// </summary>
    public static class ProviderLock
    {
        private static readonly Dictionary<string, string> locks = new Dictionary<string, string>();
        private static readonly HashSet<string> migrations = new HashSet<string>();
        private static readonly object sync = new object();

        public static void canProcessExclusive(string index, ProviderProcess process)
        {
            canProcessExclusive(index, process, string.Empty);
        }

        /// <summary>Takes the storage for the process; throws ExceptionDSL 12499 while another holds it.</summary>
        public static void canProcessExclusive(string index, ProviderProcess process, string lockId)
        {
            lock (sync)
            {
                string holder;
                if (locks.TryGetValue(Key(index), out holder))
                {
                    throw new ExceptionDSL(string.Format("{0} ({1})", DSLErrorHandler.DSLErrorConvert("12499").SaciMessage, holder), "12499");
                }
                if (migrations.Contains(Key(index)))
                {
                    throw new ExceptionDSL(string.Format("{0} ({1})", DSLErrorHandler.DSLErrorConvert("12499").SaciMessage, ProviderProcess.MIGRADOR), "12499");
                }
                locks[Key(index)] = process + (string.IsNullOrEmpty(lockId) ? string.Empty : "|" + lockId);
            }
        }

        /// <summary>Gives back the storage that the process took.</summary>
        public static void setExclusiveProcess(string index, ProviderProcess process)
        {
            lock (sync)
            {
                string holder;
                if (locks.TryGetValue(Key(index), out holder) && holder.Split('|')[0] == process.ToString())
                {
                    locks.Remove(Key(index));
                }
            }
        }

        /// <summary>Gives back the storage that the process took under lockId.</summary>
        public static void setAsyncProcess(string index, ProviderProcess process, string lockId)
        {
            lock (sync)
            {
                string holder;
                if (locks.TryGetValue(Key(index), out holder) && holder == process + "|" + lockId)
                {
                    locks.Remove(Key(index));
                }
            }
        }

        /// <summary>Marks the company as migrating, or ends its migration when it was marked.</summary>
        public static void setProcessMigrate(string guidCompany)
        {
            lock (sync)
            {
                if (!migrations.Remove(Key(guidCompany)))
                {
                    migrations.Add(Key(guidCompany));
                }
            }
        }

        private static string Key(string index)
        {
            return (index ?? string.Empty).Trim().ToLowerInvariant();
        }
    }
}
