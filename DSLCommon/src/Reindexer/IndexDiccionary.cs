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

        /// <summary>Every record followed by ';'.</summary>
        public static string getStatusDictionaryRegIndex()
        {
            lock (globalDictionaryRegIndex)
            {
                return string.Concat(globalDictionaryRegIndex.Values.Select(v => v + ";"));
            }
        }

        /// <summary>1 when the index can be reindexed (no reindex of it is recorded), else 0.</summary>
        public static int canProcessDictionaryRegIndex(string index)
        {
            lock (globalDictionaryRegIndex)
            {
                return globalDictionaryRegIndex.ContainsKey(index) ? 0 : 1;
            }
        }

        /// <summary>Throws ExceptionDSL 12499 while the index is being reindexed.</summary>
        public static void canProcessIndexException(string index, int operation)
        {
            if (canProcessDictionaryRegIndex(index) == 0)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12499").SaciMessage, "12499");
            }
        }
    }
}
