using System.Collections.Generic;

namespace Indexer.Implement.Index
{
    /// <summary>
    /// The writers' locks, one per index name: writes to one index run one at a time, writes to
    /// different indexes in parallel. The table is shared by every StringLock of the process.
    /// </summary>
    public class StringLock
    {
        public class LockObject
        {
            public string key;
        }

        public static Dictionary<string, LockObject> keyLocks;
        public static object keyLocksLock;

        private static readonly object initLock = new object();

        public LockObject GetLock(string key)
        {
            lock (initLock)
            {
                if (keyLocks == null)
                {
                    keyLocks = new Dictionary<string, LockObject>();
                    keyLocksLock = new object();
                }
            }
            key = (key ?? string.Empty).ToLower();
            lock (keyLocksLock)
            {
                LockObject lockObject;
                if (!keyLocks.TryGetValue(key, out lockObject))
                {
                    lockObject = new LockObject { key = key };
                    keyLocks[key] = lockObject;
                }
                return lockObject;
            }
        }
    }
}
