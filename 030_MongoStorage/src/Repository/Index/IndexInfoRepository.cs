/*
 * IndexInfo reads overriding the base repository; GetResult returns a newly constructed IndexInfo
 * and GetResults an empty sequence, with parametros unused by both.
 */
using StorageBaseEntities;
using System.Collections.Generic;

namespace MongoStorage.Repository.Index
{
    public class IndexInfoRepository : DigitalStorageRepository.Index.IndexInfoRepository
    {
        public override IndexInfo GetResult<TParameter>(TParameter parametros)
        {
            // Default-constructed, so its members hold whatever the IndexInfo constructor sets.
            IndexInfo result = new IndexInfo();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<IndexInfo> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<IndexInfo> result = new List<IndexInfo>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
