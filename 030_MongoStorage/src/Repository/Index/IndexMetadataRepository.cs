/*
 * IndexMetadata read pair: the single read builds a default IndexMetadata and the multiple read an
 * empty List, each without consulting the argument.
 */
using StorageBaseEntities;
using System.Collections.Generic;

namespace MongoStorage.Repository.Index
{
    public class IndexMetadataRepository : DigitalStorageRepository.Index.IndexMetadataRepository
    {
        public override IndexMetadata GetResult<TParameter>(TParameter parametros)
        {
            IndexMetadata result = new IndexMetadata();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<IndexMetadata> GetResults<TParameter>(TParameter parametros)
        {
            // Declared as List here, though callers see it only as IEnumerable through the
            // override's return type.
            List<IndexMetadata> result = new List<IndexMetadata>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
