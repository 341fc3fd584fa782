/*
 * Backs DSLCommon.Certificado reads: GetResult returns a new Certificado and GetResults a new
 * empty List, whatever TParameter is.
 */
using System.Collections.Generic;

namespace MongoStorage.Repository.Certificado
{
    public class CertificadoRepository : DigitalStorageRepository.Certificado.CertificadoRepository
    {
        public override DSLCommon.Certificado GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.Certificado result = new DSLCommon.Certificado();
            // The switch expression is evaluated on each call but there is no case to match, so
            // execution proceeds to return the default object.
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<DSLCommon.Certificado> GetResults<TParameter>(TParameter parametros)
        {
            List<DSLCommon.Certificado> result = new List<DSLCommon.Certificado>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
