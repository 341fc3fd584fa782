/*
 * Overrides the CFD Comprobante repository's read pair; both results are created fresh inside the
 * method and parametros plays no part in them.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Comprobante
{
    public class DocumentCFDRepository : DigitalStorageRepository.Comprobante.DocumentCFDRepository
    {
        public override DSLCommon.CFD.Comprobante GetResult<TParameter>(TParameter parametros)
        {
            // A new Comprobante is made on every call, so two calls never share one instance.
            DSLCommon.CFD.Comprobante result = new DSLCommon.CFD.Comprobante();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<DSLCommon.CFD.Comprobante> GetResults<TParameter>(TParameter parametros)
        {
            List<DSLCommon.CFD.Comprobante> result = new List<DSLCommon.CFD.Comprobante>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
