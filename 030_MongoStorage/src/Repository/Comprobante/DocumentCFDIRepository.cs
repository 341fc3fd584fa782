/*
 * Implements the IRepository interface for the CFDI Comprobante directly instead of extending a
 * base repository, so its two methods are plain interface implementations, not overrides, and both
 * return a freshly built result without reading parametros.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Comprobante
{
    public class DocumentCFDIRepository : DigitalStorageRepository.Interface.IRepository<DSLCommon.CFDI.Comprobante>
    {
        public DSLCommon.CFDI.Comprobante GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.CFDI.Comprobante result = new DSLCommon.CFDI.Comprobante();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public IEnumerable<DSLCommon.CFDI.Comprobante> GetResults<TParameter>(TParameter parametros)
        {
            // Each call allocates its own list, so a caller adding to it does not affect later
            // results.
            List<DSLCommon.CFDI.Comprobante> result = new List<DSLCommon.CFDI.Comprobante>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
