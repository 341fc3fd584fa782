/*
 * Metadata reads for the document repositories: both overrides ignore parametros, returning a
 * fresh Metadata or an empty enumerable of Metadata.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Document
{
    public class DocumentMetadataRespository : DigitalStorageRepository.Document.DocumentMetadataRespository
    {
        public override DSLCommon.Metadata GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.Metadata result = new DSLCommon.Metadata();
            // No case labels exist, so the switch only evaluates its expression and falls through.
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<DSLCommon.Metadata> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<DSLCommon.Metadata> result = new List<DSLCommon.Metadata>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
