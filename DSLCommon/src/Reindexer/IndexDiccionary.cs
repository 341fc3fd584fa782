using System;
using System.Collections.Generic;
using System.Linq;

namespace DSLCommon.Reindexer
{
    /// <summary>
    /// The reindex processes per index: each record is "index|done|total|percent|description|PROCESS|error",
    /// kept while the index is being rebuilt.
    /// </summary>
    public static class IndexDiccionary
    {
        public static Dictionary<string, string> globalDictionaryRegIndex = new Dictionary<string, string>();

        public static void setValueDictionaryRegIndex(string key, string value)
        {
            lock (globalDictionaryRegIndex)
            {
                globalDictionaryRegIndex[key] = value;
            }
        }

        /// <summary>Every record ("index|value") followed by ';'.</summary>
        public static string getStatusDictionaryRegIndex()
        {
            lock (globalDictionaryRegIndex)
            {
                return string.Concat(globalDictionaryRegIndex.Select(r => r.Key + "|" + r.Value + ";"));
            }
        }

        /// <summary>1 when the index can be reindexed (no reindex of it is running), else 0.</summary>
        public static int canProcessDictionaryRegIndex(string index)
        {
            lock (globalDictionaryRegIndex)
            {
                string value;
                return globalDictionaryRegIndex.TryGetValue(index, out value) && IsRunning(value) ? 0 : 1;
            }
        }

        /// <summary>
        /// Throws ExceptionDSL 12499 while the operation must wait: a reindex (1) for the index's other processes
        /// (the references' records, keyed "index:process"), any other operation (3 reference, 4 delete reference,
        /// 7 metadata, the viewer's 8) for the reindex of the index.
        /// </summary>
        public static void canProcessIndexException(string index, int operation)
        {
            bool busy;
            lock (globalDictionaryRegIndex)
            {
                busy = operation == 1
                    ? globalDictionaryRegIndex.Any(r => r.Key.StartsWith(index + ":") && IsRunning(r.Value))
                    : canProcessDictionaryRegIndex(index) == 0;
            }
            if (busy)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12499").SaciMessage, "12499");
            }
        }

        /// <summary>A record runs while it names its process; a finished one is "0|0|0|||", a failed one "1|0|0|||error".</summary>
        private static bool IsRunning(string value)
        {
            string[] parts = (value ?? string.Empty).Split('|');
            return parts.Length > 4 && parts[4].Length > 0;
        }
    }
}
