/*
 * Overrides the base index repository's reads; GetResult returns a fresh default Index entity and
 * GetResults an empty List, regardless of TParameter.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Index
{
    public class IndexRepository : DigitalStorageRepository.Index.IndexRepository
    {
        public override StorageBaseEntities.Index GetResult<TParameter>(TParameter parametros)
        {
            // Qualified because inside the MongoStorage.Repository.Index namespace the bare name
            // Index resolves to the namespace, not to the entity type.
            StorageBaseEntities.Index result = new StorageBaseEntities.Index();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<StorageBaseEntities.Index> GetResults<TParameter>(TParameter parametros)
        {
            List<StorageBaseEntities.Index> result = new List<StorageBaseEntities.Index>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
