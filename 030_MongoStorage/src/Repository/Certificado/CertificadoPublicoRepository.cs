/*
 * Overrides the public-certificate repository's single and multiple read methods; each call builds
 * its result locally and returns it untouched by the argument.
 */
using DSLCommon;
using System.Collections.Generic;

namespace MongoStorage.Repository.Certificado
{
    public class CertificadoPublicoRepository : DigitalStorageRepository.Certificado.CertificadoPublicoRepository
    {
        public override CertificadoPublico GetResult<TParameter>(TParameter parametros)
        {
            CertificadoPublico result = new CertificadoPublico();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<CertificadoPublico> GetResults<TParameter>(TParameter parametros)
        {
            // Returned with no items, so a caller's foreach runs zero times and a count check sees
            // 0, never a null list.
            List<CertificadoPublico> result = new List<CertificadoPublico>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
