/*
 * Returns strings for document reads: GetResult gives the same constant string every time and
 * GetResults a new list with no elements, neither touching parametros.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Document
{
    public class DocumentStringRepository : DigitalStorageRepository.Document.DocumentStringRepository
    {
        public override string GetResult<TParameter>(TParameter parametros)
        {
            return
                "";
        }

        public override IEnumerable<string> GetResults<TParameter>(TParameter parametros)
        {
            return new List<string>();
        }
    }
}
