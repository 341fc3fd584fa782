using System;
using System.Collections.Generic;

namespace DSLCommon.semaphore
{
    /// <summary>
    /// Exclusive processes per company storage (index): canProcessExclusive takes the storage for a process (and,
    /// with a lock id, for one item of it, e.g. one document) and refuses another call that asks for the same while
    /// it is held; setExclusiveProcess (or setAsyncProcess, for a lock taken under an id) gives it back. The call
    /// that holds a lock may take it again (the service's operations lock what the storage they call locks too).
    /// </summary>
    public static class ProviderLock
    {
        private class Holder
        {
            public int Thread;
            public int Count;
        }

        private static readonly Dictionary<string, Holder> locks = new Dictionary<string, Holder>();
        private static readonly HashSet<string> migrations = new HashSet<string>();
        private static readonly object sync = new object();

        public static void canProcessExclusive(string index, ProviderProcess process)
        {
            canProcessExclusive(index, process, string.Empty);
        }

        /// <summary>Takes the storage for the process; throws ExceptionDSL 12499 while another call holds it.</summary>
        public static void canProcessExclusive(string index, ProviderProcess process, string lockId)
        {
            lock (sync)
            {
                if (migrations.Contains(Key(index)))
                {
                    throw new ExceptionDSL(string.Format("{0} ({1})", DSLErrorHandler.DSLErrorConvert("12499").SaciMessage, ProviderProcess.MIGRADOR), "12499");
                }
                Holder holder;
                string key = Key(index, process, lockId);
                if (locks.TryGetValue(key, out holder))
                {
                    if (holder.Thread != System.Threading.Thread.CurrentThread.ManagedThreadId)
                    {
                        throw new ExceptionDSL(string.Format("{0} ({1})", DSLErrorHandler.DSLErrorConvert("12499").SaciMessage, process), "12499");
                    }
                    holder.Count++;
                }
                else
                {
                    locks[key] = new Holder { Thread = System.Threading.Thread.CurrentThread.ManagedThreadId, Count = 1 };
                }
            }
        }

        /// <summary>Gives back the storage that the process took.</summary>
        public static void setExclusiveProcess(string index, ProviderProcess process)
        {
            setAsyncProcess(index, process, string.Empty);
        }

        /// <summary>Gives back the storage that the process took under lockId.</summary>
        public static void setAsyncProcess(string index, ProviderProcess process, string lockId)
        {
            lock (sync)
            {
                Holder holder;
                string key = Key(index, process, lockId);
                if (locks.TryGetValue(key, out holder) && --holder.Count <= 0)
                {
                    locks.Remove(key);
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

        private static string Key(string index, ProviderProcess process, string lockId)
        {
            return Key(index) + "|" + process + "|" + (lockId ?? string.Empty);
        }
    }
}
