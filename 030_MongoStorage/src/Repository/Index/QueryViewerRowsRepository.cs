/*
 * QueryViewerRows reads: GetResult returns a newly constructed QueryViewerRows and GetResults an
 * empty enumerable, both fixed regardless of what parametros carries.
 */
using StorageBaseEntities;
using System.Collections.Generic;

namespace MongoStorage.Repository.Index
{
    public class QueryViewerRowsRepository : DigitalStorageRepository.Index.QueryViewerRowsRepository
    {
        public override QueryViewerRows GetResult<TParameter>(TParameter parametros)
        {
            QueryViewerRows result = new QueryViewerRows();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<QueryViewerRows> GetResults<TParameter>(TParameter parametros)
        {
            // Empty on return, so a caller expecting rows gets a sequence that yields nothing
            // rather than null.
            IEnumerable<QueryViewerRows> result = new List<QueryViewerRows>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
