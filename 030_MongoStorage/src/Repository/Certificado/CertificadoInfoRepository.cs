/*
 * Supplies CertificateInfo reads by overriding the base certificate-info repository; parametros is
 * never inspected, so the outcome is fixed for each call.
 */
using DSLCommon;
using System.Collections.Generic;

namespace MongoStorage.Repository.Certificado
{
    public class CertificadoInfoRepository : DigitalStorageRepository.Certificado.CertificadoInfoRepository
    {
        public override CertificateInfo GetResult<TParameter>(TParameter parametros)
        {
            // A default-constructed instance is returned rather than null, so callers can read its
            // members without a null check.
            CertificateInfo result = new CertificateInfo();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<CertificateInfo> GetResults<TParameter>(TParameter parametros)
        {
            List<CertificateInfo> result = new List<CertificateInfo>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }
    }
}
