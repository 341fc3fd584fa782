/*
 * Overrides the two read methods of the base acuse repository so that neither depends on its
 * argument: GetResult hands back a newly constructed Acuse and GetResults a new, empty list.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Acuse
{
    public class AcuseCFDIRepository : DigitalStorageRepository.Acuse.AcuseCFDIRepository
    {
        public override DSLCommon.CFDI.Acuse GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.CFDI.Acuse result = new DSLCommon.CFDI.Acuse();
            // With no case labels, control reaches the return for every TParameter.
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<DSLCommon.CFDI.Acuse> GetResults<TParameter>(TParameter parametros)
        {
            List<DSLCommon.CFDI.Acuse> result = new List<DSLCommon.CFDI.Acuse>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
