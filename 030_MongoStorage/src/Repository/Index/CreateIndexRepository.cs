/*
 * Index-creation reads typed on EmptyParameter; each override returns a result built inside the
 * method, either a new EmptyParameter or an empty list, independent of parametros.
 */
using DigitalStorageRepository.Parameters.Index;
using System.Collections.Generic;

namespace MongoStorage.Repository.Index
{
    public class CreateIndexRepository : DigitalStorageRepository.Index.CreateIndexRepository
    {
        public override EmptyParameter GetResult<TParameter>(TParameter parametros)
        {
            EmptyParameter result = new EmptyParameter();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<EmptyParameter> GetResults<TParameter>(TParameter parametros)
        {
            // A new list with zero items on every call, so a caller iterating it does nothing.
            IEnumerable<EmptyParameter> result = new List<EmptyParameter>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
