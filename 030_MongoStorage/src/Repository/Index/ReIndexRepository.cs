/*
 * Reindex reads typed on EmptyParameter; GetResult returns a new EmptyParameter and GetResults an
 * empty sequence, with the argument left unread in both.
 */
using DigitalStorageRepository.Parameters.Index;
using System.Collections.Generic;

namespace MongoStorage.Repository.Index
{
    public class ReIndexRepository : DigitalStorageRepository.Index.ReIndexRepository
    {
        public override EmptyParameter GetResult<TParameter>(TParameter parametros)
        {
            EmptyParameter result = new EmptyParameter();
            // Lacking case labels, the switch leaves result as constructed above, and execution
            // continues to the return.
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<EmptyParameter> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<EmptyParameter> result = new List<EmptyParameter>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
