/*
 * IndexTag reads for the index repositories; both overrides construct their result locally, either
 * a new IndexTag or an empty sequence, and return it without reading parametros.
 */
using StorageBaseEntities;
using System.Collections.Generic;

namespace MongoStorage.Repository.Index
{
    public class IndexTagRepository : DigitalStorageRepository.Index.IndexTagRepository
    {
        public override StorageBaseEntities.IndexTag GetResult<TParameter>(TParameter parametros)
        {
            // Each call creates a distinct IndexTag, so results from separate calls never refer to
            // the same object.
            StorageBaseEntities.IndexTag result = new StorageBaseEntities.IndexTag();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<StorageBaseEntities.IndexTag> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<StorageBaseEntities.IndexTag> result = new List<StorageBaseEntities.IndexTag>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
