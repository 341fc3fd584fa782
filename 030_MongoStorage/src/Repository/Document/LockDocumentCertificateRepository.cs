/*
 * Lock-document-certificate reads typed on EmptyParameter; GetResult returns a newly constructed
 * EmptyParameter and GetResults an empty sequence of them, so a caller gets a value back but
 * nothing derived from parametros.
 */
using DigitalStorageRepository.Parameters.Index;
using System.Collections.Generic;

namespace MongoStorage.Repository.Document
{
    public class LockDocumentCertificateRepository : DigitalStorageRepository.Document.LockDocumentCertificateRepository
    {
        public override EmptyParameter GetResult<TParameter>(TParameter parametros)
        {
            EmptyParameter result = new EmptyParameter();
            // No case is listed, so every call reaches the return.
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
