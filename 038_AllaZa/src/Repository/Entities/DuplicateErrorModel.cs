/*
 * Plain property bags with no logic: a process guid with a JSON path and existence flag, a
 * document guid with its uuid, and result shapes for duplicate and metadata lookups.
 */
using System.Collections.Generic;

namespace AllaZa.Repository.Entities
{
    public class DuplicateDataEntity
    {
        public string guidProcess { get; set; }
        public string pathJson { get; set; }
        public bool existsJson { get; set; }

    }

    public class DuplicateDocumentEntity
    {
        public string guidDuplicateDoc { get; set; }
        public string uuid { get; set; }
        public string guidDocument { get; set; }
    }

    public class OutputDuplicateEntity
    {
        public string guidDocument { get; set; }
        public string uuid { get; set; }
        /// <summary>
        /// Holds the guids of earlier entries; starts null until a caller assigns a list.
        /// </summary>
        public List<string> guidsOld { get; set; }
    }

    public class OutputMetadataEntity
    {
        public string guidDocument { get; set; }
        public string rfc { get; set; }
        public string date { get; set; }
        public string msg { get; set; }
        public bool isUpdate { get; set; }
    }
}
