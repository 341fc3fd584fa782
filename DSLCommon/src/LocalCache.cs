/*
 * Keeps values by string key for a fixed time after each AddOrUpdate, locking the dictionary so
 * calls from several threads don't collide. TryGet drops an expired entry when it finds one.
 */
using System;
using System.Collections.Generic;

namespace DSLCommon.Base
{
    /// <summary>Values kept for a number of minutes after they were last set.</summary>
    public class LocalCache<T>
    {
        private readonly TimeSpan lifetime;
        private readonly Dictionary<string, Tuple<DateTime, T>> items = new Dictionary<string, Tuple<DateTime, T>>();

        public LocalCache(int minutes)
        {
            lifetime = TimeSpan.FromMinutes(minutes);
        }

        public bool TryGet(string key, out T value)
        {
            lock (items)
            {
                Tuple<DateTime, T> item;
                // The comparison is strict: with 5 minutes, a value set at 10:00 is returned up to
                // 10:04:59 and missed from 10:05. Reading never renews it.
                if (items.TryGetValue(key, out item) && DateTime.Now - item.Item1 < lifetime)
                {
                    value = item.Item2;
                    return true;
                }
                items.Remove(key);
                value = default(T);
                return false;
            }
        }

        public void AddOrUpdate(string key, T value)
        {
            lock (items)
            {
                // Setting a key again restarts its lifetime from now.
                items[key] = Tuple.Create(DateTime.Now, value);
            }
        }
    }
}
