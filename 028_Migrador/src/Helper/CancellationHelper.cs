using Migrador.Entities;
using System;
using System.Collections.Concurrent;

namespace Migrador.Helper
{
    /// <summary>
    /// Registry of cancellation state keyed by process ID; keys are upper-cased on every call, so
    /// lookups ignore the case of the ID.
    /// </summary>
    public class CancellationHelper
    {
        private static ConcurrentDictionary<String, CancellationEntity> listCancellation = new ConcurrentDictionary<String, CancellationEntity>();

        public static void setCancellation(String processID, CancellationEntity cancel)
        {
            // When the key already holds an entity the update delegate returns that old value, so the first
            // entity registered for an ID is kept and later ones are ignored.
            listCancellation.AddOrUpdate(processID.ToUpper(), cancel, (k, v) => v ?? cancel);
        }

        public static CancellationEntity getCancellation(String processID)
        {
            CancellationEntity cancel = null;
            // GetOrAdd stores null for an unknown ID, so a miss returns null and leaves a null
            // entry behind until it is removed.
            return listCancellation.GetOrAdd(processID.ToUpper(), cancel);
        }

        public static Boolean removeCancellation(String processID)
        {
            CancellationEntity cancel = null;
            return listCancellation.TryRemove(processID.ToUpper(), out cancel);
        }
    }
}
