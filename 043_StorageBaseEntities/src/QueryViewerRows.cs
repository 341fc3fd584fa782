/*
 * Search result page: total hit count, row strings starting as an empty list, and page size.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace StorageBaseEntities
{
    public class QueryViewerRows
    {
        public int totalHits;
        public List<string> rows = new List<string>();
        public int sizePage;
    }
}
