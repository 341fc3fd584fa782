/*
 * Serves ActualStatus reads by overriding the base document-status repository; GetResult yields a
 * newly built ActualStatus and GetResults an empty sequence, whatever argument arrives.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Document
{
    public class DocumentActualStatusRepository : DigitalStorageRepository.Document.DocumentActualStatusRepository
    {
        public override DSLCommon.ActualStatus GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.ActualStatus result = new DSLCommon.ActualStatus();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<DSLCommon.ActualStatus> GetResults<TParameter>(TParameter parametros)
        {
            // Typed as IEnumerable but backed by a List, so a caller that casts it to List
            // receives an empty, writable list.
            IEnumerable<DSLCommon.ActualStatus> result = new List<DSLCommon.ActualStatus>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
