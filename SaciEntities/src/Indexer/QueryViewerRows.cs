using System;
using System.Collections.Generic;

namespace SaciEntities.Indexer
{
    /// <summary>
    /// The rows of an index search: one value per document found (its path, a chosen field, or all its
    /// fields as JSON), the number of documents the search matched and the page size.
    /// </summary>
    [Serializable]
    public class QueryViewerRows
    {
        public int totalHits;
        public List<string> rows = new List<string>();
        public int sizePage;
    }
}
