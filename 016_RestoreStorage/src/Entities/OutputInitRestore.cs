/*
 * Result of initRestoreDB; restoreSQL requires isSuccess and forwards percentageTotal.
 */
using System.Collections.Generic;

namespace RestoreStorage.Entities
{
    public class OutputInitRestore
    {
        public List<BackupFile> items { get; set; }
        public int percentageTotal { get; set; }
        public bool isSuccess { get; set; }
    }
}
